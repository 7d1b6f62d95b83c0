/*
 * Ability target kinds; only Enemy, value 0, is named.
 */
namespace com.torvinex.wolf.config
{
	public enum AbilityTargets
	{
		Enemy = 0,
	}
}
