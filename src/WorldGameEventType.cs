/*
 * World event kinds; only Init, value 0, is named.
 */
namespace com.torvinex.wolf.config
{
	public enum WorldGameEventType
	{
		Init = 0,
	}
}
