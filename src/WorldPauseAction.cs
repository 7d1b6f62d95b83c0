/*
 * Sets whether the world is paused, as field 1 of a nested message under field 20 that follows the
 * BaseAction fields. ReadKey treats key 20 as that message only while _wbase is false.
 */
namespace com.torvinex.wolf.config {
    using System.ComponentModel;

    public class WorldPauseAction : BaseAction {
        [DefaultValue(false)]
        public bool pause;
        private bool _wbase;

        public WorldPauseAction() {
        }

        protected override void ReadKey(int _key, raksha.ProtoInput _input) {
            if(_wbase) {
                switch (_key) {
                    case 1:
                        pause = _input.ReadBool();
                        break;
                    default:
                        base.ReadKey(_key, _input);
                        break;
                }
            } else if(_key == 20) {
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
                _output.Write(20, this);
                _wbase = false;
            } else {
                // Only true is written; a false pause produces an empty nested message, and
                // reading it leaves pause false.
                if(pause) {
                    _output.Write(1, pause);
                }
            }
        }
    }
}
