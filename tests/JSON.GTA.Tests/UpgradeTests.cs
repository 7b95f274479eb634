/*
 * Tests the package pipeline. PackageBuilder turns a folder into a manifest plus zips named by
 * content hash. Package compares a manifest with a folder, and the resulting difference runs the
 * four-step upgrade with backup and rollback. Ignore rules decide which files enter a package and
 * which are only checked for presence. Upgrade tests install 1.0.0 as the current directory, since
 * Download/ is written there, and fetch packages that Serve publishes on the shared stub server.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading.Tasks;
using JSON.GTA.Upgrade.Core;
using JSON.GTA.Upgrade.Core.Progress;
using Newtonsoft.Json.Linq;
using Xunit;

namespace JSON.GTA.Tests
{
    [Collection("CurrentDirectory")]
    public class UpgradeTests
    {
        /// <summary>
        /// a.txt and sub/b.txt share their content. The build tests make user.cfg optional and
        /// ignore logs/.
        /// </summary>
        private static readonly Dictionary<string, string> AppV1 = new Dictionary<string, string>
        {
            ["a.txt"] = "same",
            ["sub/b.txt"] = "same",
            ["c.dll"] = "code v1",
            ["user.cfg"] = "defaults",
            ["logs/run.log"] = "log",
        };

        [Fact]
        public void Build_from_a_relative_folder_zips_each_content_once_and_writes_the_manifest()
        {
            var appDir = TestFolders.Create(AppV1);
            var outDir = Path.Combine(appDir, "..", Path.GetFileName(appDir) + "-out");
            // The builder gets only the folder name, which resolves against this current
            // directory.
            Environment.CurrentDirectory = Path.GetDirectoryName(appDir);

            // logs/ drops run.log. The brackets keep user.cfg, but only as a file that must exist.
            new PackageBuilder(Path.GetFileName(appDir), new PackageIgnore("logs/", "[user.cfg]")).Build("1.0.0", "http://host/", outDir);

            var manifest = JObject.Parse(File.ReadAllText(Path.Combine(outDir, "packageinfo.json")));
            Assert.Equal("1.0.0", (string)manifest["Version"]);
            Assert.Equal("http://host/", (string)manifest["DownloadHost"]);
            // Manifest paths may use backslashes, so they are normalised before comparing.
            var files = manifest["Files"].ToDictionary(f => ((string)f["RelatedFilePath"]).Replace('\\', '/'));
            Assert.Equal(new[] { "a.txt", "c.dll", "sub/b.txt", "user.cfg" }, files.Keys.OrderBy(x => x));
            Assert.True((bool)files["user.cfg"]["OnlyCheckExist"]);
            // Ordinary files carry no OnlyCheckExist at all, rather than false.
            Assert.Null((bool?)files["a.txt"]["OnlyCheckExist"]);

            // There is one zip per distinct content. a.txt and sub/b.txt are both "same", so four
            // files give three zips, each named by that content's MD5.
            Assert.Equal(3, Directory.GetFiles(outDir, "*.zip").Length);
            using (var zip = ZipFile.OpenRead(Path.Combine(outDir, (string)files["a.txt"]["MD5"] + ".zip")))
            {
                Assert.Equal(new[] { "a.txt", "sub/b.txt" }, zip.Entries.Select(e => e.FullName.Replace('\\', '/')).OrderBy(x => x));
                using (var reader = new StreamReader(zip.GetEntry("a.txt").Open()))
                {
                    Assert.Equal("same", reader.ReadToEnd());
                }
            }
        }

        [Fact]
        public void CompareWithFolder_lists_changed_and_missing_files()
        {
            var appDir = TestFolders.Create(AppV1);
            var outDir = appDir + "-out";
            new PackageBuilder(appDir, new PackageIgnore("logs/", "[user.cfg]")).Build("1.0.0", "http://host/", outDir);
            var manifest = Path.Combine(outDir, "packageinfo.json");

            Assert.False(new Package(manifest).CompareWithFolder(appDir).HasUpgrade);

            var other = TestFolders.Create(new Dictionary<string, string> { ["a.txt"] = "same", ["c.dll"] = "code v2", ["user.cfg"] = "mine" });
            var diff = new Package(manifest).CompareWithFolder(other);

            Assert.True(diff.HasUpgrade);
            // c.dll changed and sub/b.txt is missing. user.cfg differs but is only checked for
            // presence, and a.txt matches, so neither of those is listed.
            Assert.Equal(new[] { "c.dll", "sub/b.txt" }, diff.FileRecords.Select(f => f.RelatedFilePath.Replace('\\', '/')).OrderBy(x => x));
        }

        [Fact]
        public void FromFile_of_a_missing_or_broken_manifest_is_Empty()
        {
            var dir = TestFolders.Create(new Dictionary<string, string> { ["packageinfo.json"] = "{ not json" });
            // A missing manifest and an unreadable one both give the same Empty instance, not an
            // exception.
            Assert.Same(PackageInfo.Empty, PackageInfo.FromFile(Path.Combine(dir, "missing.json")));
            Assert.Same(PackageInfo.Empty, new Package(Path.Combine(dir, "packageinfo.json")).PackageInfo);
        }

        [Fact]
        public void IgnoreRule_matches_gitignore_forms()
        {
            // A pattern without a slash matches a name in any folder, and the whole name, so
            // app.pdb.txt fails.
            Assert.True(new IgnoreRule("*.pdb").IsMatch("bin/x/app.pdb"));
            Assert.False(new IgnoreRule("*.pdb").IsMatch("app.pdb.txt"));
            // A leading slash anchors the rule at the root.
            Assert.True(new IgnoreRule("/root.txt").IsMatch("root.txt"));
            Assert.False(new IgnoreRule("/root.txt").IsMatch("sub/root.txt"));
            // A trailing slash matches only what is inside such a folder, not a path ending in
            // that name.
            Assert.True(new IgnoreRule("cache/").IsMatch("a/cache/1.bin"));
            Assert.False(new IgnoreRule("cache/").IsMatch("a/cache"));
            // ** stands for zero or more folders. A pattern containing a slash is anchored at the
            // root.
            Assert.True(new IgnoreRule("docs/**/*.md").IsMatch("docs/a/b/readme.md"));
            Assert.True(new IgnoreRule("docs/**/*.md").IsMatch("docs/readme.md"));
            Assert.False(new IgnoreRule("docs/**/*.md").IsMatch("src/docs/readme.md"));
            Assert.True(new IgnoreRule("log?.txt").IsMatch("log1.txt"));
            // ? matches one character but never the separator.
            Assert.False(new IgnoreRule("log?.txt").IsMatch("log/.txt"));
            // Square brackets mark an optional rule, and the pattern inside still matches.
            var optional = new PackageFileIgnoreRule("[*.cfg]");
            Assert.True(optional.Optional);
            Assert.True(optional.IsMatch("user.cfg"));
        }

        [Fact]
        public async Task Upgrade_from_a_served_package_replaces_files_and_keeps_a_backup()
        {
            var appDir = InstalledApp();
            var url = Serve(new Dictionary<string, string> { ["a.txt"] = "same", ["c.dll"] = "code v2", ["new.dll"] = "added" }, "2.0.0");
            var progress = new ListProgress<UpgradeProgress>();

            var package = await Package.FromUrlAsync(url);
            // The difference holds only changed or new files, so a.txt is not backed up.
            Assert.True(await package.CompareWithFolder(appDir).Upgrade(appDir, progress: progress));

            Assert.Equal("code v2", File.ReadAllText(Path.Combine(appDir, "c.dll")));
            Assert.Equal("added", File.ReadAllText(Path.Combine(appDir, "new.dll")));
            // Replaced files are backed up under Download/_backup/<old version>, relative to the
            // current directory.
            Assert.Equal("code v1", File.ReadAllText(Path.Combine("Download", "_backup", "1.0.0", "c.dll")));
            Assert.False(File.Exists(Path.Combine("Download", "_backup", "1.0.0", "a.txt")));
            Assert.Equal("2.0.0", PackageInfo.FromFile(Path.Combine(appDir, "packageinfo.json")).Version);
            // Step reports have no Detail and come in this order.
            Assert.Equal(new[] { "1/4 下载更新包", "2/4 展开更新包", "3/4 备份程序", "4/4 安装更新" },
                progress.Items.Where(p => p.Detail == null).Select(p => p.Subject));
        }

        [Fact]
        public async Task Upgrade_returns_false_when_a_download_fails()
        {
            var appDir = InstalledApp();
            var url = Serve(new Dictionary<string, string> { ["c.dll"] = "code v3" }, "3.0.0");
            // Removes the served zips but keeps the manifest, so FromUrlAsync succeeds and the
            // download step fails.
            foreach (var zip in Directory.GetFiles(Path.GetDirectoryName(ServedFile(url)), "*.zip"))
            {
                File.Delete(zip);
            }
            var progress = new ListProgress<UpgradeProgress>();

            var package = await Package.FromUrlAsync(url);
            Assert.False(await package.CompareWithFolder(appDir).Upgrade(appDir, progress: progress));

            Assert.Equal("1/4 下载更新包失败", progress.Items.Last().Subject);
            // The failed download leaves the installed file as it was.
            Assert.Equal("code v1", File.ReadAllText(Path.Combine(appDir, "c.dll")));
        }

        [Fact]
        public async Task Upgrade_rolls_back_when_installing_fails()
        {
            var appDir = InstalledApp();
            // A file where the package needs a folder makes the copy fail after c.dll is replaced.
            File.WriteAllText(Path.Combine(appDir, "sub2"), "a file");
            // A backup of 1.0.0 from an earlier run: this run backs up into 1.0.0_2 and restores from there.
            TestFolders.Write(Path.Combine("Download", "_backup", "1.0.0", "c.dll"), "stale");
            var url = Serve(new Dictionary<string, string> { ["c.dll"] = "code v4", ["sub2/d.txt"] = "new" }, "4.0.0");
            var progress = new ListProgress<UpgradeProgress>();

            var package = await Package.FromUrlAsync(url);
            // The install error propagates after the rollback. ThrowsAnyAsync also accepts any
            // IOException subclass the platform raises.
            await Assert.ThrowsAnyAsync<IOException>(() => package.CompareWithFolder(appDir).Upgrade(appDir, progress: progress));

            // c.dll holds v1, not "stale", so the restore came from 1.0.0_2, which is then
            // removed.
            Assert.Equal("code v1", File.ReadAllText(Path.Combine(appDir, "c.dll")));
            Assert.False(Directory.Exists(Path.Combine("Download", "_backup", "1.0.0_2")));
            Assert.Equal("1.0.0", PackageInfo.FromFile(Path.Combine(appDir, "packageinfo.json")).Version);
            Assert.Contains(progress.Items, p => p.Subject == "还原程序");
        }

        /// <summary>
        /// An app folder at version 1.0.0 with its packageinfo.json, made the current directory.
        /// </summary>
        private static string InstalledApp()
        {
            // With no ignore rules, both files go into the manifest that later comparisons use.
            var appDir = TestFolders.Installed(new Dictionary<string, string> { ["a.txt"] = "same", ["c.dll"] = "code v1" }, PackageIgnore.Empty);
            Environment.CurrentDirectory = appDir;
            return appDir;
        }

        /// <summary>
        /// Builds a package of the given files into a new folder under the stand-in's www/ and
        /// returns its manifest's address.
        /// </summary>
        internal static string Serve(IDictionary<string, string> files, string version, string manifestName = "packageinfo.json", string name = null)
        {
            // A fresh name for each call keeps the packages of different tests apart in the shared
            // www folder.
            name = name ?? "up-" + Guid.NewGuid().ToString("N");
            var outDir = Path.Combine(Stub.DataDir, "www", name);
            // The download host is the package's own folder address, so its zips are fetched
            // beside the manifest.
            new PackageBuilder(TestFolders.Create(files), PackageIgnore.Empty).Build(version, Stub.ApiUri + name + "/", outDir);
            if (manifestName != "packageinfo.json")
            {
                File.Move(Path.Combine(outDir, "packageinfo.json"), Path.Combine(outDir, manifestName));
            }
            return Stub.ApiUri + name + "/" + manifestName;
        }

        private static string ServedFile(string url)
        {
            // Maps an address returned by Serve back to its file under the stub's www folder.
            return Path.Combine(Stub.DataDir, "www", url.Substring(Stub.ApiUri.Length));
        }
    }
}
