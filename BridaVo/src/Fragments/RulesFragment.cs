/*
 * Fragment for the rules screen. It inflates its layout, fills the title and body with translated
 * texts, and makes the back button pop MainActivity's back stack.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using BridaVo.Droid;
using I18NPortable;

namespace BridaVo.Fragments
{
    public class RulesFragment : Android.Support.V4.App.Fragment
    {
        public static RulesFragment NewInstance()
        {
            return new RulesFragment { Arguments = new Bundle() };
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.rules_layout, null);
            view.FindViewById<TextView>(Resource.Id.rulesTitle).Text = "rules".Translate();
            view.FindViewById<TextView>(Resource.Id.rules1).Text = "rules_content".Translate();
            // The host activity must be a MainActivity, since Activity is cast to it.
            view.FindViewById<ImageButton>(Resource.Id.rulesBackButton).Click += (a, b) => ((MainActivity)Activity).popBackStack();
            return view;
        }
    }
}
