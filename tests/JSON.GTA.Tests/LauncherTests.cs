/*
 * Drives the launcher's update check and upgrade through Helper against the shared stub server. A
 * fake app folder at version 1.0.0 serves as the current directory. Each test sets a reply with
 * Stub.Reply, and Stub.LastCall reads back what Helper sent. Every test shares the one folder, so
 * tests that damage or delete app files restore them in finally. A separate class checks that the
 * start page is compiled where App.xaml looks for it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using JSON.GTA.Startup;
using JSON.GTA.Upgrade.Core;
using JSON.GTA.Upgrade.Core.Progress;
using Newtonsoft.Json.Linq;
using Xunit;

namespace JSON.GTA.Tests
{
    /// <summary>
    /// The launcher's version check and upgrade, as MainWindow runs them: ApiClient.OptimalRoute
    /// first (run when the stand-in starts; App.config points it there), then Helper, in the app
    /// folder as the current directory.
    /// </summary>
    [Collection("CurrentDirectory")]
    public class LauncherTests
    {
        /// <summary>
        /// The launcher's folder at version 1.0.0. Helper.CurrentPackage reads its packageinfo.json
        /// once, so it is made and read before any test.
        /// </summary>
        private static readonly string AppDir = InstallApp();

        public LauncherTests()
        {
            // UpgradeTests moves the current directory into its own folders, so each test here
            // sets it back. Both classes share the CurrentDirectory collection, so no test changes
            // it while another runs.
            Environment.CurrentDirectory = AppDir;
        }

        private static string InstallApp()
        {
            // Settings/ is ignored, so LoginIdRecord.txt stays out of the manifest and out of the
            // file check. Its 77 is the member id Helper sends.
            var appDir = TestFolders.Installed(new Dictionary<string, string>
            {
                ["JSON.GTA.View.exe"] = "view 1.0.0",
                ["lib/core.dll"] = "core 1.0.0",
                ["Settings/LoginIdRecord.txt"] = "77",
            }, new PackageIgnore("Settings/"));
            Environment.CurrentDirectory = appDir;
            // Forces the one-time read of CurrentPackage now, from this folder, so it sees 1.0.0
            // before any upgrade changes the folder.
            Assert.Equal("1.0.0", CurrentVersion());
            // The stand-in's start ran ApiClient.OptimalRoute, which App.config points at it.
            Assert.Equal(Stub.ApiUri, ApiClient.GetApiUri());
            return appDir;
        }

        /// <summary>
        /// Kept out of InstallApp: Mono sets up Helper when it compiles a method that names it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string CurrentVersion()
        {
            return Helper.CurrentPackage.PackageInfo.Version;
        }

        [Fact]
        public async Task Check_asks_the_server_and_returns_only_another_version()
        {
            Stub.Reply("DoWork", "QueryUserVersion", "{\"VersionId\":\"1.0.0\",\"MustUpdate\":true}");
            // The server offers the version already installed, so Check returns null even though
            // MustUpdate is set.
            Assert.Null(await Helper.Check());

            var call = Stub.LastCall("DoWork", "QueryUserVersion");
            // The member of the settings, whose signature the stand-in accepted.
            Assert.Equal(7, call.MemberId);
            var request = JObject.Parse(call.Parameters["request"]);
            // The MemberId in the request body comes from LoginIdRecord.txt, apart from the member
            // 7 that signed the call.
            Assert.Equal(77, (int)request["MemberId"]);
            Assert.Equal("1.0.0", (string)request["CurrentVersion"]);

            Stub.Reply("DoWork", "QueryUserVersion", "{\"VersionId\":\"1.1.0\",\"MustUpdate\":false}");
            // A different version comes back with the server's own values, here MustUpdate false.
            var info = await Helper.Check();
            Assert.Equal("1.1.0", info.VersionId);
            Assert.False(info.MustUpdate);
        }

        [Fact]
        public async Task Check_forces_an_update_when_a_local_file_is_damaged()
        {
            Stub.Reply("DoWork", "QueryUserVersion", "{\"VersionId\":\"1.0.0\",\"MustUpdate\":false}");
            var core = Path.Combine(AppDir, "lib", "core.dll");
            File.WriteAllText(core, "damaged");
            try
            {
                var info = await Helper.Check();
                Assert.Equal("1.0.0", info.VersionId);
                // The version is the same, yet MustUpdate is forced so that the damaged file gets
                // reinstalled.
                Assert.True(info.MustUpdate);
                // -check (level 1) trusts the files.
                Assert.Null(await Helper.Check(1));
            }
            finally
            {
                File.WriteAllText(core, "core 1.0.0");
            }
        }

        [Fact]
        public async Task Check_falls_back_to_the_file_check_when_the_server_query_fails()
        {
            // With no reply file the server query fails. Check then falls back to comparing the
            // folder, which is intact, so the result is null.
            File.Delete(Path.Combine(Stub.DataDir, "DoWork", "QueryUserVersion.json"));
            Assert.Null(await Helper.Check());

            // A missing file forces a reinstall of the installed version, just as damage does.
            File.Delete(Path.Combine(AppDir, "JSON.GTA.View.exe"));
            try
            {
                var info = await Helper.Check();
                Assert.Equal("1.0.0", info.VersionId);
                Assert.True(info.MustUpdate);
            }
            finally
            {
                File.WriteAllText(Path.Combine(AppDir, "JSON.GTA.View.exe"), "view 1.0.0");
            }
        }

        [Fact]
        public async Task Upgrade_installs_the_served_version_into_the_current_folder()
        {
            // Publishes 1.2.0 as UpdatePackage/1.2.0.json, the address Helper.Upgrade builds from
            // the version (the failure message below shows it). Only lib/plugin.dll differs from
            // the installed files.
            UpgradeTests.Serve(new Dictionary<string, string>
            {
                ["JSON.GTA.View.exe"] = "view 1.0.0",
                ["lib/core.dll"] = "core 1.0.0",
                ["lib/plugin.dll"] = "plugin 1.2.0",
            }, "1.2.0", "1.2.0.json", "UpdatePackage");
            var progress = new ListProgress<UpgradeProgress>();

            // No target folder is given, so Helper installs into the current directory, AppDir.
            Assert.True(await Helper.Upgrade("1.2.0", progress: progress));

            Assert.Equal("plugin 1.2.0", File.ReadAllText(Path.Combine(AppDir, "lib", "plugin.dll")));
            Assert.Equal("1.2.0", PackageInfo.FromFile(Path.Combine(AppDir, "packageinfo.json")).Version);
            // The last report without a Detail is the fourth and final step.
            Assert.Equal("4/4 安装更新", progress.Items.Last(p => p.Detail == null).Subject);
        }

        [Fact]
        public async Task Upgrade_reports_a_missing_manifest_and_returns_false()
        {
            var progress = new ListProgress<UpgradeProgress>();
            // Nothing is served for 9.9.9, so fetching the manifest fails. The upgrade stops with
            // one report naming the address it could not fetch.
            Assert.False(await Helper.Upgrade("9.9.9", progress: progress));

            var report = Assert.Single(progress.Items);
            Assert.Equal("获取更新包" + Stub.ApiUri + "UpdatePackage/9.9.9.json失败，请联系客服！", report.Subject);
        }
    }

    public class LauncherStartTests
    {
        /// <summary>
        /// App.xaml's StartupUri "MainWindow.xaml" is looked up at the root of the exe's resources.
        /// </summary>
        [Fact]
        public void The_start_page_is_compiled_at_the_root_of_the_resources()
        {
            var assembly = typeof(ApiClient).Assembly;
            // WPF compiles XAML pages to BAML in the assembly's g.resources, keyed by lowercased
            // path. A key with no folder part means the page sits at the root.
            using (var reader = new ResourceReader(assembly.GetManifestResourceStream("JSON.GTA.Startup.g.resources")))
            {
                Assert.Contains("mainwindow.baml", reader.Cast<DictionaryEntry>().Select(e => (string)e.Key));
            }
        }
    }
}
