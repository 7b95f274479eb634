using System;
using System.Collections.Generic;
using System.IO;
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
