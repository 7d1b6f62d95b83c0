/*
 * Holds a player league level range as a requirement. Serialization places the RequirementTemplate
 * fields first and then this object nested under key 19. While _wbase is true, ReadKey sends key 1
 * to levelRange and Write emits only that range.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
    public class PlayerLeagueLevelRequirement : RequirementTemplate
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
                    // ReadObject with typeof(IntRange) builds the range, and the cast assumes that
                    // type comes back. Keys other than 1 inside the nested object go to the base
                    // reader.
                    case 1: levelRange = (IntRange)_input.ReadObject(typeof(IntRange)); break;
                    default: base.ReadKey(_key, _input); break;
                }
            }
            else if (_key == 19)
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
                _output.Write(19, this);
                _wbase = false;
            }
            else
            {
                if (levelRange != null) _output.Write(1, levelRange);
            }
        }
        #endregion

    }
}
