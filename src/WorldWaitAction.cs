/*
 * Waits a number of seconds and holds a nested list of BaseAction objects, along with a worldBound
 * flag. These are fields 1, 2 and 3 of a nested message under field 19 after the BaseAction
 * fields. Each list element is itself a BaseAction, read back through BaseAction.ReadAndCreate.
 */
namespace com.torvinex.wolf.config {
    using System.ComponentModel;

    public class WorldWaitAction : BaseAction {
        [DefaultValue(0.0f)]
        public float seconds;
        public BaseAction[] actions = new BaseAction[0];
        [DefaultValue(true)]
        public bool worldBound = true;
        private bool _wbase;

        public WorldWaitAction() {
        }

        protected override void ReadKey(int _key, raksha.ProtoInput _input) {
            if(_wbase) {
                switch (_key) {
                    case 1:
                        seconds = _input.ReadFloat();
                        break;
                    case 2:
                        // Element construction goes through BaseAction.ReadAndCreate instead of
                        // only a type, unlike the ActionItem list in PromptAction.
                        actions = (BaseAction[])_input.ReadObjects(typeof(BaseAction), BaseAction.ReadAndCreate);
                        break;
                    case 3:
                        worldBound = _input.ReadBool();
                        break;
                    default:
                        base.ReadKey(_key, _input);
                        break;
                }
            } else if(_key == 19) {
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
                _output.Write(19, this);
                _wbase = false;
            } else {
                if(seconds != 0.0f) {
                    _output.Write(1, seconds);
                }
                // An empty array is still written; only null is skipped.
                if(actions != null) {
                    _output.Write(2, actions);
                }
                if(!worldBound) {
                    _output.Write(3, worldBound);
                }
            }
        }
    }
}
