using Android.Views;

namespace BridaVo.Droid.Helpers
{
    public static class AnimationHelper
    {
        /// <summary>
        /// Grows the view back to full size from whatever scale it was set to.
        /// </summary>
        public static void BounceView(View view)
        {
            view.Animate().ScaleX(1).ScaleY(1).SetDuration(300).Start();
        }

        /// <summary>
        /// Scales from one size to another while fading the view in.
        /// </summary>
        public static void ScaleView(View view, float from, float to, int duration)
        {
            view.ScaleX = view.ScaleY = from;
            view.Animate().ScaleX(to).ScaleY(to).Alpha(1).SetDuration(duration).Start();
        }

        public static void FadeInView(View view, int duration, int delay)
        {
            view.Animate().Alpha(1).SetDuration(duration).SetStartDelay(delay).Start();
        }
    }
}
