/*
 * Gives a titan, named by titan_id and resolved lazily from GameConfig, at a given level. titan_id
 * and level are fields 1 and 2 of a nested message under field 30 that follows the BaseAction
 * fields.
 */
namespace com.torvinex.wolf.config {
    using System.ComponentModel;
    using JsonFx.Json;

    public class SetTitanGivenAction : BaseAction {
        [DefaultValue("")]
        public string titan_id = string.Empty;
        private TitanTemplate _titan;
        /// <summary>
        /// Caches the looked-up TitanTemplate once found, and the cache is not cleared if titan_id
        /// changes afterwards. It returns null, and looks again on the next access, while the id is
        /// empty, there is no database or nothing matches.
        /// </summary>
        [JsonIgnore]
        public TitanTemplate titan {
            get {
                if(_titan == null && !string.IsNullOrEmpty(titan_id)) {
                    var db = GetDb<GameConfig>();
                    if(db != null) {
                        _titan = db.GetTitanById(titan_id);
                    }
                }
                return _titan;
            }
        }
        [DefaultValue(0)]
        public int level;
        private bool _wbase;

        public SetTitanGivenAction() {
        }

        protected override void ReadKey(int _key, raksha.ProtoInput _input) {
            if(_wbase) {
                switch (_key) {
                    case 1:
                        titan_id = _input.ReadString();
                        break;
                    case 2:
                        // level uses the Z form on both sides, ReadIntZ here and WriteZ in Write,
                        // so the two calls must stay paired.
                        level = _input.ReadIntZ();
                        break;
                    default:
                        base.ReadKey(_key, _input);
                        break;
                }
            } else if(_key == 30) {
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
                _output.Write(30, this);
                _wbase = false;
            } else {
                if(!string.IsNullOrEmpty(titan_id)) {
                    _output.Write(1, titan_id);
                }
                // A level of 0 is skipped, so a reader leaves level at 0.
                if(level != 0) {
                    _output.WriteZ(2, level);
                }
            }
        }
    }
}
