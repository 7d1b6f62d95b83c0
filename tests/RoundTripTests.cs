/*
 * Round-trips every requirement, action and plain record through bytes and compares all fields. It
 * pins exact bytes for defaults, zig-zag negatives and a repeated key, and checks that unknown
 * keys of each wire type are skipped wherever they sit. The TheoryData properties build new
 * instances on each access, so a test may change its argument freely. NestedActionTests reuses
 * Actions as one list.
 */
using System;
using raksha;
using Xunit;
using static com.torvinex.wolf.config.tests.Wire;

namespace com.torvinex.wolf.config.tests
{
    public class RoundTripTests
    {
        // Every field differs from its default, so each one is on the wire.
        public static TheoryData<RequirementTemplate> Requirements => new TheoryData<RequirementTemplate>
        {
            new AllianceLeagueLevelRequirement { levelRange = new IntRange { min = 2, max = 9 } },
            new AllianceLevelRequirement { minAllianceLevel = 7 },
            new AllianceMembersRequirement { membersRange = new IntRange { min = 5, max = 30 } },
            new AllianceProjectRequirement { project_id = "bridge" },
            new AllianceRoleRequirement { role_id = "leader" },
            new BattleInactiveRequirement { timeSeconds = 12.5f },
            new BuildingRequirement { selector = new BuildingSelector(), quantityRequired = new IntRange { min = 1, max = 3 }, onCanvas = true },
            new CastleLevelRequirement { minCastleLevel = 11 },
            new ContestRequirement { maxTimesPlayed = 4, contestType = (ContestType)3, requiredStages = new[] { (ContestStageType)2, (ContestStageType)5 } },
            new DateTimeRequirement { startTime = 1700000000000UL, endTime = ulong.MaxValue },
            new DevicePlatformRequirement { Platform = (DevicePlatform)2 },
            new GlobalRequirement { globalName = "season", requiredValue = "winter", containsAsTag = true },
            new MaterialRequirement { materialElement = (TitanElementType)3 },
            new PerkModifierRequirement { perkModifier = (PerkModifierType)6, valueRange = new FloatRange { min = 0.5f, max = 2f } },
            new PlayerLeagueLevelRequirement { levelRange = new IntRange { min = 3, max = 8 } },
            new QuestStateRequirement { quest_id = "q1", state = (QuestStates)2 },
            new StatueRequirement { statue_id = "lion", amount = 3 },
            new SwitchRequirement { switchId_id = "gate", value = false },
            new TimedThemeRunningRequirement { themeTypes = new[] { (TimedThemeType)4, (TimedThemeType)1 } },
            new TitanElementRequirement { elementType = (TitanElementType)2 },
            new TitanRequirement { titan_id = "frost", minLevel = 10, minTitanCount = 2 },
            new TutorialGroupRequirement { tutorialGroup = 6 },
            new WorldVariableRequirement { key = "tide", range = new FloatRange { min = -1f, max = 1f } },
        };

        /// <summary>
        /// One instance of each of the twenty classes that BaseAction.ReadAndCreate creates.
        /// NestedActionTests relies on PromptAction being at index 1 and on its onClosed holding a
        /// RandomNameAction.
        /// </summary>
        public static TheoryData<BaseAction> Actions => new TheoryData<BaseAction>
        {
            new PanCameraAction { x = 1f, y = 2f, selector = new EntitySelector(), seconds = 0.75f },
            new PromptAction
            {
                prefab_id = "intro", tappable = true, onClosed = new[] { new ActionItem { action = new RandomNameAction() } },
                strings = new[] { "a", "b" }, titan_id = "frost", pause = true, offsetX = 1f, offsetY = 2f, once = true, viewportX = 0.25f, viewportY = 0.75f,
            },
            new RandomNameAction(),
            new RemoveUiPrefabAction { id = "banner" },
            new SetDeployZone { x = new IntRange { min = 1, max = 4 }, y = new IntRange { min = 2, max = 6 } },
            new SetHudAction { type = (HudType)2, canExit = false, hidden = true },
            new SetSwitchAction { key_id = "gate", value = false },
            new SetTitanGivenAction { titan_id = "frost", level = 12 },
            new ShakeCameraAction { intensity = 0.5f, time = 1f },
            new ShowNewsFeedStoryAction { storyId = "story" },
            new ShowReplayAction { attackerClide = "c1", replayId = "r1", battleType = (BattleType)3 },
            new SpawnCanvasEnvironmentalVfxAction { vfxPrefabs_id = new[] { "snow", "fog" } },
            new StoreDirectionAction { building_id = "forge", requirement_id = "req" },
            new WaitAction { seconds = 3f, worldBound = false },
            new WorldAbilityAction { caster = (AbilityTargets)2, x = 1f, y = 2f, abilities_id = new[] { "fireball" } },
            new WorldBattleParamsAction { loseIfNoTroopsLeft = BooleanOrDontCare.True, showResultScreen = BooleanOrDontCare.False, winFromCastleDestroy = BooleanOrDontCare.True },
            new WorldGameEventAction { type = (WorldGameEventType)4 },
            new WorldPauseAction { pause = true },
            new WorldVariableAction { key = "tide", mode = (WorldVariableMode)1, value = 2.5f },
            new WorldWaitAction { seconds = 1f, actions = new BaseAction[] { new WorldPauseAction { pause = true } }, worldBound = false },
        };

