/*
 * Client side of a signed HTTP call protocol. TradeClient and WeChatClient turn typed calls into
 * name/value parameters. ContractHelper.ExecMethod sends them to an .ashx handler, putting the
 * method name, the member id and an MD5 signature in the query string, and Deserialize turns the
 * JSON reply back into objects. A reply whose Content-Type contains "error" is raised as
 * ErrorMsgException with no further attempts, while other failures are retried up to the given
 * count. ContractHelper also encodes and decodes the '|'-separated member mark string, converts
 * single digits to Chinese numerals and masks account strings.
 */
using JSON.WeChat.Entity;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Web;
using System.Web.Security;

namespace JSON.GTA.API.Contract
{
	/// <summary>
	/// Every method follows the same path: it checks its arguments locally and packs them into a
	/// NameValueCollection, with arrays and objects sent as JSON through Serialize. It then calls
	/// the matching "Trade.*" method, allowing up to three attempts, and converts the reply. No
	/// method type is passed and every call carries parameters, so each request goes out as a POST.
	/// A failed argument check throws before any request is made.
	/// </summary>
	public class TradeClient : ITrade
	{
		/// <summary>
		/// Its Id, Account and Password feed the id query field and the signature of every request.
		/// </summary>
		private readonly MemberInfo _member;

		private readonly string _serviceUrl;

		public TradeClient(string serviceUrl, MemberInfo member)
		{
			// "DoWork.ashx" is appended with no separator, so the base URL passed in must already
			// end where the handler name can follow directly, for example with a trailing '/'.
			this._serviceUrl = serviceUrl + "DoWork.ashx";
			this._member = member;
		}

		public bool UploadOrders(int shopId, SmtOrder[] orderList)
		{
			// Zero or negative shop ids throw here, before anything is sent.
			if (shopId <= 0)
			{
				throw new ArgumentNullException("shopId");
			}
			// A null list and an empty list are both rejected, so the server never receives an
			// empty array.
			if (orderList != null && orderList.Length != 0)
			{
				NameValueCollection parameters = new NameValueCollection()
				{
					["shopId"] = shopId.ToString(),
					["orderList"] = ContractHelper.Serialize<SmtOrder[]>(orderList)
				};
				// The raw reply goes to bool.Parse rather than Deserialize, so the server has to
				// answer with a bare true or false.
				return bool.Parse(ContractHelper.ExecMethod(this._serviceUrl, "Trade.UploadOrders", this._member, parameters, 3));
			}
			else
			{
				throw new ArgumentNullException("orderList");
			}
		}

		public bool UploadBuyers(int shopId, SmtBuyer[] buyerList)
		{
			if (shopId <= 0)
			{
				throw new ArgumentNullException("shopId");
			}
			if (buyerList != null && buyerList.Length != 0)
			{
				NameValueCollection parameters = new NameValueCollection()
				{
					["shopId"] = shopId.ToString(),
					["buyerList"] = ContractHelper.Serialize<SmtBuyer[]>(buyerList)
				};
				return bool.Parse(ContractHelper.ExecMethod(this._serviceUrl, "Trade.UploadBuyers", this._member, parameters, 3));
			}
			else
			{
				throw new ArgumentNullException("buyerList");
			}
		}

		/// <summary>
		/// Same checks and payload as UploadBuyers, but the reply is read as a buyer array instead
		/// of a flag.
		/// </summary>
		public SmtBuyer[] UploadBuyers2(int shopId, SmtBuyer[] buyerList)
		{
			if (shopId <= 0)
			{
				throw new ArgumentNullException("shopId");
			}
			if (buyerList == null || buyerList.Length == 0)
			{
				throw new ArgumentNullException("buyerList");
			}
			NameValueCollection parameters = new NameValueCollection()
			{
				["shopId"] = shopId.ToString(),
				["buyerList"] = ContractHelper.Serialize<SmtBuyer[]>(buyerList)
			};
			return ContractHelper.Deserialize<SmtBuyer[]>(ContractHelper.ExecMethod(this._serviceUrl, "Trade.UploadBuyers2", this._member, parameters, 3));
		}

		public ListResult<SmtBuyer> GetBuyers(int pageIndex, int pageSize, int shopId, string searchValue, SortFieldForBuyer sortField, OrderBy orderBy)
		{
			if (pageIndex <= 0)
			{
				throw new ArgumentNullException("pageIndex");
			}
			// Here pageSize must be 1 to 100, while GetBuyers2, GetBuyers3 and GetBuyers4 allow up
			// to 500. pageIndex is checked first, then pageSize, then shopId.
			if (pageSize > 0 && pageSize <= 100)
			{
				if (shopId <= 0)
				{
					throw new ArgumentNullException("shopId");
				}
				// sortField and orderBy travel as their enum member names (ToString), not as
				// numbers.
				NameValueCollection parameters = new NameValueCollection()
				{
					["pageIndex"] = pageIndex.ToString(),
					["pageSize"] = pageSize.ToString(),
					["shopId"] = shopId.ToString(),
					["searchValue"] = searchValue,
					["sortField"] = sortField.ToString(),
					["orderBy"] = orderBy.ToString()
				};
				return ContractHelper.Deserialize<ListResult<SmtBuyer>>(ContractHelper.ExecMethod(this._serviceUrl, "Trade.GetBuyers", this._member, parameters, 3));
			}
			else
			{
				throw new ArgumentOutOfRangeException("pageSize");
			}
		}

