/*
 * Names a TitanElementType as a material requirement. The RequirementTemplate fields are
 * serialized first and materialElement follows in a nested object under key 27. _wbase is raised
 * only around that nested step so that ReadKey and Write handle the inner keys.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
    public class MaterialRequirement : RequirementTemplate
    {
        #region properties
        [DefaultValue(TitanElementType.TitanElementFire)]
        public TitanElementType materialElement = TitanElementType.TitanElementFire;
        #endregion

        #region implementation protobuf
        bool _wbase = false;
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            if (_wbase)
            {
                switch (_key)
                {
                    case 1: materialElement = (TitanElementType)_input.ReadUint(); break;
                    default: base.ReadKey(_key, _input); break;
                }
            }
            else if (_key == 27)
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
                _output.Write(27, this);
                _wbase = false;
            }
            else
            {
                // TitanElementFire is the initializer and is not written, so a reader that finds
                // no key 1 keeps Fire. Any other element is written as its uint value.
                if (materialElement != TitanElementType.TitanElementFire) _output.Write(1, (uint)materialElement);
            }
        }
        #endregion

    }
}
