/*
 * Sets camera shake intensity and duration, stored as fields 2 and 3 of a nested message under
 * field 23 after the BaseAction fields. Unlike most actions here, its defaults are nonzero: 0.1
 * and 0.25.
 */
namespace com.torvinex.wolf.config {
    using System.ComponentModel;

    public class ShakeCameraAction : BaseAction {
        [DefaultValue(0.1f)]
        public float intensity = 0.1f;
        [DefaultValue(0.25f)]
        public float time = 0.25f;
        private bool _wbase;

        public ShakeCameraAction() {
        }

        protected override void ReadKey(int _key, raksha.ProtoInput _input) {
            if(_wbase) {
                switch (_key) {
                    case 2:
                        intensity = _input.ReadFloat();
                        break;
                    case 3:
                        time = _input.ReadFloat();
                        break;
                    default:
                        base.ReadKey(_key, _input);
                        break;
                }
            } else if(_key == 23) {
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
                _output.Write(23, this);
                _wbase = false;
            } else {
                // Compared exactly with the same literals used by the initializers and
                // DefaultValue attributes, so an unchanged value is skipped and a reader falls
                // back to 0.1f or 0.25f; a value such as 0.2f is written.
                if(intensity != 0.1f) {
                    _output.Write(2, intensity);
                }
                if(time != 0.25f) {
                    _output.Write(3, time);
                }
            }
        }
    }
}
