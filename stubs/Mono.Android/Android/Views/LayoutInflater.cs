// Stand-in for android.view.LayoutInflater (Mono.Android): finds a layout id's name among the loaded
// assemblies' Resource.Layout constants (the app's are made by aapt at build) and its
// res/layout/<name>.xml in the app's folder.
using System;
using System.IO;
using System.Reflection;
using Android.Content;

namespace Android.Views
{
    public partial class LayoutInflater : Java.Lang.Object
    {
        readonly Context context;

        internal LayoutInflater(Context context)
        {
            this.context = context;
        }

        public static LayoutInflater From(Context context)
        {
            return new LayoutInflater(context);
        }

        public View Inflate(int resource, ViewGroup root)
        {
            string name = LayoutName(resource);
            if (name == null || !File.Exists(Path.Combine(AppContext.BaseDirectory, "res", "layout", name + ".xml")))
                throw new InvalidOperationException("Resource ID #0x" + resource.ToString("x") + " is not a layout");
            // No XML is read and root is ignored: this gives a bare View carrying the layout name,
            // where Android builds the layout's views and, with a root, attaches them and returns
            // root.
            return new View(context) { LayoutName = name };
        }

        static string LayoutName(int resource)
        {
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    types = e.Types;
                }
                foreach (var type in types)
                {
                    if (type == null || type.Name != "Layout" || type.DeclaringType?.Name != "Resource")
                        continue;
                    foreach (var field in type.GetFields(BindingFlags.Public | BindingFlags.Static))
                        if (field.IsLiteral && field.FieldType == typeof(int) && (int)field.GetRawConstantValue() == resource)
                            return field.Name;
                }
            }
            return null;
        }
    }
}
