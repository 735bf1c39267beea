// Stand-in for Mono.Android's runtime and platform basics (Java.*, Javax.*, Android.Runtime, Android.OS,
// Android.Util, Android.Text, Android.Net, Android.Graphics, Android.Media, Android.Provider, Android.Locations,
// Xamarin.Android.Net): only the members the app calls, working on the stand-in device in one .NET process.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using StandIn;

namespace Java.Lang
{
    public class Object : IDisposable, Android.Runtime.IJavaObject
    {
        internal object Value;
        public Object() { }
        public Object(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) { }
        /// <summary>
        /// The handle is always zero because no JNI object backs this stub. Dispose releases
        /// nothing.
        /// </summary>
        public IntPtr Handle => IntPtr.Zero;
        public void Dispose() { }
        public static implicit operator Object(int value) => new Object { Value = value };
        public static implicit operator Object(string value) => new Object { Value = value };
        public override string ToString() => Value != null ? Value.ToString() : base.ToString();
    }

    public class Throwable : System.Exception
    {
        public Throwable() { }
        public Throwable(string message) : base(message) { }
        public void PrintStackTrace() => Android.Util.Log.Error("System.err", ToString());
    }

    public class Exception : Throwable
    {
        public Exception() { }
        public Exception(string message) : base(message) { }
    }

    public interface ICharSequence { }

    public class String : Object, ICharSequence
    {
        public String(string value) { Value = value; }
    }
}

namespace Java.Util
{
    public class Locale : Java.Lang.Object
    {
        public Locale(string language) { Language = language; }
        public string Language { get; }
        public override string ToString() => Language;
    }
}

namespace Java.Interop
{
    [AttributeUsage(AttributeTargets.Method)]
    public class ExportAttribute : Attribute
    {
        public ExportAttribute() { }
        public ExportAttribute(string name) { Name = name; }
        public string Name { get; }
    }
}

namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        public File(string path) { Path = path; }
        public string Path { get; }
        public string AbsolutePath => System.IO.Path.GetFullPath(Path);
    }

    public abstract class Reader : Java.Lang.Object { internal TextReader Text; }

    public class InputStreamReader : Reader
    {
        public InputStreamReader(Stream stream) { Text = new StreamReader(stream); }
    }

    public class BufferedReader : Reader
    {
        public BufferedReader(Reader reader) { Text = reader.Text; }
        public string ReadLine() => Text.ReadLine();
    }
}

namespace Java.Net
{
    public enum HttpStatus { Ok = 200 }

    public class URL : Java.Lang.Object
    {
        readonly string spec;
        public URL(string spec) { this.spec = spec; }
        public URLConnection OpenConnection() => spec.StartsWith("https:") ? new Javax.Net.Ssl.HttpsURLConnection(spec) : new HttpURLConnection(spec);
        public override string ToString() => spec;
    }

    public abstract class URLConnection : Java.Lang.Object
    {
        protected readonly string Url;
        protected URLConnection(string url) { Url = url; }
    }

    // Goes out through the device's network, like every request the phone makes.
    public class HttpURLConnection : URLConnection
    {
        DeviceNetwork.Response response;
        public HttpURLConnection(string url) : base(url) { }
        DeviceNetwork.Response Response => response ??= DeviceNetwork.Fetch(Url);
        public HttpStatus ResponseCode => (HttpStatus)Response.Status;
        public Stream InputStream => new MemoryStream(Response.Body);
        public void Disconnect() { }
    }
}

namespace Javax.Net.Ssl
{
    public interface ISSLSession : Android.Runtime.IJavaObject { }

    public interface IHostnameVerifier : Android.Runtime.IJavaObject
    {
        bool Verify(string hostname, ISSLSession session);
    }

    public class SSLSocketFactory : Java.Lang.Object { }

    public class HttpsURLConnection : Java.Net.HttpURLConnection
    {
        public HttpsURLConnection(string url) : base(url) { }
        public static IHostnameVerifier DefaultHostnameVerifier { get; } = new DefaultVerifier();

