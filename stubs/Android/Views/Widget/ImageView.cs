// Stand-in for Mono.Android's Android.Widget.ImageView and ImageButton: the image shown is recorded by name (drawable, bitmap or URL).
using Android.Content;
using Android.Graphics;
using Android.Host;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	public class ImageView : View
	{
		// What the view shows: a drawable's resource name, a bitmap's file name, or an image URL (FFImageLoading).
		internal string Image;
		internal ScaleType Scale;

		public ImageView(Context context) : base(context)
		{
		}

		public ImageView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public virtual void SetImageResource(int resId) => Image = AppResources.NameOf(resId);

		public virtual void SetImageBitmap(Bitmap bm) => Image = bm?.Name;

		public virtual void SetScaleType(ScaleType scaleType) => Scale = scaleType;

		internal override void Apply(XmlAttributeSet a)
		{
			base.Apply(a);
			if (a["src"] != null)
				Image = XmlAttributeSet.RefName(a["src"]);
		}

		internal override string Detail() => Image == null ? "" : " image=" + Image;

		public sealed class ScaleType : Java.Lang.Object
		{
			ScaleType()
			{
			}

			public static ScaleType CenterInside { get; } = new ScaleType();
		}
	}

	public class ImageButton : ImageView
	{
		public ImageButton(Context context) : base(context)
		{
		}

		public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}
	}
}
