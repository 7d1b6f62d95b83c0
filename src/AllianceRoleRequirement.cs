/*
 * Requires an alliance role named by role_id, with the role object fetched on demand from the
 * GameConfig returned by GetDb. On the wire the RequirementTemplate fields come first and role_id
 * follows inside one nested object under key 7. The two passes are told apart by _wbase.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
    public class AllianceRoleRequirement : RequirementTemplate
    {
        #region properties
        AllianceRole _role = null;
        [JsonIgnore]
        public AllianceRole role
        {
            get
            {
                // A cached role short-circuits the lookup. With an empty role_id or a failed
                // lookup the getter returns null and tries again next time, since only a non-null
                // result is cached.
                if (_role == null && !string.IsNullOrEmpty(role_id))
                {
                    GameConfig db = GetDb<GameConfig>();
                    if (db != null) _role = db.GetAllianceRoleConfigById(role_id);
                }
                return _role;
            }
        }

        [DefaultValue("")]
        public string role_id = string.Empty;
        #endregion

        #region implementation protobuf
        bool _wbase = false;
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            if (_wbase)
            {
                switch (_key)
                {
                    case 1: role_id = _input.ReadString(); break;
                    default: base.ReadKey(_key, _input); break;
                }
            }
            else if (_key == 7)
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
                _output.Write(7, this);
                _wbase = false;
            }
            else
            {
                // An empty role_id is not written, so the reader keeps string.Empty.
                if (!string.IsNullOrEmpty(role_id)) _output.Write(1, role_id);
            }
        }
        #endregion

    }
}
