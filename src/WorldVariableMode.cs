/*
 * Variable modes; only Add, value 0, is named.
 */
namespace com.torvinex.wolf.config
{
	public enum WorldVariableMode
	{
		Add = 0,
	}
}