        class DefaultVerifier : Java.Lang.Object, IHostnameVerifier
        {
            /// <summary>
            /// This accepts any non-empty hostname and never looks at the session. The platform's
            /// verifier checks the hostname against the server certificate.
            /// </summary>
            public bool Verify(string hostname, ISSLSession session) => !string.IsNullOrEmpty(hostname);
        }
    }
}

namespace Xamarin.Android.Net
{
    public class AndroidClientHandler : HttpClientHandler
    {
        /// <summary>
        /// The stub handler never calls these two hooks. Xamarin's AndroidClientHandler calls them
        /// for each HTTPS connection it opens, so overrides here have no effect on requests.
        /// </summary>
        protected virtual Javax.Net.Ssl.SSLSocketFactory ConfigureCustomSSLSocketFactory(Javax.Net.Ssl.HttpsURLConnection connection) => null;
        protected virtual Javax.Net.Ssl.IHostnameVerifier GetSSLHostnameVerifier(Javax.Net.Ssl.HttpsURLConnection connection) => null;
    }
}

namespace Xamarin.Forms { sealed class NamespaceMarker { } }

namespace Android.Runtime
{
    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.Property)]
    public class GeneratedEnumAttribute : Attribute { }

    public static class Extensions
    {
        /// <summary>
        /// This is a plain C# cast that throws InvalidCastException when the type does not match.
        /// Xamarin's JavaCast instead asks the Java runtime and creates a new managed wrapper.
        /// </summary>
        public static T JavaCast<T>(this IJavaObject instance) where T : class, IJavaObject => (T)instance;
    }

    public static class ResourceIdManager
    {
        public static void UpdateIdValues() { }
    }
}

namespace Android.OS
{
    public enum BuildVersionCodes { Lollipop = 21, M = 23, N = 24, O = 26, P = 28 }

    public static class Build
    {
        public static class VERSION
        {
            public static BuildVersionCodes SdkInt => BuildVersionCodes.P;
        }
    }

    public class Bundle : Java.Lang.Object
    {
        internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();
        public void PutString(string key, string value) => Values[key] = value;
        public void PutInt(string key, int value) => Values[key] = value;
        public void PutBoolean(string key, bool value) => Values[key] = value;
        public string GetString(string key) => Values.TryGetValue(key, out var v) ? v as string : null;
        public string GetString(string key, string defaultValue) => GetString(key) ?? defaultValue;
        public int GetInt(string key, int defaultValue = 0) => Values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public bool ContainsKey(string key) => Values.ContainsKey(key);
        public ICollection<string> KeySet() => Values.Keys;
        public bool IsEmpty => Values.Count == 0;
    }
}

namespace Android.Util
{
    public static class Log
    {
        public static int Debug(string tag, string message) => Write("D", tag, message);
        public static int Debug(string tag, string format, params object[] args) => Write("D", tag, string.Format(format, args));
        public static int Error(string tag, string message) => Write("E", tag, message);
        static int Write(string level, string tag, string message)
        {
            Device.Current?.Logcat.Add(level + "/" + tag + ": " + message);
            return 0;
        }
    }

    public class DisplayMetrics : Java.Lang.Object { }

    public interface IAttributeSet { }
}

namespace Android.Text
{
    [Flags]
    public enum InputTypes { ClassText = 1, TextVariationPassword = 128 }

    public interface ISpanned : Java.Lang.ICharSequence { }

    public static class Html
    {
        public static ISpanned FromHtml(string source) => new Spanned(Device.HtmlToText(source));

        class Spanned : Java.Lang.String, ISpanned
        {
            public Spanned(string text) : base(text) { }
        }
    }

    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(IEnumerable<char> text) { Text = text; }
        public IEnumerable<char> Text { get; }
    }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        readonly string value;
        Uri(string value) { this.value = value; }
        public static Uri Parse(string uriString) => new Uri(uriString);
        public static Uri FromFile(Java.IO.File file) => new Uri("file://" + file.AbsolutePath);
        public string Scheme => value.Contains(':') ? value.Substring(0, value.IndexOf(':')) : null;
        public string Path => value.StartsWith("file://") ? value.Substring(7) : new System.Uri(value).AbsolutePath;
        public override string ToString() => value;
    }
}

