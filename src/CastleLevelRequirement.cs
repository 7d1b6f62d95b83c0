/*
 * Stores a minimum castle level as a requirement. Its serialized form is the RequirementTemplate
 * fields followed by a nested object under key 4. _wbase is raised only for that nested step,
 * which lets ReadKey and Write tell the inner pass from the outer one.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
    public class CastleLevelRequirement : RequirementTemplate
    {
        #region properties
        [DefaultValue(0)]
        public int minCastleLevel = 0;
        #endregion

        #region implementation protobuf
        bool _wbase = false;
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            if (_wbase)
            {
                switch (_key)
                {
                    case 1: minCastleLevel = _input.ReadIntZ(); break;
                    default: base.ReadKey(_key, _input); break;
                }
            }
            else if (_key == 4)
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
                _output.Write(4, this);
                _wbase = false;
            }
            else
            {
                // A level of 0 is skipped and reads back as the 0 initializer. Any other value,
                // such as 12, goes out under key 1 through WriteZ, which matches ReadIntZ on the
                // reading side.
                if (minCastleLevel != 0) _output.WriteZ(1, minCastleLevel);
            }
        }
        #endregion

    }
}
