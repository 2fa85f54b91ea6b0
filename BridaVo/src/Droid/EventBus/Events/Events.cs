using BridaVo.vo;
using Redbus.Events;

namespace BridaVo.Droid.EventBus.Events
{
    public class CloseChallengeModalEvent : EventBase { }

    public class CloseEventModalEvent : EventBase { }

    public class GoCreateGroup : EventBase { }

    public class RecommandAppEvent : EventBase { }

    /// <summary>
    /// Sent by the creation panel once the group is created and the invitations are done.
    /// </summary>
    public class CreatGroupButtonTouched : EventBase { }

    public class EditGroupEvent : EventBase { }

    /// <summary>
    /// action is one of "accept_invit", "decline_invit", "resend_invit", "invit_edit_group".
    /// </summary>
    public class ManageInvitEvent : EventBase
    {
        public string action;
        public NotificationVO vo;

        public ManageInvitEvent(string action, NotificationVO vo)
        {
            this.action = action;
            this.vo = vo;
        }
    }
}
