/*
 * Pairs a PerkModifierType with a FloatRange of values as a requirement. Both fields are nested
 * under key 28 after the RequirementTemplate fields. _wbase tells ReadKey and Write whether they
 * are handling the nested object or the outer one.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
    public class PerkModifierRequirement : RequirementTemplate
    {
        #region properties
        [DefaultValue(PerkModifierType.Unassigned)]
        public PerkModifierType perkModifier = PerkModifierType.Unassigned;
        [DefaultValue(null)]
        public FloatRange valueRange;
        #endregion

        #region implementation protobuf
        bool _wbase = false;
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            if (_wbase)
            {
                switch (_key)
                {
                    // The enum arrives as a uint and is cast without a range check, so an unknown
                    // number is kept as an unnamed PerkModifierType value.
                    case 1: perkModifier = (PerkModifierType)_input.ReadUint(); break;
                    case 2: valueRange = (FloatRange)_input.ReadObject(typeof(FloatRange)); break;
                    default: base.ReadKey(_key, _input); break;
                }
            }
            else if (_key == 28)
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
                _output.Write(28, this);
                _wbase = false;
            }
            else
            {
                // Unassigned and a null range are left out and are restored from the initializers
                // on read.
                if (perkModifier != PerkModifierType.Unassigned) _output.Write(1, (uint)perkModifier);
                if (valueRange != null) _output.Write(2, valueRange);
            }
        }
        #endregion

    }
}
