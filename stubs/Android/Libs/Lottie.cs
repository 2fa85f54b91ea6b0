// Stand-in for Com.Airbnb.Android.Lottie's LottieAnimationView: keeps the animation asset, repeat count and scale; nothing is drawn.
using System.IO;
using Android.Content;
using Android.Host;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace Com.Airbnb.Lottie
{
    [Register("com/airbnb/lottie/LottieAnimationView")]
    public class LottieAnimationView : ImageView
    {
        string animation;
        bool playing;

        public LottieAnimationView(Context context) : base(context)
        {
        }

        public LottieAnimationView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public virtual int RepeatCount { get; set; }
        public virtual float Scale { get; set; } = 1;

        // The asset must be in the app's Assets folder; like Lottie's default failure listener, a missing one throws.
        public virtual void SetAnimation(string assetName)
        {
            if (!File.Exists(Path.Combine(AppResources.Folder, "Assets", assetName)))
                throw new Java.Lang.IllegalStateException("Unable to parse composition: " + assetName);
            animation = assetName;
        }

        // A looping animation (RepeatCount -1) keeps playing; any other ends at once.
        public virtual void PlayAnimation() => playing = RepeatCount < 0;

        internal override string Detail() => animation == null ? "" : " anim=" + animation + (playing ? " playing" : "");
    }
}
