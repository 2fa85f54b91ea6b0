/*
 * Android helpers for helmet images, date conversion, asset bitmaps, density-independent pixels
 * and date ranges. Helmet ids index two parallel five-entry tables, and out-of-range ids fall back
 * to the first entry. The date helpers parse with exact .NET patterns in the invariant culture,
 * and ParseExact throws when the text does not match.
 */
using System;
using System.Globalization;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Java.Util;

namespace BridaVo.Droid.Helpers
{
    public static class LornerenHelper
    {
        static readonly int[] helmets = { Resource.Drawable.helmet_1, Resource.Drawable.helmet_2, Resource.Drawable.helmet_3, Resource.Drawable.helmet_4, Resource.Drawable.helmet_5 };
        static readonly int[] helmetBackgrounds = { Resource.Drawable.profile_bg_1, Resource.Drawable.profile_bg_2, Resource.Drawable.profile_bg_3, Resource.Drawable.profile_bg_4, Resource.Drawable.profile_bg_5 };

        /// <summary>
        /// Helmets are numbered 1 to 5; any other value gets helmet 1.
        /// </summary>
        public static int GetHelmetResource(int helmetId)
        {
            // Id 3 gives index 2. An id of 0, 6 or a negative number gives index 0.
            return helmets[helmetId >= 1 && helmetId <= 5 ? helmetId - 1 : 0];
        }

        public static int GetHelmetBackgroundResource(int helmetId)
        {
            return helmetBackgrounds[helmetId >= 1 && helmetId <= 5 ? helmetId - 1 : 0];
        }

        /// <summary>
        /// Uses .NET date patterns, with the invariant culture.
        /// </summary>
        public static string ConvertDate(string date, string inFormat, string outFormat)
        {
            // With "yyyy-MM-dd" in and "dd.MM.yyyy" out, the day, month and year are only
            // reordered and separated by dots.
            return DateTime.ParseExact(date, inFormat, CultureInfo.InvariantCulture).ToString(outFormat, CultureInfo.InvariantCulture);
        }

        public static Bitmap GetBitmapFromAsset(Context context, string assetFileName)
        {
            // The using block closes the asset stream once DecodeStream has returned.
            using (var stream = context.Assets.Open(assetFileName))
            {
                return BitmapFactory.DecodeStream(stream);
            }
        }

        public static int DpToPx(int dp)
        {
            // The cast truncates. At density 2.0, 16 dp gives 32 px; at density 1.5, 3 dp gives 4
            // px, not 4.5.
            return (int)(dp * Resources.System.DisplayMetrics.Density);
        }

        /// <summary>
        /// Midnight, local time, of the given day.
        /// </summary>
        public static Date DateFromString(string value, string format)
        {
            DateTime day = DateTime.ParseExact(value, format, CultureInfo.InvariantCulture);
            // A parsed day has no time and an unspecified kind, so DateTimeOffset applies the
            // local offset. The Java Date then holds local midnight, in milliseconds since the
            // epoch.
            return new Date(new DateTimeOffset(day).ToUnixTimeMilliseconds());
        }

        public static bool IsCurrentDateBetweenDates(Date start, Date end)
        {
            Date now = new Date();
            // Both ends are inclusive: a now equal to start or end counts as inside the range.
            return !now.Before(start) && !now.After(end);
        }
    }
}
