/*
 * Describes a wait of a number of seconds with a worldBound flag, written as fields 1 and 3 of a
 * nested message under field 31 after the BaseAction fields. Field 2 has no case in this class, so
 * a key 2 inside the message goes to base.ReadKey.
 */
namespace com.torvinex.wolf.config {
    using System.ComponentModel;

    public class WaitAction : BaseAction {
        /// <summary>
        /// Defaults to true and is written only when false, so an absent field 3 means true.
        /// </summary>
        [DefaultValue(true)]
        public bool worldBound = true;
        [DefaultValue(0.0f)]
        public float seconds;
        private bool _wbase;

        public WaitAction() {
        }

        protected override void ReadKey(int _key, raksha.ProtoInput _input) {
            if(_wbase) {
                switch (_key) {
                    case 1:
                        seconds = _input.ReadFloat();
                        break;
                    case 3:
                        worldBound = _input.ReadBool();
                        break;
                    default:
                        base.ReadKey(_key, _input);
                        break;
                }
            } else if(_key == 31) {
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
                _output.Write(31, this);
                _wbase = false;
            } else {
                // A zero wait is not written and reads back as 0.
                if(seconds != 0.0f) {
                    _output.Write(1, seconds);
                }
                if(!worldBound) {
                    _output.Write(3, worldBound);
                }
            }
        }
    }
}
