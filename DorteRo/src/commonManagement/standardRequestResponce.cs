/*
 * Holds one request string paired with its response string. The constructor arguments replace the
 * empty-string field initializers.
 */
using DorteRo.Constants;
using System.Security.Principal;
using System.Security.Permissions;

namespace DorteRo.commonManagement
{
    public sealed class standardRequestResponce
    {
        public standardRequestResponce(string req, string resp)
        {
            this.request = req;
            this.responce = resp;
        }
        public string request = string.Empty;
        public string responce = string.Empty;
    }
}
