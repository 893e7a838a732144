/*
 * Renames a Revit view to a prefixed name, optionally trying numbered alternatives, and logs a
 * failed rename to the assembly error report. Success is decided by reading the name back from the
 * view, not by whether the set call threw.
 */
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
                // A null view or a blank combined name skips all work and returns true.
                if (view != null && !string.IsNullOrWhiteSpace(viewNamePrefix + name))
                {
                    if (tryToSetOtherNameIfFailedToSetPassedOne)
                    {
                        string candidateName = name;
                        string nameStem = name;
                        // Strips trailing digits, so "Section 12" yields the stem "Section ".
                        while (nameStem.Length > 0 && char.IsDigit(nameStem[nameStem.Length - 1]))
                            nameStem = nameStem.Substring(0, nameStem.Length - 1);
                        // At most 50 attempts; the first one uses the name as given.
                        for (int index = 1; index <= 50; ++index)
                        {
                            try
                            {
                                view.SetViewName(viewNamePrefix + candidateName);
                                // The read-back comparison is what ends the loop, not the absence
                                // of an exception.
                                if (view.GetViewName() == viewNamePrefix + candidateName)
                                    break;
                                // A stem like "Detail" becomes "Detail ", giving candidates
                                // "Detail 1", "Detail 2" and so on.
                                if (nameStem.Length > 0 && nameStem[nameStem.Length - 1] != ' ')
                                    nameStem += " ";
                                candidateName = nameStem + index.ToString();
                            }
                            catch
                            {
                                // After an exception the unstripped name gets the index appended,
                                // e.g. "Detail3" becomes "Detail31".
                                candidateName = name + index.ToString();
                            }
                        }
                    }
                    else
                        view.SetViewName(viewNamePrefix + name);
                    // True requires exactly the requested prefixed name, so a numbered alternative
                    // also leads here.
                    if (view.GetViewName() != viewNamePrefix + name)
                    {
                        if (addErrorsToLog)
                            AssemblyErrorLoger.Log(WorkshopDrawings.Assembly.Log.ReportItemType.Error, (object)view, string.Format(SmartAssembliesML.GetString(SmartAssemblies.warnSettingAssemblyViewNameFailed), viewNamePrefix + name));
                        return false;
                    }
                }
            }
            catch
            {
                // Any exception outside the retry loop logs the same message and returns false.
                if (addErrorsToLog)
                    AssemblyErrorLoger.Log(WorkshopDrawings.Assembly.Log.ReportItemType.Error, (object)view, string.Format(SmartAssembliesML.GetString(SmartAssemblies.warnSettingAssemblyViewNameFailed), viewNamePrefix + name));
                return false;
            }
            return true;
        }
    }
}
