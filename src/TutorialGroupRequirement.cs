/*
 * Holds a tutorial group number as a requirement. The RequirementTemplate fields are written first
 * and tutorialGroup follows in a nested object under key 24. _wbase is set only for that nested
 * step so that ReadKey and Write route key 1 to this class.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
    public class TutorialGroupRequirement : RequirementTemplate
    {
        #region properties
        [DefaultValue(0)]
        public int tutorialGroup = 0;
        #endregion

        #region implementation protobuf
        bool _wbase = false;
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            if (_wbase)
            {
                switch (_key)
                {
                    case 1: tutorialGroup = _input.ReadIntZ(); break;
                    default: base.ReadKey(_key, _input); break;
                }
            }
            else if (_key == 24)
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
                _output.Write(24, this);
                _wbase = false;
            }
            else
            {
                // Group 0 is left out and reads back as the 0 initializer. Other values use
                // WriteZ, which pairs with ReadIntZ when read.
                if (tutorialGroup != 0) _output.WriteZ(1, tutorialGroup);
            }
        }
        #endregion

    }
}
