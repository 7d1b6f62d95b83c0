/*
 * Builds a GameConfig with one titan, one asset and one ability. It then writes a WorldWaitAction
 * and a TitanRequirement to bytes and reads each into a new instance. The WorldWaitAction's
 * actions hold a PromptAction, which has a WaitAction in onClosed, and a WorldAbilityAction. The
 * printed references (prefab, titan, abilities) are found in the config by their stored ids, so
 * RakshaItem.db is set before any of them is read.
 */
using System;
using com.torvinex.wolf.config;
using raksha;

// Uses the library as a game would: sets its GameConfig as the database, writes an action and a
// requirement to bytes, reads them back and follows their references.
class Program
{
    static void Main()
    {
        GameConfig config = new GameConfig();
        config.titans = new[] { new TitanTemplate { id = "titan_frost" } };
        config.unityAssets = new[] { new UnityAsset { id = "prompt_intro" } };
        config.abilities = new[] { new AbilityTemplate { id = "fireball" } };
        // Set before any reference is read; while db is null, the references give null instead of
        // the config entries.
        RakshaItem.db = config;

        PromptAction prompt = new PromptAction { prefab_id = "prompt_intro", titan_id = "titan_frost", strings = new[] { "Welcome, commander" } };
        prompt.onClosed = new[] { new ActionItem { action = new WaitAction { seconds = 1.5f, worldBound = false } } };
        // No config entry has the id "unknown"; the null check when printing abilities shows such
        // a slot as (none).
        WorldAbilityAction ability = new WorldAbilityAction { x = 4f, y = -2f, abilities_id = new[] { "fireball", "unknown" } };
        WorldWaitAction wait = new WorldWaitAction { seconds = 2f, actions = new BaseAction[] { prompt, ability } };
        TitanRequirement requirement = new TitanRequirement { id = "req_frost", titan_id = "titan_frost", minLevel = 5, minTitanCount = 2 };

        WorldWaitAction waitBack = new WorldWaitAction();
        // Read fills an existing instance, and the nested actions come back as their own classes,
        // which is why the casts to PromptAction and WorldAbilityAction below hold.
        waitBack.Read(new ProtoInput(ToBytes(wait)));
        TitanRequirement requirementBack = new TitanRequirement();
        requirementBack.Read(new ProtoInput(ToBytes(requirement)));

        Console.WriteLine("WorldWaitAction: seconds={0} worldBound={1} actions={2}", waitBack.seconds, waitBack.worldBound, waitBack.actions.Length);
        PromptAction promptBack = (PromptAction)waitBack.actions[0];
        Console.WriteLine("  [0] {0}: prefab={1} titan={2} strings={3}", promptBack.GetType().Name, promptBack.prefab.id, promptBack.titan.id, string.Join("|", promptBack.strings));
        WaitAction closedBack = (WaitAction)promptBack.onClosed[0].action;
        Console.WriteLine("      onClosed[0] {0}: seconds={1} worldBound={2}", closedBack.GetType().Name, closedBack.seconds, closedBack.worldBound);
        WorldAbilityAction abilityBack = (WorldAbilityAction)waitBack.actions[1];
        Console.WriteLine("  [1] {0}: at ({1}, {2}) abilities={3}", abilityBack.GetType().Name, abilityBack.x, abilityBack.y,
            string.Join("|", Array.ConvertAll(abilityBack.abilities, a => a == null ? "(none)" : a.id)));
        Console.WriteLine("TitanRequirement {0}: titan={1} minLevel={2} minTitanCount={3}", requirementBack.id, requirementBack.titan.id, requirementBack.minLevel, requirementBack.minTitanCount);
    }

    /// <summary>
    /// Each call uses a fresh ProtoOutput, so bytes from one item never run into the next.
    /// </summary>
    static byte[] ToBytes(RakshaItem item)
    {
        ProtoOutput output = new ProtoOutput();
        item.Write(output);
        return output.ToArray();
    }
}
