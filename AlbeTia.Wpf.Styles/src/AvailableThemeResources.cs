/*
 * Holds a shared resource set plus one resource set per theme type, filled on construction with
 * light and dark entries.
 */
using System.Collections.Generic;

namespace AlbeTia.Wpf.Styles {
    internal class AvailableThemeResources {
        public IThemeResources CommonResources {
            get; set;
        }
        public Dictionary<ThemeType, IThemeResources> ThemesResources { get; set; } = new Dictionary<ThemeType, IThemeResources>();
        public AvailableThemeResources() {
            CommonResources = new CommonTheme();
            // Add throws on a repeated key, so each ThemeType can be registered only once.
            ThemesResources.Add(ThemeType.Light, new LightTheme());
            ThemesResources.Add(ThemeType.Dark, new DarkTheme());
        }
    }
}