        /// <summary>
        /// Records outside the two base classes, written with no wrapping key. FriendConfig also
        /// covers an array of nested EnvironmentInt records.
        /// </summary>
        public static TheoryData<RakshaItem> PlainRecords => new TheoryData<RakshaItem>
        {
            new FeedbackLayer { id = "hits" },
            new FlagColour { id = "red", colour = "#ff0000" },
            new FloatRange { min = 0.5f, max = 1.5f },
            new FontConfig { id = "title", fontName = "Serif", characters = "abc", styles = new[] { "bold", "italic" }, sizes = new[] { 12, 24 } },
            new Formation { id = "wedge", positions = new[] { new FormationPosition { x = 1f, y = 2f }, new FormationPosition { x = 3f, y = 4f } } },
            new FriendConfig
            {
                updateFriendsRefreshInterval = 1000L, serverFriendsLimit = 50, friendActive = 2000L, harvestBaseCastleLevel = 6,
                harvestFriendsRefreshInterval = 3000L, harvestCastleLevelIncrement = 2,
                harvestTopFriendsMax = new[] { new EnvironmentInt { environment = "live", value = 10 }, new EnvironmentInt { environment = "qa", value = 3 } },
            },
        };

        [Theory]
        [MemberData(nameof(Requirements))]
        public void Requirement_reads_back_its_base_and_own_fields(RequirementTemplate requirement)
        {
            // Gives each requirement a non-empty base id, so RequirementTemplate.Write puts key 1
            // on the wire too; left empty, that key would be skipped and go untested.
            requirement.id = "req-" + requirement.GetType().Name;
            AssertFieldsEqual(requirement, RoundTrip(requirement));
        }

        /// <summary>
        /// Passes only if the bytes lead ReadAndCreate's lookup to the right subclass, since each
        /// action's fields sit in its own keyed block.
        /// </summary>
        [Theory]
        [MemberData(nameof(Actions))]
        public void Action_reads_back_its_fields(BaseAction action)
        {
            AssertFieldsEqual(action, RoundTrip(action));
        }

        [Theory]
        [MemberData(nameof(PlainRecords))]
        public void Plain_record_reads_back_its_fields(RakshaItem record)
        {
            AssertFieldsEqual(record, RoundTrip(record));
        }

        // A record at its defaults writes none of its own fields, only the empty block under its
        // key, and reads back at the same defaults, the ones that are not zero included.
        [Theory]
        [InlineData(typeof(SetSwitchAction), "6A00")]
        [InlineData(typeof(WaitAction), "FA0100")]
        [InlineData(typeof(ShakeCameraAction), "BA0100")]
        [InlineData(typeof(StatueRequirement), "A20200")]
        [InlineData(typeof(TitanRequirement), "A20100")]
        [InlineData(typeof(FriendConfig), "")]
        public void Defaults_are_left_off_and_restored(Type type, string expectedHex)
        {
            RakshaItem fresh = (RakshaItem)Activator.CreateInstance(type);
            // For "6A00", SetSwitchAction's key 13 times 8 plus wire type 2 gives 106, 0x6A, then
            // length 0. WaitAction's key 31 gives 250, which takes two varint bytes, FA01.
            // FriendConfig has no wrapping key and writes nothing at all.
            Assert.Equal(expectedHex, Convert.ToHexString(Bytes(fresh)));
            AssertFieldsEqual(fresh, RoundTrip(fresh));
        }

