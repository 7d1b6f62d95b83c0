/*
 * Config entry holding only an id, compared by GetAllianceProjectById.
 */
namespace com.torvinex.wolf.config
{
	public class AllianceProjectTemplate
	{
		public string id = string.Empty;
	}
}
