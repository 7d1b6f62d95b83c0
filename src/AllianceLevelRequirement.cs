/*
 * Sets a minimum alliance level as a requirement. It is serialized as the RequirementTemplate
 * fields followed by one nested object under key 9 that holds minAllianceLevel. The _wbase flag is
 * true only during that nested read or write, which steers keys to this class's own switch.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
    public class AllianceLevelRequirement : RequirementTemplate
    {
        #region properties
        [DefaultValue(0)]
        public int minAllianceLevel = 0;
        #endregion

        #region implementation protobuf
        bool _wbase = false;
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            if (_wbase)
            {
                switch (_key)
                {
                    // Read with ReadIntZ to pair with the WriteZ call in Write, so both sides must
                    // use the same form.
                    case 1: minAllianceLevel = _input.ReadIntZ(); break;
                    default: base.ReadKey(_key, _input); break;
                }
            }
            else if (_key == 9)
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
                _output.Write(9, this);
                _wbase = false;
            }
            else
            {
                if (minAllianceLevel != 0) _output.WriteZ(1, minAllianceLevel);
            }
        }
        #endregion

    }
}
