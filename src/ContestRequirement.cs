/*
 * Constrains contest participation by a maximum play count, a contest type and a list of required
 * stages. The fields are nested under key 16 after the RequirementTemplate fields. _wbase tells
 * ReadKey and Write whether they are working on the inner or the outer layer.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
    public class ContestRequirement : RequirementTemplate
    {
        #region properties
        [DefaultValue(0)]
        public uint maxTimesPlayed = 0;
        [DefaultValue(ContestType.ContestTypeUnknown)]
        public ContestType contestType = ContestType.ContestTypeUnknown;
        public ContestStageType[] requiredStages = new ContestStageType[0];
        #endregion

        #region implementation protobuf
        bool _wbase = false;
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            if (_wbase)
            {
                switch (_key)
                {
                    case 1: maxTimesPlayed = _input.ReadUint(); break;
                    case 2: contestType = (ContestType)_input.ReadUint(); break;
                    // Reads the key 3 values as uints and casts each one to ContestStageType at
                    // the same index, so filling from the end still keeps the original order. Each
                    // call replaces requiredStages with a new array.
                    case 3:
                        { uint[] arr = _input.ReadUints(); requiredStages = new ContestStageType[arr.Length]; for (int i = requiredStages.Length - 1; i >= 0; --i) { requiredStages[i] = (ContestStageType)arr[i]; } break; }
                    default: base.ReadKey(_key, _input); break;
                }
            }
            else if (_key == 16)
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
                _output.Write(16, this);
                _wbase = false;
            }
            else
            {
                if (maxTimesPlayed != 0) _output.Write(1, maxTimesPlayed);
                if (contestType != ContestType.ContestTypeUnknown) _output.Write(2, (uint)contestType);
                // Each stage goes out as its own key 3 entry, in array order. A null or empty
                // array writes nothing and reads back as the empty initializer.
                if (requiredStages != null && requiredStages.Length > 0) { for (int i = 0, imax = requiredStages.Length; i < imax; ++i) { _output.Write(3, (uint)requiredStages[i]); } }
            }
        }
        #endregion

    }
}
