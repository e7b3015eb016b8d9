/*
 * Provides two static helpers: a quick existence check for a web address, and a GB2312
 * percent-encoder for addresses that contain non-ASCII text.
 */
namespace WinForm
{
    using System.Net;
    using System.Text;

    internal class UrlCode
    {
        public static bool IsExist(string uri)
        {
            HttpWebRequest request = null;
            HttpWebResponse response = null;
            try
            {
                request = (HttpWebRequest) WebRequest.Create(uri);
                request.Method = "HEAD";
                // With only 100 ms allowed, a slow server counts as missing; a timeout, a 404 or
                // any other exception ends in the catch and yields false.
                request.Timeout = 100;
                response = (HttpWebResponse) request.GetResponse();
                return response.StatusCode == HttpStatusCode.OK;
            }
            catch
            {
                return false;
            }
            finally
            {
                if (response != null)
                {
                    response.Close();
                    response = null;
                }
                if (request != null)
                {
                    request.Abort();
                    request = null;
                }
            }
        }

        public static string UrlEncode(string url)
        {
            byte[] bytes = Encoding.GetEncoding("GB2312").GetBytes(url);
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < bytes.Length; i++)
            {
                // ASCII bytes are copied unchanged, spaces and reserved characters included. Any
                // higher byte starts a two-byte pair, and both bytes are written as % plus two
                // lowercase hex digits, so B0 A1 becomes "%b0%a1".
                if (bytes[i] < 0x80)
                {
                    builder.Append((char) bytes[i]);
                    continue;
                }
                builder.Append('%' + bytes[i++].ToString("x").PadLeft(2, '0'));
                builder.Append('%' + bytes[i].ToString("x").PadLeft(2, '0'));
            }
            return builder.ToString();
        }
    }
}
