/*
 * Holds what is needed to show a replay: two id strings and a BattleType. They are fields 1 to 3
 * of a nested message under field 52 that follows the BaseAction fields, and each is skipped when
 * empty or equal to its default.
 */
namespace com.torvinex.wolf.config {
    using System.ComponentModel;

    public class ShowReplayAction : BaseAction {
        [DefaultValue("")]
        public string attackerClide = string.Empty;
        [DefaultValue("")]
        public string replayId = string.Empty;
        /// <summary>
        /// Has no initializer, so the field starts at the enum's zero value, while the attribute
        /// and Write both treat BTUnknown as the default.
        /// </summary>
        [DefaultValue(BattleType.BTUnknown)]
        public BattleType battleType;
        private bool _wbase;

        public ShowReplayAction() {
        }

        protected override void ReadKey(int _key, raksha.ProtoInput _input) {
            if(_wbase) {
                switch (_key) {
                    case 1:
                        attackerClide = _input.ReadString();
                        break;
                    case 2:
                        replayId = _input.ReadString();
                        break;
                    case 3:
                        // Any unsigned value is cast to BattleType as it is. BTUnknown is never
                        // written, so a missing field 3 leaves the field's initial value.
                        battleType = (BattleType)_input.ReadUint();
                        break;
                    default:
                        base.ReadKey(_key, _input);
                        break;
                }
            } else if(_key == 52) {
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
                _output.Write(52, this);
                _wbase = false;
            } else {
                if(!string.IsNullOrEmpty(attackerClide)) {
                    _output.Write(1, attackerClide);
                }
                if(!string.IsNullOrEmpty(replayId)) {
                    _output.Write(2, replayId);
                }
                if(battleType != BattleType.BTUnknown) {
                    _output.Write(3, (uint)battleType);
                }
            }
        }
    }
}
