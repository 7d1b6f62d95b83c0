/*
 * Config entry holding only an id, found by GetTitanById.
 */
namespace com.torvinex.wolf.config
{
	public class TitanTemplate
	{
		public string id = string.Empty;
	}
}
