/*
 * Request body that updates the user's e-mail opt-in and Instagram username.
 */
namespace BridaVo.services.@params
{
    public class UpdateUserParam
    {
        public bool opt_in { get; set; }
        public string instagram_username { get; set; }
    }
}
