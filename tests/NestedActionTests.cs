using System.Linq;
using Xunit;
using static com.torvinex.wolf.config.tests.Wire;

namespace com.torvinex.wolf.config.tests
{
    public class NestedActionTests
    {
        [Fact]
        public void Nested_actions_read_back_as_their_own_classes()
        {
            // One action of each class, PromptAction's onClosed holding one more.
            BaseAction[] actions = RoundTripTests.Actions.Select((object[] row) => (BaseAction)row[0]).ToArray();
            WorldWaitAction wait = new WorldWaitAction { seconds = 2f, actions = actions };

            WorldWaitAction back = Read<WorldWaitAction>(Bytes(wait));

            Assert.IsType<PromptAction>(back.actions[1]);
            Assert.IsType<RandomNameAction>(((PromptAction)back.actions[1]).onClosed[0].action);
            AssertFieldsEqual(wait, back);
        }

        [Fact]
        public void An_element_whose_keys_no_action_has_is_left_out()
        {
            // Key 19's block: an element with only key 99; an element with key 99, then
            // WorldPauseAction's key 20 (pause true); then worldBound false.
            WorldWaitAction back = Read<WorldWaitAction>(Hex("9A0111", "1203980601", "1208980601A201020801", "1800"));

            WorldPauseAction pause = Assert.IsType<WorldPauseAction>(Assert.Single(back.actions));
            Assert.True(pause.pause);
            Assert.False(back.worldBound);
        }
    }
}
