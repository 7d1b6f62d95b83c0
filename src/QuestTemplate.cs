/*
 * Config entry holding only an id, found by GetQuestById.
 */
namespace com.torvinex.wolf.config
{
	public class QuestTemplate
	{
		public string id = string.Empty;
	}
}
