// Stand-in for Xam.Plugin.Iconize and its Font Awesome modules: icons are found by key prefix; an IconDrawable keeps icon, colour, size and alpha.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Host;

namespace Plugin.Iconize
{
    public interface IIcon
    {
        string Key { get; }
    }

    public interface IIconModule
    {
    }

    public class IconModule : IIconModule
    {
        internal readonly string Prefix;

        protected IconModule(string prefix)
        {
            Prefix = prefix;
        }
    }

    sealed class Icon : IIcon
    {
        public Icon(string key)
        {
            Key = key;
        }

        public string Key { get; }
    }

    public class IconizeInitializer
    {
        public IconizeInitializer With(IIconModule module) => Iconize.With(module);
    }

    public static class Iconize
    {
        static readonly List<IconModule> modules = new List<IconModule>();

        public static IconizeInitializer With(IIconModule module)
        {
            modules.Add((IconModule)module);
            return new IconizeInitializer();
        }

        // Null when no registered module has the key, as in the library.
        public static IIcon FindIconForKey(string iconKey) => modules.Any(m => iconKey.StartsWith(m.Prefix)) ? new Icon(iconKey) : null;
    }

    public class IconDrawable : Drawable
    {
        readonly IIcon icon;
        int color, size, alpha = 255;

        public IconDrawable(Context context, IIcon icon)
        {
            this.icon = icon ?? throw new NullReferenceException("icon");
        }

        public IconDrawable ColorRes(int colorRes)
        {
            color = AppResources.GetColor(colorRes);
            return this;
        }

        public IconDrawable SizeDp(int size)
        {
            // The size stays in dp and sets no bounds, where the library converts it to pixels for
            // the drawable's bounds.
            this.size = size;
            return this;
        }

        public override void SetAlpha(int alpha)
        {
            this.alpha = alpha;
        }

        public override string ToString() => $"{{{icon.Key}}} #{color:X8} {size}dp alpha={alpha}";
    }
}

namespace Plugin.Iconize.Fonts
{
    public class FontAwesomeRegularModule : IconModule
    {
        public FontAwesomeRegularModule() : base("far-")
        {
        }
    }

    public class FontAwesomeBrandsModule : IconModule
    {
        public FontAwesomeBrandsModule() : base("fab-")
        {
        }
    }

    public class FontAwesomeSolidModule : IconModule
    {
        public FontAwesomeSolidModule() : base("fas-")
        {
        }
    }
}
