using Android.Content;
using Android.Util;
using Android.Widget;
using BridaVo.services;

namespace BridaVo.Droid.views
{
    /// <summary>
    /// Creation/edition step of the groups tab. Creation is GroupCreationFragment's screen, and
    /// editing a group (inviting players) is its detail screen, so the panel opens those.
    /// </summary>
    public class TabGroupCreation : LinearLayout
    {
        public enum ScreenMode
        {
            CreateGroupName,
            EditExistingGroup
        }

        public TabGroupCreation(Context context) : this(context, null) { }

        public TabGroupCreation(Context context, IAttributeSet attrs) : base(context, attrs) { }

        /// <summary>
        /// EditExistingGroup edits AppModel.CurrentEditedGroup, set by whoever asked for the edit.
        /// </summary>
        public void SetScreenMode(ScreenMode mode)
        {
            if (mode == ScreenMode.EditExistingGroup)
            {
                ((MainActivity)Context).LoadGroupDetailFragment(AppModel.Instance.CurrentEditedGroup);
            }
            else
            {
                ((MainActivity)Context).LoadGroupCreationFragment();
            }
        }
    }
}
