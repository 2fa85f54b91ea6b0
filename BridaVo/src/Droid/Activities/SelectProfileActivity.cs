/*
 * Shows a pager of profile choices with a circle indicator, and passes the chosen profile on to
 * registration. OnCreate loads the layout, maps the views, localizes them and wires the listeners.
 * Only then does it attach the adapter and indicator. Page changes relabel the validate button
 * from btnName. Pressing the button opens RegisterActivity with the current page as a one-based
 * id.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.View;
using Android.Widget;
using BridaVo.Droid.Activities;
using BridaVo.Droid.Adapters;
using I18NPortable;
using Me.Relex.CircleIndicatorLib;
using System;
using CircleIndicator = Me.Relex.CircleIndicatorLib.CircleIndicator;

namespace BridaVo.Droid.Activities
{
    [Activity(Label = "SelectProfileActivity")]
    public class SelectProfileActivity : Activity
    {
        private ViewPager   viewPager;
        private Button      selectProfileValidateButton;
        private ImageButton selectProfileBackButton;
        private TextView    selectProfileTitle;
        /// <summary>
        /// The labels are translated and uppercased once, when the activity is constructed. Index i
        /// holds the label for pager position i.
        /// </summary>
        private string[] btnName = {
            "profile_type_1".Translate().ToUpper(),
            "profile_type_2".Translate().ToUpper(),
            "profile_type_3".Translate().ToUpper(),
            "profile_type_4".Translate().ToUpper(),
            "profile_type_5".Translate().ToUpper()
        };
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.SelectProfile);
            // This must run before Localize and InitListeners, which dereference these fields.
            MapViews();
            Localize();
            InitListeners();
            viewPager.Adapter = new SelectProfileAdapter(this, selectProfileValidateButton);
            // This replaces the text Localize set, so the button starts on the first profile's
            // label, matching page 0.
            selectProfileValidateButton.Text = btnName[0];
            FindViewById<CircleIndicator>(Resource.Id.indicator_select_profile).SetViewPager(viewPager);
        }

        void MapViews()
        {
            viewPager                   = FindViewById<ViewPager>(Resource.Id.viewPager);
            selectProfileTitle          = (TextView)FindViewById(Resource.Id.select_profile_title);
            selectProfileValidateButton = (Button)FindViewById(Resource.Id.valide_select_profile);
            selectProfileBackButton     = (ImageButton)FindViewById(Resource.Id.back_button_select_profile);
        }

        void Localize()
        {
            selectProfileTitle.Text            = "select_profile_title".Translate();
            selectProfileValidateButton.Text   = "validate_button_label".Translate();
        }

        void InitListeners()
        {
            selectProfileValidateButton.Click += (a, b) =>{
                // Pages are zero-based but the extra is one-based, so page 2 sends idHelmet 3.
                var idHelmet = viewPager.CurrentItem + 1;

                var intent = new Intent(this, typeof(RegisterActivity));
                intent.PutExtra("idHelmet", idHelmet);
                this.StartActivity(intent);
            };

            selectProfileBackButton.Click += (a, b) =>{ this.Finish(); };

            viewPager.PageSelected += (object sender, ViewPager.PageSelectedEventArgs e) =>{
                // The position must stay within the five entries of btnName.
                selectProfileValidateButton.Text = btnName[e.Position];
            };
        }
    }
}
