/*
 * Carries three battle options, each a BooleanOrDontCare: losing when no troops are left, showing
 * the result screen, and winning when the castle is destroyed. They are fields 1, 2 and 3 of a
 * nested message under field 44 that follows the BaseAction fields.
 */
namespace com.torvinex.wolf.config {
    using System.ComponentModel;

    public class WorldBattleParamsAction : BaseAction {
        /// <summary>
        /// All three start as DontCare and are written only when they differ from it, so an action
        /// that sets one option writes one field. For example, setting showResultScreen and leaving
        /// the others alone produces only field 2.
        /// </summary>
        [DefaultValue(BooleanOrDontCare.DontCare)]
        public BooleanOrDontCare loseIfNoTroopsLeft = BooleanOrDontCare.DontCare;
        [DefaultValue(BooleanOrDontCare.DontCare)]
        public BooleanOrDontCare showResultScreen = BooleanOrDontCare.DontCare;
        [DefaultValue(BooleanOrDontCare.DontCare)]
        public BooleanOrDontCare winFromCastleDestroy = BooleanOrDontCare.DontCare;
        private bool _wbase;

        public WorldBattleParamsAction() {
        }

        protected override void ReadKey(int _key, raksha.ProtoInput _input) {
            if(_wbase) {
                switch (_key) {
                    case 1:
                        // The unsigned value is cast to BooleanOrDontCare without a range check.
                        loseIfNoTroopsLeft = (BooleanOrDontCare)_input.ReadUint();
                        break;
                    case 2:
                        showResultScreen = (BooleanOrDontCare)_input.ReadUint();
                        break;
                    case 3:
                        winFromCastleDestroy = (BooleanOrDontCare)_input.ReadUint();
                        break;
                    default:
                        base.ReadKey(_key, _input);
                        break;
                }
            } else if(_key == 44) {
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
                _output.Write(44, this);
                _wbase = false;
            } else {
                if(loseIfNoTroopsLeft != BooleanOrDontCare.DontCare) {
                    _output.Write(1, (uint)loseIfNoTroopsLeft);
                }
                if(showResultScreen != BooleanOrDontCare.DontCare) {
                    _output.Write(2, (uint)showResultScreen);
                }
                if(winFromCastleDestroy != BooleanOrDontCare.DontCare) {
                    _output.Write(3, (uint)winFromCastleDestroy);
                }
            }
        }
    }
}