		public SmtBuyer[] GetBuyersForEmpty(int shopId)
		{
			if (shopId <= 0)
			{
				throw new ArgumentNullException("shopId");
			}
			NameValueCollection parameters = new NameValueCollection()
			{
				["shopId"] = shopId.ToString()
			};
			return ContractHelper.Deserialize<SmtBuyer[]>(ContractHelper.ExecMethod(this._serviceUrl, "Trade.GetBuyersForEmpty", this._member, parameters, 3));
		}

		public SmtBuyer GetBuyer(int shopId, string buyerLoginId)
		{
			if (shopId <= 0)
			{
				throw new ArgumentNullException("shopId");
			}
			// A whitespace-only login id is rejected like a null one.
			if (string.IsNullOrWhiteSpace(buyerLoginId))
			{
				throw new ArgumentNullException("buyerLoginId");
			}
			NameValueCollection parameters = new NameValueCollection()
			{
				["shopId"] = shopId.ToString(),
				["buyerLoginId"] = buyerLoginId
			};
			return ContractHelper.Deserialize<SmtBuyer>(ContractHelper.ExecMethod(this._serviceUrl, "Trade.GetBuyer", this._member, parameters, 3));
		}

		public SmtOrder[] GetOrders(int shopId, string buyerLoginId)
		{
			if (shopId <= 0)
			{
				throw new ArgumentNullException("shopId");
			}
			if (!string.IsNullOrWhiteSpace(buyerLoginId))
			{
				NameValueCollection parameters = new NameValueCollection()
				{
					["shopId"] = shopId.ToString(),
					["buyerLoginId"] = buyerLoginId
				};
				return ContractHelper.Deserialize<SmtOrder[]>(ContractHelper.ExecMethod(this._serviceUrl, "Trade.GetOrders", this._member, parameters, 3));
			}
			else
			{
				throw new ArgumentNullException("buyerLoginId");
			}
		}

		public SmtOrderAnalyze GetOrderAnalyze(int shopId, SmtOrderAnalyzeKinds kind, DateTime startDate, DateTime endDate)
		{
			if (shopId <= 0)
			{
				throw new ArgumentNullException("shopId");
			}
			// The dates are sent as DataContractJsonSerializer JSON, in its /Date(...)/ form with
			// the quotes included, not as a formatted date string. The code does not check that
			// startDate comes before endDate.
			NameValueCollection parameters = new NameValueCollection()
			{
				["shopId"] = shopId.ToString(),
				["kind"] = kind.ToString(),
				["startDate"] = ContractHelper.Serialize<DateTime>(startDate),
				["endDate"] = ContractHelper.Serialize<DateTime>(endDate)
			};
			return ContractHelper.Deserialize<SmtOrderAnalyze>(ContractHelper.ExecMethod(this._serviceUrl, "Trade.GetOrderAnalyze", this._member, parameters, 3));
		}

		public bool UpdateBuyerEmail(int shopId, string buyerLoginId, string buyerEmail)
		{
			if (shopId <= 0)
			{
				throw new ArgumentNullException("shopId");
			}
			if (string.IsNullOrWhiteSpace(buyerLoginId))
			{
				throw new ArgumentNullException("buyerLoginId");
			}
			if (string.IsNullOrWhiteSpace(buyerEmail))
			{
				throw new ArgumentNullException("buyerEmail");
			}
			NameValueCollection parameters = new NameValueCollection()
			{
				["shopId"] = shopId.ToString(),
				["buyerLoginId"] = buyerLoginId,
				["buyerEmail"] = buyerEmail
			};
			// Unlike UploadOrders, the flag is read through Deserialize, so a JSON true or false
			// is expected.
			return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(this._serviceUrl, "Trade.UpdateBuyerEmail", this._member, parameters, 3));
		}

		public ListResult<SmtBuyer2> GetBuyers2(int pageIndex, int pageSize, int shopId, string searchValue, SortFieldForBuyer sortField, OrderBy orderBy)
		{
			if (pageIndex <= 0)
			{
				throw new ArgumentNullException("pageIndex");
			}
			if (pageSize > 0 && pageSize <= 500)
			{
				if (shopId <= 0)
				{
					throw new ArgumentNullException("shopId");
				}
				NameValueCollection parameters = new NameValueCollection()
				{
					["pageIndex"] = pageIndex.ToString(),
					["pageSize"] = pageSize.ToString(),
					["shopId"] = shopId.ToString(),
					["searchValue"] = searchValue,
					["sortField"] = sortField.ToString(),
					["orderBy"] = orderBy.ToString()
				};
				return ContractHelper.Deserialize<ListResult<SmtBuyer2>>(ContractHelper.ExecMethod(this._serviceUrl, "Trade.GetBuyers2", this._member, parameters, 3));
			}
			else
			{
				throw new ArgumentOutOfRangeException("pageSize");
			}
		}

