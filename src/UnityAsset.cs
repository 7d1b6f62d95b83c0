/*
 * Config entry holding only an id, found by GetUnityAssetById and GetUnityAssetsList.
 */
namespace com.torvinex.wolf.config
{
	public class UnityAsset
	{
		public string id = string.Empty;
	}
}
