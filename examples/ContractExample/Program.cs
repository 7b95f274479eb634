// Asks the GTA server (or its stand-in) which version the launcher's member should run.
// Usage: ContractExample.exe [apiUri], by default the stand-in at http://127.0.0.1:8085/.
using System;
using JSON.GTA.API.Contract;

class Program
{
    static void Main(string[] args)
    {
        var apiUri = args.Length > 0 ? args[0] : "http://127.0.0.1:8085/";
        var member = new MemberInfo(3, "GTA", "MEMBER_PASSWORD_PLACEHOLDER");
        var client = new LoginClient(apiUri, member);

        var info = client.QueryUserVersion(new VersionInfoRequest { MemberId = 3, CurrentVersion = "1.0.0" });

        Console.WriteLine("VersionId: " + info.VersionId);
        Console.WriteLine("MustUpdate: " + info.MustUpdate);
    }
}
