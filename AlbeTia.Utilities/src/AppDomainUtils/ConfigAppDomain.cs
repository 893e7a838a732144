/*
 * Stores and reads string settings in named data slots of the current AppDomain, wrapping SetData
 * and GetData so that a missing key or an error yields a caller-supplied default. Most other
 * members are get and set pairs over fixed keys, for library paths, component name and version,
 * help URL, language and vendor panel. InitAppDomain seeds the product and sub-product folder keys
 * that ApplicationData reads when building paths. The IsWoodFramingClt and IsSmartDocumentation
 * checks compare those same sub-product values and steer ApplicationData toward its static-folder
 * key.
 */
using System;
using Ac.Products;

namespace AlbeTia.Utilities.AppDomainUtils
{
    /// <summary>
    /// Keeps add-in wide settings as AppDomain data, so every assembly loaded in the host process
    /// sees the same values. Every get and set swallows errors.
    /// </summary>
    public class ConfigAppDomain
    {
        /// <summary>
        /// These key names are public, non-readonly static fields, so reassigning one changes which
        /// slot every later call reads and writes.
        /// </summary>
        public static String DesiredLanguageDomainKey = "SmartDockDesiredLanguage";

        public static String SmartDockVendorPanelNameDomainKey = "SmartDockVendorPanelName";
        public static String SmartDockVendorDomainKey = "SmartDockVendorDomainValue";

        /// <summary>
        /// This key differs from the one SetComponentLibaryPath writes, and no setter in this class
        /// stores it.
        /// </summary>
        public static string GetComponentLibaryPathToMetricOrImperial()
        {
            return GetValue("PelreLiaRevitBidExtentionsE74.LibraryPathFull", "");
        }

        public static void SetComponentLibaryPath(string path)
        {
            try
            {
                SetValue("PelreLiaRevitBidExtentionsE74.LibraryPath", path);
            }
            catch
            {
            }
        }

        public static string GetComponentLibaryPath()
        {
            return GetValue("PelreLiaRevitBidExtentionsE74.LibraryPath", "");
        }

        /// <summary>
        /// The Domain key is separate from the key used by SetComponentLibaryPath, so the two
        /// library paths are stored independently.
        /// </summary>
        public static void SetComponentLibaryPathDomain(string path)
        {            
            try
            {
                SetValue("AlbeTia.Domain.LibraryPath", path);
            }
            catch
            {
            }
        }

        public static string GetComponentLibaryPathDomain()
        {
            try
            {
                return GetValue("AlbeTia.Domain.LibraryPath", "");
            }
            catch
            {
            }
            return "";
        }

        /// <summary>
        /// No setter in this class writes this key, and an empty string is returned when it is
        /// absent.
        /// </summary>
        public static string GetComponentDataFolderPathDomain()
        {
            try
            {
                return GetValue("Ac.Domain.DataFolderPath", "");
            }
            catch
            {
            }
            return "";
        }

        public static void SetValue(String code, String value)
        {
            try
            {
                // A null value stores null, and GetValue then treats the key as unset and returns
                // the default.
                AppDomain.CurrentDomain.SetData(code, value);
            }
            catch
            {
            }
        }

        /// <summary>
        /// A stored value of any type comes back through ToString, and a missing key or a failure
        /// returns defaulValue.
        /// </summary>
        public static String GetValue(String code, String defaulValue)
        {
            try
            {
                // GetData returns null for a key that was never set, which selects the default
                // below.
                Object val = AppDomain.CurrentDomain.GetData(code);
                if (val != null)
                    return val.ToString();
                else
                    return defaulValue;
            }
            catch
            {
            }
            return defaulValue;
        }

        public static bool IsSmartDocumentation()
        {
            // The comparison is exact and case-sensitive, so a stored value of documentation in
            // lower case does not match.
            if (GetValue("ApplicationData_SubProductE74", "") == "DOCUMENTATION")
                return true;
            if (GetValue("ApplicationData_SubProductE74CLT", "") == "DOCUMENTATION")
                return true;
            return false;
        }
        /// <summary>
        /// Only the main sub-product key is checked here, unlike IsSmartDocumentation, which also
        /// checks the CLT key.
        /// </summary>
        public static bool IsWoodFramingClt()
        {
            // A main sub-product value of CLT or OAK counts. Any other value, including an empty
            // one, gives false.
            if (GetValue("ApplicationData_SubProductE74", "") == "CLT" ||
                GetValue("ApplicationData_SubProductE74", "") == "OAK")
                return true;
            return false;
        }

        /// <summary>
        /// ApplicationData.GetFileName uses this result to switch to the static sub-product folder
        /// key.
        /// </summary>
        public static bool IsWoodFramingCltOrSmartDocumentation()
        {
            if (IsWoodFramingClt())
                return true;
            if (IsSmartDocumentation())
                return true;
            return false;
        }

