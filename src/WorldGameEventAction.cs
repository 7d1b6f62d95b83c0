/*
 * Raises a world game event of a given WorldGameEventType, stored as field 1 of a nested message
 * under field 26 after the BaseAction fields.
 */
namespace com.torvinex.wolf.config {
    using System.ComponentModel;

    public class WorldGameEventAction : BaseAction {
        /// <summary>
        /// Write leaves out field 1 when type is Init, and a reader that gets no field 1 keeps the
        /// field's initial value, which is the enum's zero value since there is no initializer.
        /// </summary>
        [DefaultValue(WorldGameEventType.Init)]
        public WorldGameEventType type;
        private bool _wbase;

        public WorldGameEventAction() {
        }

        protected override void ReadKey(int _key, raksha.ProtoInput _input) {
            if(_wbase) {
                switch (_key) {
                    case 1:
                        type = (WorldGameEventType)_input.ReadUint();
                        break;
                    default:
                        base.ReadKey(_key, _input);
                        break;
                }
            } else if(_key == 26) {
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
                _output.Write(26, this);
                _wbase = false;
            } else {
                if(type != WorldGameEventType.Init) {
                    _output.Write(1, (uint)type);
                }
            }
        }
    }
}
