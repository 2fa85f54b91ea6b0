// Stand-in for Mono.Android's Android.Animation: animators end at once (on the next UI-thread turn) and call their listeners.
using System.Collections.Generic;
using System.IO;
using Android.Content;
using Android.Content.Res;
using Android.Host;
using Android.Runtime;

namespace Android.Animation
{
	public abstract class Animator : Java.Lang.Object
	{
		readonly List<IAnimatorListener> listeners = new List<IAnimatorListener>();
		internal Java.Lang.Object Target;

		public virtual void AddListener(IAnimatorListener listener) => listeners.Add(listener);

		public virtual void RemoveAllListeners() => listeners.Clear();

		public virtual void SetTarget(Java.Lang.Object target) => Target = target;

		// Start is told at once; the end comes after the caller's turn, to the listeners attached by then, as on a device.
		public virtual void Start()
		{
			foreach (var l in listeners.ToArray())
				l.OnAnimationStart(this);
			MainThread.Post(() =>
			{
				foreach (var l in listeners.ToArray())
					l.OnAnimationEnd(this);
			});
		}

		public interface IAnimatorListener : IJavaObject
		{
			void OnAnimationCancel(Animator animation);
			void OnAnimationEnd(Animator animation);
			void OnAnimationRepeat(Animator animation);
			void OnAnimationStart(Animator animation);
		}
	}

	public sealed class AnimatorSet : Animator
	{
	}

	public class AnimatorInflater : Java.Lang.Object
	{
		public static Animator LoadAnimator(Context context, int id)
		{
			// The XML is only checked to exist (res/animator, or res/anim for Resource.Animation ids).
			var name = AppResources.NameOf(id);
			if (AppResources.IdOf("anim", name) != id)
				AppResources.AnimatorFile(id);
			else if (!File.Exists(Path.Combine(AppResources.Dir, "anim", name + ".xml")))
				throw new Resources.NotFoundException("File res/anim/" + name + ".xml not found");
			return new AnimatorSet();
		}
	}
}

namespace Android.Views
{
	// Ends at once: Start sets the end values after the start delay (in virtual time).
	public sealed class ViewPropertyAnimator : Java.Lang.Object
	{
		readonly View view;
		System.Action<View> set = v => { };
		long delay;

		internal ViewPropertyAnimator(View view) => this.view = view;

		public ViewPropertyAnimator ScaleX(float value) { set += v => v.ScaleX = value; return this; }
		public ViewPropertyAnimator ScaleY(float value) { set += v => v.ScaleY = value; return this; }
		public ViewPropertyAnimator Alpha(float value) { set += v => v.Alpha = value; return this; }
		public ViewPropertyAnimator SetDuration(long duration) => this;
		public ViewPropertyAnimator SetStartDelay(long startDelay) { delay = startDelay; return this; }
		public void Start() => MainThread.PostDelayed(() => set(view), delay);
	}
}
