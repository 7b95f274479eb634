using System;
using System.Configuration;
using JSON.GTA.API.Contract;

namespace JSON.GTA.Startup
{
    /// <summary>
    /// Holds the API base address and the launcher's member, both from the settings; OptimalRoute
    /// must run before GetApiUri or GetLoginMemberInfo, or callers get null.
    /// </summary>
    public static class ApiClient
    {
        static string _apiUri;
        static string _updateUri;
        static MemberInfo _loginMemberInfo;


        public static void OptimalRoute()
        {
            // An empty or whitespace apiUri setting counts as missing and falls back to the
            // built-in address.
            _apiUri = ConfigurationManager.AppSettings["apiUri"];
            if (string.IsNullOrWhiteSpace(_apiUri))
            {
                _apiUri = "https://api.example/";
            }
            // The update manifests' address is read here too, before any request is made, and
            // falls back to the built-in address the same way.
            _updateUri = ConfigurationManager.AppSettings["updateUri"];
            if (string.IsNullOrWhiteSpace(_updateUri))
            {
                _updateUri = "https://updates.example/UpdatePackage/";
            }
            // The member that asks for the version is a setting too, so that it can change
            // without a new build.
            _loginMemberInfo = new MemberInfo(Convert.ToInt32(ConfigurationManager.AppSettings["memberId"]), ConfigurationManager.AppSettings["memberAccount"], ConfigurationManager.AppSettings["memberPassword"]);
        }

        public static string GetUpdateUri()
        {
            return _updateUri;
        }


        public static string GetApiUri()
        {
            return _apiUri;
        }

        public static MemberInfo GetLoginMemberInfo()
        {
            return _loginMemberInfo;
        }

        public static LoginClient GetLoginClient()
        {
            return new LoginClient(ApiClient.GetApiUri(), ApiClient.GetLoginMemberInfo());
        }
    }
}
