/*
 * Holds an alliance league level range as a requirement and stores it in two layers: the
 * RequirementTemplate fields come first, then this class's fields nested as one object under key
 * 18. The _wbase flag picks which layer ReadKey and Write handle, and it is reset after each
 * nested step.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
    public class AllianceLeagueLevelRequirement : RequirementTemplate
    {
        #region properties
        [DefaultValue(null)]
        public IntRange levelRange;
        #endregion

        #region implementation protobuf
        bool _wbase = false;
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            if (_wbase)
            {
                switch (_key)
                {
                    case 1: levelRange = (IntRange)_input.ReadObject(typeof(IntRange)); break;
                    default: base.ReadKey(_key, _input); break;
                }
            }
            else if (_key == 18)
            {
                // Reading this object from the nested field with _wbase set sends its keys to the
                // switch above, where key 1 fills levelRange and other keys fall back to the base.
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
                _output.Write(18, this);
                _wbase = false;
            }
            else
            {
                // A null range writes nothing, so after reading, levelRange stays at its null
                // default.
                if (levelRange != null) _output.Write(1, levelRange);
            }
        }
        #endregion

    }
}
