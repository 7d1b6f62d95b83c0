/*
 * Requires a quantity of buildings chosen by a BuildingSelector, together with an onCanvas flag.
 * Its fields travel inside one nested object under key 12, after the RequirementTemplate fields.
 * _wbase is set around that nested read or write so that keys 1 to 3 reach this class's switch.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
    public class BuildingRequirement : RequirementTemplate
    {
        #region properties
        [DefaultValue(null)]
        public BuildingSelector selector;
        [DefaultValue(null)]
        public IntRange quantityRequired;
        [DefaultValue(false)]
        public bool onCanvas = false;
        #endregion

        #region implementation protobuf
        bool _wbase = false;
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            if (_wbase)
            {
                switch (_key)
                {
                    case 1: selector = (BuildingSelector)_input.ReadObject(typeof(BuildingSelector)); break;
                    case 2: quantityRequired = (IntRange)_input.ReadObject(typeof(IntRange)); break;
                    case 3: onCanvas = _input.ReadBool(); break;
                    default: base.ReadKey(_key, _input); break;
                }
            }
            else if (_key == 12)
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
                _output.Write(12, this);
                _wbase = false;
            }
            else
            {
                // Each field is written only when it differs from its initializer. A null selector
                // or quantityRequired and a false onCanvas are left out, so an all-default
                // requirement adds no fields of its own and reads back as the same defaults.
                if (selector != null) _output.Write(1, selector);
                if (quantityRequired != null) _output.Write(2, quantityRequired);
                if (onCanvas) _output.Write(3, onCanvas);
            }
        }
        #endregion

    }
}
