// Stand-in for Xamarin.FFImageLoading (+ Transformations): nothing is downloaded; the target ImageView shows the placeholder, then records the URL.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Android.Host;
using Android.Widget;
using FFImageLoading.Config;
using FFImageLoading.Work;

namespace FFImageLoading
{
    public interface IImageService
    {
        void Initialize(Configuration configuration);
        TaskParameter LoadUrl(string url, TimeSpan? cacheDuration = null);
    }

    public class ImageService : IImageService
    {
        internal Configuration Config = new Configuration();

        public static IImageService Instance { get; } = new ImageService();

        public void Initialize(Configuration configuration) => Config = configuration;

        /// <summary>
        /// cacheDuration is ignored here and no cache is kept, while the library keeps a loaded
        /// image for that long.
        /// </summary>
        public TaskParameter LoadUrl(string url, TimeSpan? cacheDuration = null) => new TaskParameter(url);
    }

    public static class TaskParameterPlatformExtensions
    {
        public static IScheduledWork Into(this TaskParameter parameters, ImageView imageView)
        {
            parameters.Load(imageView);
            return parameters;
        }

        public static Task IntoAsync(this TaskParameter parameters, ImageView imageView) => parameters.Load(imageView);
    }
}

namespace FFImageLoading.Config
{
    public class Configuration
    {
        public bool FadeAnimationEnabled { get; set; } = true;
    }
}

namespace FFImageLoading.Transformations
{
    public class CircleTransformation : ITransformation
    {
        public CircleTransformation(double borderSize, string borderHexColor)
        {
            Key = $"circle({borderSize},{borderHexColor})";
        }

        public string Key { get; }
    }
}

namespace FFImageLoading.Work
{
    public interface IScheduledWork
    {
    }

    public interface ITransformation
    {
        string Key { get; }
    }

    public enum ImageSource
    {
        Filepath = 0,
        Url = 1,
        ApplicationBundle = 2,
        CompiledResource = 3
    }

    public class TaskParameter : IScheduledWork
    {
        readonly string url;
        string placeholder;
        readonly List<ITransformation> transformations = new List<ITransformation>();

        internal TaskParameter(string url)
        {
            this.url = url;
        }

        public TaskParameter LoadingPlaceholder(string path, ImageSource source = ImageSource.Filepath)
        {
            placeholder = source == ImageSource.CompiledResource ? Path.GetFileNameWithoutExtension(path) : path;
            return this;
        }

        public TaskParameter Transform(ITransformation transformation)
        {
            transformations.Add(transformation);
            return this;
        }

        // The placeholder shows at once (a compiled one only when the drawable exists); the "loaded" image follows on the UI thread.
        internal Task Load(ImageView imageView)
        {
            if (placeholder != null && AppResources.IdOf("drawable", placeholder) != 0)
                imageView.Image = placeholder;
            var done = new TaskCompletionSource();
            MainThread.Post(() =>
            {
                imageView.Image = url + string.Concat(transformations.ConvertAll(t => " " + t.Key));
                done.SetResult();
            });
            return done.Task;
        }
    }
}
