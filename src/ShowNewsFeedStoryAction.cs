/*
 * Carries the id of a news feed story to show, kept as field 1 of a nested message under field 37
 * of the BaseAction record. ReadKey opens that message only when it sees key 37 with _wbase false,
 * and Write always writes the base fields before it.
 */
namespace com.torvinex.wolf.config {
    using System.ComponentModel;

    public class ShowNewsFeedStoryAction : BaseAction {
        [DefaultValue("")]
        public string storyId = string.Empty;
        private bool _wbase;

        public ShowNewsFeedStoryAction() {
        }

        protected override void ReadKey(int _key, raksha.ProtoInput _input) {
            if(_wbase) {
                switch (_key) {
                    case 1:
                        storyId = _input.ReadString();
                        break;
                    default:
                        base.ReadKey(_key, _input);
                        break;
                }
            } else if(_key == 37) {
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
                _output.Write(37, this);
                _wbase = false;
            } else {
                // An empty storyId is left out and reads back as string.Empty.
                if(!string.IsNullOrEmpty(storyId)) {
                    _output.Write(1, storyId);
                }
            }
        }
    }
}
