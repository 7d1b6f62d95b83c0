/*
 * Chooses a HUD type and two flags, canExit and hidden, stored as fields 5, 6 and 7 of a nested
 * message under field 16 that follows the BaseAction fields. Each field is written only when it
 * differs from its default, and the reader leaves skipped fields at their initial values.
 */
namespace com.torvinex.wolf.config {
    using System.ComponentModel;

    public class SetHudAction : BaseAction {
        [DefaultValue(HudType.NoHud)]
        public HudType type;
        /// <summary>
        /// Defaults to true, so only false is ever written; a reader that sees no field 6 keeps
        /// true.
        /// </summary>
        [DefaultValue(true)]
        public bool canExit = true;
        [DefaultValue(false)]
        public bool hidden;
        private bool _wbase;

        public SetHudAction() {
        }

        protected override void ReadKey(int _key, raksha.ProtoInput _input) {
            if(_wbase) {
                switch (_key) {
                    case 5:
                        // The raw unsigned value is cast to HudType without a range check, and
                        // Write stores it back with a (uint) cast.
                        type = (HudType)_input.ReadUint();
                        break;
                    case 6:
                        canExit = _input.ReadBool();
                        break;
                    case 7:
                        hidden = _input.ReadBool();
                        break;
                    default:
                        base.ReadKey(_key, _input);
                        break;
                }
            } else if(_key == 16) {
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
                _output.Write(16, this);
                _wbase = false;
            } else {
                if(type != HudType.NoHud) {
                    _output.Write(5, (uint)type);
                }
                if(!canExit) {
                    _output.Write(6, canExit);
                }
                if(hidden) {
                    _output.Write(7, hidden);
                }
            }
        }
    }
}
