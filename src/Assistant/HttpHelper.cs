/*
 * Wraps HttpWebRequest for a client whose requests share one cookie container, so cookies set by
 * one response, such as after a login post, go out with later GET, POST, upload and POST download
 * requests. Every request except the WebClient download is built by CreateWebRequest, which
 * applies the instance settings (content type, cookies, redirects, proxy, delay, extra headers),
 * and then gets the constructor's client certificate from BindCertification. Get and Post retry up
 * to the try count and return null when every try throws. Their overloads without a referer send
 * the previous URL as referer and then record the current one. GetViewState and GetEventValidation
 * cut hidden form values out of returned HTML so a later Post can send them back.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Threading;
using System.Security.Cryptography.X509Certificates;
using System.IO.Compression;

namespace Cobweb.GeneralInstaller.Assistant
{
    public class HttpHelper
    {
        #region 变量区
        /// <summary>
        /// Milliseconds that CreateWebRequest sleeps before handing back each request; 0 means no
        /// pause.
        /// </summary>
        private int _delayTime = 0;
        /// <summary>
        /// Given to every request this instance builds, so cookies from earlier responses go out
        /// with later requests.
        /// </summary>
        private CookieContainer _cc = new CookieContainer();
        /// <summary>
        /// The referer for the next Get or Post overload that takes no referer. It starts empty and
        /// is overwritten after each such call returns, even when that call returned null.
        /// </summary>
        private string _lastUrl = string.Empty;
        /// <summary>
        /// Timeout in milliseconds applied by Get, Post and the POST Download; 120000 is two
        /// minutes.
        /// </summary>
        private int _timeout = 120000;
        /// <summary>
        /// Number of attempts Get and Post make. SetTryTimes accepts only positive values, so each
        /// call makes at least one attempt.
        /// </summary>
        private int _tryTimes = 3;
        /// <summary>
        /// When null, CreateWebRequest leaves the request's default proxy in place.
        /// </summary>
        private WebProxy _proxy = null;
        private string reqUserAgent = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 6.0; SLCC1; .NET CLR 2.0.50727; .NET CLR 3.0.04506; InfoPath.2)";
        /// <summary>
        /// Set only by the constructor; a null or empty path means no client certificate is
        /// attached.
        /// </summary>
        private string certificatePath = "";
        /// <summary>
        /// Applied to every request by CreateWebRequest; Upload replaces it with its multipart
        /// type.
        /// </summary>
        private string _contentType = "application/x-www-form-urlencoded";
        private bool _allowAutoRedirect = true;
        /// <summary>
        /// Added after the fixed headers, so a key that is already set, such as Accept-Language,
        /// gets the extra value appended to it rather than replacing it.
        /// </summary>
        private Dictionary<string, string> requestHeaders = new Dictionary<string, string>();
        #endregion

        #region 公开属性


        /// <summary>
        /// The default suits Post bodies written as name=value pairs joined with '&amp;'.
        /// </summary>
        public string ContentType
        {
            set { _contentType = value; }
            get { return _contentType; }
        }

        /// <summary>
        /// Read each time a request is built, so assigning a new container takes effect from the
        /// next request: sharing one container between instances shares the session, and a fresh
        /// container starts a new one.
        /// </summary>
        public CookieContainer CC
        {
            set { _cc = value; }
            get { return _cc; }
        }
        /// <summary>
        /// When false, a redirect response is read instead of followed. When true, the responseUrl
        /// from Get and Post is the final address after redirects.
        /// </summary>
        public bool AllowAutoRedirect
        {
            set { _allowAutoRedirect = value; }
            get { return _allowAutoRedirect; }
        }
        /// <summary>
        /// Sends Accept-Encoding: gzip and also wraps every response body in a GZipStream. The
        /// Content-Encoding of the response is not checked, so this must be true only for servers
        /// that answer with gzip.
        /// </summary>
        public bool IsGzip { get; set; }
        /// <summary>
        /// The dictionary is read on each request, so entries added to it later apply to the
        /// requests that follow.
        /// </summary>
        public Dictionary<string, string> OtherRequestHeaders { get { return requestHeaders; } set { requestHeaders = value; } }
        #endregion

        #region private


        /// <summary>
        /// Callers then set the method, timeout and body and, except in Upload, their own referer.
        /// </summary>
        private HttpWebRequest CreateWebRequest(string url)
        {
            // new Uri throws for a malformed or relative URL; inside Get and Post that counts as a
            // failed try.
            HttpWebRequest wReq = (HttpWebRequest)HttpWebRequest.Create(new Uri(url));
            wReq.UserAgent = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 5.2; Trident/4.0; GTB5; POTU(RR:28031409:0:5486101); Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; SV1) ; .NET CLR 1.1.4322; .NET CLR 2.0.50727; .NET CLR 3.0.04506.648; .NET CLR 3.5.21022; .NET CLR 3.0.4506.2152; .NET CLR 3.5.30729; .NET CLR 4.0.20506; InfoPath.2)";
            wReq.Accept = "image/gif, image/jpeg, image/pjpeg, image/pjpeg, application/QVOD, application/x-shockwave-flash, application/x-ms-application, application/x-ms-xbap, application/vnd.ms-xpsdocument, application/xaml+xml, application/vnd.ms-excel, application/vnd.ms-powerpoint, application/msword, application/QVOD, */*";
            wReq.Headers.Add("Accept-Language", "zh-cn");
            // Bodies are decompressed only when IsGzip is set, so a compressed body is asked for
            // only then, and only gzip.
            if (IsGzip)
                wReq.Headers.Add("Accept-Encoding", "gzip");
            // The referer defaults to the URL itself. Get, Post and the POST Download replace it
            // with their own referer, while Upload keeps this value.
            wReq.Referer = url;
            wReq.ContentType = _contentType;
            wReq.CookieContainer = _cc;
            wReq.AllowAutoRedirect = AllowAutoRedirect;
            if (_proxy != null)
                wReq.Proxy = _proxy;
            // The sleep runs on the caller's thread, so every request, including each retry, waits
            // the full delay.
            if (_delayTime > 0)
                Thread.Sleep(_delayTime);
            foreach (KeyValuePair<string, string> requestHeader in requestHeaders)
            {
                wReq.Headers.Add(requestHeader.Key, requestHeader.Value);

            }
            return wReq;

        }

        /// <summary>
        /// Must run before GetRequestStream or GetResponse, and each caller calls it at that point.
        /// The certificate file is read again for every request.
        /// </summary>
        private void BindCertification(HttpWebRequest request)
        {
            if (!string.IsNullOrEmpty(certificatePath))
            {
                request.ClientCertificates.Add(X509Certificate.CreateFromCertFile(certificatePath));
            }
        }
        #endregion

        #region 构造函数

        /// <summary>
        /// Pass null or an empty string when no client certificate is needed.
        /// </summary>
        public HttpHelper(string _certificatePath)
        {
            this.certificatePath = _certificatePath;
        }

        #endregion
        #region 公开方法

        /// <summary>
        /// Uses a separate WebClient, so this instance's cookies, proxy, headers, certificate and
        /// timeout do not apply. Any exception, including one caused by a bad local path, turns
        /// into false.
        /// </summary>
        public bool Download(string url, string localfile)
        {
            bool flag = false;
            try
            {
                WebClient wc = new WebClient();
                wc.DownloadFile(url, localfile);
                flag = true;
            }
            catch
            {
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Posts the UTF-8 body and writes the response to filename, returning true only after the
        /// whole body has been read. A failure partway leaves whatever was already written in the
        /// file.
        /// </summary>
        public bool Download(string url, string postdata, string referer, string filename)
        {
            bool flag = false;
            HttpWebResponse response = null;
            try
            {

                HttpWebRequest request = CreateWebRequest(url);
                // ContentLength is the byte count, not the character count: "a=é" is 3 characters
                // but 4 UTF-8 bytes.
                byte[] postdatabytes = Encoding.GetEncoding("utf-8").GetBytes(postdata);
                request.Method = "POST";
                request.Timeout = _timeout;
                request.Referer = referer;//请求头的引用地址，也就是来源地址
                request.ContentLength = postdatabytes.Length;
                //绑定证书
                BindCertification(request);
                //POST
                Stream stream = request.GetRequestStream();
                stream.Write(postdatabytes, 0, postdatabytes.Length);
                stream.Close();
                // GetResponse throws for 4xx and 5xx answers, so an error page is never saved and
                // the result is false.
                response = (HttpWebResponse)request.GetResponse();
                Stream s = response.GetResponseStream();
                if (IsGzip)
                {
                    s = new GZipStream(s, CompressionMode.Decompress);
                }
                int bufferSize = 1024;
                int totalSize = 0;
                int readSize;
                byte[] buffer = new byte[bufferSize];
                // SaveToFile appends, so an existing file at this path is emptied first. The file
                // is reopened for every 1024-byte chunk.
                File.Create(filename).Close();
                while ((readSize = s.Read(buffer, 0, bufferSize)) > 0)
                {
                    this.SaveToFile(buffer, readSize, filename);
                    totalSize += readSize;
                }
                response.Close();
                flag = true;
            }
            catch (Exception)
            {
                flag = false;
            }
            finally
            {
                if (response != null)
                    response.Close();
            }
            return flag;


        }
        #region

        /// <summary>
        /// encode待提交的数据，开发人员可根据自己的需要进行扩展，主要是urlencode
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string EncodePostData(string data)
        {
            // Encodes one value for a form body. Spaces become '+' and reserved characters become
            // %XX of their UTF-8 bytes, so "a b&c" becomes "a+b%26c". Encode each value on its
            // own, not the whole name=value string, or the '=' and '&' separators get encoded too.
            return System.Web.HttpUtility.UrlEncode(data);
        }

        /// <summary>
        /// POST图片到目标站点
        /// </summary>
        /// <param name="url">目标站点URL</param>
        /// <param name="filePath">本地文件路径</param>
        /// <param name="fileFormFieldName">交互标识</param>
        /// <param name="fileContentType">文件内容类型,如果没有,传入application/octet-stream</param>
        /// <param name="formDataContent">表单值</param>
        /// <param name="responseUrl">返回当前站点url</param>
        /// <returns></returns>
        public string Upload(string url, string filePath, string fileFormFieldName, string fileContentType, NameValueCollection formDataContent, out string responseUrl)
        {
            responseUrl = string.Empty;
            if (string.IsNullOrEmpty(fileContentType))
                fileContentType = "application/octet-stream";

            // The hex tick count makes the boundary differ from call to call.
            string boundary = "---------------------------" + DateTime.Now.Ticks.ToString("x");
            HttpWebRequest request = CreateWebRequest(url);

            request.CookieContainer = _cc;
            // These settings replace the ones CreateWebRequest applied. The multipart Content-Type
            // must carry the same boundary that the body uses.
            request.UserAgent = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 5.2; Trident/4.0; GTB5; POTU(RR:28031409:0:5486101); Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; SV1) ; .NET CLR 1.1.4322; .NET CLR 2.0.50727; .NET CLR 3.0.04506.648; .NET CLR 3.5.21022; .NET CLR 3.0.4506.2152; .NET CLR 3.5.30729; .NET CLR 4.0.20506; InfoPath.2)";
            request.ContentType = "multipart/form-data; boundary=" + boundary;
            request.Method = "POST";
            request.Accept = "image/gif, image/jpeg, image/pjpeg, image/pjpeg, application/x-shockwave-flash, application/x-ms-application, application/x-ms-xbap, application/vnd.ms-xpsdocument, application/xaml+xml, application/x-silverlight, application/vnd.ms-excel, application/msword, application/vnd.ms-powerpoint, */*";
            request.KeepAlive = true;
            request.Headers.Add("Cache-Control", "no-cache");
            //绑定证书
            BindCertification(request);

            // A body is written only when there is a file or at least one form field; otherwise
            // the POST is sent without one. formDataContent must not be null, because Count is
            // read here.
            if (!string.IsNullOrEmpty(filePath) || formDataContent.Count > 0)
            {
                // In the body every delimiter line is two hyphens followed by the header's
                // boundary, so the prefix is added only after the Content-Type header has been
                // set.
                boundary = "--" + boundary;
                // The body is assembled in memory first so that ContentLength is known before the
                // request stream is opened.
                Stream postStream = new MemoryStream();
                string formdataTemplate = boundary + "\r\nContent-Disposition: form-data; name=\"{0}\";\r\n\r\n{1}\r\n";
                // For a key with several values, the indexer returns them joined with commas, and
                // they are sent as one field.
                foreach (string key in formDataContent.Keys)
                {
                    string formitem = string.Format(formdataTemplate, key, formDataContent[key]);
                    byte[] formitembytes = System.Text.Encoding.UTF8.GetBytes(formitem);
                    postStream.Write(formitembytes, 0, formitembytes.Length);
                }
                if (!string.IsNullOrEmpty(filePath))
                {
                    string fileFieldTemplate = boundary + "\r\nContent-Disposition: form-data; name=\"{0}\";filename=\"{1}\"\r\nContent-Type: {2}\r\n\r\n";

                    // Only the file name, without its directory, goes into the filename parameter.
                    FileInfo fileInfo = new FileInfo(filePath);
                    string fileFormdataTemplate = string.Format(fileFieldTemplate, fileFormFieldName, fileInfo.Name, fileContentType);
                    byte[] fileFormdataBytes = Encoding.UTF8.GetBytes(fileFormdataTemplate);
                    postStream.Write(fileFormdataBytes, 0, fileFormdataBytes.Length);
                    // The file content passes through three byte buffers (bytes, postStream,
                    // formBytes) before it is sent, so memory use grows with file size.
                    FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                    byte[] bytes = new Byte[fileStream.Length];
                    fileStream.Read(bytes, 0, bytes.Length);
                    postStream.Write(bytes, 0, bytes.Length);
                    fileStream.Close();
                }
                // The leading CRLF ends the raw file bytes (a field item already ends with one), and
                // the trailing "--" marks the closing delimiter.
                byte[] endBoundaryBytes = System.Text.Encoding.UTF8.GetBytes((string.IsNullOrEmpty(filePath) ? "" : "\r\n") + boundary + "--");
                postStream.Write(endBoundaryBytes, 0, endBoundaryBytes.Length);

                //设置长度
                request.ContentLength = postStream.Length;

                //请求流
                Stream requestStream = request.GetRequestStream();
                // Writing left the position at the end of the stream, so it is rewound before the
                // body is read back.
                postStream.Position = 0;
                byte[] formBytes = new byte[postStream.Length];
                postStream.Read(formBytes, 0, formBytes.Length);
                postStream.Close();
                requestStream.Write(formBytes, 0, formBytes.Length);
                requestStream.Close();
            }

            //发出请求
            WebResponse webResponse = null;
            try
            {
                // For 4xx and 5xx answers the error response is read like a success, so the caller
                // receives the server's error page. Empty is returned only when a WebException
                // carries no response, as on a timeout.
                webResponse = request.GetResponse();
            }
            catch (WebException exception)
            {
                webResponse = exception.Response;
            }

            if (webResponse == null)
                return "";


            Stream s = webResponse.GetResponseStream();
            if (IsGzip)
            {
                s = new GZipStream(s, CompressionMode.Decompress);
            }
            // ResponseUri is the address actually answered, after any redirects.
            responseUrl = webResponse.ResponseUri.OriginalString;
            StreamReader sr = new StreamReader(s, System.Text.Encoding.GetEncoding("utf-8"));
            string result = sr.ReadToEnd();
            sr.Close();
            webResponse.Close();
            return result;

        }
        #endregion
        /// <summary>
        /// 使用Get方法获取字符串结果（自动设置来源页为访问过的前一个页面）
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public string Get(string url)
        {
            // With Get(A) followed by Post(B, ...), the post sends referer A. The first such call
            // on an instance sends an empty referer.
            string result = Get(url, _lastUrl);
            _lastUrl = url;
            return result;
        }
        /// <summary>
        /// 使用Get方法获取字符串结果（自动设置来源页为访问过的前一个页面，且出具返回的Url）
        /// </summary>
        /// <param name="url"></param>
        /// <param name="responseUrl">输出返回Url</param>
        /// <returns></returns>
        public string Get(string url, out string responseUrl)
        {
            string result = Get(url, _lastUrl, out responseUrl);
            _lastUrl = url;
            return result;
        }
        /// <summary>
        /// 使用Get方法获取字符串结果
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public string Get(string url, string referer)
        {
            // The final URL is discarded; use the out overload to get it.
            string responseUrl = "";
            return Get(url, referer, out responseUrl);
        }
        /// <summary>
        /// 使用Get方法获取字符串结果.
        /// </summary>
        /// <param name="url"></param>
        /// <param name="responseUrl">输出返回Url</param>
        /// <returns></returns>
        public string Get(string url, string referer, out string responseUrl)
        {
            // Each try builds a fresh request, since an HttpWebRequest can be sent only once. A
            // try that throws moves on to the next one: with _tryTimes 3 and a server that always
            // answers 500, three requests are sent and null is returned.
            responseUrl = "";
            HttpWebResponse response = null;
            for (int i = 0; i < _tryTimes; i++)
            try
            {

                HttpWebRequest request = CreateWebRequest(url);
                request.Method = "GET";
                request.Timeout = _timeout;
                request.Referer = referer;  //请求头的引用地址，也就是来源地址
                //绑定证书
                BindCertification(request);
                response = (HttpWebResponse)request.GetResponse();
                if (response == null)
                    return "";
                StreamReader sr;
                // The body is decoded as UTF-8 whatever charset the server declares.
                if (IsGzip)
                    sr = new StreamReader(new GZipStream(response.GetResponseStream(), CompressionMode.Decompress), Encoding.UTF8);
                else
                    sr = new StreamReader(response.GetResponseStream(), Encoding.UTF8);

                // Set only on success, so responseUrl stays empty when null is returned.
                responseUrl = response.ResponseUri.OriginalString;
                string stringResult = sr.ReadToEnd();
                sr.Close();
                response.Close();
                return stringResult;
            }
            catch (Exception)
            {
                // When every try fails, null is returned, so callers can tell it from page text.
            }
            finally
            {
                // The finally block runs on every try, including after a return, so a response
                // from a try that failed while reading is closed before the next attempt.
                if (response != null)
                    response.Close();
            }
            return null;
        }
        /// <summary>
        /// 使用POST方式提交数据（自动设置来源页为访问过的前一个页面）
        /// </summary>
        /// <param name="url"></param>
        /// <param name="content">待POST的正文数据，必须正确encode</param>
        /// <returns></returns>
        public string Post(string url, string content)
        {
            // The content is sent as given, so values must already be encoded, for example with
            // EncodePostData.
            string result = Post(url, content, _lastUrl);
            _lastUrl = url;
            return result;
        }

        /// <summary>
        /// 使用POST方式提交数据（自动设置来源页为访问过的前一个页面，且出具返回的Url）
        /// </summary>
        /// <param name="url"></param>
        /// <param name="content">待POST的数据</param>
        /// <param name="responseUrl">输出返回Url</param>
        /// <returns></returns>
        public string Post(string url, string content, out string responseUrl)
        {
            string result = Post(url, content, _lastUrl, out responseUrl);
            _lastUrl = url;
            return result;
        }
        /// <summary>
        /// 最常用的POST方式，自定义来源页
        /// </summary>
        /// <param name="url"></param>
        /// <param name="content">待POST的数据</param>
        /// <param name="referer">自定义来源页</param>
        /// <param name="responseUrl">输出返回Url</param>
        /// <returns></returns>
        public string Post(string url, string content, string referer, out string responseUrl)
        {
            // Retries work as in Get. Each try sends the whole POST again, so if a failure comes
            // after the server has handled the request, the server may act on it more than once.
            responseUrl = string.Empty;
            HttpWebResponse response = null;
            for (int i = 0; i < _tryTimes; i++)
            try
            {

                HttpWebRequest request = CreateWebRequest(url);
                byte[] postdata = Encoding.GetEncoding("utf-8").GetBytes(content);
                request.Method = "POST";
                request.Timeout = _timeout;
                request.Referer = referer;//请求头的引用地址，也就是来源地址
                // A byte count, as in the POST Download.
                request.ContentLength = postdata.Length;
                //绑定证书
                BindCertification(request);
                Stream stream = request.GetRequestStream();
                stream.Write(postdata, 0, postdata.Length);
                stream.Close();
                response = (HttpWebResponse)request.GetResponse();
                if (response == null)
                    return "";
                Stream s = response.GetResponseStream();

                if (IsGzip)
                {
                    s = new GZipStream(s, CompressionMode.Decompress);
                }

                // Left empty when every try fails.
                responseUrl = response.ResponseUri.OriginalString;
                StreamReader sr = new StreamReader(s, Encoding.GetEncoding("utf-8"));
                string stringResult = sr.ReadToEnd();
                sr.Close();
                response.Close();
                return stringResult;
            }
            catch (Exception)
            {
                // As in Get, when every try fails null is returned instead of throwing.
            }
            finally
            {
                if (response != null)
                    response.Close();
            }
            return null;
        }

        /// <summary>
        /// Opens the file in append mode on each call and closes it in finally, so successive
        /// chunks land at the end of the file in the order they were read.
        /// </summary>
        private void SaveToFile(byte[] buffer, int count, string fileName)
        {
            FileStream fs = null;
            try
            {

                // 文件已经存在则追加，不存在则创建。 
                fs = File.Open(fileName, FileMode.Append, FileAccess.Write);
                // 将buffer中实际读取到的count个字节写入文件中 
                fs.Write(buffer, 0, count);
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }
        /// <summary>
        /// POST方式提交数据
        /// </summary>
        /// <param name="url"></param>
        /// <param name="content">待POST的数据</param>
        /// <param name="referer">自定义来源页</param>
        /// <returns></returns>
        public string Post(string url, string content, string referer)
        {
            string responseUrl = "";
            return Post(url, content, referer, out responseUrl);
        }

        /// <summary>
        /// The value is in milliseconds; zero or a negative value turns the pause off, because
        /// CreateWebRequest sleeps only for values above 0.
        /// </summary>
        public void SetDelayConnect(int delayTime)
        {
            this._delayTime = delayTime;
        }
        /// <summary>
        /// 设置代理
        /// </summary>
        /// <param name="server"></param>
        /// <param name="port"></param>
        /// <param name="username"></param>
        /// <param name="password"></param>
        public void SetProxy(string server, int port, string username, string password)
        {
            // A null server or a port of 0 or less leaves the current proxy unchanged.
            // Credentials, and bypassing the proxy for local addresses, are set only when both
            // username and password are non-null.
            if (server != null && port > 0)
            {
                _proxy = new WebProxy(server, port);
                if (username != null && password != null)
                {
                    _proxy.Credentials = new NetworkCredential(username, password);
                    _proxy.BypassProxyOnLocal = true;
                }
            }
        }
        /// <summary>
        /// Values of 0 or less are ignored and the previous timeout stays in effect.
        /// </summary>
        public void SetTimeOut(int timeout)
        {
            if (timeout > 0)
                _timeout = timeout;
        }
        /// <summary>
        /// Values of 0 or less are ignored, keeping at least one attempt.
        /// </summary>
        public void SetTryTimes(int times)
        {
            if (times > 0)
                _tryTimes = times;
        }

        /// <summary>
        /// For markup ending in value="abc" /&gt;, startIndex points at the prefix, the value
        /// starts right after the prefix, and endIndex is 3 characters further on, so the length is
        /// 3 and "abc" is returned. View state is base64, whose '+', '/' and '=' must be passed
        /// through EncodePostData before the value goes into a Post body.
        /// </summary>
        public string GetViewState(string strResponse)
        {
            string viewstaterule = "<input type=\"hidden\" name=\"__VIEWSTATE\" id=\"__VIEWSTATE\" value=\"";

            int startIndex = strResponse.IndexOf(viewstaterule);
            int endIndex = strResponse.IndexOf("\" />", startIndex);
            // The substring starts right after value=" and runs up to the next "\" />". The page
            // must contain this exact prefix, attributes in this order, or IndexOf returns -1 and
            // the next IndexOf throws.
            return strResponse.Substring(startIndex + viewstaterule.Length, endIndex - startIndex - viewstaterule.Length);


        }

        /// <summary>
        /// Like the view state value, the returned text must be URL-encoded before it is posted
        /// back.
        /// </summary>
        public string GetEventValidation(string strResponse)
        {
            string eventvalidationrule = "<input type=\"hidden\" name=\"__EVENTVALIDATION\" id=\"__EVENTVALIDATION\" value=\"";

            int startIndex = strResponse.IndexOf(eventvalidationrule);
            int endIndex = strResponse.IndexOf("\" />", startIndex);
            // The same exact-markup rule as GetViewState applies.
            return strResponse.Substring(startIndex + eventvalidationrule.Length, endIndex - startIndex - eventvalidationrule.Length);
        }



        #endregion
    }
}
