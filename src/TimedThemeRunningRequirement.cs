/*
 * Lists TimedThemeType values as a requirement. Write emits the RequirementTemplate fields and
 * then this object nested under key 38, where _wbase makes the inner pass write one key 1 entry
 * per theme. ReadKey sets the same flag when key 38 arrives, so key 1 reaches the array decoding.
 */
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
    public class TimedThemeRunningRequirement : RequirementTemplate
    {
        #region properties
        public TimedThemeType[] themeTypes = new TimedThemeType[0];
        #endregion

        #region implementation protobuf
        bool _wbase = false;
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            if (_wbase)
            {
                switch (_key)
                {
                    // Each call builds a fresh array from the uint values and casts each value at
                    // its own index, so the order read is the order stored.
                    case 1:
                        { uint[] arr = _input.ReadUints(); themeTypes = new TimedThemeType[arr.Length]; for (int i = themeTypes.Length - 1; i >= 0; --i) { themeTypes[i] = (TimedThemeType)arr[i]; } break; }
                    default: base.ReadKey(_key, _input); break;
                }
            }
            else if (_key == 38)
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
                _output.Write(38, this);
                _wbase = false;
            }
            else
            {
                // A null or empty array writes no key 1 entries and reads back as the empty
                // initializer.
                if (themeTypes != null && themeTypes.Length > 0) { for (int i = 0, imax = themeTypes.Length; i < imax; ++i) { _output.Write(1, (uint)themeTypes[i]); } }
            }
        }
        #endregion

    }
}
