// Stand-in for Mono.Android's Android.Graphics (Color, Bitmap, BitmapFactory, Point) and Android.Graphics.Drawables.Drawable.
using System;
using System.Globalization;
using System.IO;

namespace Android.Graphics
{
	public struct Color
	{
		readonly int argb;

		public Color(int argb) => this.argb = argb;

		public static Color Transparent => new Color(0);
		public static Color Black => new Color(unchecked((int)0xFF000000));
		public static Color Gray => new Color(unchecked((int)0xFF888888));
		public static Color LightGray => new Color(unchecked((int)0xFFCCCCCC));
		public static Color DarkGray => new Color(unchecked((int)0xFF444444));

		/// <summary>
		/// Only #RRGGBB and #AARRGGBB are accepted; colour names such as "red", which Android also
		/// parses, throw ArgumentException.
		/// </summary>
		public static Color ParseColor(string colorString)
		{
			var hex = colorString.StartsWith("#") ? colorString.Substring(1) : null;
			if ((hex?.Length != 6 && hex?.Length != 8) || !uint.TryParse(hex, NumberStyles.HexNumber, null, out var v))
				throw new ArgumentException("Unknown color");
			return new Color(unchecked((int)(hex.Length == 6 ? 0xFF000000 | v : v)));
		}

		public int ToArgb() => argb;

		public static implicit operator int(Color c) => c.argb;

		public override string ToString() => "#" + argb.ToString("X8");
	}

	public sealed class Bitmap : Java.Lang.Object
	{
		internal Bitmap(string name, int width, int height)
		{
			Name = name;
			Width = width;
			Height = height;
		}

		internal string Name { get; }
		public int Width { get; }
		public int Height { get; }

		/// <summary>
		/// No pixels are scaled; the result only carries the source's name and the new size.
		/// </summary>
		public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter) => new Bitmap(src.Name, dstWidth, dstHeight);
	}

	public class BitmapFactory : Java.Lang.Object
	{
		// Nothing is decoded: the bitmap keeps the file's name so screens and markers can show it.
		public static Bitmap DecodeStream(Stream stream) => new Bitmap(System.IO.Path.GetFileName((stream as FileStream)?.Name) ?? "bitmap", 0, 0);
	}

	public class Point : Java.Lang.Object
	{
		public int X;
		public int Y;

		public Point()
		{
		}

		public Point(int x, int y)
		{
			X = x;
			Y = y;
		}
	}
}

namespace Android.Graphics.Drawables
{
	public abstract class Drawable : Java.Lang.Object
	{
		public virtual Drawable Mutate() => this;

		public abstract void SetAlpha(int alpha);
	}
}
