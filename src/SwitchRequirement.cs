/*
 * Requires a player switch, named by switchId_id, together with a bool value. The PlayerSwitch is
 * fetched from GameConfig on the first successful access and then cached. On the wire the
 * RequirementTemplate fields come first, followed by switchId_id and value in a nested object
 * under key 10, with _wbase marking that nested pass.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
    public class SwitchRequirement : RequirementTemplate
    {
        #region properties
        PlayerSwitch _switchId = null;
        [JsonIgnore]
        public PlayerSwitch switchId
        {
            get
            {
                // Nothing is cached until the lookup returns an object, so an empty id or an
                // absent GameConfig yields null on each access.
                if (_switchId == null && !string.IsNullOrEmpty(switchId_id))
                {
                    GameConfig db = GetDb<GameConfig>();
                    if (db != null) _switchId = db.GetPlayerSwitcheById(switchId_id);
                }
                return _switchId;
            }
        }

        [DefaultValue("")]
        public string switchId_id = string.Empty;
        [DefaultValue(true)]
        public bool value = true;
        #endregion

        #region implementation protobuf
        bool _wbase = false;
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            if (_wbase)
            {
                switch (_key)
                {
                    case 1: switchId_id = _input.ReadString(); break;
                    case 2: value = _input.ReadBool(); break;
                    default: base.ReadKey(_key, _input); break;
                }
            }
            else if (_key == 10)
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
                _output.Write(10, this);
                _wbase = false;
            }
            else
            {
                if (!string.IsNullOrEmpty(switchId_id)) _output.Write(1, switchId_id);
                // value defaults to true, so only false is written. A reader that sees no key 2
                // keeps true.
                if (!value) _output.Write(2, value);
            }
        }
        #endregion

    }
}
