/*
 * Downloads URL-to-path pairs concurrently, capped by a SemaphoreSlim, through one static
 * HttpClient that PackageInfo also uses. Each file streams into a '.download' side file that is
 * moved onto the target only once complete. Failures other than cancellation become Success =
 * false, cancellation throws to the caller, and results keep the input order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace JSON.GTA.Upgrade.Core
{
    /// <summary>
    /// 同时最多下载 maxConcurrentDownloads 个文件；失败记为 Success = false，不抛出
    /// </summary>
    public class BatchHttpDownloader
    {
        /// <summary>
        /// The library's one HttpClient, also for the manifests (PackageInfo.FromUrlAsync)
        /// </summary>
        internal static readonly HttpClient Http = new HttpClient();

        /// <summary>
        /// A negative count makes SemaphoreSlim throw; zero lets no file start, so the tasks wait
        /// until cancellation.
        /// </summary>
        public async Task<List<DownloadResult>> DownloadFilesAsync(List<KeyValuePair<string, string>> files, int maxConcurrentDownloads, bool overwrite, CancellationToken cancellationToken, IProgress<DownloadProgress> progress)
        {
            using (var semaphore = new SemaphoreSlim(maxConcurrentDownloads))
            {
                var tasks = files.Select(async file =>
                {
                    await semaphore.WaitAsync(cancellationToken);
                    try
                    {
                        return new DownloadResult { Success = await DownloadFileAsync(file.Key, file.Value, overwrite, cancellationToken, progress) };
                    }
                    finally
                    {
                        // Released in finally so a failed download still frees its slot; a
                        // WaitAsync that threw never took one.
                        semaphore.Release();
                    }
                });
                // Awaiting inside the using keeps the semaphore alive until every task has
                // released it.
                return (await Task.WhenAll(tasks)).ToList();
            }
        }

        private static async Task<bool> DownloadFileAsync(string url, string filePath, bool overwrite, CancellationToken cancellationToken, IProgress<DownloadProgress> progress)
        {
            // 压缩包以内容的哈希命名，已有的文件不必再下载
            if (overwrite || !File.Exists(filePath))
            {
                // For example a.zip is first written as a.zip.download, so a half-finished file
                // never sits at filePath.
                var tempPath = filePath + ".download";
                try
                {
                    // GetFullPath first, since GetDirectoryName of a bare name like 'a.zip' is
                    // empty and CreateDirectory rejects that.
                    Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(filePath)));
                    using (var response = await Http.GetAsync(url, HttpCompletionOption.ResponseHeadersRead, cancellationToken))
                    {
                        response.EnsureSuccessStatusCode();
                        // Null when the server sends no length; progress then reads 0 until the
                        // final 100.
                        long? length = response.Content.Headers.ContentLength;
                        using (var input = await response.Content.ReadAsStreamAsync())
                        using (var output = File.Create(tempPath))
                        {
                            var buffer = new byte[81920];
                            long received = 0;
                            int read;
                            while ((read = await input.ReadAsync(buffer, 0, buffer.Length, cancellationToken)) > 0)
                            {
                                await output.WriteAsync(buffer, 0, read, cancellationToken);
                                received += read;
                                // Capped at 99 so 100 comes only after the move; e.g. 50,000 of
                                // 200,000 bytes reports 25.
                                progress?.Report(new DownloadProgress { Url = url, ProgressPercentage = length > 0 ? (int)Math.Min(99, received * 100 / length.Value) : 0 });
                            }
                        }
                    }
                    // File.Move throws if the target exists, which happens here when overwrite is
                    // true.
                    if (File.Exists(filePath))
                    {
                        File.Delete(filePath);
                    }
                    File.Move(tempPath, filePath);
                }
                catch (Exception) when (!cancellationToken.IsCancellationRequested)
                {
                    if (File.Exists(tempPath))
                    {
                        File.Delete(tempPath);
                    }
                    return false;
                }
            }
            // Reached both after a download and when an existing file was skipped.
            progress?.Report(new DownloadProgress { Url = url, ProgressPercentage = 100 });
            return true;
        }
    }
}
