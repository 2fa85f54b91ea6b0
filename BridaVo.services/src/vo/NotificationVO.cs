/*
 * A notification: its id, message text, action name and parameters. The group list reads
 * Parameters without a null check.
 */
namespace BridaVo.vo
{
    public class NotificationVO
    {
        public string Id { get; set; }
        public string Message { get; set; }
        public string Action { get; set; }
        public NotificationParamVO Parameters { get; set; }
    }
}
