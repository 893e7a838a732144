using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Ac.Mui
{
    /// <summary>
    /// Localised texts. Each assembly that asks ships its own English texts in Properties/Mui.resx;
    /// the strings are looked up in the asking assembly's manifest resource ending in ".Mui.resources".
    /// </summary>
    public static class Localization
    {
        private const string ResourceSuffix = ".Mui.resources";
        private static readonly Dictionary<Assembly, ResourceManager> managers = new Dictionary<Assembly, ResourceManager>();

        /// <summary>Text for code from the calling assembly's strings, else the code itself.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string code)
        {
            return GetString(Assembly.GetCallingAssembly(), code, null);
        }

        /// <summary>Text for code from the assembly's strings; a code with no text gives defaultValue, else the code itself.</summary>
        public static string GetString(Assembly assembly, string code, string defaultValue)
        {
            string text = Find(assembly, code);
            if (text != null)
                return text;
            return string.IsNullOrEmpty(defaultValue) ? code : defaultValue;
        }

        /// <summary>Sets the Text of the container and of all controls inside it whose Name has a text in the calling assembly.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetControlsText(Control container)
        {
            SetTexts(Assembly.GetCallingAssembly(), container);
        }

        /// <summary>Sets the Text of the control when its Name has a text in the calling assembly.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetControlText(Control control)
        {
            SetText(Assembly.GetCallingAssembly(), control);
        }

        private static void SetTexts(Assembly assembly, Control container)
        {
            SetText(assembly, container);
            foreach (Control control in container.Controls)
                SetTexts(assembly, control);
        }

        private static void SetText(Assembly assembly, Control control)
        {
            string text = Find(assembly, control.Name);
            if (text != null)
                control.Text = text;
        }

        private static string Find(Assembly assembly, string code)
        {
            if (assembly == null || string.IsNullOrEmpty(code))
                return null;
            ResourceManager manager;
            lock (managers)
            {
                if (!managers.TryGetValue(assembly, out manager))
                {
                    string name = assembly.IsDynamic ? null : assembly.GetManifestResourceNames().FirstOrDefault(n => n.EndsWith(ResourceSuffix));
                    manager = name == null ? null : new ResourceManager(name.Substring(0, name.Length - ".resources".Length), assembly);
                    managers[assembly] = manager;
                }
            }
            return manager?.GetString(code);
        }
    }
}
