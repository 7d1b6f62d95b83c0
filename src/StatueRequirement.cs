/*
 * Requires an amount of a statue named by statue_id, fetching the Statue from GameConfig on first
 * use. The RequirementTemplate fields are serialized first, then statue_id and amount inside a
 * nested object under key 36. _wbase is true only during that nested read or write.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
    public class StatueRequirement : RequirementTemplate
    {
        #region properties
        Statue _statue = null;
        [JsonIgnore]
        public Statue statue
        {
            get
            {
                // The lookup runs while _statue is null and the id is non-empty. A null result is
                // not cached, so later reads try again.
                if (_statue == null && !string.IsNullOrEmpty(statue_id))
                {
                    GameConfig db = GetDb<GameConfig>();
                    if (db != null) _statue = db.GetStatueById(statue_id);
                }
                return _statue;
            }
        }

        [DefaultValue("")]
        public string statue_id = string.Empty;
        [DefaultValue(1)]
        public int amount = 1;
        #endregion

        #region implementation protobuf
        bool _wbase = false;
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            if (_wbase)
            {
                switch (_key)
                {
                    case 1: statue_id = _input.ReadString(); break;
                    case 2: amount = _input.ReadIntZ(); break;
                    default: base.ReadKey(_key, _input); break;
                }
            }
            else if (_key == 36)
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
                _output.Write(36, this);
                _wbase = false;
            }
            else
            {
                if (!string.IsNullOrEmpty(statue_id)) _output.Write(1, statue_id);
                // amount starts at 1, so 1 is the value left out: amount 1 writes nothing and
                // reads back as 1. Values such as 0 or 3 go through WriteZ, which pairs with
                // ReadIntZ.
                if (amount != 1) _output.WriteZ(2, amount);
            }
        }
        #endregion

    }
}
