namespace com.torvinex.wolf.config {
    using System.ComponentModel;

    /// <summary>
    /// Holds one action, such as an entry of PromptAction.onClosed; the action reads back as its
    /// own class.
    /// </summary>
    public class ActionItem : raksha.RakshaItem {
        [DefaultValue(null)]
        public BaseAction action;

        public ActionItem() {
        }

        protected override void ReadKey(int _key, raksha.ProtoInput _input) {
            switch (_key) {
                case 1:
                    action = (BaseAction)_input.ReadObject(typeof(BaseAction), BaseAction.ReadAndCreate);
                    break;
                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(raksha.ProtoOutput _output) {
            if(action != null) {
                _output.Write(1, action);
            }
        }
    }
}
