using System.IO;
using System.Net;

namespace Bridenex.MBoss
{
    /// <summary>
    /// Checks a remote file with a HEAD request and never throws.
    /// </summary>
    public static class RemoteFileExists
    {
        public static bool FileExist(string url)
        {
            bool returnValue = false;
            try
            {
                //Creating the HttpWebRequest
                HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
                //Setting the Request method HEAD, you can also use GET too.
                request.Method = "HEAD";
                //Getting the Web Response.
                HttpWebResponse response = request.GetResponse() as HttpWebResponse;
                //Returns TRUE if the Status code == 200
                // StatusCode is read before Close, which disposes the response; only 200 counts,
                // and redirects that end in 200 also pass.
                returnValue = (response.StatusCode == HttpStatusCode.OK);
                response.Close();
            }
            catch
            {
                //Any exception will returns false.
                returnValue = false;
            }
            return returnValue;
        }
    }
}
