using System;
using System.Globalization;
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

        /// <summary>
        /// Writes a reading for SQL text with a '.' decimal point whatever the machine's culture,
        /// e.g. 12.5 stays 12.5 and never becomes 12,5, which would split into two SQL values.
        /// </summary>
        public static string SqlNumber(double value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }
    }
}
