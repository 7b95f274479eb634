namespace JSON.GTA.API.Contract
{
	public static class EnumHelper
	{
		public static string GetValue(this ThirdPartyKinds source)
		{
			string str;
			ThirdPartyKinds thirdPartyKind = source;
			if (thirdPartyKind == ThirdPartyKinds.QQ)
			{
				str = "腾讯QQ";
			}
			else if (thirdPartyKind == ThirdPartyKinds.Sina)
			{
				str = "新浪";
			}
			else
			{
				str = (thirdPartyKind == ThirdPartyKinds.WeiXin ? "微信" : source.ToString());
			}
			return str;
		}
	}
}
