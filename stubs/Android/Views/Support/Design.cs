// Stand-in for the design support library's TextInputLayout (a LinearLayout with a hint) and TextInputEditText.
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Android.Support.Design.Widget
{
	public class TextInputLayout : LinearLayout
	{
		public TextInputLayout(Context context) : base(context)
		{
		}

		public TextInputLayout(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		/// <summary>
		/// Only the XML hint is kept; Android also takes over a child EditText's hint.
		/// </summary>
		public virtual string Hint { get; set; }

		internal override void Apply(XmlAttributeSet a)
		{
			base.Apply(a);
			Hint = a.String("hint");
		}

		internal override string Detail() => Hint == null ? "" : " hint=\"" + Hint + "\"";
	}

	public class TextInputEditText : EditText
	{
		public TextInputEditText(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}
	}
}
