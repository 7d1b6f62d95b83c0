/*
 * Names a building and a requirement by id and resolves each lazily into a BuildingTemplate or
 * RequirementTemplate from GameConfig. Only the ids are serialized, as fields 1 and 2 of a nested
 * message under field 50 of the BaseAction record, and the resolved properties are excluded from
 * JSON. The _wbase flag separates the outer record from this inner message in both ReadKey and
 * Write.
 */
namespace com.torvinex.wolf.config {
    using System.ComponentModel;
    using JsonFx.Json;

    public class StoreDirectionAction : BaseAction {
        [DefaultValue("")]
        public string building_id = string.Empty;
        private BuildingTemplate _building;
        /// <summary>
        /// This getter and the one for requirement follow the same rule: look up once when the id
        /// is non-empty and a database is present, and cache a non-null result. Otherwise they
        /// return null and retry on the next access.
        /// </summary>
        [JsonIgnore]
        public BuildingTemplate building {
            get {
                if(_building == null && !string.IsNullOrEmpty(building_id)) {
                    var db = GetDb<GameConfig>();
                    if(db != null) {
                        _building = db.GetBuildingById(building_id);
                    }
                }
                return _building;
            }
        }
        [DefaultValue("")]
        public string requirement_id = string.Empty;
        private RequirementTemplate _requirement;
        [JsonIgnore]
        public RequirementTemplate requirement {
            get {
                if(_requirement == null && !string.IsNullOrEmpty(requirement_id)) {
                    var db = GetDb<GameConfig>();
                    if(db != null) {
                        _requirement = db.GetRequirementById(requirement_id);
                    }
                }
                return _requirement;
            }
        }
        private bool _wbase;
        public StoreDirectionAction() {
        }

        protected override void ReadKey(int _key, raksha.ProtoInput _input) {
            if(_wbase) {
                switch (_key) {
                    case 1:
                        building_id = _input.ReadString();
                        break;
                    case 2:
                        requirement_id = _input.ReadString();
                        break;
                    default:
                        base.ReadKey(_key, _input);
                        break;
                }
            } else if(_key == 50) {
                    _wbase = true;
                    _input.ReadObject(this);
                    _wbase = false;
            } else {
                base.ReadKey(_key, _input);
            }
        }

        public override void Write(raksha.ProtoOutput _output) {
            if(!_wbase) {
                base.Write(_output);
                _wbase = true;
                _output.Write(50, this);
                _wbase = false;
            } else {
                // Empty ids are skipped, so reading back an action with only a building gives
                // requirement_id as string.Empty and requirement as null.
                if(!string.IsNullOrEmpty(building_id)) {
                    _output.Write(1, building_id);
                }
                if(!string.IsNullOrEmpty(requirement_id)) {
                    _output.Write(2, requirement_id);
                }
            }
        }
    }
}
