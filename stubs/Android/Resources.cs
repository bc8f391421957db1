// Stand-in of Mono.Android's resource lookup: the app's resource files are read at run time from
// Resources/ beside the app, and an id is matched to its name through the app's Resource class.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Views;

namespace Android.Runtime
{
    public static partial class ResourceIdManager
    {
        static readonly XNamespace android = "http://schemas.android.com/apk/res/android";

        static Type Kind(Assembly app, string kind)
        {
            return app.GetTypes().FirstOrDefault(t => t.Name == kind && t.DeclaringType != null && t.DeclaringType.Name == "Resource");
        }

        // The name of the constant with this value in the app's Resource.<kind>, or null.
        public static string GetName(Assembly app, string kind, int id)
        {
            FieldInfo f = Kind(app, kind)?.GetFields().FirstOrDefault(x => x.IsLiteral && (int)x.GetRawConstantValue() == id);
            return f?.Name;
        }

        // The value of Resource.<kind>.<name> in the app, or -1 where it has none.
        public static int GetId(Assembly app, string kind, string name)
        {
            FieldInfo f = Kind(app, kind).GetField(name);
            return f == null ? -1 : (int)f.GetRawConstantValue();
        }

        public static string GetString(Assembly app, int id)
        {
            string name = GetName(app, "String", id);
            if (name == null)
                return "";
            foreach (string file in Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Resources", "values"), "*.xml"))
                foreach (XElement e in XDocument.Load(file).Root.Elements("string"))
                    if ((string)e.Attribute("name") == name)
                        return e.Value;
            return "";
        }

        // One view per element of Resources/layout/<name>.axml.
        public static View Inflate(Assembly app, int layoutId)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", "layout", GetName(app, "Layout", layoutId) + ".axml");
            return Build(app, XDocument.Load(file).Root);
        }

        static View Build(Assembly app, XElement e)
        {
            Type t = typeof(View).Assembly.GetType("Android.Widget." + e.Name.LocalName)
                ?? (e.HasElements ? typeof(ViewGroup) : typeof(View));
            View v = (View)Activator.CreateInstance(t);
            string id = (string)e.Attribute(android + "id");
            if (id != null)
                v.Id = GetId(app, "Id", id.Substring(id.IndexOf('/') + 1));
            if (v is Android.Widget.TextView tv && e.Attribute(android + "text") != null)
                tv.Text = (string)e.Attribute(android + "text");
            foreach (XElement child in e.Elements())
                ((ViewGroup)v).AddView(Build(app, child));
            return v;
        }
    }
}
