/*
 * HTTP handler that leaves every response empty and allows reuse across requests.
 */
using System.Web;

namespace OPCClient
{
    public class IISHandler1 : IHttpHandler
    {
        public bool IsReusable
        {
            get { return true; }
        }

        public void ProcessRequest(HttpContext context)
        {
        }
    }
}
