/*
 * Perk modifier kinds; only Unassigned, value 0, is named.
 */
namespace com.torvinex.wolf.config
{
	public enum PerkModifierType
	{
		Unassigned = 0,
	}
}
