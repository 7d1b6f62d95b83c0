/*
 * Casts world abilities, listed by id and resolved from GameConfig into AbilityTemplate objects,
 * from a caster side at an x and y position. caster, x, y and the id list are fields 1, 2, 3 and 5
 * of a nested message under field 17 that follows the BaseAction fields.
 */
namespace com.torvinex.wolf.config {
    using System.ComponentModel;
    using JsonFx.Json;

    public class WorldAbilityAction : BaseAction {
        public string[] abilities_id = new string[0];
        private AbilityTemplate[] _abilities;
        /// <summary>
        /// GetAbilitiesList is called with the whole id list on the first access that finds a
        /// database, even if the list is empty. A non-null result is kept and not refreshed if
        /// abilities_id changes later.
        /// </summary>
        [JsonIgnore]
        public AbilityTemplate[] abilities {
            get {
                if(_abilities == null) {
                    var db = GetDb<GameConfig>();
                    if(db != null) {
                        _abilities = db.GetAbilitiesList(abilities_id);
                    }
                }
                return _abilities;
            }
        }
        /// <summary>
        /// Has no initializer, so it starts at the enum's zero value, while Write compares against
        /// Enemy to decide whether to skip field 1.
        /// </summary>
        [DefaultValue(AbilityTargets.Enemy)]
        public AbilityTargets caster;
        [DefaultValue(0.0f)]
        public float x;
        [DefaultValue(0.0f)]
        public float y;
        private bool _wbase;

        public WorldAbilityAction() {
        }

        protected override void ReadKey(int _key, raksha.ProtoInput _input) {
            if(_wbase) {
                switch (_key) {
                    case 1:
                        caster = (AbilityTargets)_input.ReadUint();
                        break;
                    case 2:
                        x = _input.ReadFloat();
                        break;
                    case 3:
                        y = _input.ReadFloat();
                        break;
                    case 5:
                        abilities_id = _input.ReadStrings();
                        break;
                    default:
                        base.ReadKey(_key, _input);
                        break;
                }
            } else if(_key == 17) {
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
                _output.Write(17, this);
                _wbase = false;
            } else {
                if(caster != AbilityTargets.Enemy) {
                    _output.Write(1, (uint)caster);
                }
                if(x != 0.0f) {
                    _output.Write(2, x);
                }
                if(y != 0.0f) {
                    _output.Write(3, y);
                }
                // The id list is written unconditionally, even when empty.
                _output.Write(5, abilities_id);
            }
        }
    }
}
