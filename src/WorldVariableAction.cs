/*
 * Changes a world variable named by key, using a WorldVariableMode and a float value, stored as
 * fields 1, 2 and 3 of a nested message under field 18 after the BaseAction fields. Each is
 * written only when it differs from its default: an empty key, the Add mode or 0.0f.
 */
namespace com.torvinex.wolf.config {
    using System.ComponentModel;

    public class WorldVariableAction : BaseAction {
        [DefaultValue("")]
        public string key = string.Empty;
        /// <summary>
        /// Has no initializer, so mode starts at the enum's zero value, while Write compares it
        /// against Add.
        /// </summary>
        [DefaultValue(WorldVariableMode.Add)]
        public WorldVariableMode mode;
        [DefaultValue(0.0f)]
        public float value;
        private bool _wbase;

        public WorldVariableAction() {
        }

        protected override void ReadKey(int _key, raksha.ProtoInput _input) {
            if(_wbase) {
                switch (_key) {
                    case 1:
                        key = _input.ReadString();
                        break;
                    case 2:
                        mode = (WorldVariableMode)_input.ReadUint();
                        break;
                    case 3:
                        value = _input.ReadFloat();
                        break;
                    default:
                        base.ReadKey(_key, _input);
                        break;
                }
            } else if(_key == 18) {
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
                _output.Write(18, this);
                _wbase = false;
            } else {
                if(!string.IsNullOrEmpty(key)) {
                    _output.Write(1, key);
                }
                if(mode != WorldVariableMode.Add) {
                    _output.Write(2, (uint)mode);
                }
                // A value of exactly 0.0f is skipped; -0.0f compares equal to 0.0f and is skipped
                // too.
                if(value != 0.0f) {
                    _output.Write(3, value);
                }
            }
        }
    }
}