        [Fact]
        public void Negative_values_round_trip_zig_zag_encoded()
        {
            // -5 zig-zags to 9: key 4 holds the block with key 1 = 9.
            CastleLevelRequirement castle = new CastleLevelRequirement { minCastleLevel = -5 };
            // castle's id stays empty, so no base key-1 entry comes before the key-4 block.
            Assert.Equal("22020809", Convert.ToHexString(Bytes(castle)));
            RakshaItem[] records =
            {
                castle,
                new SetTitanGivenAction { level = -3 },
                new SetDeployZone { x = new IntRange { min = -7, max = -1 } },
                new FontConfig { sizes = new[] { -1, int.MinValue, int.MaxValue } },
                new FriendConfig { updateFriendsRefreshInterval = long.MinValue, serverFriendsLimit = -1, harvestTopFriendsMax = new[] { new EnvironmentInt { value = -4 } } },
            };
            // The extremes test the zig-zag math. int.MinValue becomes 4294967295, and
            // long.MinValue shifts to 0 and XORs with -1 into the largest ulong. Both decode back
            // exactly.
            foreach (RakshaItem record in records) AssertFieldsEqual(record, RoundTrip(record));
        }

        [Fact]
        public void Array_written_one_entry_at_a_time_reads_back_whole_and_in_order()
        {
            ContestRequirement contest = new ContestRequirement { requiredStages = new[] { (ContestStageType)3, (ContestStageType)1, (ContestStageType)2 } };
            // Three key-3 entries inside the key-16 block.
            Assert.Equal("820106180318011802", Convert.ToHexString(Bytes(contest)));
            // Reading gathers the three adjacent key-3 entries into one array, in the order 3, 1,
            // 2.
            Assert.Equal(contest.requiredStages, ((ContestRequirement)RoundTrip(contest)).requiredStages);
        }

        // Unknown keys of wire types 0 (varint), 2 (length-delimited), 5 (32-bit) and 1 (64-bit).
        const string Unknown = "48AC02" + "52026162" + "5D01020304" + "790102030405060708";

        /// <summary>
        /// Unknown.Substring(0, 6) is just the varint entry and Substring(6, 8) just the
        /// length-delimited one, so every cut still ends on an entry boundary.
        /// </summary>
        [Fact]
        public void Unknown_keys_of_every_wire_type_are_skipped()
        {
            FlagColour flag = Read<FlagColour>(Hex(Unknown, "0A03726564", Unknown, "120131", Unknown));
            // The record's keys 1 and 2 sit between copies of Unknown at the start, middle and
            // end, so each skip must stop exactly at the next tag.
            Assert.Equal(("red", "1"), (flag.id, flag.colour));

            // Base id "r"; then key 20's block with titan_id "t" and minLevel 7 among unknown keys.
            TitanRequirement titan = Read<TitanRequirement>(Hex(Unknown, "0A0172", "A2011D", Unknown, "0A0174", Unknown.Substring(0, 6), "1007", Unknown));
            // The key-20 block length 0x1D is 29: Unknown's 21 bytes, titan_id's 3, the 3-byte
            // varint entry and minLevel's 2. Key 1 means the base id outside the block and
            // titan_id inside it.
            Assert.Equal(("r", "t", 7u), (titan.id, titan.titan_id, titan.minLevel));

            // Key 31's block with seconds 1.0 and worldBound false among unknown keys.
            WaitAction wait = Read<WaitAction>(Hex(Unknown, "FA0120", "0D0000803F", Unknown, "1800", Unknown.Substring(6, 8)));
            // The key-31 block length 0x20 is 32: seconds' 5 bytes, Unknown's 21, worldBound's 2
            // and the 4-byte length-delimited entry.
            Assert.Equal((1f, false), (wait.seconds, wait.worldBound));
        }
    }
}
