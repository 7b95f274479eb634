using System;
using System.Configuration;
using System.IO;
using System.Linq;
using GtaApiStub;
using JSON.GTA.API.Contract;
using JSON.GTA.Startup;

namespace JSON.GTA.Tests
{
    /// <summary>
    /// One GTA server stand-in for the whole run, at the apiUri of App.config, with its data in a
    /// fresh temporary folder. Test classes share it, so each test uses its own method or values.
    /// </summary>
    internal static class Stub
    {
        public static readonly string ApiUri = ConfigurationManager.AppSettings["apiUri"];

        public static readonly string DataDir = Path.Combine(Path.GetTempPath(), "gta-stub-" + Guid.NewGuid().ToString("N"));

        public static readonly MemberInfo Member = new MemberInfo(42, "tester", "test-password");

        public static readonly GtaApiStub.GtaApiStub Server = Start();

        private static GtaApiStub.GtaApiStub Start()
        {
            // The launcher reads its settings before it makes any request (MainWindow calls
            // OptimalRoute first). So does this run: under the test host on Mono, the first posted
            // request leaves ConfigurationManager's appSettings empty.
            ApiClient.OptimalRoute();
            Directory.CreateDirectory(DataDir);
            File.WriteAllText(Path.Combine(DataDir, "members.txt"), "42 tester test-password\n7 launcher launcher-password\n");
            var server = new GtaApiStub.GtaApiStub(ApiUri, DataDir);
            server.Start();
            AppDomain.CurrentDomain.ProcessExit += (s, e) => server.Dispose();
            return server;
        }

        /// <summary>
        /// Writes the reply that the stand-in gives to handler.ashx?m=method.
        /// </summary>
        public static void Reply(string handler, string method, string json)
        {
            Directory.CreateDirectory(Path.Combine(DataDir, handler));
            File.WriteAllText(Path.Combine(DataDir, handler, method + ".json"), json);
        }

        public static StubCall LastCall(string handler, string method)
        {
            return Server.Calls.Last(c => c.Handler == handler && c.Method == method);
        }

        public static int CountCalls(string handler, string method, Func<StubCall, bool> match)
        {
            return Server.Calls.Count(c => c.Handler == handler && c.Method == method && match(c));
        }
    }
}
