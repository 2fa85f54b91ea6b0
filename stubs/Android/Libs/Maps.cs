// Stand-in for Google Play services Maps/Location (Android.Gms.Maps, .Model, .Location, .Common.Apis): a map that keeps its markers, camera and style for the Device.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using Android.Content;
using Android.Host;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using Android.Gms.Maps.Model;

namespace Android.Gms.Maps
{
    public interface IOnMapReadyCallback : IJavaObject
    {
        void OnMapReady(GoogleMap googleMap);
    }

    public sealed class MapsInitializer : Java.Lang.Object
    {
        /// <summary>
        /// Always 0, the success code, in this stub; the real call can return an error code when
        /// Google Play services are missing.
        /// </summary>
        public static int Initialize(Context context) => 0;
    }

    public sealed class CameraUpdate : Java.Lang.Object
    {
        internal LatLng Target;
        internal float Zoom;
    }

    public sealed class CameraUpdateFactory : Java.Lang.Object
    {
        public static CameraUpdate NewLatLngZoom(LatLng latLng, float zoom) => new CameraUpdate { Target = latLng, Zoom = zoom };
    }

    public sealed class GoogleMap : Java.Lang.Object
    {
        internal readonly List<Marker> Markers = new List<Marker>();
        internal readonly MapView View;
        internal CameraUpdate Camera;
        internal bool Styled;

        internal GoogleMap(MapView view)
        {
            View = view;
        }

        /// <summary>
        /// This is a plain flag here, while the Maps SDK throws SecurityException when it is set
        /// true without location permission granted.
        /// </summary>
        public bool MyLocationEnabled { get; set; }

        public event EventHandler<InfoWindowClickEventArgs> InfoWindowClick;

        public Marker AddMarker(MarkerOptions options)
        {
            var marker = new Marker(options);
            Markers.Add(marker);
            return marker;
        }

        public void MoveCamera(CameraUpdate update)
        {
            Camera = update;
        }

        // Like the real map: false when the style JSON cannot be parsed (a JSON array of rules).
        public bool SetMapStyle(MapStyleOptions style)
        {
            try
            {
                Styled = style != null && JsonDocument.Parse(style.Json).RootElement.ValueKind == JsonValueKind.Array;
            }
            catch (JsonException)
            {
                Styled = false;
            }
            return Styled;
        }

        internal void ClickInfoWindow(Marker marker)
        {
            InfoWindowClick?.Invoke(this, new InfoWindowClickEventArgs(marker));
        }

        public class InfoWindowClickEventArgs : EventArgs
        {
            public InfoWindowClickEventArgs(Marker marker)
            {
                Marker = marker;
            }

            public Marker Marker { get; }
        }
    }

    [Register("com/google/android/gms/maps/MapView")]
    public class MapView : FrameLayout
    {
        GoogleMap map;
        bool created, resumed;

        public MapView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            created = true;
        }

        public void OnResume()
        {
            resumed = true;
        }

        // The map is handed over later, on the UI thread, as on a device.
        public virtual void GetMapAsync(IOnMapReadyCallback callback)
        {
            MainThread.Post(() =>
            {
                if (map == null)
                    MapsHost.Maps.Add(map = new GoogleMap(this));
                callback.OnMapReady(map);
            });
        }

        // On screen only when it and its parents are visible up to the top activity's content.
        internal bool OnScreen()
        {
            Android.Views.View v = this;
            while (v.Parent is Android.Views.View p && v.Visibility == Android.Views.ViewStates.Visible)
                v = p;
            return v.Visibility == Android.Views.ViewStates.Visible && v == Android.App.Activity.Top?.ContentRoot;
        }

        internal override string Detail()
        {
            if (map == null)
                return created && resumed ? " loading" : " blank";
            var s = map.Camera == null ? "" : FormattableString.Invariant($" camera={map.Camera.Target} zoom={map.Camera.Zoom}");
            var location = DeviceState.Location;
            if (map.MyLocationEnabled && location != null)
                s += " me=" + new LatLng(location.Latitude, location.Longitude);
            return s + (map.Styled ? " styled" : "");
        }

