using System;
using Android.OS;
using Android.Views;

namespace BridaVo.Droid.Helpers
{
    public static class AnimationHelper
    {
        const int Steps = 10;

        /// <summary>
        /// Grows the view back to full size from whatever scale it was set to.
        /// </summary>
        public static void BounceView(View view)
        {
            float from = view.ScaleX;
            Animate(0, 300, t =>
            {
                view.ScaleX = view.ScaleY = from + (1 - from) * t;
            });
        }

        /// <summary>
        /// Scales from one size to another while fading the view in.
        /// </summary>
        public static void ScaleView(View view, float from, float to, int duration)
        {
            Animate(0, duration, t =>
            {
                view.ScaleX = view.ScaleY = from + (to - from) * t;
                view.Alpha = t;
            });
        }

        public static void FadeInView(View view, int duration, int delay)
        {
            Animate(delay, duration, t => view.Alpha = t);
        }

        static void Animate(int delay, int duration, Action<float> apply)
        {
            Handler handler = new Handler();
            for (int i = 1; i <= Steps; i++)
            {
                float t = i / (float)Steps;
                handler.PostDelayed(() => apply(t), delay + duration * i / Steps);
            }
        }
    }
}
