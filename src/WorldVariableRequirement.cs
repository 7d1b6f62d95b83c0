/*
 * Holds a world variable key and a FloatRange as a requirement. Serialization writes the
 * RequirementTemplate fields, then key and range in a nested object under key 13. _wbase is set
 * only during that nested pass and decides whether ReadKey and Write work on this class's fields
 * or on the base's.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
    public class WorldVariableRequirement : RequirementTemplate
    {
        #region properties
        [DefaultValue("")]
        public string key = string.Empty;
        [DefaultValue(null)]
        public FloatRange range;
        #endregion

        #region implementation protobuf
        bool _wbase = false;
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            if (_wbase)
            {
                switch (_key)
                {
                    case 1: key = _input.ReadString(); break;
                    case 2: range = (FloatRange)_input.ReadObject(typeof(FloatRange)); break;
                    default: base.ReadKey(_key, _input); break;
                }
            }
            else if (_key == 13)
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
                _output.Write(13, this);
                _wbase = false;
            }
            else
            {
                // An empty key or a null range is skipped, and reading leaves them at string.Empty
                // and null.
                if (!string.IsNullOrEmpty(key)) _output.Write(1, key);
                if (range != null) _output.Write(2, range);
            }
        }
        #endregion

    }
}
