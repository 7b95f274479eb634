// A stand-in for the GTA server and the update host, not the real server: a plain HttpListener
// program for running and testing the clients on this machine. It checks each call's signature
// against <dataDir>/members.txt, answers <dataDir>/<Handler>/<method>.json, records and prints
// each call, and serves any other GET path as a file from <dataDir>/www/.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web;

namespace GtaApiStub
{
    /// <summary>
    /// One call that reached a handler: handler, method, member id and the decoded parameters.
    /// </summary>
    public class StubCall
    {
        public string Handler { get; set; }

        /// <summary>
        /// The HTTP method: GET or POST.
        /// </summary>
        public string HttpMethod { get; set; }

        public string Method { get; set; }

        public int MemberId { get; set; }

        /// <summary>
        /// The request body as sent: form fields or a JSON text; for a GET, the query's fields
        /// other than m, id and s, which the signature covers as it does a body.
        /// </summary>
        public string Body { get; set; }

        /// <summary>
        /// The form fields of the body (or a GET's query), decoded; empty for a JSON body.
        /// </summary>
        public NameValueCollection Parameters { get; set; }

        public override string ToString()
        {
            var parameters = Parameters.Count > 0
                ? string.Join(" ", Parameters.AllKeys.Select(k => k + "=" + Parameters[k]))
                : Body;
            return $"{HttpMethod} {Handler} {Method} member={MemberId} {parameters}";
        }
    }

    public class GtaApiStub : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly string _dataDir;
        private readonly ConcurrentQueue<StubCall> _calls = new ConcurrentQueue<StubCall>();

        public GtaApiStub(string prefix, string dataDir)
        {
            _dataDir = Path.GetFullPath(dataDir);
            _listener.Prefixes.Add(prefix);
        }

        public IReadOnlyList<StubCall> Calls => _calls.ToList();

        public static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: GtaApiStub.exe <prefix> <dataDir>");
                return 2;
            }
            using (var stub = new GtaApiStub(args[0], args[1]))
            {
                stub.Start();
                Console.WriteLine("GTA server stand-in listening on " + args[0]);
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }

        public void Start()
        {
            _listener.Start();
            Task.Run(async () =>
            {
                while (_listener.IsListening)
                {
                    HttpListenerContext context;
                    try
                    {
                        context = await _listener.GetContextAsync();
                    }
                    catch (Exception) when (!_listener.IsListening)
                    {
                        return;
                    }
                    _ = Task.Run(() => Answer(context));
                }
            });
        }

        public void Dispose()
        {
            _listener.Close();
        }

        private void Answer(HttpListenerContext context)
        {
            var response = context.Response;
            try
            {
                var path = context.Request.Url.AbsolutePath;
                if (path.EndsWith(".ashx", StringComparison.OrdinalIgnoreCase))
                {
                    AnswerHandler(context.Request, response, Path.GetFileNameWithoutExtension(path));
                }
                else
                {
                    AnswerFile(response, path);
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                response.StatusCode = 500;
            }
            finally
            {
                response.Close();
            }
        }

        private void AnswerHandler(HttpListenerRequest request, HttpListenerResponse response, string handler)
        {
            string body;
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
            {
                body = reader.ReadToEnd();
            }
            var isGet = request.HttpMethod == "GET";
            if (isGet)
            {
                var query = request.RawUrl.IndexOf('?') < 0 ? "" : request.RawUrl.Substring(request.RawUrl.IndexOf('?') + 1);
                body = string.Join("&", query.Split('&').Where(field => !new[] { "m", "id", "s" }.Contains(field.Split('=')[0])));
            }
            var method = request.QueryString["m"] ?? "";
            int.TryParse(request.QueryString["id"], out int memberId);
            var call = new StubCall
            {
                Handler = handler,
                HttpMethod = request.HttpMethod,
                Method = method,
                MemberId = memberId,
                Body = body,
                Parameters = isGet || (request.ContentType ?? "").Contains("x-www-form-urlencoded")
                    ? HttpUtility.ParseQueryString(body)
                    : new NameValueCollection()
            };
            _calls.Enqueue(call);
            Console.WriteLine(call);

            var expected = Signature(memberId, method, body);
            if (expected == null || !string.Equals(expected, request.QueryString["s"], StringComparison.OrdinalIgnoreCase))
            {
                response.ContentType = "application/error+json; charset=utf-8";
                Write(response, Encoding.UTF8.GetBytes("{\"Type\":0,\"Message\":\"签名错误\"}"));
                return;
            }
            var replyFile = Path.Combine(_dataDir, handler, method + ".json");
            if (method != Path.GetFileName(method) || !File.Exists(replyFile))
            {
                response.StatusCode = 404;
                return;
            }
            response.ContentType = "application/json; charset=utf-8";
            Write(response, File.ReadAllBytes(replyFile));
        }

        /// <summary>
        /// The signature the member would make, or null for a member that members.txt lacks.
        /// </summary>
        private string Signature(int memberId, string method, string body)
        {
            var membersFile = Path.Combine(_dataDir, "members.txt");
            var member = File.Exists(membersFile)
                ? File.ReadAllLines(membersFile)
                    .Select(line => line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))
                    .FirstOrDefault(fields => fields.Length == 3 && fields[0] == memberId.ToString())
                : null;
            if (member == null)
            {
                return null;
            }
            using (var md5 = MD5.Create())
            {
                var text = method + body + member[0] + member[1] + member[2];
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("X2")));
            }
        }

        private void AnswerFile(HttpListenerResponse response, string path)
        {
            var root = Path.Combine(_dataDir, "www") + Path.DirectorySeparatorChar;
            var file = Path.GetFullPath(Path.Combine(root, Uri.UnescapeDataString(path).TrimStart('/')));
            if (!file.StartsWith(root) || !File.Exists(file))
            {
                response.StatusCode = 404;
                return;
            }
            Write(response, File.ReadAllBytes(file));
        }

        private static void Write(HttpListenerResponse response, byte[] bytes)
        {
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
        }
    }
}
