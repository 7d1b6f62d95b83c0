/*
 * Holds a battle inactivity time in seconds as a requirement. Write emits the RequirementTemplate
 * fields and then this object nested under key 31. During that nested pass _wbase is true, so only
 * timeSeconds is emitted, and ReadKey uses the same flag to decode it.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
    public class BattleInactiveRequirement : RequirementTemplate
    {
        #region properties
        [DefaultValue(0f)]
        public float timeSeconds = 0f;
        #endregion

        #region implementation protobuf
        bool _wbase = false;
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            if (_wbase)
            {
                switch (_key)
                {
                    case 1: timeSeconds = _input.ReadFloat(); break;
                    default: base.ReadKey(_key, _input); break;
                }
            }
            else if (_key == 31)
            {
                _wbase = true;
                _input.ReadObject(this);
                _wbase = false;
            }
            else
            {
                base.ReadKey(_key, _input);
            }
        }
        public override void Write(ProtoOutput _output)
        {
            if (!_wbase)
            {
                base.Write(_output);
                _wbase = true;
                _output.Write(31, this);
                _wbase = false;
            }
            else
            {
                // Exactly 0f is treated as unset and skipped. A reader then keeps the 0f
                // initializer, so the value still round-trips.
                if (timeSeconds != 0f) _output.Write(1, timeSeconds);
            }
        }
        #endregion

    }
}
