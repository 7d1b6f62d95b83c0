/*
 * Three-way flag with values False 0, True 1 and DontCare 2.
 */
namespace com.torvinex.wolf.config
{
	public enum BooleanOrDontCare
	{
		False = 0,
		True = 1,
		DontCare = 2,
	}
}
