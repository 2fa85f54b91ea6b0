// Stand-in for Xamarin.Firebase.Analytics: one analytics instance per app; nothing is sent.
using Android.Content;

namespace Firebase.Analytics
{
    public sealed class FirebaseAnalytics : Java.Lang.Object
    {
        static FirebaseAnalytics instance;

        public static FirebaseAnalytics GetInstance(Context context) => instance ??= new FirebaseAnalytics();
    }
}
