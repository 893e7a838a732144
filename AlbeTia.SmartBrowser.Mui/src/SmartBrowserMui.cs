using System.Text;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Ac.Mui;

#pragma warning disable IDE0130 // Prostor názvů neodpovídá struktuře složek

namespace AlbeTia.SmartBrowser.Mui;

/// <summary>
/// Static class with favorite method for simple using localization in this library.
/// </summary>
public static class SmartBrowserMui
{
    /// <summary>
    /// Vrací požadovaný text podle nastavení MUI.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GetString(string mlCode, string defaultValue = "")
    {
        // NoInlining keeps this method as its own frame, so GetExecutingAssembly returns this
        // library's assembly rather than a caller's into which it could be inlined.
        return Localization.GetString(Assembly.GetExecutingAssembly(),
                    mlCode, defaultValue);
    }


    /// <summary>
    /// Applies translated captions to the container's controls.
    /// </summary>
    public static void SetControlsText(Control container)
    {
        Localization.SetControlsText(container);
    }
}

public class SmartBrowserMuiHack
{
}
