/*
 * Holds the settings of a camera pan: target x and y, an optional EntitySelector, and a duration
 * in seconds. It moves them to and from the raksha proto stream as a nested message under field 21
 * of the BaseAction record. Write first emits the base fields, then sets _wbase and writes this
 * object as field 21, and ReadKey does the mirror step when it meets key 21. Fields left at their
 * defaults are skipped, so a reader that never sees them keeps the initial values.
 */
namespace com.torvinex.wolf.config {
    using System.ComponentModel;

    public class PanCameraAction : BaseAction {
        [DefaultValue(0.0f)]
        public float x;
        [DefaultValue(0.0f)]
        public float y;
        [DefaultValue(null)]
        public EntitySelector selector;
        [DefaultValue(0.0f)]
        public float seconds;
        /// <summary>
        /// True only while this object's own nested message is being read or written; it tells
        /// ReadKey and Write which level of the stream they are on.
        /// </summary>
        private bool _wbase;

        public PanCameraAction() {
        }

        protected override void ReadKey(int _key, raksha.ProtoInput _input) {
            if(_wbase) {
                switch (_key) {
                    case 2:
                        x = _input.ReadFloat();
                        break;
                    case 3:
                        y = _input.ReadFloat();
                        break;
                    case 4:
                        selector = (EntitySelector)_input.ReadObject(typeof(EntitySelector));
                        break;
                    case 5:
                        seconds = _input.ReadFloat();
                        break;
                    default:
                        base.ReadKey(_key, _input);
                        break;
                }
            } else if(_key == 21) {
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
                _output.Write(21, this);
                _wbase = false;
            } else {
                if(x != 0.0f) {
                    _output.Write(2, x);
                }
                if(y != 0.0f) {
                    _output.Write(3, y);
                }
                if(selector != null) {
                    _output.Write(4, selector);
                }
                if(seconds != 0.0f) {
                    _output.Write(5, seconds);
                }
            }
        }
    }
}
