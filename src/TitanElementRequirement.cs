/*
 * Holds a TitanElementType as a requirement. It is serialized as the RequirementTemplate fields
 * plus a nested object under key 33 that carries elementType. ReadKey and Write use _wbase to know
 * when they are inside that nested object.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
    public class TitanElementRequirement : RequirementTemplate
    {
        #region properties
        [DefaultValue(TitanElementType.TitanElementFire)]
        public TitanElementType elementType = TitanElementType.TitanElementFire;
        #endregion

        #region implementation protobuf
        bool _wbase = false;
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            if (_wbase)
            {
                switch (_key)
                {
                    case 1: elementType = (TitanElementType)_input.ReadUint(); break;
                    default: base.ReadKey(_key, _input); break;
                }
            }
            else if (_key == 33)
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
                _output.Write(33, this);
                _wbase = false;
            }
            else
            {
                // TitanElementFire matches the initializer and is not written, so a reader without
                // key 1 keeps Fire. Other elements are written as their uint value and cast back
                // on read.
                if (elementType != TitanElementType.TitanElementFire) _output.Write(1, (uint)elementType);
            }
        }
        #endregion

    }
}
