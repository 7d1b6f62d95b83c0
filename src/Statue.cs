/*
 * Config entry holding only an id, found by GetStatueById.
 */
namespace com.torvinex.wolf.config
{
	public class Statue
	{
		public string id = string.Empty;
	}
}
