namespace com.torvinex.wolf.config {
    /// <summary>
    /// Base of the action records. It has no fields of its own; each subclass nests its fields
    /// under its own key, by which ReadAndCreate tells the subclass.
    /// </summary>
    public abstract class BaseAction : raksha.RakshaItem {
        protected override void ReadKey(int _key, raksha.ProtoInput _input) {
            _input.Skip();
        }

        public override void Write(raksha.ProtoOutput _output) {
        }

        /// <summary>
        /// A new action of the class whose nested block has this key, or null for any other key.
        /// </summary>
        public static BaseAction ReadAndCreate(int _key) {
            switch (_key) {
                case 12: return new PromptAction();
                case 13: return new SetSwitchAction();
                case 16: return new SetHudAction();
                case 17: return new WorldAbilityAction();
                case 18: return new WorldVariableAction();
                case 19: return new WorldWaitAction();
                case 20: return new WorldPauseAction();
                case 21: return new PanCameraAction();
                case 23: return new ShakeCameraAction();
                case 26: return new WorldGameEventAction();
                case 28: return new SetDeployZone();
                case 30: return new SetTitanGivenAction();
                case 31: return new WaitAction();
                case 33: return new RemoveUiPrefabAction();
                case 37: return new ShowNewsFeedStoryAction();
                case 44: return new WorldBattleParamsAction();
                case 46: return new RandomNameAction();
                case 50: return new StoreDirectionAction();
                case 52: return new ShowReplayAction();
                case 53: return new SpawnCanvasEnvironmentalVfxAction();
                default: return null;
            }
        }
    }
}
