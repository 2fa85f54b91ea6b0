/*
 * Fields of a login request: client credentials, grant type, user credentials and scope, all named
 * in lower snake case.
 */
namespace BridaVo.services.@params
{
    public class LoginParam
    {
        public string client_id { get; set; }
        public string client_secret { get; set; }
        public string grant_type { get; set; }
        public string username { get; set; }
        public string password { get; set; }
        public string scope { get; set; }
    }
}
