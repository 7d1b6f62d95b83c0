/*
 * Element types; only TitanElementFire, value 0, is named.
 */
namespace com.torvinex.wolf.config
{
	public enum TitanElementType
	{
		TitanElementFire = 0,
	}
}
