/*
 * Restricts a requirement to a DevicePlatform value. The platform is carried in a nested object
 * under key 34 after the RequirementTemplate fields. _wbase marks the nested pass, so ReadKey
 * decodes key 1 and Write emits only Platform.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
    public class DevicePlatformRequirement : RequirementTemplate
    {
        #region properties
        [DefaultValue(DevicePlatform.UnknownPlatform)]
        public DevicePlatform Platform = DevicePlatform.UnknownPlatform;
        #endregion

        #region implementation protobuf
        bool _wbase = false;
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            if (_wbase)
            {
                switch (_key)
                {
                    case 1: Platform = (DevicePlatform)_input.ReadUint(); break;
                    default: base.ReadKey(_key, _input); break;
                }
            }
            else if (_key == 34)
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
                _output.Write(34, this);
                _wbase = false;
            }
            else
            {
                // The enum is cast to uint for writing and cast back from ReadUint when reading.
                // UnknownPlatform is never written, and a reader that finds no key 1 keeps
                // UnknownPlatform.
                if (Platform != DevicePlatform.UnknownPlatform) _output.Write(1, (uint)Platform);
            }
        }
        #endregion

    }
}
