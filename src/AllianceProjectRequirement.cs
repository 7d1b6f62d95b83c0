/*
 * Names an alliance project by project_id as a requirement and resolves it lazily through the
 * GameConfig obtained from GetDb. Serialization writes the RequirementTemplate fields, then
 * project_id in a nested object under key 8. _wbase marks the nested pass so that ReadKey and
 * Write handle only this class's key there.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
    public class AllianceProjectRequirement : RequirementTemplate
    {
        #region properties
        AllianceProjectTemplate _project = null;
        [JsonIgnore]
        public AllianceProjectTemplate project
        {
            get
            {
                // The lookup runs only when nothing is cached and the id is non-empty. A null
                // result or a missing GameConfig leaves _project null, so the lookup is retried on
                // the next access. Once found, the object is kept even if project_id changes.
                if (_project == null && !string.IsNullOrEmpty(project_id))
                {
                    GameConfig db = GetDb<GameConfig>();
                    if (db != null) _project = db.GetAllianceProjectById(project_id);
                }
                return _project;
            }
        }

        [DefaultValue("")]
        public string project_id = string.Empty;
        #endregion

        #region implementation protobuf
        bool _wbase = false;
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            if (_wbase)
            {
                switch (_key)
                {
                    case 1: project_id = _input.ReadString(); break;
                    default: base.ReadKey(_key, _input); break;
                }
            }
            else if (_key == 8)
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
                _output.Write(8, this);
                _wbase = false;
            }
            else
            {
                if (!string.IsNullOrEmpty(project_id)) _output.Write(1, project_id);
            }
        }
        #endregion

    }
}
