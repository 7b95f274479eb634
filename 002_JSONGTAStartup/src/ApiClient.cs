using System.Configuration;
using JSON.GTA.API.Contract;

namespace JSON.GTA.Startup
{
    /// <summary>
    /// Holds the API base address for the launcher; OptimalRoute must run before GetApiUri, or
    /// callers get null.
    /// </summary>
    public static class ApiClient
    {
        static string _apiUri;


        public static void OptimalRoute()
        {
            // An empty or whitespace apiUri setting counts as missing and falls back to the
            // built-in address.
            _apiUri = ConfigurationManager.AppSettings["apiUri"];
            if (string.IsNullOrWhiteSpace(_apiUri))
            {
                _apiUri = "https://api.example/";
            }
        }


        public static string GetApiUri()
        {
            return _apiUri;
        }

        public static MemberInfo GetLoginMemberInfo()
        {
            return new MemberInfo(3, "GTA", "MEMBER_PASSWORD_PLACEHOLDER");
        }

        public static LoginClient GetLoginClient()
        {
            return new LoginClient(ApiClient.GetApiUri(), ApiClient.GetLoginMemberInfo());
        }
    }
}
