/*
 * Lists the ids of VFX prefabs to spawn and turns them into UnityAsset objects from GameConfig on
 * demand. The id array is field 1 of a nested message under field 53 after the BaseAction fields,
 * and it is written even when empty.
 */
namespace com.torvinex.wolf.config {
    using JsonFx.Json;

    public class SpawnCanvasEnvironmentalVfxAction : BaseAction {
        public string[] vfxPrefabs_id = new string[0];
        private UnityAsset[] _vfxPrefabs;
        /// <summary>
        /// Unlike the single-id lookups, it does not check for an empty id list. GetUnityAssetsList
        /// is called on the first access that finds a database, and whatever it returns is cached
        /// unless it is null.
        /// </summary>
        [JsonIgnore]
        public UnityAsset[] vfxPrefabs {
            get {
                if(_vfxPrefabs == null) {
                    var db = GetDb<GameConfig>();
                    if(db != null) {
                        _vfxPrefabs = db.GetUnityAssetsList(vfxPrefabs_id);
                    }
                }
                return _vfxPrefabs;
            }
        }
        private bool _wbase;

        public SpawnCanvasEnvironmentalVfxAction() {
        }

        protected override void ReadKey(int _key, raksha.ProtoInput _input) {
            if(_wbase) {
                switch (_key) {
                    case 1:
                        vfxPrefabs_id = _input.ReadStrings();
                        break;
                    default:
                        base.ReadKey(_key, _input);
                        break;
                }
            } else if(_key == 53) {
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
                _output.Write(53, this);
                _wbase = false;
            } else {
                _output.Write(1, vfxPrefabs_id);
            }
        }
    }
}