namespace Android.Graphics
{
    public struct Color
    {
        public Color(int argb) { ToArgb = argb; }
        public int ToArgb { get; }
        public static Color White => new Color(unchecked((int)0xFFFFFFFF));
        public static Color LightGreen => new Color(unchecked((int)0xFF90EE90));
        internal string Name => ToArgb == White.ToArgb ? "white" : ToArgb == LightGreen.ToArgb ? "light green" : "#" + ToArgb.ToString("X8");
    }

    [Flags]
    public enum PaintFlags { UnderlineText = 8 }

    public class Paint : Java.Lang.Object { }

    // Keeps an image's bytes and size; nothing is decoded or drawn.
    public class Bitmap : Java.Lang.Object
    {
        internal readonly byte[] Bytes;
        internal Bitmap(byte[] bytes, int width, int height) { Bytes = bytes; Width = width; Height = height; }
        public int Width { get; }
        public int Height { get; }
        public enum CompressFormat { Jpeg, Png, Webp }

        public void Recycle() { }

        /// <summary>
        /// The scaled bitmap shares the source's bytes and takes only the new size, so no pixels
        /// are resampled as on Android.
        /// </summary>
        public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter) => new Bitmap(src.Bytes, dstWidth, dstHeight);

        /// <summary>
        /// The format and quality arguments are ignored. The original bytes are written unchanged,
        /// while Android re-encodes the pixels.
        /// </summary>
        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            stream.Write(Bytes, 0, Bytes.Length);
            return true;
        }

        /// <summary>
        /// Width and height are read only from PNG data; any other image reports 100 by 100.
        /// Android's MediaStore decodes every supported format.
        /// </summary>
        internal static Bitmap FromBytes(byte[] bytes)
        {
            int width = 100, height = 100;
            if (bytes.Length > 24 && bytes[1] == 'P' && bytes[2] == 'N' && bytes[3] == 'G')
            {
                width = bytes[16] << 24 | bytes[17] << 16 | bytes[18] << 8 | bytes[19];
                height = bytes[20] << 24 | bytes[21] << 16 | bytes[22] << 8 | bytes[23];
            }
            return new Bitmap(bytes, width, height);
        }
    }
}

namespace Android.Graphics.Drawables { sealed class NamespaceMarker { } }

namespace Android.Media
{
    public enum RingtoneType { Ringtone = 1, Notification = 2, Alarm = 4 }

    public static class RingtoneManager
    {
        public static Android.Net.Uri GetDefaultUri(RingtoneType type) => Android.Net.Uri.Parse("content://settings/system/" + type.ToString().ToLowerInvariant() + "_sound");
        public static Ringtone GetRingtone(Android.Content.Context context, Android.Net.Uri uri) => new Ringtone(uri);
    }

    public class Ringtone : Java.Lang.Object
    {
        readonly Android.Net.Uri uri;
        internal Ringtone(Android.Net.Uri uri) { this.uri = uri; }
        public bool IsPlaying { get; private set; }
        public void Play() { IsPlaying = true; Device.Current.Record("sound: playing " + uri); }
        public void Stop() { IsPlaying = false; Device.Current.Record("sound: stopped " + uri); }
    }
}

namespace Android.Provider
{
    public static class MediaStore
    {
        public static class Images
        {
            public static class Media
            {
                public static Android.Graphics.Bitmap GetBitmap(Android.Content.ContentResolver cr, Android.Net.Uri url) =>
                    Android.Graphics.Bitmap.FromBytes(File.ReadAllBytes(url.Path));
            }
        }

        public static class Audio { }
    }
}

namespace Android.Locations
{
    public class Location : Java.Lang.Object
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }

    public class LocationManager : Java.Lang.Object
    {
        public const string GpsProvider = "gps";
        /// <summary>
        /// The provider argument is ignored, so the device's one stored location is returned for
        /// any provider, or null when none is set.
        /// </summary>
        public Location GetLastKnownLocation(string provider) =>
            Device.Current.Location is (double lat, double lon) ? new Location { Latitude = lat, Longitude = lon } : null;
    }
}
