using System;
using System.Text;

namespace FootScanner
{
    public static class Utility
    {
        /// <summary>
        /// Reads a grid cell or other value as an int; null, blank or text that is not a number
        /// gives 0.
        /// </summary>
        public static int ToInt(object value)
        {
            int result;
            int.TryParse(Convert.ToString(value), out result);
            return result;
        }

        /// <summary>
        /// Decodes the techconnect.tch settings text, which is Base64 of UTF-8 text.
        /// </summary>
        public static string Decrypt(string text)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(text.Trim()));
        }
    }
}
