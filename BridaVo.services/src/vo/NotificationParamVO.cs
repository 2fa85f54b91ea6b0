/*
 * Parameters of a notification. TabGroupListAdapter picks the buttons to show from whichever of
 * these fields is set.
 */
namespace BridaVo.vo
{
    public class NotificationParamVO
    {
        public string ConfirmationCode { get; set; }
        // Holds the inviter's username.
        public string UserId { get; set; }
        public string GroupId { get; set; }
    }
}
