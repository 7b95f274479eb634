/*
 * Holds a response envelope: a success flag, an error message, and a result. The result nests a
 * numeric code, its text and a user object with ID, name, email and avatar.
 */
namespace JSON.GTA.API.Contract
{
    public class HWShopInfo
    {
        public Info result { get; set; }

        public bool success { get; set; }

        public string errorMsg { get; set; }

        public class Info
        {
            public int code { get; set; }
            public string codeInfo { get; set; }
            public Returnobject returnObject { get; set; }
        }

        public class Returnobject
        {
            public int userId { get; set; }

            public string userName { get; set; }

            public string email { get; set; }

            public string avatar { get; set; }
        }
    }
}
