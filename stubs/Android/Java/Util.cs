// Stand-in for Mono.Android's Java.Util.Date and Java.Util.Locale (local-time date, the machine's culture).
using System;
using System.Globalization;

namespace Java.Util
{
	public class Date : Java.Lang.Object
	{
		DateTime value;

		public Date() : this(DateTimeOffset.Now.ToUnixTimeMilliseconds())
		{
		}

		public Date(long milliseconds)
		{
			Time = milliseconds;
		}

		public virtual long Time
		{
			get => new DateTimeOffset(value).ToUnixTimeMilliseconds();
			set => this.value = DateTimeOffset.FromUnixTimeMilliseconds(value).LocalDateTime;
		}

		public virtual int Hours
		{
			get => value.Hour;
			set => this.value = this.value.AddHours(value - this.value.Hour);
		}

		public virtual int Minutes
		{
			get => value.Minute;
			set => this.value = this.value.AddMinutes(value - this.value.Minute);
		}

		public virtual bool After(Date when) => Time > when.Time;
		public virtual bool Before(Date when) => Time < when.Time;
	}

	public sealed class Locale : Java.Lang.Object
	{
		readonly CultureInfo culture;

		public Locale(string language)
		{
			culture = CultureInfo.GetCultureInfo(language);
		}

		public static Locale Default { get; set; } = new Locale(CultureInfo.CurrentCulture.Name == "" ? "en" : CultureInfo.CurrentCulture.Name);

		public string GetDisplayLanguage(Locale locale)
		{
			var language = CultureInfo.GetCultureInfo(culture.TwoLetterISOLanguageName);
			// In this stub, a language shown in a third locale gets its English name, so French
			// shown for German gives "French". Java gives the name in that locale's language,
			// "Französisch".
			if (locale.culture.TwoLetterISOLanguageName != language.TwoLetterISOLanguageName)
				return language.EnglishName;
			return char.ToUpper(language.NativeName[0]) + language.NativeName.Substring(1);
		}
	}
}
