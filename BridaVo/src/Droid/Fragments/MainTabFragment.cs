using Android.OS;
using Android.Views;
using BridaVo.services;
using Fragment = Android.Support.V4.App.Fragment;

namespace BridaVo.Droid.Fragments
{
    /// <summary>
    /// Base of the five bottom tabs. Once the tab's view is created and the fragment resumes, the
    /// enter hook runs (with skipAnimation set the tab runs it itself from OnCreateView); the exit
    /// hook runs when the tab's view goes.
    /// </summary>
    public abstract class MainTabFragment : Fragment
    {
        public bool skipAnimation;
        bool enterPending;

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            enterPending = !skipAnimation;
        }

        public override void OnResume()
        {
            base.OnResume();
            if (enterPending)
            {
                enterPending = false;
                TabFragmentEnterTransitionComplete();
            }
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();
            TabFragmentExitTransitionComplete();
        }

        /// <summary>
        /// Loads the user, so every tab header shows it, including after a warm start.
        /// </summary>
        public virtual void TabFragmentEnterTransitionComplete()
        {
            GetUserInfos();
        }

        public virtual void TabFragmentExitTransitionComplete()
        {
        }

        /// <summary>
        /// Called once the user is loaded; tabs with a header override it.
        /// </summary>
        public virtual void UpdateUserInfo()
        {
        }

        protected async void GetUserInfos()
        {
            if (await ApiService.Instance.GetTheUserAsync())
            {
                UpdateUserInfo();
            }
        }
    }
}
