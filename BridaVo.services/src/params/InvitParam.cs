/*
 * Request body that invites several users, by username, into one group.
 */
namespace BridaVo.services.@params
{
    public class InvitParam
    {
        public string group_id { get; set; }
        public string[] usernames { get; set; }
    }
}