		public ListResult<SmtBuyer2> GetBuyers3(int pageIndex, int pageSize, int shopId, string searchValue, int minScore, int maxScore, SortFieldForBuyer sortField, OrderBy orderBy)
		{
			if (pageIndex <= 0)
			{
				throw new ArgumentNullException("pageIndex");
			}
			if (pageSize > 0 && pageSize <= 500)
			{
				if (shopId <= 0)
				{
					throw new ArgumentNullException("shopId");
				}
				// minScore and maxScore are passed through unchecked; their order and range are
				// left to the server.
				NameValueCollection parameters = new NameValueCollection()
				{
					["pageIndex"] = pageIndex.ToString(),
					["pageSize"] = pageSize.ToString(),
					["shopId"] = shopId.ToString(),
					["searchValue"] = searchValue,
					["minScore"] = minScore.ToString(),
					["maxScore"] = maxScore.ToString(),
					["sortField"] = sortField.ToString(),
					["orderBy"] = orderBy.ToString()
				};
				return ContractHelper.Deserialize<ListResult<SmtBuyer2>>(ContractHelper.ExecMethod(this._serviceUrl, "Trade.GetBuyers3", this._member, parameters, 3));
			}
			else
			{
				throw new ArgumentOutOfRangeException("pageSize");
			}
		}

		public ListResult<SmtBuyer2> GetBuyers4(int pageIndex, int pageSize, int shopId, string searchValue, int groupId, int minScore, int maxScore, SortFieldForBuyer sortField, OrderBy orderBy)
		{
			if (pageIndex <= 0)
			{
				throw new ArgumentNullException("pageIndex");
			}
			if (pageSize > 0 && pageSize <= 500)
			{
				if (shopId <= 0)
				{
					throw new ArgumentNullException("shopId");
				}
				// groupId is not validated, so zero or a negative value is sent as given.
				NameValueCollection parameters = new NameValueCollection()
				{
					["pageIndex"] = pageIndex.ToString(),
					["pageSize"] = pageSize.ToString(),
					["shopId"] = shopId.ToString(),
					["searchValue"] = searchValue,
					["groupId"] = groupId.ToString(),
					["minScore"] = minScore.ToString(),
					["maxScore"] = maxScore.ToString(),
					["sortField"] = sortField.ToString(),
					["orderBy"] = orderBy.ToString()
				};
				return ContractHelper.Deserialize<ListResult<SmtBuyer2>>(ContractHelper.ExecMethod(this._serviceUrl, "Trade.GetBuyers4", this._member, parameters, 3));
			}
			else
			{
				throw new ArgumentOutOfRangeException("pageSize");
			}
		}

		public SmtBuyer2 GetBuyer2(int shopId, string buyerLoginId)
		{
			if (shopId <= 0)
			{
				throw new ArgumentNullException("shopId");
			}
			if (string.IsNullOrWhiteSpace(buyerLoginId))
			{
				throw new ArgumentNullException("buyerLoginId");
			}
			NameValueCollection parameters = new NameValueCollection()
			{
				["shopId"] = shopId.ToString(),
				["buyerLoginId"] = buyerLoginId
			};
			return ContractHelper.Deserialize<SmtBuyer2>(ContractHelper.ExecMethod(this._serviceUrl, "Trade.GetBuyer2", this._member, parameters, 3));
		}

		public SmtOrder2[] GetOrderList2(int shopId, string buyerId)
		{
			if (shopId <= 0)
			{
				throw new ArgumentNullException("shopId");
			}
			if (!string.IsNullOrWhiteSpace(buyerId))
			{
				// The buyer key here is "buyerId", not the "buyerLoginId" used by GetOrders.
				NameValueCollection parameters = new NameValueCollection()
				{
					["shopId"] = shopId.ToString(),
					["buyerId"] = buyerId
				};
				return ContractHelper.Deserialize<SmtOrder2[]>(ContractHelper.ExecMethod(this._serviceUrl, "Trade.GetOrderList2", this._member, parameters, 3));
			}
			else
			{
				throw new ArgumentNullException("buyerId");
			}
		}

		public ListResult<SmtBuyerGroup> GetBuyerGroup(int pageIndex, int pageSize, int shopId)
		{
			if (pageIndex <= 0)
			{
				throw new ArgumentNullException("pageIndex");
			}
			// Only a positive pageSize is required; there is no upper limit, unlike the buyer
			// listings.
			if (pageSize <= 0)
			{
				throw new ArgumentNullException("pageSize");
			}
			if (shopId <= 0)
			{
				throw new ArgumentNullException("shopId");
			}
			NameValueCollection parameters = new NameValueCollection()
			{
				["pageIndex"] = pageIndex.ToString(),
				["pageSize"] = pageSize.ToString(),
				["shopId"] = shopId.ToString()
			};
			return ContractHelper.Deserialize<ListResult<SmtBuyerGroup>>(ContractHelper.ExecMethod(this._serviceUrl, "Trade.GetBuyerGroup", this._member, parameters, 3));
		}

