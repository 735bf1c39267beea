// The stand-in device's view of the installed app: its Resource constants, the layouts, menus, strings and
// manifest embedded in its assembly (as aapt would package them), and the device's network, which maps the
// hosts the app names to this machine through the DEVICE_HOSTS setting, like a hosts file on the phone.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace StandIn
{
    sealed class AppPackage
    {
        static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";
        static readonly XNamespace AppNs = "http://schemas.android.com/apk/res-auto";

        readonly Assembly assembly;
        readonly Dictionary<string, Dictionary<string, int>> values = new Dictionary<string, Dictionary<string, int>>();
        readonly Dictionary<string, Dictionary<int, string>> names = new Dictionary<string, Dictionary<int, string>>();
        readonly Dictionary<string, string> strings = new Dictionary<string, string>();

        public AppPackage(Assembly assembly)
        {
            this.assembly = assembly;
            Types = assembly.GetTypes();
            var resource = Types.Single(t => t.Name == "Resource" && t.GetNestedType("Layout") != null);
            foreach (var kind in resource.GetNestedTypes())
            {
                var fields = kind.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.IsLiteral && f.FieldType == typeof(int)).ToList();
                values[kind.Name] = fields.ToDictionary(f => f.Name, f => (int)f.GetRawConstantValue());
                names[kind.Name] = fields.GroupBy(f => (int)f.GetRawConstantValue()).ToDictionary(g => g.Key, g => g.First().Name);
            }
            var stringsXml = Load("values/strings.xml");
            if (stringsXml != null)
                foreach (var s in stringsXml.Root.Elements("string"))
                    strings[(string)s.Attribute("name")] = s.Value;
            var manifest = Load("AndroidManifest.xml", "") ?? throw new InvalidOperationException("the app has no embedded AndroidManifest.xml");
            Manifest = new Android.Content.PM.PackageManager
            {
                Name = (string)manifest.Root.Attribute("package"),
                VersionCode = (int)manifest.Root.Attribute(AndroidNs + "versionCode"),
                VersionName = (string)manifest.Root.Attribute(AndroidNs + "versionName"),
                Label = Text((string)manifest.Root.Element("application")?.Attribute(AndroidNs + "label")),
            };
        }

        public Type[] Types { get; }
        public Android.Content.PM.PackageManager Manifest { get; }

        XDocument Load(string name, string folder = "Resources/")
        {
            using var stream = assembly.GetManifestResourceStream(folder + name);
            return stream == null ? null : XDocument.Load(stream);
        }

        public string ResourceName(string kind, int value) =>
            names.TryGetValue(kind, out var n) && n.TryGetValue(value, out var name) ? name : null;

        public string IdName(int id) => id == -1 ? null : id == Android.Resource.Id.Text1 ? "text1" : ResourceName("Id", id);

        public int IdValue(string name) =>
            values["Id"].TryGetValue(name, out int v) ? v : throw new ArgumentException("no id " + name + " in Resource.Id");

        public string GetString(int id)
        {
            var name = ResourceName("String", id);
            return name != null && strings.TryGetValue(name, out var text) ? text
                : throw new Android.Content.Res.Resources.NotFoundException("String resource ID #0x" + id.ToString("x"));
        }

        string Text(string value)
        {
            if (value == null || !value.StartsWith("@string/"))
                return value;
            var name = value.Substring(8);
            return strings.TryGetValue(name, out var text) ? text : throw new InvalidOperationException("no string " + name + " in values/strings.xml");
        }

        public View Inflate(int layout, Context context)
        {
            if (layout == Android.Resource.Layout.SimpleSpinnerItem || layout == Android.Resource.Layout.SimpleSpinnerDropDownItem || layout == Android.Resource.Layout.SimpleListItem1)
                return new TextView(context) { Id = Android.Resource.Id.Text1 };
            var name = ResourceName("Layout", layout) ?? throw new ArgumentException("no layout with id 0x" + layout.ToString("x"));
            var xml = Load("layout/" + name + ".axml") ?? throw new InvalidOperationException("no layout file layout/" + name + ".axml");
            return Build(xml.Root, context);
        }

        View Build(XElement element, Context context)
        {
            // An include applies none of its own attributes in this stub, unlike Android, which
            // lets an include override the id and layout parameters of the included root.
            if (element.Name.LocalName == "include")
                return Inflate(values["Layout"][((string)element.Attribute("layout")).Substring(8)], context);
            var type = ViewType(element.Name.LocalName);
            var view = (View)Activator.CreateInstance(type, context);
            foreach (var attribute in element.Attributes())
                Apply(view, attribute, context);
            if (view is ViewGroup group)
                foreach (var child in element.Elements())
                    group.AddView(Build(child, context));
            return view;
        }

        static Type ViewType(string name)
        {
            var platform = typeof(View).Assembly.GetTypes().Where(t => typeof(View).IsAssignableFrom(t));
            var type = name.Contains('.')
                ? platform.FirstOrDefault(t => t.FullName.Equals(name, StringComparison.OrdinalIgnoreCase))
                : platform.FirstOrDefault(t => t.Name == name && (t.Namespace == "Android.Widget" || t.Namespace == "Android.Views" || t.Namespace == "Android.Webkit"));
            // An unknown tag throws InvalidOperationException in this stub, unlike Android's
            // LayoutInflater, which throws InflateException.
            return type ?? throw new InvalidOperationException("Binary XML file: Error inflating class " + name);
        }

        void Apply(View view, XAttribute attribute, Context context)
        {
            string value = attribute.Value;
            if (attribute.Name.Namespace == AppNs && view is Android.Support.Design.Widget.NavigationView navigation)
            {
                if (attribute.Name.LocalName == "headerLayout")
                    navigation.AddHeaderView(Inflate(values["Layout"][value.Substring(8)], context));
                else if (attribute.Name.LocalName == "menu")
                    navigation.InflateMenu(values["Menu"][value.Substring(6)]);
                return;
            }
            if (attribute.Name.Namespace != AndroidNs)
                return;
            // Only these android: attributes take effect in this stub and every other attribute is
            // skipped, unlike Android's inflater, which applies each attribute the view supports.
            switch (attribute.Name.LocalName)
            {
                case "id": view.Id = IdValue(value.Substring(value.IndexOf('/') + 1)); break;
                case "visibility": view.Visibility = value == "gone" ? ViewStates.Gone : value == "invisible" ? ViewStates.Invisible : ViewStates.Visible; break;
                case "enabled": view.Enabled = value == "true"; break;
                case "onClick": view.OnClickMethod = value; break;
                case "text" when view is TextView text: text.Text = Text(value); break;
                case "hint" when view is TextView hinted: hinted.Hint = Text(value); break;
                case "checked" when view is CompoundButton button: button.Checked = value == "true"; break;
                case "inputType" when view is TextView input:
                    // Here any inputType that names a password becomes the password variation
                    // alone, and every other value becomes plain text. Android instead combines
                    // each named flag with its input class.
                    input.InputType = value.Contains("Password") ? Android.Text.InputTypes.TextVariationPassword : Android.Text.InputTypes.ClassText;
                    break;
            }
        }

        public IEnumerable<MenuItem> InflateMenu(int menu)
        {
            var name = ResourceName("Menu", menu) ?? throw new ArgumentException("no menu with id 0x" + menu.ToString("x"));
            var xml = Load("menu/" + name + ".xml") ?? throw new InvalidOperationException("no menu file menu/" + name + ".xml");
            // Items inside submenus come out as one flat list here, and only id and title are
            // read. Android's MenuInflater builds the submenus and also reads icons, groups and
            // other item attributes.
            return xml.Descendants("item").Select(i => new MenuItem(IdValue(((string)i.Attribute(AndroidNs + "id")).Split('/')[1]), Text((string)i.Attribute(AndroidNs + "title"))));
        }
    }

    // Requests the device makes itself (WebView, browser, Picasso, Glide, Java.Net). DEVICE_HOSTS maps host
    // patterns to base addresses: "*.example=http://127.0.0.1:5080;api.openweathermap.org=http://127.0.0.1:5080".
    public static class DeviceNetwork
    {
        static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(20) };

        public sealed class Response
        {
            public int Status;
            public byte[] Body = new byte[0];
            public string Text => System.Text.Encoding.UTF8.GetString(Body);
        }

        public static string Map(string url)
        {
            if (!Uri.TryCreate(url, UriKind.Absolute, out var uri))
                return null;
            foreach (var entry in (Environment.GetEnvironmentVariable("DEVICE_HOSTS") ?? "").Split(';', StringSplitOptions.RemoveEmptyEntries))
            {
                var pair = entry.Split('=', 2);
                var pattern = pair[0].Trim();
                bool match = pattern.StartsWith("*.") ? uri.Host.EndsWith(pattern.Substring(1), StringComparison.OrdinalIgnoreCase) : uri.Host.Equals(pattern, StringComparison.OrdinalIgnoreCase);
                if (match && pair.Length == 2)
                    return pair[1].Trim().TrimEnd('/') + uri.PathAndQuery;
            }
            return null;
        }

        public static Response Fetch(string url)
        {
            var mapped = Map(url);
            if (!Device.Current.Network || mapped == null)
                return new Response();
            try
            {
                using var response = http.GetAsync(mapped).GetAwaiter().GetResult();
                return new Response { Status = (int)response.StatusCode, Body = response.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult() };
            }
            catch (HttpRequestException)
            {
                return new Response();
            }
        }

        internal static void LoadImage(string url, ImageView target)
        {
            target.Source = "loading " + url;
            Device.Current.Background(() => Fetch(url), response =>
            {
                var image = Android.Graphics.Bitmap.FromBytes(response.Body);
                target.Source = response.Status == 200 ? url + " (" + image.Width + "x" + image.Height + ")" : "failed " + url;
            });
        }
    }
}

namespace Android.Net
{
    public class NetworkInfo : Java.Lang.Object
    {
        public bool IsConnected => StandIn.Device.Current.Network;
    }

    public class ConnectivityManager : Java.Lang.Object
    {
        public NetworkInfo ActiveNetworkInfo => StandIn.Device.Current.Network ? new NetworkInfo() : null;
    }
}

namespace Android.App.Admin { sealed class NamespaceMarker { } }
namespace Android.Database { sealed class NamespaceMarker { } }
namespace Android.Gestures { sealed class NamespaceMarker { } }
namespace Android.Preferences { sealed class NamespaceMarker { } }
namespace Android.Print { sealed class NamespaceMarker { } }
namespace Android.Telephony { sealed class NamespaceMarker { } }
namespace Android.Text.Style { sealed class NamespaceMarker { } }
namespace Android.Views.InputMethods { sealed class NamespaceMarker { } }
