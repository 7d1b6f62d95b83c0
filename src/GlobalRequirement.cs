/*
 * Holds a global name, a required value and a containsAsTag flag as a requirement. Write sends the
 * RequirementTemplate fields first and these three fields inside a nested object under key 25.
 * ReadKey sets _wbase on key 25 so that the nested keys reach the switch.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
    public class GlobalRequirement : RequirementTemplate
    {
        #region properties
        [DefaultValue("")]
        public string globalName = string.Empty;
        [DefaultValue("")]
        public string requiredValue = string.Empty;
        [DefaultValue(false)]
        public bool containsAsTag = false;
        #endregion

        #region implementation protobuf
        /// <summary>
        /// _wbase is kept per instance and must be false between calls. Both methods reset it right
        /// after the nested step.
        /// </summary>
        bool _wbase = false;
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            if (_wbase)
            {
                switch (_key)
                {
                    case 1: globalName = _input.ReadString(); break;
                    case 2: requiredValue = _input.ReadString(); break;
                    case 3: containsAsTag = _input.ReadBool(); break;
                    default: base.ReadKey(_key, _input); break;
                }
            }
            else if (_key == 25)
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
                _output.Write(25, this);
                _wbase = false;
            }
            else
            {
                // Empty strings and a false flag are omitted, and reading leaves them at
                // string.Empty and false. A null globalName set in code therefore reads back as
                // string.Empty.
                if (!string.IsNullOrEmpty(globalName)) _output.Write(1, globalName);
                if (!string.IsNullOrEmpty(requiredValue)) _output.Write(2, requiredValue);
                if (containsAsTag) _output.Write(3, containsAsTag);
            }
        }
        #endregion

    }
}
