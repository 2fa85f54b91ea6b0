/*
 * Sign-up request body. It holds the username, type, e-mail and password, an optional Instagram
 * name, the external user id and provider for social sign-up, the language id, the e-mail opt-in
 * and the vehicle type.
 */
namespace BridaVo.services.@params
{
    public class RegisterParam
    {
        public string username { get; set; }
        public string type { get; set; }
        public string email { get; set; }
        public string instagram_username { get; set; }
        public string password { get; set; }
        public string external_user_id { get; set; }
        public string external_provider { get; set; }
        public string lang_id { get; set; }
        public bool opt_in { get; set; }
        public string vehicule_type { get; set; }
    }
}
