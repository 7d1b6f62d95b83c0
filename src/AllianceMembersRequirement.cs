/*
 * Limits alliance member count to a range as a requirement. The base RequirementTemplate fields
 * are written first, then this object again under key 15 with _wbase set, which makes that inner
 * pass emit only membersRange. Reading mirrors this and switches on _wbase when key 15 arrives.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
    public class AllianceMembersRequirement : RequirementTemplate
    {
        #region properties
        [DefaultValue(null)]
        public IntRange membersRange;
        #endregion

        #region implementation protobuf
        bool _wbase = false;
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            if (_wbase)
            {
                switch (_key)
                {
                    // Inside the nested object the range sits at key 2, and Write must keep using
                    // that key. Any other key there is passed to the base reader.
                    case 2: membersRange = (IntRange)_input.ReadObject(typeof(IntRange)); break;
                    default: base.ReadKey(_key, _input); break;
                }
            }
            else if (_key == 15)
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
                _output.Write(15, this);
                _wbase = false;
            }
            else
            {
                if (membersRange != null) _output.Write(2, membersRange);
            }
        }
        #endregion

    }
}
