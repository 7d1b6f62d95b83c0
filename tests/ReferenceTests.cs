/*
 * Checks that id references on requirements and actions resolve through RakshaItem.db to the very
 * GameConfig entries, both after a byte round trip and on records built in code. A reference gives
 * null while db is null and null for an id with no entry. A list reference keeps one slot per id,
 * null where nothing matches.
 */
using raksha;
using Xunit;
using static com.torvinex.wolf.config.tests.Wire;

namespace com.torvinex.wolf.config.tests
{
    // The database is one static setting, so every test that sets it stays in this class.
    public class ReferenceTests
    {
        /// <summary>
        /// Two titans and two abilities let the asserts tell which entry was picked; requirements
        /// uses CastleLevelRequirement because RequirementTemplate is abstract.
        /// </summary>
        readonly GameConfig config = new GameConfig
        {
            titans = new[] { new TitanTemplate { id = "ice" }, new TitanTemplate { id = "frost" } },
            unityAssets = new[] { new UnityAsset { id = "intro" } },
            abilities = new[] { new AbilityTemplate { id = "fireball" }, new AbilityTemplate { id = "heal" } },
            statues = new[] { new Statue { id = "lion" } },
            buildings = new[] { new BuildingTemplate { id = "forge" } },
            requirements = new RequirementTemplate[] { new CastleLevelRequirement { id = "castle5", minCastleLevel = 5 } },
        };

        [Fact]
        public void References_read_from_bytes_give_the_entries_their_ids_name()
        {
            RakshaItem.db = config;

            TitanRequirement requirement = Read<TitanRequirement>(Bytes(new TitanRequirement { titan_id = "frost" }));
            PromptAction prompt = Read<PromptAction>(Bytes(new PromptAction { prefab_id = "intro", titan_id = "ice" }));
            WorldAbilityAction ability = Read<WorldAbilityAction>(Bytes(new WorldAbilityAction { abilities_id = new[] { "heal", "fireball" } }));

            Assert.Same(config.titans[1], requirement.titan);
            Assert.Same(config.unityAssets[0], prompt.prefab);
            Assert.Same(config.titans[0], prompt.titan);
            // Order follows the ids, heal then fireball, not the config's order.
            Assert.Equal(new[] { config.abilities[1], config.abilities[0] }, ability.abilities);
        }

        [Fact]
        public void A_reference_is_null_until_a_config_is_set_and_when_no_entry_matches()
        {
            RakshaItem.db = null;
            StatueRequirement statue = new StatueRequirement { statue_id = "lion" };
            // The same object resolves once db is set, so the lookup happens on each read, not
            // when the id is assigned.
            Assert.Null(statue.statue);

            RakshaItem.db = config;
            Assert.Same(config.statues[0], statue.statue);

            StoreDirectionAction direction = new StoreDirectionAction { building_id = "mill", requirement_id = "castle5" };
            Assert.Null(direction.building);
            Assert.Same(config.requirements[0], direction.requirement);
            SpawnCanvasEnvironmentalVfxAction vfx = new SpawnCanvasEnvironmentalVfxAction { vfxPrefabs_id = new[] { "fog", "intro" } };
            // "fog" has no asset, so its slot is null and the list still has length 2.
            Assert.Equal(new[] { null, config.unityAssets[0] }, vfx.vfxPrefabs);
        }
    }
}
