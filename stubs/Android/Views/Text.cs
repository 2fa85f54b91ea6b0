// Stand-in for Mono.Android's Android.Text: Html.FromHtml (tags dropped, entities decoded), ISpanned, TextChangedEventArgs.
using System;
using System.Net;
using System.Text.RegularExpressions;
using Java.Lang;

namespace Android.Text
{
	public enum FromHtmlOptions
	{
		ModeLegacy = 0
	}

	public interface ISpanned : ICharSequence
	{
	}

	public class Html : Java.Lang.Object
	{
		/// <summary>
		/// Every tag is stripped, so the result carries no spans or styling, unlike Android.
		/// </summary>
		public static ISpanned FromHtml(string source, FromHtmlOptions flags)
		{
			var text = Regex.Replace(source ?? "", @"<br\s*/?>", "\n", RegexOptions.IgnoreCase);
			return new Spanned(WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]*>", "")));
		}

		sealed class Spanned : Java.Lang.Object, ISpanned
		{
			readonly string text;

			internal Spanned(string text) => this.text = text;

			public override string ToString() => text;
		}
	}

	public class TextChangedEventArgs : EventArgs
	{
	}
}
