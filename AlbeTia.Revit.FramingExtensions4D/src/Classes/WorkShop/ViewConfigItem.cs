using System.Security.Cryptography;
using System.Text;
using AlbeTia.ElementUtils;
using AlbeTia.Revit.FramingExtensions4D.Forms.AssemblyErrorReport;
using AlbeTia.Revit.FramingExtensions4D.Resources.ML;
using Autodesk.Revit.DB;


namespace AlbeTia.Revit.FramingExtensions4D.Classes.WorkShop
{
    public class ViewConfigItem 
    {
        public bool SetViewName(
      View view, string name, string viewNamePrefix = "", bool tryToSetOtherNameIfFailedToSetPassedOne = false, bool addErrorsToLog = true)
        {
            try
            {
                // Null view or a blank prefix-plus-name skips everything and still returns true;
                // only a name mismatch returns false.
                if (view != null && !string.IsNullOrWhiteSpace(viewNamePrefix + name))
                {
                    if (tryToSetOtherNameIfFailedToSetPassedOne)
                    {
                        string str1 = name;
                        string str2 = str1;
                        // Trailing digits are stripped so retries become "Level 3", "Level 4"
                        // instead of "Level 23", "Level 24".
                        while (str2.Length > 0 && char.IsDigit(str2[str2.Length - 1]))
                            str2 = str2.Substring(0, str2.Length - 1);
                        int num;
                        // Fifty attempts at most; if none sticks, the loop ends quietly and the
                        // mismatch check below decides.
                        for (int index = 1; index <= 50; ++index)
                        {
                            try
                            {
                                view.SetViewName(viewNamePrefix + str1);
                                if (view.GetViewName() == viewNamePrefix + str1)
                                    break;
                                if (str2.Length > 0 && str2[str2.Length - 1] != ' ')
                                    str2 += " ";
                                num = index;
                                str1 = str2 + num.ToString();
                            }
                            catch
                            {
                                num = index;
                                // After a throw the retry uses the untrimmed name, so "Plan"
                                // becomes "Plan1", without the space.
                                str1 = name + num.ToString();
                            }
                        }
                    }
                    else
                        view.SetViewName(viewNamePrefix + name);
                    // Compared against the requested name, so a successful numbered variant still
                    // logs and returns false.
                    if (view.GetViewName() != viewNamePrefix + name)
                    {
                        if (addErrorsToLog)
                            AssemblyErrorLoger.Log(WorkshopDrawings.Assembly.Log.ReportItemType.Error, (object)view, string.Format(SmartAssembliesML.GetString(SmartAssemblies.warnSettingAssemblyViewNameFailed), (object)(viewNamePrefix + name)));
                        return false;
                    }
                }
            }
            catch
            {
                if (addErrorsToLog)
                    AssemblyErrorLoger.Log(WorkshopDrawings.Assembly.Log.ReportItemType.Error, (object)view, string.Format(SmartAssembliesML.GetString(SmartAssemblies.warnSettingAssemblyViewNameFailed), (object)(viewNamePrefix + name)));
                return false;
            }
            return true;
        }
    }
}