		public bool AddGroup(SmtBuyerGroup group)
		{
			if (group == null)
			{
				throw new ArgumentNullException("group");
			}
			// The whole group is serialized as one JSON field. Its shop and id are not checked on
			// this side.
			NameValueCollection parameters = new NameValueCollection()
			{
				["group"] = ContractHelper.Serialize<SmtBuyerGroup>(group)
			};
			return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(this._serviceUrl, "Trade.AddGroup", this._member, parameters, 3));
		}

		public bool DeleteGroup(int shopId, int groupId)
		{
			if (shopId <= 0)
			{
				throw new ArgumentNullException("shopId");
			}
			if (groupId <= 0)
			{
				throw new ArgumentNullException("groupId");
			}
			NameValueCollection parameters = new NameValueCollection()
			{
				["shopId"] = shopId.ToString(),
				["groupId"] = groupId.ToString()
			};
			return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(this._serviceUrl, "Trade.DeleteGroup", this._member, parameters, 3));
		}
	}

	/// <summary>
	/// Keeps the base URL unchanged and targets base + "WeChatQrCode.ashx" on each call. Calls
	/// without parameters produce empty request content, so they go out as GET and are signed
	/// without content. The mid overloads send a body and are POSTed.
	/// </summary>
	public class WeChatClient
	{
		private readonly MemberInfo _member;

		private readonly string _serviceUrl;

		public WeChatClient(string serviceUrl, MemberInfo member)
		{
			this._serviceUrl = serviceUrl;
			this._member = member;
		}

		public string WeChatQrCode()
		{
			// Returns the raw reply of the "WeChatAuthorizationUrl" method without deserializing
			// it.
			return ContractHelper.ExecMethod(string.Concat(this._serviceUrl, "WeChatQrCode.ashx"), "WeChatAuthorizationUrl", this._member, null, 3);
		}

		public string TryGetMember()
		{
			return ContractHelper.ExecMethod(string.Concat(this._serviceUrl, "WeChatQrCode.ashx"), "TryGetMember", this._member, null, 3);
		}

		public string TryGetMember(int mid)
		{
			NameValueCollection parameters = new NameValueCollection()
			{
				["mid"] = mid.ToString()
			};
			// Same method as the parameterless overload, but for an explicit member id sent in the
			// body.
			return ContractHelper.ExecMethod(string.Concat(this._serviceUrl, "WeChatQrCode.ashx"), "TryGetMember", this._member, parameters, 3);
		}

		public WeChatUserInfo GetWeChatInfo()
		{
			return ContractHelper.Deserialize<WeChatUserInfo>(ContractHelper.ExecMethod(string.Concat(this._serviceUrl, "WeChatQrCode.ashx"), "GetWeChatUserInfo", this._member, null, 3));
		}

		public WeChatUserInfo GetWeChatInfo(int mid)
		{
			NameValueCollection parameters = new NameValueCollection()
			{
				["mid"] = mid.ToString()
			};
			return ContractHelper.Deserialize<WeChatUserInfo>(ContractHelper.ExecMethod(string.Concat(this._serviceUrl, "WeChatQrCode.ashx"), "GetWeChatUserInfo", this._member, parameters, 3));
		}

		public void ModifyMaps(Maps model)
		{
			NameValueCollection parameters = new NameValueCollection()
			{
				["model"] = ContractHelper.Serialize<Maps>(model)
			};
			// The reply text is discarded, but an error reply still raises ErrorMsgException from
			// ExecMethod.
			ContractHelper.ExecMethod(string.Concat(this._serviceUrl, "WeChatQrCode.ashx"), "ModifyMaps", this._member, parameters, 3);
		}

		public Maps GetMaps(MapsName name)
		{
			// The map is selected by its enum member name.
			NameValueCollection parameters = new NameValueCollection()
			{
				["name"] = name.ToString()
			};
			return ContractHelper.Deserialize<Maps>(ContractHelper.ExecMethod(string.Concat(this._serviceUrl, "WeChatQrCode.ashx"), "GetMaps", this._member, parameters, 3));
		}
	}

	public static class ContractHelper
	{
		private const char _ampersandChar = '&';

		private const char _equalChar = '=';

		/// <summary>
		/// Writes value with DataContractJsonSerializer and returns the UTF-8 JSON text. The client
		/// classes use it for every array, object and date parameter.
		/// </summary>
		public static string Serialize<T>(T value)
		{
			DataContractJsonSerializer dataContractJsonSerializer = new DataContractJsonSerializer(typeof(T));
			using (MemoryStream memoryStream = new MemoryStream())
			{
				dataContractJsonSerializer.WriteObject(memoryStream, value);
				return Encoding.UTF8.GetString(memoryStream.ToArray());
			}
		}

		/// <summary>
		/// Tries DataContractJsonSerializer first and falls back to Json.NET on any exception.
		/// </summary>
		public static T Deserialize<T>(string jsonString)
		{
			try
			{
				DataContractJsonSerializer dataContractJsonSerializer = new DataContractJsonSerializer(typeof(T));
				using (MemoryStream memoryStream = new MemoryStream(Encoding.UTF8.GetBytes(jsonString)))
				{
					return (T)dataContractJsonSerializer.ReadObject(memoryStream);
				}
			}
			catch (Exception)
			{
				try
				{
					return JsonConvert.DeserializeObject<T>(jsonString);
				}
				catch (Exception messageException)
				{
					// Only when both readers fail is the Json.NET message wrapped as
					// ErrorType.Unknown. ExecMethod's callers therefore see ErrorMsgException for
					// malformed replies too.
					throw new ErrorMsgException(new ErrorMsg(ErrorType.Unknown, messageException.Message));
				}
			}
		}

		public static bool CheckValidationResult(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
		{
			// A server certificate is accepted only when the TLS handshake reported no policy
			// errors at all.
			return errors == SslPolicyErrors.None;
		}

		/// <summary>
		/// 传输格式；调用方把它作为重试次数传入
		/// </summary>
		public enum TransFormat : byte
		{
			Json = 1,
			Base64 = 2
		}

		/// <summary>
		/// 结果类型；调用方把它作为重试次数传入
		/// </summary>
		public enum ResultType
		{
			List = 1
		}

		public static string ExecMethod(string serviceUri, string methodName, MemberInfo member, NameValueCollection parameters, GertMethodType methodType)
		{
			// This overload fixes the method type and makes a single attempt.
			return ContractHelper.ExecMethod(serviceUri, methodName, member, parameters, 1, methodType);
		}

		/// <summary>
		/// The URI and method name must be non-blank, member must be given and retryCount must be
		/// at least 1, otherwise ArgumentOutOfRangeException is thrown. retryCount is the total
		/// number of attempts, so the 3 passed by the clients means at most three requests.
		/// </summary>
		public static string ExecMethod(string serviceUri, string methodName, MemberInfo member, NameValueCollection parameters = null, int retryCount = 1, GertMethodType? methodType = null)
		{
			Exception exception;
			if (string.IsNullOrWhiteSpace(serviceUri))
			{
				throw new ArgumentNullException("serviceUri");
			}
			if (string.IsNullOrWhiteSpace(methodName))
			{
				throw new ArgumentNullException("methodName");
			}
			if (member == null)
			{
				throw new ArgumentNullException("member");
			}
			if (retryCount >= 1)
			{
				StringBuilder stringBuilder = new StringBuilder();
				stringBuilder.Append(serviceUri);
				// The URL takes the form serviceUri?m=<method>&id=<member id>&s=<signature>. The
				// method name is URL-encoded and the other fields are appended as they are.
				stringBuilder.Append("?m=");
				stringBuilder.Append(HttpUtility.UrlEncode(methodName));
				// The content is built once, outside the retry loop, and the same string is both
				// signed and sent.
				string requestContent = ContractHelper.GenParameters(parameters);
				if (member != null)
				{
					stringBuilder.Append("&id=");
					stringBuilder.Append(member.Id);
					stringBuilder.Append("&s=");
					// The signature covers the URL-encoded content, so the server must hash
					// exactly the encoded form it receives.
					stringBuilder.Append(ContractHelper.GetSignature(member, methodName, requestContent));
				}
				// With an explicit GET the parameters follow the signature in the query string,
				// and no body is sent.
				if (methodType == GertMethodType.Get && !string.IsNullOrEmpty(requestContent))
				{
					stringBuilder.Append(_ampersandChar);
					stringBuilder.Append(requestContent);
				}
				exception = null;
				for (int i = 0; i < retryCount; i++)
				{
					try
					{
						// ServicePointManager settings are static. They are re-set on every
						// attempt, so they apply to every other request in the process too.
						ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls;
						ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(ContractHelper.CheckValidationResult);
						HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(stringBuilder.ToString());
						// AutomaticDecompression is not set on the request, so GetResponseContent
						// decodes gzip and deflate bodies itself.
						httpWebRequest.Headers["Accept-Encoding"] = "gzip, deflate";
						// An explicit Post always sends a body, even an empty one. With no method
						// type, a request is a POST only when it has content. For example,
						// "shopId=5" becomes a POST and an empty parameter set becomes a GET. An
						// explicit Get never sends a body.
						if (methodType == GertMethodType.Post || methodType == null && !string.IsNullOrWhiteSpace(requestContent))
						{
							httpWebRequest.Method = "POST";
							httpWebRequest.ContentType = "application/x-www-form-urlencoded";
							using (Stream requestStream = httpWebRequest.GetRequestStream())
							{
								byte[] bytes = Encoding.UTF8.GetBytes(requestContent);
								requestStream.Write(bytes, 0, bytes.Length);
							}
						}
						else
						{
							httpWebRequest.Method = "GET";
						}
						using (HttpWebResponse response = (HttpWebResponse)httpWebRequest.GetResponse())
						{
							return ContractHelper.GetResponseContent(response);
						}
					}
					catch (ErrorMsgException)
					{
						// Server-reported errors, including an error body that fails to
						// deserialize, end the call at once with no further attempts.
						throw;
					}
					catch (Exception exception1)
					{
						// Any other failure, such as a WebException from GetResponse, is recorded
						// and the loop tries again. Only the last exception is thrown once every
						// attempt has failed.
						exception = exception1;
					}
				}
				if (exception != null)
				{
					throw exception;
				}
				throw new Exception("请求服务器时出现未知错误。");
			}
			else
			{
				throw new ArgumentOutOfRangeException("retryCount");
			}
		}

		/// <summary>
		/// Picks the decoder from Content-Encoding by a case-insensitive substring test, checking
		/// gzip first. All three paths read UTF-8 text in chunks of 256 characters.
		/// </summary>
		public static string GetResponseContent(this HttpWebResponse response)
		{
			StringBuilder stringBuilder = new StringBuilder();
			if (response.ContentEncoding.ToLower().Contains("gzip"))
			{
				using (GZipStream gZipStream = new GZipStream(response.GetResponseStream(), CompressionMode.Decompress))
				{
					using (StreamReader streamReader = new StreamReader(gZipStream, Encoding.UTF8))
					{
						char[] buffer = new char[256];
						int count = streamReader.Read(buffer, 0, 256);
						while (count > 0)
						{
							stringBuilder.Append(new string(buffer, 0, count));
							count = streamReader.Read(buffer, 0, 256);
						}
					}
				}
			}
			else if (!response.ContentEncoding.ToLower().Contains("deflate"))
			{
				using (Stream responseStream = response.GetResponseStream())
				{
					using (StreamReader streamReader = new StreamReader(responseStream, Encoding.UTF8))
					{
						char[] buffer = new char[256];
						int count = streamReader.Read(buffer, 0, 256);
						while (count > 0)
						{
							stringBuilder.Append(new string(buffer, 0, count));
							count = streamReader.Read(buffer, 0, 256);
						}
					}
				}
			}
			else
			{
				using (DeflateStream deflateStream = new DeflateStream(response.GetResponseStream(), CompressionMode.Decompress))
				{
					using (StreamReader streamReader = new StreamReader(deflateStream, Encoding.UTF8))
					{
						char[] buffer = new char[256];
						int count = streamReader.Read(buffer, 0, 256);
						while (count > 0)
						{
							stringBuilder.Append(new string(buffer, 0, count));
							count = streamReader.Read(buffer, 0, 256);
						}
					}
				}
			}
			// A Content-Type containing "error" (case-sensitive) marks the body as a JSON
			// ErrorMsg. It is thrown as ErrorMsgException, which is the exception ExecMethod lets
			// through without retrying.
			if (response.ContentType != null && response.ContentType.IndexOf("error") != -1)
			{
				throw new ErrorMsgException(ContractHelper.Deserialize<ErrorMsg>(stringBuilder.ToString()));
			}
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Builds and signs the URL exactly like ExecMethod, with these differences: a POST is used
		/// only when there is content, and no TLS, certificate or Accept-Encoding setup is done.
		/// The body comes back undecoded, and the error Content-Type is not checked.
		/// </summary>
		public static Stream ExecMethodStream(string serviceUri, string methodName, MemberInfo member, NameValueCollection parameters, int retryCount)
		{
			Exception exception;
			if (string.IsNullOrWhiteSpace(serviceUri))
			{
				throw new ArgumentNullException("serviceUri");
			}
			if (string.IsNullOrWhiteSpace(methodName))
			{
				throw new ArgumentNullException("methodName");
			}
			if (member == null)
			{
				throw new ArgumentNullException("member");
			}
			if (retryCount >= 1)
			{
				StringBuilder stringBuilder = new StringBuilder();
				stringBuilder.Append(serviceUri);
				stringBuilder.Append("?m=");
				stringBuilder.Append(HttpUtility.UrlEncode(methodName));
				string requestContent = ContractHelper.GenParameters(parameters);
				if (member != null)
				{
					stringBuilder.Append("&id=");
					stringBuilder.Append(member.Id);
					stringBuilder.Append("&s=");
					stringBuilder.Append(ContractHelper.GetSignature(member, methodName, requestContent));
				}
				exception = null;
				for (int i = 0; i < retryCount; i++)
				{
					try
					{
						HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(stringBuilder.ToString());
						if (!string.IsNullOrWhiteSpace(requestContent))
						{
							httpWebRequest.Method = "POST";
							httpWebRequest.ContentType = "application/x-www-form-urlencoded";
							using (Stream requestStream = httpWebRequest.GetRequestStream())
							{
								byte[] bytes = Encoding.UTF8.GetBytes(requestContent);
								requestStream.Write(bytes, 0, bytes.Length);
							}
						}
						// The HttpWebResponse is not disposed here, so the caller owns the
						// returned stream and must dispose it.
						return ((HttpWebResponse)httpWebRequest.GetResponse()).GetResponseStream();
					}
					catch (ErrorMsgException)
					{
						throw;
					}
					catch (Exception exception1)
					{
						exception = exception1;
					}
				}
				if (exception != null)
				{
					throw exception;
				}
				throw new Exception("请求服务器时出现未知错误。");
			}
			else
			{
				throw new ArgumentOutOfRangeException("retryCount");
			}
		}

		/// <summary>
		/// Keys are written raw and values are URL-encoded, joined in the collection's key order.
		/// For example, shopId=5 and searchValue="a b" become "shopId=5&amp;searchValue=a+b". A
		/// null or empty collection gives "".
		/// </summary>
		public static string GenParameters(NameValueCollection parameters)
		{
			StringBuilder stringBuilder = new StringBuilder();
			if (parameters != null)
			{
				foreach (string key in parameters.Keys)
				{
					if (stringBuilder.Length > 0)
					{
						stringBuilder.Append(_ampersandChar);
					}
					stringBuilder.Append(key);
					stringBuilder.Append(_equalChar);
					stringBuilder.Append(HttpUtility.UrlEncode(parameters[key]));
				}
			}
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Concatenates, in order, the method name, the request content (only when there is any),
		/// the member id, the account and the password, then hashes the result. For example,
		/// "Trade.GetBuyer" with content "shopId=5&amp;buyerLoginId=x" and id 7 hashes
		/// "Trade.GetBuyershopId=5&amp;buyerLoginId=x7" followed by the account and the password.
		/// </summary>
		public static string GetSignature(MemberInfo member, string methodName, string requestContent)
		{
			if (!string.IsNullOrEmpty(requestContent))
			{
				return ContractHelper.GetSignature(methodName, requestContent, member.Id.ToString(), member.Account, member.Password);
			}
			else
			{
				return ContractHelper.GetSignature(methodName, member.Id.ToString(), member.Account, member.Password);
			}
		}

		public static string GetSignature(params string[] parameters)
		{
			// The parts are joined with no separator, so the order of the arguments decides the
			// hash.
			return ContractHelper.MD5(string.Concat(parameters));
		}

		public static string MD5(string inputStr)
		{
			// Returns the MD5 digest of the input as an uppercase hexadecimal string.
			return FormsAuthentication.HashPasswordForStoringInConfigFile(inputStr, "md5");
		}

		/// <summary>
		/// Stops at the first item for which predicate is true. It throws on a null sequence or
		/// predicate, and returns false for an empty one.
		/// </summary>
		public static bool Contains<T>(this IEnumerable<T> items, Predicate<T> predicate)
		{
			if (items == null)
			{
				throw new ArgumentNullException("items");
			}
			if (predicate == null)
			{
				throw new ArgumentNullException("predicate");
			}
			foreach (T item in items)
			{
				if (predicate(item))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Marks is a '|'-separated list whose parts read [yyMMddHHmm]id[-assembly][+expiration]. A
		/// part containing 'A' is an online mark, matched on SeqId; any other part is matched on
		/// LocalSeqId. Blank input gives an empty list, and ids with no match in AllMarks are
		/// dropped.
		/// </summary>
		public static IList<MemberMark> GetMarks(string Marks, MemberMark[] AllMarks)
		{
			IList<MemberMark> memberMarks = new List<MemberMark>();
			if (!string.IsNullOrWhiteSpace(Marks))
			{
				string[] markStrs = Marks.Split('|');
				for (int i = 0; i < markStrs.Length; i++)
				{
					string markStr = markStrs[i];
					if (markStr.IndexOf("A") < 0)
					{
						ContractHelper.GetMark(AllMarks, markStr, memberMarks, false);
					}
					else
					{
						// Every 'A' is removed before parsing, so "A15-2" is looked up as "15-2"
						// by SeqId.
						markStrs[i] = markStr.Replace("A", "");
						ContractHelper.GetMark(AllMarks, markStrs[i], memberMarks, true);
					}
				}
			}
			return memberMarks;
		}

		private static void GetMark(MemberMark[] marks, string markStr, IList<MemberMark> list, bool isOnline)
		{
			DateTime dateTime;
			string markDateTime = "";
			string assembly = "";
			string expirationTime = "";
			int markId = 0;
			// The date (yyMMddHHmm) is there only when the part before "-" or "+" is longer than an id.
			if (markStr.Split('-', '+')[0].Length <= 10)
			{
				if (!markStr.Contains("-") && !markStr.Contains("+"))
				{
					// With no '-' or '+', the whole part is the id. A non-numeric id makes
					// Convert.ToInt32 throw FormatException.
					markId = Convert.ToInt32(markStr);
				}
				else
				{
					ContractHelper.SplitMark(0, markStr, ref assembly, ref expirationTime, out markId);
				}
			}
			else
			{
				// The first ten characters are the date. What follows, up to a separator, is the
				// id, so a ten-digit date followed by "15" gives id 15.
				markDateTime = markStr.Substring(0, 10);
				if (!markStr.Contains("-") && !markStr.Contains("+"))
				{
					markId = Convert.ToInt32(markStr.Substring(10));
				}
				else
				{
					ContractHelper.SplitMark(10, markStr, ref assembly, ref expirationTime, out markId);
				}
			}
			// Online marks are matched on SeqId and local ones on LocalSeqId. When nothing
			// matches, the part adds nothing to the list.
			MemberMark memberMark = (!isOnline ? marks.FirstOrDefault(s => s.LocalSeqId == markId) : marks.FirstOrDefault(s => s.SeqId == markId));
			if (memberMark != null)
			{
				// The parsed date, assembly and expiration are written to this clone, not to the
				// matched entry of marks.
				MemberMark mark = memberMark.Clone(false);
				if (!string.IsNullOrEmpty(markDateTime))
				{
					// An explicit date prefix must match yyMMddHHmm exactly, otherwise ParseExact
					// throws.
					mark.MarkDateTime = DateTime.ParseExact(markDateTime, "yyMMddHHmm", CultureInfo.CurrentCulture);
				}
				if (!string.IsNullOrEmpty(assembly))
				{
					mark.Assembly = assembly;
					// The assembly digit becomes a numeral in front of the title: assembly "2"
					// prefixes ShortTitle with "二".
					mark.ShortTitle = string.Concat(ContractHelper.DigitalConversion(mark.Assembly), mark.ShortTitle);
				}
				// The expiration is parsed loosely with TryParse. Text that fails to parse leaves
				// ExpirationTime as the clone already had it.
				if (!string.IsNullOrEmpty(expirationTime) && DateTime.TryParse(expirationTime, out dateTime))
				{
					mark.ExpirationTime = dateTime;
				}
				list.Add(mark);
			}
		}

		private static void SplitMark(int idStart, string markStr, ref string assembly, ref string expirationTime, out int markId)
		{
			int assemblyIndex = markStr.IndexOf("-");
			int expirationIndex = markStr.IndexOf("+");
			// The id ends at the '-' when there is one, otherwise at the '+'. For "15-2+<text>",
			// idStart 0 gives id 15, assembly "2" and expiration "<text>".
			int idEnd = (assemblyIndex > 0 ? assemblyIndex : expirationIndex);
			markId = Convert.ToInt32(markStr.Substring(idStart, idEnd - idStart));
			if (assemblyIndex > 0)
			{
				if (expirationIndex <= 0)
				{
					assembly = markStr.Substring(assemblyIndex).Replace("-", "");
				}
				else
				{
					assembly = markStr.Substring(assemblyIndex, expirationIndex - assemblyIndex).Replace("-", "");
				}
			}
			if (expirationIndex > 0)
			{
				expirationTime = markStr.Substring(expirationIndex).Replace("+", "");
			}
		}

		/// <summary>
		/// Maps a single digit "0" to "9" to its Chinese numeral. Anything else, such as "12" or
		/// "", is returned unchanged.
		/// </summary>
		public static string DigitalConversion(string index)
		{
			if (index == "1")
			{
				return "一";
			}
			else if (index == "2")
			{
				return "二";
			}
			else if (index == "3")
			{
				return "三";
			}
			else if (index == "4")
			{
				return "四";
			}
			else if (index == "5")
			{
				return "五";
			}
			else if (index == "6")
			{
				return "六";
			}
			else if (index == "7")
			{
				return "七";
			}
			else if (index == "8")
			{
				return "八";
			}
			else if (index == "9")
			{
				return "九";
			}
			else
			{
				return (index == "0" ? "零" : index);
			}
		}

		/// <summary>
		/// The inverse of GetMarks for online marks. Each mark becomes "A", then its date as
		/// yyMMddHHmm if set, then SeqId, then "-"+Assembly if not blank, then "+"+ExpirationTime
		/// if set, and the parts are joined with '|'. A null array gives "".
		/// </summary>
		public static string marksJion(MemberMark[] marks)
		{
			if (marks != null)
			{
				List<string> markStrs = new List<string>();
				for (int i = 0; i < marks.Length; i++)
				{
					MemberMark memberMark = marks[i];
					// For example, SeqId 15 with Assembly "2" and no date or expiration yields
					// "A15-2". The expiration uses the default DateTime text, which GetMark reads
					// back with TryParse.
					markStrs.Add(string.Concat("A", (memberMark.MarkDateTime.HasValue ? memberMark.MarkDateTime.Value.ToString("yyMMddHHmm") : string.Empty), memberMark.SeqId.ToString(), (string.IsNullOrWhiteSpace(memberMark.Assembly) ? memberMark.Assembly : string.Concat("-", memberMark.Assembly)), (memberMark.ExpirationTime.HasValue ? string.Format("+{0}", memberMark.ExpirationTime) : null)));
				}
				return string.Join("|", markStrs);
			}
			else
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Masks the middle of the part before '@' and keeps any '@' suffix as it is. A blank
		/// source is returned unchanged.
		/// </summary>
		public static string HiddenChars(this string source)
		{
			string str;
			if (!string.IsNullOrWhiteSpace(source))
			{
				int atIndex = source.IndexOf('@');
				if (atIndex == -1)
				{
					str = "";
				}
				else
				{
					str = source.Substring(atIndex);
					source = source.Substring(0, atIndex);
				}
				int shownLength = Math.Min(6, source.Length / 3);
				str = string.Concat(source.Substring(0, shownLength).PadRight(source.Length - shownLength, '*'), source.Substring(source.Length - shownLength), str);
			}
			else
			{
				str = source;
			}
			return str;
		}
	}
}
