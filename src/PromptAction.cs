/*
 * Describes a prompt: an optional UI prefab and titan looked up by id in GameConfig, display
 * strings, offsets, a viewport position, flags, and ActionItem entries for when it closes. Its own
 * fields travel as a nested message under field 12 of the BaseAction record, and _wbase marks
 * which level ReadKey and Write are on. The prefab and titan properties resolve their ids lazily
 * and are excluded from JSON, so only the id strings are serialized.
 */
namespace com.torvinex.wolf.config {
    using System.ComponentModel;
    using JsonFx.Json;

    public class PromptAction : BaseAction {
        [DefaultValue("")]
        public string prefab_id = string.Empty;
        private UnityAsset _prefab;
        /// <summary>
        /// Looks the asset up on first access and keeps it. It returns null and tries again on the
        /// next access while prefab_id is empty, GetDb returns null or the lookup yields null. A
        /// later change to prefab_id does not replace an asset already cached.
        /// </summary>
        [JsonIgnore]
        public UnityAsset prefab {
            get {
                if(_prefab == null && !string.IsNullOrEmpty(prefab_id)) {
                    var db = GetDb<GameConfig>();
                    if(db != null) {
                        _prefab = db.GetUnityAssetById(prefab_id);
                    }
                }
                return _prefab;
            }
        }
        [DefaultValue(false)]
        public bool tappable;
        /// <summary>
        /// Starts as an empty array rather than null; Write skips it only when null, so an empty
        /// array is still written as field 3.
        /// </summary>
        public ActionItem[] onClosed = new ActionItem[0];
        public string[] strings = new string[0];
        [DefaultValue("")]
        public string titan_id = string.Empty;
        private TitanTemplate _titan;
        [JsonIgnore]
        public TitanTemplate titan {
            get {
                if(_titan == null && !string.IsNullOrEmpty(titan_id)) {
                    var db = GetDb<GameConfig>();
                    if(db != null) {
                        _titan = db.GetTitanById(titan_id);
                    }
                }
                return _titan;
            }
        }
        [DefaultValue(false)]
        public bool pause;
        [DefaultValue(0.0f)]
        public float offsetX;
        [DefaultValue(0.0f)]
        public float offsetY;
        [DefaultValue(false)]
        public bool once;
        [DefaultValue(0.0f)]
        public float viewportX;
        [DefaultValue(0.0f)]
        public float viewportY;
        /// <summary>
        /// Set only during the nested read or write; while false, key 12 means the whole nested
        /// message, and while true it means viewportY.
        /// </summary>
        private bool _wbase;

        public PromptAction() {
        }

        protected override void ReadKey(int _key, raksha.ProtoInput _input) {
            if(_wbase) {
                switch (_key) {
                    case 1:
                        prefab_id = _input.ReadString();
                        break;
                    case 2:
                        tappable = _input.ReadBool();
                        break;
                    case 3:
                        onClosed = (ActionItem[])_input.ReadObjects(typeof(ActionItem));
                        break;
                    case 4:
                        strings = _input.ReadStrings();
                        break;
                    case 5:
                        titan_id = _input.ReadString();
                        break;
                    case 6:
                        pause = _input.ReadBool();
                        break;
                    case 8:
                        offsetX = _input.ReadFloat();
                        break;
                    case 9:
                        offsetY = _input.ReadFloat();
                        break;
                    case 10:
                        once = _input.ReadBool();
                        break;
                    case 11:
                        viewportX = _input.ReadFloat();
                        break;
                    case 12:
                        viewportY = _input.ReadFloat();
                        break;
                    default:
                        base.ReadKey(_key, _input);
                        break;
                }
            } else if(_key == 12) {
                    _wbase = true;
                    _input.ReadObject(this);
                    _wbase = false;
            } else {
                base.ReadKey(_key, _input);
            }
        }

        public override void Write(raksha.ProtoOutput _output) {
            if(!_wbase) {
                base.Write(_output);
                _wbase = true;
                _output.Write(12, this);
                _wbase = false;
            } else {
                if(!string.IsNullOrEmpty(prefab_id)) {
                    _output.Write(1, prefab_id);
                }
                if(tappable) {
                    _output.Write(2, tappable);
                }
                if(onClosed != null) {
                    _output.Write(3, onClosed);
                }
                // strings has no null or empty check and is written even when it holds no
                // elements.
                _output.Write(4, strings);
                if(!string.IsNullOrEmpty(titan_id)) {
                    _output.Write(5, titan_id);
                }
                if(pause) {
                    _output.Write(6, pause);
                }
                // Float fields are compared to exactly 0.0f, so any nonzero value, however small,
                // is written.
                if(offsetX != 0.0f) {
                    _output.Write(8, offsetX);
                }
                if(offsetY != 0.0f) {
                    _output.Write(9, offsetY);
                }
                if(once) {
                    _output.Write(10, once);
                }
                if(viewportX != 0.0f) {
                    _output.Write(11, viewportX);
                }
                if(viewportY != 0.0f) {
                    _output.Write(12, viewportY);
                }
            }
        }
    }
}
