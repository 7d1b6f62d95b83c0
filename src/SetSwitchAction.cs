/*
 * Sets a PlayerSwitch, named by key_id, to a boolean value; the switch object itself is resolved
 * lazily from GameConfig and left out of JSON. key_id and value are fields 1 and 2 of a nested
 * message under field 13 of the BaseAction record, with _wbase telling ReadKey and Write which
 * level they are on.
 */
namespace com.torvinex.wolf.config {
    using System.ComponentModel;
    using JsonFx.Json;

    public class SetSwitchAction : BaseAction {
        [DefaultValue("")]
        public string key_id = string.Empty;
        private PlayerSwitch _key;
        /// <summary>
        /// Resolves key_id through GameConfig on first use and caches a non-null result. With no
        /// id, no database or no match it returns null and retries next time.
        /// </summary>
        [JsonIgnore]
        public PlayerSwitch key {
            get {
                if(_key == null && !string.IsNullOrEmpty(key_id)) {
                    var db = GetDb<GameConfig>();
                    if(db != null) {
                        _key = db.GetPlayerSwitcheById(key_id);
                    }
                }
                return _key;
            }
        }
        [DefaultValue(true)]
        public bool value = true;
        private bool _wbase;

        public SetSwitchAction() {
        }

        protected override void ReadKey(int _key, raksha.ProtoInput _input) {
            if(_wbase) {
                switch (_key) {
                    case 1:
                        key_id = _input.ReadString();
                        break;
                    case 2:
                        value = _input.ReadBool();
                        break;
                    default:
                        base.ReadKey(_key, _input);
                        break;
                }
            } else if(_key == 13) {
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
                _output.Write(13, this);
                _wbase = false;
            } else {
                if(!string.IsNullOrEmpty(key_id)) {
                    _output.Write(1, key_id);
                }
                // value defaults to true, so only false is written, and a missing field 2 reads
                // back as true.
                if(!value) {
                    _output.Write(2, value);
                }
            }
        }
    }
}
