/*
 * Bounds a requirement by a startTime and an endTime held as ulong values. Write emits the
 * RequirementTemplate fields, then both times inside a nested object under key 32. ReadKey
 * recognises that key by setting _wbase and reading the nested object back into this instance.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
    public class DateTimeRequirement : RequirementTemplate
    {
        #region properties
        [DefaultValue(0f)]
        public ulong startTime = 0;
        [DefaultValue(0f)]
        public ulong endTime = 0;
        #endregion

        #region implementation protobuf
        bool _wbase = false;
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            if (_wbase)
            {
                switch (_key)
                {
                    case 1: startTime = _input.ReadUlong(); break;
                    case 2: endTime = _input.ReadUlong(); break;
                    default: base.ReadKey(_key, _input); break;
                }
            }
            else if (_key == 32)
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
                _output.Write(32, this);
                _wbase = false;
            }
            else
            {
                // A time of 0 is left out and reads back as the 0 initializer. The two fields are
                // checked separately, so for example startTime 0 with endTime 500 writes only key
                // 2.
                if (startTime != 0) _output.Write(1, startTime);
                if (endTime != 0) _output.Write(2, endTime);
            }
        }
        #endregion

    }
}
