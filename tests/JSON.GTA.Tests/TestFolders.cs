using System;
using System.Collections.Generic;
using System.IO;
using JSON.GTA.Upgrade.Core;
using Xunit;

namespace JSON.GTA.Tests
{
    /// <summary>
    /// The upgrade and the launcher work in the current directory: their tests run one at a time.
    /// </summary>
    [CollectionDefinition("CurrentDirectory", DisableParallelization = true)]
    public class CurrentDirectoryCollection
    {
    }

    internal static class TestFolders
    {
        /// <summary>
        /// A new folder holding the given files (relative path → content).
        /// </summary>
        public static string Create(IDictionary<string, string> files)
        {
            var dir = Path.Combine(Path.GetTempPath(), "gta-test-" + Guid.NewGuid().ToString("N"));
            foreach (var file in files)
            {
                Write(Path.Combine(dir, file.Key), file.Value);
            }
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// A new app folder holding the given files and its packageinfo.json at version 1.0.0.
        /// </summary>
        public static string Installed(IDictionary<string, string> files, PackageIgnore ignore)
        {
            var appDir = Create(files);
            new PackageBuilder(appDir, ignore).Build("1.0.0", "http://unused/", appDir + "-v1");
            File.Copy(Path.Combine(appDir + "-v1", Package.Default_FileName), Path.Combine(appDir, Package.Default_FileName));
            return appDir;
        }

        public static void Write(string path, string content)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            File.WriteAllText(path, content);
        }
    }

    /// <summary>
    /// Keeps each report as it is made (Progress&lt;T&gt; would post them later).
    /// </summary>
    internal class ListProgress<T> : IProgress<T>
    {
        public List<T> Items { get; } = new List<T>();

        public void Report(T value)
        {
            lock (Items)
            {
                Items.Add(value);
            }
        }
    }
}
