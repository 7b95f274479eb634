/*
 * Base class for the JSON-style service clients. The constructor fixes one endpoint per service.
 * ExecMethod serializes the request with Newtonsoft.Json and puts the method name, member id and a
 * ContractHelper signature in the query string. It then POSTs the JSON body, or uses GET when the
 * body is blank, and deserializes the response text into TResult.
 */
using JSON.GTA.API.Contract.Entity;
using JSON.GTA.API.Contract.Interface;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Web;

namespace JSON.GTA.API.Contract.Client
{
    public abstract class JsonClient
    {
        private readonly MemberInfo _member;

        private readonly string _serviceUrl;

        public JsonClient(string serviceUrl, string serviceName, MemberInfo member)
        {
            if (string.IsNullOrWhiteSpace(serviceUrl))
            {
                throw new ArgumentException("“serviceUrl”不能为 null 或空白。", "serviceUrl");
            }
            if (string.IsNullOrWhiteSpace(serviceName))
            {
                throw new ArgumentException("“serviceName”不能为 null 或空白。", "serviceName");
            }
            this._serviceUrl = serviceUrl + serviceName + ".ashx";
            // The member is required here because every later request reads its Id and signs with
            // it.
            this._member = member ?? throw new ArgumentNullException("member");
        }

        protected TResult ExecMethod<TResult>(string methodName, object requestData)
        {
            if (string.IsNullOrWhiteSpace(methodName))
            {
                throw new ArgumentNullException("methodName");
            }
            StringBuilder url = new StringBuilder();
            // The request is serialized once, and that exact string is both signed and written as
            // the body, so the signature always matches the bytes sent.
            string requestContent = JsonConvert.SerializeObject(requestData);
            url.Append(this._serviceUrl);
            url.Append("?m=");
            // Only the method name is URL-encoded; the member id is appended as it is.
            url.Append(HttpUtility.UrlEncode(methodName));
            url.Append("&id=");
            url.Append(this._member.Id);
            url.Append("&s=");
            url.Append(ContractHelper.GetSignature(this._member, methodName, requestContent));
            // This is a process-wide setting, so it also affects other HttpWebRequest traffic in
            // the application.
            ServicePointManager.SecurityProtocol = (SecurityProtocolType.Tls12 | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls);
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url.ToString());
            httpWebRequest.Headers["Accept-Encoding"] = "gzip, deflate";
            // The body is written as UTF-8 JSON and the request stream is closed before
            // GetResponse is called.
            if (!string.IsNullOrWhiteSpace(requestContent))
            {
                httpWebRequest.Method = "POST";
                httpWebRequest.ContentType = "application/json";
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
            // The response is disposed after reading; a non-success HTTP status is raised by
            // GetResponse as a WebException.
            using (HttpWebResponse response = (HttpWebResponse)httpWebRequest.GetResponse())
            {
                return JsonConvert.DeserializeObject<TResult>(ContractHelper.GetResponseContent(response));
            }
        }
    }
}
