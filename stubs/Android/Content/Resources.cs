// Stand-in for Android.Content.Res.Resources: reads the app's resources (its generated Resource class and the
// layout and value files that the build embeds in the app's assembly as res/<folder>/<name>.xml).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Runtime;

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        private static Resources application;
        private readonly Assembly assembly;
        private readonly Dictionary<int, string> names = new Dictionary<int, string>();
        private readonly Dictionary<string, int> ids = new Dictionary<string, int>();
        private readonly Dictionary<string, string> strings = new Dictionary<string, string>();

        private Resources(Assembly assembly, Type designer)
        {
            this.assembly = assembly;
            foreach (Type type in designer.GetNestedTypes().Append(typeof(Android.Resource.String)))
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Static))
                {
                    int id = Convert.ToInt32(field.GetValue(null));
                    names[id] = field.Name;
                    ids[type.Name.ToLowerInvariant() + "/" + field.Name] = id;
                }
            }
            foreach (XElement s in Load("values/strings.xml").Elements("string"))
            {
                // Only \', \" and \n are unescaped here. Android also handles other escapes such
                // as \t and collapses runs of whitespace in unquoted text.
                strings[(string)s.Attribute("name")] = s.Value.Replace("\\'", "'").Replace("\\\"", "\"").Replace("\\n", "\n");
            }
            strings["Ok"] = "OK";
            strings["Cancel"] = "Cancel";
        }

        /// <summary>The resources of the application whose assembly names its Resource class.</summary>
        internal static Resources Application
        {
            get
            {
                if (application == null)
                {
                    foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                    {
                        ResourceDesignerAttribute designer = a.GetCustomAttribute<ResourceDesignerAttribute>();
                        if (designer != null && designer.IsApplication)
                        {
                            application = new Resources(a, a.GetType(designer.FullName, true));
                        }
                    }
                }
                return application ?? throw new InvalidOperationException("No loaded assembly holds the application's resources.");
            }
        }

        public string GetString(int id)
        {
            // Here a known id whose name has no entry in strings.xml, such as a layout's id,
            // throws KeyNotFoundException. Android throws Resources.NotFoundException.
            return strings[GetResourceEntryName(id)];
        }

        public string GetResourceEntryName(int resid)
        {
            string name;
            if (!names.TryGetValue(resid, out name))
            {
                throw new NotFoundException("Unknown resource id " + resid);
            }
            return name;
        }

        public int GetIdentifier(string name, string defType, string defPackage)
        {
            int id;
            // This stub ignores defPackage, and also Android's full "package:type/entry" form of
            // name. Only defType and name together find an id, and a miss gives 0 as in Android.
            return ids.TryGetValue(defType + "/" + name, out id) ? id : 0;
        }

        /// <summary>The root element of a layout file.</summary>
        internal XElement GetLayout(int id)
        {
            return Load("layout/" + GetResourceEntryName(id) + ".xml");
        }

        private XElement Load(string file)
        {
            using (Stream stream = assembly.GetManifestResourceStream("res/" + file)
                ?? throw new NotFoundException("The app has no resource file " + file))
            {
                return XElement.Load(stream);
            }
        }

        public class NotFoundException : Exception
        {
            public NotFoundException(string message) : base(message)
            {
            }
        }
    }
}

namespace Android
{
    /// <summary>The framework's own resource ids that the app uses.</summary>
    public static class Resource
    {
        public static class Id
        {
            public const int Home = 0x0102002c;
        }

        public static class String
        {
            public const int Cancel = 0x01040000;
            public const int Ok = 0x0104000a;
        }
    }
}
