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

                    var dl = wc.DownloadString(apiurl);

                    return dl;
                }
            }
            catch (Exception)
            {
                // On any failure the URL itself is returned, not an error or null. A caller cannot
                // tell it apart from a successful body unless it compares the result with apiurl.
                return apiurl;
            }
        }

        /// <summary>
        /// Posts data as a UTF-8 JSON body and returns the response text. Unlike GetResponse,
        /// failures are not caught here and reach the caller as exceptions.
        /// </summary>
        public static string PostResponse(string apiurl, string data)
        {
            using (WebClient wc = new WebClient())
            {
                string json = data;
                wc.Headers.Add("user-agent", "Mozilla/5.0 (Windows NT 10.0; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/51.0.2704.103 Safari/537.36");

                wc.Encoding = Encoding.UTF8;
                wc.Headers.Add("Content-Type", "application/json");

                string dl = wc.UploadString(apiurl, "POST", json);
                return dl;
            }
        }
    }
}
