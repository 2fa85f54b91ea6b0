/*
 * Shows a portrait-only tutorial pager with a circle indicator and a start button that opens the
 * login screen. OnCreate maps and localizes the button, wires its click and then builds the pager.
 */
using Android.App;
using Android.OS;
using Android.Support.V7.App;
using Android.Widget;
using BridaVo.Droid.Activities;
using BridaVo.Droid.Adapters;
using I18NPortable;
using Me.Relex.CircleIndicatorLib;

namespace BridaVo.Droid.Activities
{
    [Activity(Label = "@string/app_name")]
    public class TutorialActivity: AppCompatActivity
    {
        Button validateButton;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            this.SetContentView(Resource.Layout.Tutorial);
            // Locks this screen to portrait, whatever the device orientation.
            this.RequestedOrientation = Android.Content.PM.ScreenOrientation.Portrait;
            MapViews();
            Localize();
            InitListeners();
            CreateViewPager();
        }

        private void CreateViewPager()
        {

            var viewPager     = this.FindViewById<Android.Support.V4.View.ViewPager>(Resource.Id.tutorial_pager);
            viewPager.Adapter = new TutorialAdapter(this);

            // The adapter is set first, so the indicator binds to a pager that already has its
            // pages.
            this.FindViewById<CircleIndicator>(Resource.Id.indicator_tutorial).SetViewPager(viewPager);
        }
        void MapViews()
        {
            validateButton = (Button)this.FindViewById(Resource.Id.validate_button);
        }
        void Localize()
        {
            this.validateButton.Text = "start_button_label".Translate();
        }
        void InitListeners()
        {
            // Login opens on top, and the tutorial stays in the back stack.
            this.validateButton.Click += (a, b) => { StartActivity(typeof(LoginActivity)); };
        }
    }
}
