/*
 * Names, by the string id, a UI prefab to remove, and stores that id as field 1 of a nested
 * message under field 33 of the BaseAction record. Write emits the base fields before the nested
 * message, and ReadKey recognises key 33 only at the outer level, where _wbase is false.
 */
namespace com.torvinex.wolf.config {
    using System.ComponentModel;

    public class RemoveUiPrefabAction : BaseAction {
        [DefaultValue("")]
        public string id = string.Empty;
        private bool _wbase;

        public RemoveUiPrefabAction() {
        }

        protected override void ReadKey(int _key, raksha.ProtoInput _input) {
            if(_wbase) {
                switch (_key) {
                    case 1:
                        id = _input.ReadString();
                        break;
                    default:
                        base.ReadKey(_key, _input);
                        break;
                }
            } else if(_key == 33) {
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
                _output.Write(33, this);
                _wbase = false;
            } else {
                // An empty id is not written, so a reader keeps the string.Empty initializer.
                if(!string.IsNullOrEmpty(id)) {
                    _output.Write(1, id);
                }
            }
        }
    }
}
