/*
 * Ties a requirement to a quest, named by quest_id, and a QuestStates value. The quest object is
 * resolved from GameConfig on the first successful access and then cached. Serialization writes
 * the RequirementTemplate fields and then quest_id and state inside a nested object under key 29,
 * using _wbase to mark that nested pass.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
    public class QuestStateRequirement : RequirementTemplate
    {
        #region properties
        QuestTemplate _quest = null;
        [JsonIgnore]
        public QuestTemplate quest
        {
            get
            {
                // Only a non-null lookup result is cached, so an empty quest_id or a missing
                // GameConfig returns null every time without storing anything.
                if (_quest == null && !string.IsNullOrEmpty(quest_id))
                {
                    GameConfig db = GetDb<GameConfig>();
                    if (db != null) _quest = db.GetQuestById(quest_id);
                }
                return _quest;
            }
        }

        [DefaultValue("")]
        public string quest_id = string.Empty;
        [DefaultValue(QuestStates.Hidden)]
        public QuestStates state = QuestStates.Hidden;
        #endregion

        #region implementation protobuf
        bool _wbase = false;
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            if (_wbase)
            {
                switch (_key)
                {
                    case 1: quest_id = _input.ReadString(); break;
                    case 2: state = (QuestStates)_input.ReadUint(); break;
                    default: base.ReadKey(_key, _input); break;
                }
            }
            else if (_key == 29)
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
                _output.Write(29, this);
                _wbase = false;
            }
            else
            {
                if (!string.IsNullOrEmpty(quest_id)) _output.Write(1, quest_id);
                // Hidden and an empty quest_id are skipped, and both come back as their
                // initializers on read.
                if (state != QuestStates.Hidden) _output.Write(2, (uint)state);
            }
        }
        #endregion

    }
}
