/*
 * Requires a titan named by titan_id, with a minimum level and a minimum titan count. The
 * TitanTemplate is fetched lazily from GameConfig and cached once found. Serialization puts the
 * RequirementTemplate fields first and the three own fields in a nested object under key 20,
 * guarded by _wbase.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
    public class TitanRequirement : RequirementTemplate
    {
        #region properties
        TitanTemplate _titan = null;
        [JsonIgnore]
        public TitanTemplate titan
        {
            get
            {
                // An empty titan_id or a failed lookup returns null without caching, so the lookup
                // is repeated on later reads.
                if (_titan == null && !string.IsNullOrEmpty(titan_id))
                {
                    GameConfig db = GetDb<GameConfig>();
                    if (db != null) _titan = db.GetTitanById(titan_id);
                }
                return _titan;
            }
        }

        [DefaultValue("")]
        public string titan_id = string.Empty;
        [DefaultValue(1)]
        public uint minLevel = 1;
        [DefaultValue(0)]
        public uint minTitanCount = 0;
        #endregion

        #region implementation protobuf
        bool _wbase = false;
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            if (_wbase)
            {
                switch (_key)
                {
                    case 1: titan_id = _input.ReadString(); break;
                    case 2: minLevel = _input.ReadUint(); break;
                    case 3: minTitanCount = _input.ReadUint(); break;
                    default: base.ReadKey(_key, _input); break;
                }
            }
            else if (_key == 20)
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
                _output.Write(20, this);
                _wbase = false;
            }
            else
            {
                if (!string.IsNullOrEmpty(titan_id)) _output.Write(1, titan_id);
                // Each field is compared with its own initializer, and minLevel 1 and
                // minTitanCount 0 are skipped. For example, minLevel 3 with minTitanCount 0 writes
                // only key 2 and reads back as 3 and 0.
                if (minLevel != 1) _output.Write(2, minLevel);
                if (minTitanCount != 0) _output.Write(3, minTitanCount);
            }
        }
        #endregion

    }
}
