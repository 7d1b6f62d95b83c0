/*
 * Marks a random-name action that carries no fields of its own beyond BaseAction. It still writes
 * field 46 holding an empty nested message, and when reading key 46 it reads that message with
 * every inner key handed to base.ReadKey.
 */
namespace com.torvinex.wolf.config {
    public class RandomNameAction : BaseAction {
        private bool _wbase;

        public RandomNameAction() {
        }

        protected override void ReadKey(int _key, raksha.ProtoInput _input) {
            if(_wbase) {
                switch (_key) {
                    default:
                        base.ReadKey(_key, _input);
                        break;
                }
            } else if(_key == 46) {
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
                _output.Write(46, this);
                _wbase = false;
            } else {
            }
        }
    }
}
