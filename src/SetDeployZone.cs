/*
 * Holds two IntRange values, x and y, for a deploy zone and serializes them as fields 1 and 2
 * inside a nested message under field 28, after the BaseAction fields. The _wbase flag switches
 * ReadKey and Write between the outer record and this inner message.
 */
namespace com.torvinex.wolf.config {
    using System.ComponentModel;

    public class SetDeployZone : BaseAction {
        /// <summary>
        /// Both ranges default to null, and a null range is not written; on reading, an absent
        /// field leaves the member null, so callers must allow for that.
        /// </summary>
        [DefaultValue(null)]
        public IntRange x;
        [DefaultValue(null)]
        public IntRange y;
        private bool _wbase;

        public SetDeployZone() {
        }

        protected override void ReadKey(int _key, raksha.ProtoInput _input) {
            if(_wbase) {
                switch (_key) {
                    case 1:
                        x = (IntRange)_input.ReadObject(typeof(IntRange));
                        break;
                    case 2:
                        y = (IntRange)_input.ReadObject(typeof(IntRange));
                        break;
                    default:
                        base.ReadKey(_key, _input);
                        break;
                }
            } else if(_key == 28) {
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
                _output.Write(28, this);
                _wbase = false;
            } else {
                if(x != null) {
                    _output.Write(1, x);
                }
                if(y != null) {
                    _output.Write(2, y);
                }
            }
        }
    }
}
