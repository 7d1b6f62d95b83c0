/*
 * Quest states; only Hidden, value 0, is named.
 */
namespace com.torvinex.wolf.config
{
	public enum QuestStates
	{
		Hidden = 0,
	}
}
