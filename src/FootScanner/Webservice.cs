using System;
using System.Net;
using System.Text;

namespace FootScanner
{
    public class Webservice
    {
        /// <summary>
        /// Downloads the body at apiurl as a string.
        /// </summary>
        public static string GetResponse(string apiurl)
        {
            try
            {
                using (WebClient wc = new WebClient())
                {
                    // A browser-style user-agent header is sent with the request.
                    wc.Headers.Add("user-agent", "Mozilla/5.0 (Windows NT 10.0; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/51.0.2704.103 Safari/537.36");

                    return wc.DownloadString(apiurl);
                }
            }
            catch (Exception)
            {
                // A failure reaches the caller, so it is never taken for a response body.
                throw;
            }
        }

        /// <summary>
        /// Posts data as a UTF-8 JSON body and returns the response text. As with GetResponse,
        /// failures reach the caller as exceptions.
        /// </summary>
        public static string PostResponse(string apiurl, string data)
        {
            using (WebClient wc = new WebClient())
            {
                wc.Headers.Add("user-agent", "Mozilla/5.0 (Windows NT 10.0; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/51.0.2704.103 Safari/537.36");

                wc.Encoding = Encoding.UTF8;
                wc.Headers.Add("Content-Type", "application/json");

                return wc.UploadString(apiurl, "POST", data);
            }
        }
    }
}
