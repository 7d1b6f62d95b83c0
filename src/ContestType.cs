/*
 * Contest kinds; only ContestTypeUnknown, value 0, is named.
 */
namespace com.torvinex.wolf.config
{
	public enum ContestType
	{
		ContestTypeUnknown = 0,
	}
}
