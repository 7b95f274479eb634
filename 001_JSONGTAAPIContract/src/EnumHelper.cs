/*
 * Maps a ThirdPartyKinds value to its Chinese display name for QQ, Sina and WeiXin; other values
 * fall back to their enum name.
 */
namespace JSON.GTA.API.Contract
{
	public static class EnumHelper
	{
		public static string GetValue(this ThirdPartyKinds source)
		{
			if (source == ThirdPartyKinds.QQ)
			{
				return "腾讯QQ";
			}
			else if (source == ThirdPartyKinds.Sina)
			{
				return "新浪";
			}
			else
			{
				return (source == ThirdPartyKinds.WeiXin ? "微信" : source.ToString());
			}
		}
	}
}