        /// <summary>
        /// The folder names set here feed every path in ApplicationData, so this must run before
        /// those paths are built. Any failure, including in the progress bar call, stops the later
        /// steps silently.
        /// </summary>
        public static void InitAppDomain(String LocalizationLanguage, String ApplicationData_ProductE74, String ApplicationData_SubProductE74, String HelpURL)
        {
            try
            {
                // Language and help URL are stored before the folder keys, so a failure there
                // leaves the folder keys at their previous values.
                SetValue("PelreLiaRevitBidExtentionsE74.LocalizationLanguage", LocalizationLanguage);
                SetValue("PelreLiaRevitBidExtentionsE74.HelpURL", HelpURL);

                SetValue("ApplicationData_ProductE74", ApplicationData_ProductE74);
                SetValue("ApplicationData_SubProductE74", ApplicationData_SubProductE74);

                ProgressBar.Progress.HideCancelButton();

                // Clearing the active function name leaves GetActiveFunction returning an empty
                // string until SetActiveFunction is called.
                SetValue("PelreLiaRevitBidExtentionsE74.ActiveFunction", "");
            }
            catch (Exception ex)
            {
            }
        }
        public static void InitAppDomain(String LocalizationLanguage, String ApplicationData_ProductE74, String ApplicationData_SubProductE74, String HelpURL, String ComponentDisplayName)
        {
            InitAppDomain(LocalizationLanguage, ApplicationData_ProductE74, ApplicationData_SubProductE74, HelpURL);
            // The display name is set even when the four-argument call failed internally, because
            // that call swallows its errors.
            SetComponentDisplayName(ComponentDisplayName);
        }

        public static void SetComponentDisplayName(String ComponentDisplayName)
        {
            SetValue("PelreLiaRevitBidExtentionsE74.ComponentDisplayName", ComponentDisplayName);
        }

        public static void SetComponentName(String componentName)
        {
            SetValue("PelreLiaRevitBidExtentionsE74.ComponentName", componentName);
        }
        public static String GetComponentDisplayName()
        {
            return GetValue("PelreLiaRevitBidExtentionsE74.ComponentDisplayName", "");
        }

        public static void SetActiveFunction(String value)
        {
            SetValue("PelreLiaRevitBidExtentionsE74.ActiveFunction", value);
        }

        public static String GetActiveFunction()
        {
            return GetValue("PelreLiaRevitBidExtentionsE74.ActiveFunction", "");
        }

        public static String GetComponentName()
        {
            // Unlike most getters here, this one falls back to a non-empty component name.
            return GetValue("PelreLiaRevitBidExtentionsE74.ComponentName", "tools4revit");
        }

        public static void SetDisplayVersion(String displayVersion)
        {
            SetValue("PelreLiaRevitBidExtentionsE74.DisplayVersion", displayVersion);
        }

        public static String GetDisplayVersion()
        {
            return GetValue("PelreLiaRevitBidExtentionsE74.DisplayVersion", "");
        }

        public static void SetComponentProgramDataForlder(String programDataForlder)
        {
            SetValue("PelreLiaRevitBidExtentionsE74.ProgramDataForlder", programDataForlder);
        }

        public static String GetComponentProgramDataForlder()
        {
            return GetValue("PelreLiaRevitBidExtentionsE74.ProgramDataForlder", "");
        }

        public static void ShowHelp()
        {
            try
            {
                String HelpUrl = GetHelpUrl();

                // When no help URL is stored, GetHelpUrl returns an empty string, which passes
                // this null check and is handed to OpenLink.
                if (HelpUrl != null)
                    AlbeTia.Utilities.WebUtils.HttpLinkLauncher.OpenLink(HelpUrl);

            }
            catch (Exception Exc)
            {
            }
        }

        public static String GetHelpUrl(string defaultValue = "")
        {
            return GetValue("PelreLiaRevitBidExtentionsE74.HelpURL", defaultValue);
        }


        public static void SetComponentLibraryUnitType(String unitType)
        {
            try
            {
                SetValue("Ac.RevitTRME.Extentions.LibraryUnitType", unitType);
            }
            catch
            {
            }
        }

        public static String GetComponentLibraryUnitType()
        {
            try
            {
                return GetValue("Ac.RevitTRME.Extentions.LibraryUnitType", "");
            }
            catch
            {
            }
            return "";
        }

        /// <summary>
        /// The help address is looked up under the component's AppGuid value followed by "HelpUrl";
        /// when it is missing or any error occurs, the result is empty.
        /// </summary>
        public static string GetHelpAdress(Ac.Products.Component component)
        {
            try
            {
                Parameter param = component.Parameters.Find(x => x.Key == "AppGuid");

                if (param != null && !String.IsNullOrWhiteSpace(param.Value))
                {
                    // For an AppGuid value of abc, the lookup key is abcHelpUrl.
                    String appUrl = GetValue(param.Value + "HelpUrl", "");

                    if (!String.IsNullOrWhiteSpace(appUrl))
                        return appUrl;
                }
            }
            catch { }

            return String.Empty;
        }


        /// <summary>
        /// A blank language is stored as "en".
        /// </summary>
        public static void SetDesiredLanguage(String twoLetterIsoLanguage)
        {
            // Null, empty and whitespace-only values are all replaced before storing.
            if (String.IsNullOrWhiteSpace(twoLetterIsoLanguage))
                twoLetterIsoLanguage = "en";
            SetValue(DesiredLanguageDomainKey, twoLetterIsoLanguage);
        }

        public static String GetDesiredLanguage(string defaultValue = "en")
        {
            return GetValue(DesiredLanguageDomainKey, defaultValue);
        }

        /// <summary>
        /// The caller supplies the fallback, since this slot has no built-in default.
        /// </summary>
        public static String GetDockVendorDomainValue(string defaultValue)
        {
            return GetValue(SmartDockVendorDomainKey, defaultValue);
        }

        /// <summary>
        /// Returns panel name by SmartDock creator, by default - TOOLS 4 BIM
        /// </summary>
        public static String GetPanelNameBySmartDock()
        {
            return GetValue(SmartDockVendorPanelNameDomainKey, "TOOLS 4 BIM");
        }
        
    }
}
