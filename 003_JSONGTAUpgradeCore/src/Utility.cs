/*
 * Copies files for the upgrader on a background task. CopyFiles lists every file under a folder in
 * ordinal order, turns each into a path relative to that folder, passes that path to a copy action
 * and reports a StepProgress after each file. BackupOverwrittenFiles and DirectoryCopy differ only
 * in that action. CopyFile creates missing parent folders and overwrites any file already at the
 * destination.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using JSON.GTA.Upgrade.Core.Progress;

namespace JSON.GTA.Upgrade.Core
{
    public static class Utility
    {
        /// <summary>
        /// path 相对 basePath 的路径
        /// </summary>
        public static string GetRelativePath(string basePath, string path)
        {
            var separators = new[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar };
            // Both paths are made absolute and split into segments with empty entries dropped, so
            // C:\app\ and C:\app give the same segments.
            var from = Path.GetFullPath(basePath).Split(separators, StringSplitOptions.RemoveEmptyEntries);
            var to = Path.GetFullPath(path).Split(separators, StringSplitOptions.RemoveEmptyEntries);
            // Where the separator is a backslash, as on Windows, segments compare without case;
            // elsewhere they must match exactly.
            var comparison = Path.DirectorySeparatorChar == '\\' ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            int common = 0;
            while (common < from.Length && common < to.Length && string.Equals(from[common], to[common], comparison))
            {
                common++;
            }
            // Adds one '..' for each base segment past the shared prefix, then the rest of the
            // target. For example, base C:\app\new and path C:\app\old\a.txt share 2 segments,
            // giving ..\old\a.txt. A path equal to the base gives an empty string.
            var parts = Enumerable.Repeat("..", from.Length - common).Concat(to.Skip(common));
            return string.Join(Path.DirectorySeparatorChar.ToString(), parts);
        }

        /// <summary>
        /// newFilesDir 中的文件若在 appRoot 中也有，把 appRoot 中的那份复制到 backupDir 的同一相对路径
        /// </summary>
        public static Task BackupOverwrittenFiles(string appRoot, string newFilesDir, string backupDir, CancellationToken cancellationToken, IProgress<StepProgress> progress)
        {
            // The list of new files decides what gets backed up; a file with no copy in appRoot is
            // new and needs no backup.
            return CopyFiles(newFilesDir, cancellationToken, progress, relatedPath =>
            {
                var source = Path.Combine(appRoot, relatedPath);
                if (File.Exists(source))
                {
                    CopyFile(source, Path.Combine(backupDir, relatedPath));
                }
            });
        }

        /// <summary>
        /// 把 source 中的所有文件复制（覆盖）到 dest；isDelete 时随后删除 source
        /// </summary>
        public static async Task DirectoryCopy(string source, string dest, CancellationToken cancellationToken, IProgress<StepProgress> progress, bool isDelete = false)
        {
            // Because the copy is awaited first, the source is deleted only after every copy has
            // succeeded; a cancel or a copy error throws past the delete.
            await CopyFiles(source, cancellationToken, progress, relatedPath => CopyFile(Path.Combine(source, relatedPath), Path.Combine(dest, relatedPath)));
            if (isDelete && Directory.Exists(source))
            {
                Directory.Delete(source, true);
            }
        }

        private static Task CopyFiles(string listedDir, CancellationToken cancellationToken, IProgress<StepProgress> progress, Action<string> copy)
        {
            return Task.Run(() =>
            {
                if (!Directory.Exists(listedDir))
                {
                    return;
                }
                // All files are listed up front so Total is known for progress, and the ordinal
                // sort keeps the order the same across runs.
                var files = Directory.GetFiles(listedDir, "*", SearchOption.AllDirectories).OrderBy(x => x, StringComparer.Ordinal).ToArray();
                for (int i = 0; i < files.Length; i++)
                {
                    // The token is checked between files, so a cancel leaves the files already
                    // copied in place.
                    cancellationToken.ThrowIfCancellationRequested();
                    var relatedPath = GetRelativePath(listedDir, files[i]);
                    copy(relatedPath);
                    // Current starts at 1, so with 3 files Percentage reads 33, 66 and then 100.
                    progress?.Report(new StepProgress { Msg = relatedPath, Total = files.Length, Current = i + 1 });
                }
            }, cancellationToken);
        }

        private static void CopyFile(string source, string dest)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(dest));
            File.Copy(source, dest, true);
        }
    }
}