        // One more line per visible marker: its number for the Device's `marker N`, title and icon.
        internal override string Describe() => base.Describe() + string.Concat((map?.Markers ?? new List<Marker>()).Select((m, i) => m.Visible ? $"\n  marker {i}: \"{m.Title}\" icon={m.Icon?.Name}" : ""));
    }

    // Device hook: the markers of the map on screen, and a tap on a marker's info window.
    internal static class MapsHost
    {
        internal static readonly List<GoogleMap> Maps = new List<GoogleMap>();

        internal static GoogleMap Map => Maps.LastOrDefault(m => m.View.OnScreen());

        internal static List<Marker> Markers => Map?.Markers ?? new List<Marker>();

        internal static void TapInfoWindow(int n)
        {
            var map = Map ?? throw new InvalidOperationException("no map on screen");
            if (n < 0 || n >= map.Markers.Count || !map.Markers[n].Visible)
                throw new ArgumentException("no visible marker " + n);
            map.ClickInfoWindow(map.Markers[n]);
        }
    }
}

namespace Android.Gms.Maps.Model
{
    public sealed class LatLng : Java.Lang.Object
    {
        /// <summary>
        /// Values are stored as given; the Maps SDK clamps latitude to -90..90 and wraps longitude
        /// into -180..180.
        /// </summary>
        public LatLng(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }
        public double Longitude { get; }

        /// <summary>
        /// Prints "lat,lng" with up to six decimals, while the Maps SDK's LatLng prints "lat/lng:
        /// (lat,lng)".
        /// </summary>
        public override string ToString() => FormattableString.Invariant($"{Latitude:0.######},{Longitude:0.######}");
    }

    public sealed class BitmapDescriptor : Java.Lang.Object
    {
        internal string Name;
    }

    public sealed class BitmapDescriptorFactory : Java.Lang.Object
    {
        public static BitmapDescriptor FromBitmap(Android.Graphics.Bitmap image) => new BitmapDescriptor { Name = image.Name };
    }

    public sealed class MapStyleOptions : Java.Lang.Object
    {
        internal string Json;

        public static MapStyleOptions LoadRawResourceStyle(Context clientContext, int resourceId) => new MapStyleOptions { Json = File.ReadAllText(AppResources.RawFile(resourceId)) };
    }

    public sealed class MarkerOptions : Java.Lang.Object
    {
        internal LatLng Position;
        internal string Title;
        internal BitmapDescriptor Icon;

        public MarkerOptions SetPosition(LatLng latlng)
        {
            Position = latlng;
            return this;
        }

        public MarkerOptions SetTitle(string title)
        {
            Title = title;
            return this;
        }

        public MarkerOptions SetIcon(BitmapDescriptor iconDescriptor)
        {
            Icon = iconDescriptor;
            return this;
        }
    }

    public sealed class Marker : Java.Lang.Object
    {
        static int count;

        internal Marker(MarkerOptions options)
        {
            Id = "m" + count++;
            Position = options.Position;
            Title = options.Title;
            Icon = options.Icon;
        }

        public string Id { get; }
        public LatLng Position { get; }
        public string Title { get; }
        internal BitmapDescriptor Icon { get; }
        public bool Visible { get; set; } = true;
    }
}

namespace Android.Gms.Common.Apis
{
    public abstract class GoogleApiClient : Java.Lang.Object
    {
    }
}

namespace Android.Gms.Location
{
    public interface ILocationListener : IJavaObject
    {
        void OnLocationChanged(Android.Locations.Location location);
    }

    public sealed class LocationRequest : Java.Lang.Object
    {
    }

    public sealed class LocationSettingsRequest : Java.Lang.Object
    {
    }
}
