// Stand-in for Mono.Android's Android.Widget.TextView, Button and EditText: text, hint, colours, compound drawables, TextChanged/EditorAction.
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Java.Lang;

namespace Android.Views.InputMethods
{
	public enum ImeAction
	{
		Done = 6
	}
}

namespace Android.Widget
{
	public class TextView : View
	{
		string text = "";
		Drawable[] drawables = new Drawable[4];
		internal bool Password;
		internal Color? TextColor, HintColor;

		public TextView(Context context) : base(context)
		{
		}

		public TextView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public event EventHandler<TextChangedEventArgs> TextChanged;
		public event EventHandler<EditorActionEventArgs> EditorAction;

		public string Text
		{
			get => text;
			// TextChanged fires on every set, with empty arguments instead of Android's start and
			// counts.
			set
			{
				text = value ?? "";
				TextChanged?.Invoke(this, new TextChangedEventArgs());
			}
		}

		public string Hint { get; set; }

		public void SetText(ICharSequence text, BufferType type) => Text = text?.ToString();

		public virtual void SetTextColor(Color color) => TextColor = color;

		public virtual void SetHintTextColor(Color color) => HintColor = color;

		public virtual int Length() => text.Length;

		/// <summary>
		/// Both getters return a copy of the same start/top/end/bottom array, so right-to-left
		/// mirroring is never applied.
		/// </summary>
		public virtual Drawable[] GetCompoundDrawables() => (Drawable[])drawables.Clone();

		public virtual Drawable[] GetCompoundDrawablesRelative() => (Drawable[])drawables.Clone();

		public virtual void SetCompoundDrawablesRelative(Drawable start, Drawable top, Drawable end, Drawable bottom) => drawables = new[] { start, top, end, bottom };

		// The keyboard's action key (the Device's `done ID`).
		internal bool PressImeAction(ImeAction action)
		{
			var e = new EditorActionEventArgs(true, action);
			EditorAction?.Invoke(this, e);
			return EditorAction != null && e.Handled;
		}

		internal override void Apply(XmlAttributeSet a)
		{
			base.Apply(a);
			if (a["text"] != null)
				text = a.String("text");
			Hint = a.String("hint") ?? Hint;
			Password |= a["inputType"]?.Contains("Password") == true || a["password"] == "true";
		}

		internal override string Detail()
		{
			var s = " \"" + (Password ? new string('*', text.Length) : text) + "\"";
			return Hint != null ? s + " hint=\"" + Hint + "\"" : s;
		}

		public sealed class BufferType : Java.Lang.Object
		{
			BufferType()
			{
			}

			public static BufferType Spannable { get; } = new BufferType();
		}

		public class EditorActionEventArgs : EventArgs
		{
			public EditorActionEventArgs(bool handled, ImeAction actionId)
			{
				Handled = handled;
				ActionId = actionId;
			}

			public ImeAction ActionId { get; }
			public bool Handled { get; set; }
		}
	}

	public class Button : TextView
	{
		public Button(Context context) : base(context)
		{
		}

		public Button(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}
	}

	public class EditText : TextView
	{
		public EditText(Context context) : base(context)
		{
		}

		public EditText(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		// Typing on the Device: the text is replaced, which raises TextChanged.
		internal void Type(string value) => Text = value;
	}
}
