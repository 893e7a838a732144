/*
 * Turns a file or folder name into a full path under the current user's roaming profile, the local
 * profile or a caller-given folder. Missing folders are created, and an existing file is deleted
 * or replaced by a free numbered name, as FileExistsAction directs. The product and sub-product
 * folder names start from resource defaults and are replaced by any AppDomain values read through
 * ConfigAppDomain, so they reflect what InitAppDomain or other setters stored before the call.
 * Several XML serialize, deserialize, delete, rename and copy helpers resolve their paths through
 * GetFileName or GetFullPath before touching the file. The last methods add and remove entries in
 * the library path list that the Revit host application holds.
 */
using Ac.Products;
using AlbeTia.Utilities.FileUtils;
using AlbeTia.Utilities.SerializationUtils;
using Autodesk.Revit.UI;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;

namespace AlbeTia.Utilities.AppDomainUtils
{
    /// <summary>
    /// Builds settings paths under the roaming or local profile from the product and sub-product
    /// folder names, which can be overridden per AppDomain through ConfigAppDomain.
    /// </summary>
    public class ApplicationData
    {
        /// <summary>
        /// Chooses what the path resolvers do when the target file already exists. None returns the
        /// path untouched. Delete removes the file and returns the same path. DeleteOrAddIndex
        /// tries to delete it and falls back to a numbered name only if the delete throws. AddIndex
        /// keeps the file and always returns a numbered name.
        /// </summary>
        public enum FileExistsAction
        {
            None = 0,
            Delete,
            DeleteOrAddIndex,
            AddIndex
        }

        /// <summary>
        /// True maps to Delete and false to None, so the numbered-name actions cannot be reached
        /// through this overload.
        /// </summary>
        public static String GetFileName(String FileName, Boolean DeleteIfExist)
        {
            if (DeleteIfExist)
                return ApplicationData.GetFileName(FileName, ApplicationData.FileExistsAction.Delete);
            else
                return ApplicationData.GetFileName(FileName, ApplicationData.FileExistsAction.None);
        }
        /// <summary>
        /// Maps the flag the same way as the GetFileName overload above, but the file goes to the
        /// product folder instead of the sub-product folder.
        /// </summary>
        public static String GetFileNameInToolsFolder(String FileName, Boolean DeleteIfExist)
        {
            if (DeleteIfExist)
                return ApplicationData.GetFileNameInToolsFolder(FileName, ApplicationData.FileExistsAction.Delete);
            else
                return ApplicationData.GetFileNameInToolsFolder(FileName, ApplicationData.FileExistsAction.None);
        }

        /// <summary>
        /// The result is %AppData%\product\subproduct, and the folder is not created here.
        /// </summary>
        public static String GetApplicationDataAndToolFolder()
        {
            // SpecialFolder.ApplicationData is the roaming profile folder of the current user, for
            // example C:\Users\name\AppData\Roaming.
            String strApplicationData = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            String strProductE74Default       = Properties.Resources.ApplicationData_ProductE74;
            String strSubProductE74Default    = Properties.Resources.ApplicationData_SubProductE74;

            // Each ConfigAppDomain lookup falls back to the resource default when the AppDomain
            // holds no value under that key.
            String strProductE74       = ConfigAppDomain.GetValue("ApplicationData_ProductE74", strProductE74Default);
            String strSubProductE74    = ConfigAppDomain.GetValue("ApplicationData_SubProductE74", strSubProductE74Default);
            // A value under the _HACK key, when set, overrides the sub-product folder taken from
            // the normal key.
            strSubProductE74 = ConfigAppDomain.GetValue("ApplicationData_SubProductE74_HACK", strSubProductE74);

            // When neither key is set in the AppDomain, the result is simply the two resource
            // names joined under %AppData%.
            String relativeFolder = Path.Combine(strProductE74, strSubProductE74);

            return Path.Combine(strApplicationData, relativeFolder);
        }

        /// <summary>
        /// getting path like %AppData%\tools4revit\SubProduct\folderName
        /// example:
        /// "C:\Users\user\AppData\Roaming\tools4revit\tools4revit\CopyPaste"
        /// </summary>
        public static String GetFolderInApplicationDataAndToolFolder(String folderName, bool createIfNotExist = true)
        {
            // Unlike the toolName overload below, this one creates the folder by default.
            var toolFolder = GetApplicationDataAndToolFolder();
            toolFolder = Path.Combine(toolFolder, folderName);

            if (createIfNotExist && !InputOutputUtilities.DirectoryExists(toolFolder))
            {
                InputOutputUtilities.CreateDirectory(toolFolder);
            }
            
            return toolFolder;
        }

        /// <summary>
        /// getting path like %AppData%\Tools4Revit\toolName
        /// example: 
        /// C:\Users\user\AppData\Roaming\tools4revit\tools4revit
        /// </summary>
        public static String GetApplicationDataAndToolFolder(String toolName, bool createIfNotExist = false)
        {
            // The sub-product key is not read here, and toolName takes its place. For a toolName
            // of X, the result is %AppData%\product\X.
            String strApplicationData = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            String strProductE74Default = Properties.Resources.ApplicationData_ProductE74;
            String strProductE74 = ConfigAppDomain.GetValue("ApplicationData_ProductE74", strProductE74Default);

            String relativeFolder = Path.Combine(strProductE74, toolName);
            string path = Path.Combine(strApplicationData, relativeFolder);
            if (createIfNotExist && !InputOutputUtilities.DirectoryExists(path))
            {
                InputOutputUtilities.CreateDirectory(path);
            }

            return path;
        }

        /// <summary>
        /// Uses the two names as given, with no configuration lookup and no folder creation.
        /// </summary>
        public static String GetApplicationDataAndToolFolder(String t4rName, String toolWithVersionName)
        {
            // Both names are joined as given, so the caller is responsible for the product folder
            // name matching what the other methods use.
            String strApplicationData = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            String relativeFolder = Path.Combine(t4rName, toolWithVersionName);
            return Path.Combine(strApplicationData, relativeFolder);

        }

        /// <summary>
        /// Returns only %AppData%\product, without creating it.
        /// </summary>
        public static String GetApplicationData()
        {
            String strApplicationData = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            String strProductE74Default = Properties.Resources.ApplicationData_ProductE74;
            String strProductE74 = ConfigAppDomain.GetValue("ApplicationData_ProductE74", strProductE74Default);

            return Path.Combine(strApplicationData, strProductE74);
        }

        /// <summary>
        /// Resolves FileName under %AppData%\product\subproduct, creates any missing folders, and
        /// applies fileExistsAction when the file is already there.
        /// </summary>
        public static String GetFileName(String FileName, ApplicationData.FileExistsAction fileExistsAction)
        {
            // The prepared value is used both for the path and later as the base for numbered
            // names.
            FileName = StringUtils.PrepareFileName(FileName);

            String strApplicationData = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            String strProductE74Default    = Properties.Resources.ApplicationData_ProductE74;
            String strSubProductE74Default = Properties.Resources.ApplicationData_SubProductE74;

            // Unlike GetApplicationDataAndToolFolder, this method also consults the static-folder
            // key, so the two can resolve to different sub-product folders for the same
            // configuration.
            String strProductE74 = ConfigAppDomain.GetValue("ApplicationData_ProductE74", strProductE74Default);
            String strSubProductE74 = ConfigAppDomain.GetValue("ApplicationData_SubProductE74", strSubProductE74Default);

            // Wood framing, CLT and documentation products use the static sub-product folder key,
            // and the _HACK key is still checked after it.
            if (ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation())
            {
                // The fallback here is the resource default, not the value read above. When the
                // static-folder key is unset, any override from the normal sub-product key is
                // dropped for these products.
                strSubProductE74 = ConfigAppDomain.GetValue("ApplicationData_SubProductE74StaticFolder", strSubProductE74Default);
            }
            strSubProductE74 = ConfigAppDomain.GetValue("ApplicationData_SubProductE74_HACK", strSubProductE74);

            String relativeFolder = Path.Combine(strProductE74, strSubProductE74);

            String strFullPath = Path.Combine(relativeFolder, FileName);

            // FileName may hold subfolders such as "a\b.xml", so the directory part is split off
            // and merged into the folder that is created.
            String strFileName = Path.GetFileName(strFullPath);
            // For example, with relativeFolder P\S and FileName a\b.xml, strFullPath is
            // P\S\a\b.xml, strFileName becomes b.xml and relativeFolder becomes P\S\a, so the
            // subfolder a is created too.
            relativeFolder = Path.GetDirectoryName(strFullPath);


            String strFolder = Path.Combine(strApplicationData, relativeFolder);

            // Folder creation is skipped when the full folder already exists, so the segment loop
            // only runs the first time a folder is needed.
            if (!Directory.Exists(strFolder))
            {
                // Each segment is created in turn, starting from %AppData%; this relies on the
                // product and sub-product names using backslash separators.
                String[] pathParts = relativeFolder.Split('\\');

                String StrAppPathFolder = strApplicationData;
                foreach (String pathPart in pathParts)
                {
                    StrAppPathFolder = Path.Combine(StrAppPathFolder, pathPart);

                    if (!Directory.Exists(StrAppPathFolder))
                    {
                        Directory.CreateDirectory(StrAppPathFolder);
                    }
                }
            }

            // The folder and the bare file name are joined with a backslash. The numbered-name
            // branches below rebuild the path with Path.Combine from the same folder.
            String path = strFolder + @"\" + strFileName;
            // When no file exists at the path, the action is ignored and the path is returned as
            // built, whatever its value.
            if (File.Exists(path))
            {
                switch (fileExistsAction)
                {
                    case ApplicationData.FileExistsAction.Delete:
                        {
                            // After the deletion the same path is returned, so the caller writes a
                            // fresh file under the original name.
                            InputOutputUtilities.DeleteFile(path);
                            break;
                        }
                    case ApplicationData.FileExistsAction.DeleteOrAddIndex:
                        {
                            // A successful delete leaves path unchanged. Only a throwing delete
                            // leads into the numbered-name search.
                            try
                            {
                                File.Delete(path);
                            }
                            catch (Exception e)
                            {
                                // When deletion fails, a numbered name is chosen instead: for
                                // "data.xml" it tries "data1.xml", then "data2.xml", and so on
                                // until a name is free.
                                Int32 Index = 1;
                                do
                                {
                                    // FileName still holds any subfolder part here, so only its
                                    // bare name and extension end up in the new file name.
                                    String newFileName = Path.GetFileNameWithoutExtension(FileName) + Index.ToString() + Path.GetExtension(FileName);
                                    path = Path.Combine(strFolder, newFileName);
                                    Index++;
                                }
                                while (File.Exists(path));
                            }

                        }
                        break;

                    // The existing file is kept, and the first free numbered name is returned.
                    case ApplicationData.FileExistsAction.AddIndex:
                        {
                            // The original name is never returned here. For example, if data.xml,
                            // data1.xml and data2.xml all exist, the loop tries data1.xml and
                            // data2.xml and returns data3.xml.
                            Int32 Index = 1;
                            do
                            {
                                String newFileName = Path.GetFileNameWithoutExtension(FileName) + Index.ToString() + Path.GetExtension(FileName);
                                path = Path.Combine(strFolder, newFileName);
                                Index++;
                            }
                            while (File.Exists(path));
                        }
                        break;
                    // FileExistsAction.None ends here, and the existing file's path is returned
                    // untouched.
                    default:
                        break;
                }
            }
            return path;
        }

        /// <summary>
        /// Only the Delete action is applied under LocalApplicationData; the other actions return
        /// the existing path unchanged.
        /// </summary>
        public static String GetFileNameInUserLocal(String Folder, String FileName, ApplicationData.FileExistsAction fileExistsAction)
        {
            // LocalApplicationData is the non-roaming profile folder, so files placed here are not
            // carried between machines with the roaming profile.
            String strApplicationData = System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);


            String strFolder = Path.Combine(strApplicationData, Folder);

            if (!Directory.Exists(strFolder))
            {
                // Folder is split on backslashes and each level is created in turn. For example,
                // A\B creates A and then A\B under the local profile folder.
                String[] pathParts = Folder.Split('\\');

                String StrAppPathFolder = strApplicationData;
                for (Int32 i = 0; i <= pathParts.Length - 1; i++)
                {
                    StrAppPathFolder = StrAppPathFolder + "\\" + pathParts[i];
                    if (!Directory.Exists(StrAppPathFolder))
                    {
                        Directory.CreateDirectory(StrAppPathFolder);
                    }
                }
            }

            // FileName is used as given, with no PrepareFileName step and no subfolder creation
            // for any directory part it holds.
            String path = Path.Combine(strFolder, FileName);

            if (File.Exists(path))
            {
                // With None, DeleteOrAddIndex or AddIndex, the path of the existing file is
                // returned as it is.
                if (fileExistsAction == ApplicationData.FileExistsAction.Delete)
                    InputOutputUtilities.DeleteFile(path);
            }
            return path;
        }

        /// <summary>
        /// Folder is taken as a complete path and FileName is appended to it. No product or
        /// sub-product configuration is read.
        /// </summary>
        public static String GetFileNameInFolder(String FileName, String Folder, ApplicationData.FileExistsAction fileExistsAction)
        {

            // Subfolders inside FileName are created only when Folder itself is missing. If Folder
            // exists but a subfolder named in FileName does not, nothing is created.
            if (!Directory.Exists(Folder))
            {
                // Folder is created first, then each subfolder of FileName; its last segment, the
                // file's own name, is not made a directory.
                String[] pathParts = FileName.Split('\\');

                String StrAppPathFolder = Folder;
                // For Folder C:\x and FileName a\b.xml, the loop creates C:\x on its first pass
                // and C:\x\a on its second, and stops before the final segment b.xml becomes a
                // directory.
                for (Int32 i = 0; i <= pathParts.Length - 1; i++)
                {
                    if (!Directory.Exists(StrAppPathFolder))
                    {
                        Directory.CreateDirectory(StrAppPathFolder);
                    }
                    StrAppPathFolder = StrAppPathFolder + "\\" + pathParts[i];
                }
            }

            // Any subfolder part of FileName stays in this path, while the numbered names below
            // use only its bare name. With a\b.xml in AddIndex mode, the result is Folder\b1.xml,
            // not Folder\a\b1.xml.
            String path = Folder + @"\" + FileName;

            if (File.Exists(path))
            {
                switch (fileExistsAction)
                {
                    case ApplicationData.FileExistsAction.Delete:
                        {
                            InputOutputUtilities.DeleteFile(path);
                            break;
                        }
                    case ApplicationData.FileExistsAction.DeleteOrAddIndex:
                        {
                            try
                            {
                                File.Delete(path);
                            }
                            catch (Exception e)
                            {
                                Int32 Index = 1;
                                do
                                {
                                    String newFileName = Path.GetFileNameWithoutExtension(FileName) + Index.ToString() + Path.GetExtension(FileName);
                                    path = Path.Combine(Folder, newFileName);
                                    Index++;
                                }
                                while (File.Exists(path));
                            }

                        }
                        break;

                    case ApplicationData.FileExistsAction.AddIndex:
                        {
                            Int32 Index = 1;
                            do
                            {
                                String newFileName = Path.GetFileNameWithoutExtension(FileName) + Index.ToString() + Path.GetExtension(FileName);
                                path = Path.Combine(Folder, newFileName);
                                Index++;
                            }
                            while (File.Exists(path));
                        }

                        break;
                    default:
                        break;
                }
            }
            return path;
        }

        /// <summary>
        /// Returns only the configured product folder name, not a path.
        /// </summary>
        public static String GetToolNameFolderName()
        {
            String strProductE74Default = Properties.Resources.ApplicationData_ProductE74;

            return ConfigAppDomain.GetValue("ApplicationData_ProductE74", strProductE74Default);
        }

        /// <summary>
        /// fileExistsAction is not used; the folder is only created when it is missing.
        /// </summary>
        public static String GetFolderNameInFolder(String FolderName, String Folder, ApplicationData.FileExistsAction fileExistsAction)
        {

            // FolderName may contain subfolders separated by backslashes, and each level is
            // created beneath Folder when the combined folder is missing.
            String strFolder = Path.Combine(Folder, FolderName);

            if (!Directory.Exists(strFolder))
            {
                String[] pathParts = FolderName.Split('\\');

                String StrAppPathFolder = Folder;
                for (Int32 i = 0; i <= pathParts.Length - 1; i++)
                {
                    StrAppPathFolder = StrAppPathFolder + "\\" + pathParts[i];
                    if (!Directory.Exists(StrAppPathFolder))
                    {
                        Directory.CreateDirectory(StrAppPathFolder);
                    }
                }
            }

            return strFolder;
        }


        /// <summary>
        /// The file sits directly in %AppData%\product, without the sub-product folder.
        /// </summary>
        public static String GetFileNameInToolsFolder(String FileName, ApplicationData.FileExistsAction fileExistsAction)
        {
            // Only the product folder name is read, so the result does not depend on the
            // sub-product keys or the static-folder key.
            String strApplicationData = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            String strProductE74Default = Properties.Resources.ApplicationData_ProductE74;

            String strProductE74 = ConfigAppDomain.GetValue("ApplicationData_ProductE74", strProductE74Default);

            String strFolder = Path.Combine(strApplicationData, strProductE74);

            if (!Directory.Exists(strFolder))
            {
                // The product name is split on backslashes, so a product name holding subfolders
                // still gets every level created.
                String[] pathParts = strProductE74.Split('\\');

                String StrAppPathFolder = strApplicationData;
                for (Int32 i = 0; i <= pathParts.Length - 1; i++)
                {
                    StrAppPathFolder = StrAppPathFolder + "\\" + pathParts[i];
                    if (!Directory.Exists(StrAppPathFolder))
                    {
                        Directory.CreateDirectory(StrAppPathFolder);
                    }
                }
            }

            // FileName is not passed through PrepareFileName here, unlike GetFileName, and
            // numbered names are placed directly in the product folder.
            String path = strFolder + @"\" + FileName;
            if (File.Exists(path))
            {
                switch (fileExistsAction)
                {
                    case ApplicationData.FileExistsAction.Delete:
                        {
                            InputOutputUtilities.DeleteFile(path);
                            break;
                        }
                    case ApplicationData.FileExistsAction.DeleteOrAddIndex:
                        {
                            try
                            {
                                File.Delete(path);
                            }
                            catch (Exception e)
                            {
                                Int32 Index = 1;
                                do
                                {
                                    String newFileName = Path.GetFileNameWithoutExtension(FileName) + Index.ToString() + Path.GetExtension(FileName);
                                    path = Path.Combine(strFolder, newFileName);
                                    Index++;
                                }
                                while (File.Exists(path));
                            }
                        }
                        break;

                    case ApplicationData.FileExistsAction.AddIndex:
                        {
                            Int32 Index = 1;
                            do
                            {
                                String newFileName = Path.GetFileNameWithoutExtension(FileName) + Index.ToString() + Path.GetExtension(FileName);
                                path = Path.Combine(strFolder, newFileName);
                                Index++;
                            }
                            while (File.Exists(path));
                        }

                        break;
                    default:
                        break;
                }
            }
            return path;
        }

        /// <summary>
        /// The path is resolved through GetFileName, so product and sub-product configuration and
        /// PrepareFileName both apply, and missing folders are created.
        /// </summary>
        public static void SerializeXml(Object oSerializationObject, String sFileName)
        {
            // Any existing file is deleted first, so the serializer always writes a fresh file.
            String strFullPath = GetFileName(sFileName, true);
            Serializer.SerializeXml(oSerializationObject, strFullPath);
        }

        /// <summary>
        /// The two folder names come from the caller, with no ConfigAppDomain lookup, and each
        /// level is created under %AppData% before the file is written.
        /// </summary>
        public static void SerializeXml(Object oSerializationObject, String sFileName, String productFolder, String subProductFolder)
        {
            String strFolder = Path.Combine(productFolder, subProductFolder);
            String strApplicationData = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            String strFolderPath = Path.Combine(strApplicationData, strFolder);

            if (!Directory.Exists(strFolderPath))
            {
                String[] pathParts = strFolder.Split('\\');

                String StrAppPathFolder = strApplicationData;
                for (Int32 i = 0; i <= pathParts.Length - 1; i++)
                {
                    StrAppPathFolder = StrAppPathFolder + "\\" + pathParts[i];
                    if (!Directory.Exists(StrAppPathFolder))
                    {
                        Directory.CreateDirectory(StrAppPathFolder);
                    }
                }
            }

            // The path is built from the folder and file name as given, without PrepareFileName.
            String strFullPath = ApplicationData.GetFullPath(strFolderPath, sFileName, FileExistsAction.Delete);
            Serializer.SerializeXml(oSerializationObject, strFullPath);
        }

        /// <summary>
        /// Resolving the path through GetFileName creates missing folders as a side effect, even
        /// though the goal is deletion.
        /// </summary>
        public static void DeleteFile(String sFileName)
        {
            String strFullName = GetFileName(sFileName, true);
            InputOutputUtilities.DeleteFile(strFullName);
        }

        /// <summary>
        /// Returns null when the file does not exist; exceptions from the serializer are passed on
        /// to the caller.
        /// </summary>
        public static Object DeserializeXml(Type oSerializationClass, String sFileName)
        {
            // GetFileName is called with false, so an existing file is left intact, although
            // missing folders are still created by the lookup.
            String strFullPath = GetFileName(sFileName, false);
            if (File.Exists(strFullPath))
                return Serializer.DeserializeXml(oSerializationClass, strFullPath, false, false);
            else
                return null;
        }

        /// <summary>
        /// No folders are created on this path. If the folder is missing, File.Exists is false and
        /// null is returned.
        /// </summary>
        public static Object DeserializeXml(Type oSerializationClass, String sFileName, String productFolder, String subProductFolder)
        {
            String strFolder = Path.Combine(productFolder, subProductFolder);
            String strApplicationData = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            String strFolderPath = Path.Combine(strApplicationData, strFolder);

            String strFullPath = GetFullPath(strFolderPath, sFileName, FileExistsAction.None);
            if (File.Exists(strFullPath))
                return Serializer.DeserializeXml(oSerializationClass, strFullPath, false, false);
            else
                return null;
        }

        /// <summary>
        /// No file is touched and no folder is created, because FileExistsAction.None only builds
        /// the path.
        /// </summary>
        public static string GetFilePath(string sFileName, string productFolder, string subProductFolder)
        {
            string strFolder = Path.Combine(productFolder, subProductFolder);
            string strFolderPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), strFolder);

            return GetFullPath(strFolderPath, sFileName, FileExistsAction.None);
        }

        /// <summary>
        /// Does not create the folder; callers that need it must create it first.
        /// </summary>
        public static String GetFullPath(String folder, String FileName, ApplicationData.FileExistsAction fileExistsAction)
        {
            // Shares the existing-file handling of the GetFileName variants, but works from a
            // folder the caller has already resolved.
            String path = folder + @"\" + FileName;
            if (File.Exists(path))
            {
                switch (fileExistsAction)
                {
                    case ApplicationData.FileExistsAction.Delete:
                        {
                            InputOutputUtilities.DeleteFile(path);
                            break;
                        }
                    case ApplicationData.FileExistsAction.DeleteOrAddIndex:
                        {
                            try
                            {
                                File.Delete(path);
                            }
                            catch (Exception e)
                            {
                                Int32 Index = 1;
                                do
                                {
                                    String newFileName = Path.GetFileNameWithoutExtension(FileName) + Index.ToString() + Path.GetExtension(FileName);
                                    path = Path.Combine(folder, newFileName);
                                    Index++;
                                }
                                while (File.Exists(path));
                            }

                        }
                        break;

                    case ApplicationData.FileExistsAction.AddIndex:
                        {
                            Int32 Index = 1;
                            do
                            {
                                String newFileName = Path.GetFileNameWithoutExtension(FileName) + Index.ToString() + Path.GetExtension(FileName);
                                path = Path.Combine(folder, newFileName);
                                Index++;
                            }
                            while (File.Exists(path));
                        }
                        break;
                    default:
                        break;
                }
            }
            return path;
        }



        /// <summary>
        /// Tests write access by creating and deleting a probe file in the sub-product folder, or
        /// directly in %AppData% when that folder is missing. Any exception counts as no
        /// permission.
        /// </summary>
        public static Boolean CheckWritePermissionsInApplicationDataFolder()
        {
            // The folder is built from the resource names directly, without the ConfigAppDomain
            // overrides, so it can differ from the folder that GetFileName resolves.
            String strApplicationData = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            String strFolder = Path.Combine(Properties.Resources.ApplicationData_ProductE74, Properties.Resources.ApplicationData_SubProductE74);
            String strFolderPath = Path.Combine(strApplicationData, strFolder);

            String filename = strFolderPath + @"\test_Permissions.txt";
            if (Directory.Exists(strFolderPath))
            {
                try
                {
                    // FileMode.Create overwrites a leftover probe file instead of failing on it.
                    using (FileStream fs = new FileStream(filename, FileMode.Create))
                    {
                        using (TextWriter tw = new StreamWriter(fs))
                        {
                            tw.WriteLine("some text");
                        }
                    }
                    // If the write succeeds but the delete throws, the catch below still reports
                    // no permission.
                    File.Delete(filename);
                }
                catch (UnauthorizedAccessException ex)
                {
                    return false;
                }
                catch (Exception ex) { return false; }
            }
            else
            {
                // The fallback probes %AppData% itself, so a missing sub-product folder does not
                // count as a failure.
                filename = strApplicationData + @"\test_Permissions.txt";
                try
                {
                    using (FileStream fs = new FileStream(filename, FileMode.Create))
                    {
                        using (TextWriter tw = new StreamWriter(fs))
                        {
                            tw.WriteLine("sometext");
                        }
                    }
                    File.Delete(filename);
                }
                catch (UnauthorizedAccessException ex)
                {
                    return false;
                }
                catch (Exception ex)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns true when the folder does not exist, because nothing is tested in that case.
        /// </summary>
        public static Boolean CheckWritePermissionsInApplicationDataFolder(String folder)
        {
            // The probe file name is appended with a backslash, so folder is expected without a
            // trailing separator.
            String filename = folder + @"\test_Permissions.txt";

            if (Directory.Exists(folder))
            {
                try
                {
                    using (FileStream fs = new FileStream(filename, FileMode.Create))
                    {
                        using (TextWriter tw = new StreamWriter(fs))
                        {
                            tw.WriteLine("some text");
                        }
                    }
                    File.Delete(filename);
                }
                catch (UnauthorizedAccessException ex)
                {
                    return false;
                }
                catch (Exception ex) { return false; }
            }

            return true;
        }

        /// <summary>
        /// catchExceptions is not read; every exception is swallowed and turned into null.
        /// </summary>
        public static Object DeserializeXml(Type oSerializationClass, String sFileName, Boolean catchExceptions)
        {
            // Folder creation in GetFileName and any serializer failure both fall into the catch
            // below.
            try
            {
                String strFullPath = GetFileName(sFileName, false);
                if (File.Exists(strFullPath))
                    return Serializer.DeserializeXml(oSerializationClass, strFullPath, false, false);
                else
                    return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Only this overload passes useCanDeserializeToCheck through to the serializer. The other
        /// overloads pass false in that position.
        /// </summary>
        public static Object DeserializeXmlFromPath(Type oSerializationClass, String fullPath, bool useCanDeserializeToCheck = false)
        {
            if (File.Exists(fullPath))
                return Serializer.DeserializeXml(oSerializationClass, fullPath, false, useCanDeserializeToCheck);
            else
                return null;
        }

        /// <summary>
        /// Resolves the path through GetFileName with no deletion, so missing folders are still
        /// created.
        /// </summary>
        public static string GetFilePath(string sFileName)
        {
            return GetFileName(sFileName, false);
        }

        /// <summary>
        /// Copies the file and then deletes the source, so no move is done across the target. Any
        /// failure is silently ignored, which can leave both files in place.
        /// </summary>
        public static void RenameFile(string pathOld, string pathNew)
        {
            try
            {
                // Both names are resolved under the same configured sub-product folder, so the
                // rename stays within that folder.
                String strFullPathOld = GetFileName(pathOld, false);
                // A file already at the target is overwritten by the copy, so it is kept when the
                // copy fails.
                String strFullPathNew = GetFileName(pathNew, false);

                File.Copy(strFullPathOld, strFullPathNew, true);
                File.Delete(strFullPathOld);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The path is passed straight to the serializer, without folder creation or existing-file
        /// handling.
        /// </summary>
        public static void SerializeXmlWithPath(Object oSerializationObject, String fullPath)
        {
            Serializer.SerializeXml(oSerializationObject, fullPath);
        }

        /// <summary>
        /// Writes to a temporary file, restores the original creation and write times on it, and
        /// then copies it over the target, so the file keeps its old timestamps. If any step fails,
        /// it writes straight to the target and the timestamps are lost.
        /// </summary>
        public static void SerializeXmlWithPreservedDates(Object oSerializationObject, String fullPath)
        {
            if (File.Exists(fullPath))
            {
                try
                {
                    string pathToTemp = FileNameUtils.GetFileTempName(fullPath);

                    DateTime lastWriteTime = FileInfoUtils.GetLastWriteTime(fullPath);
                    DateTime creationTime = FileInfoUtils.GetCreationTime(fullPath);

                    // The new content goes to the temporary file first, so the target is only
                    // replaced once serialization has succeeded.
                    Serializer.SerializeXml(oSerializationObject, pathToTemp);

                    FileInfoUtils.SetCreationTime(pathToTemp, creationTime);
                    FileInfoUtils.SetLastWriteTime(pathToTemp, lastWriteTime);

                    InputOutputUtilities.CopyFile(pathToTemp, fullPath);

                    InputOutputUtilities.DeleteFile(pathToTemp);
                }
                catch
                {
                    // A temporary file written before the failure is not deleted on this path.
                    Serializer.SerializeXml(oSerializationObject, fullPath);
                }
            }
            else
            {
                Serializer.SerializeXml(oSerializationObject, fullPath);
            }
        }

        /// <summary>
        /// Builds the path only. Nothing is checked or created.
        /// </summary>
        public static string GetFolderPath(string productFolder, string subProductFolder)
        {
            string strFolder = Path.Combine(productFolder, subProductFolder);
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), strFolder);
        }

        public static void DeleteFileByFullPath(String fullPath)
        {
            try
            {
                // Any exception from File.Delete is swallowed, and a missing file does not throw
                // in the first place.
                File.Delete(fullPath);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns an empty string when the copy fails; an earlier file with the destination name
        /// is deleted before the copy.
        /// </summary>
        public static string CopyFile2IsolatedStorage(string sourceFullFileName, string destinationFileName)
        {
            // GetFileName with true also creates the destination folder before the copy.
            String strFullName = GetFileName(destinationFileName, true);
            try
            {
                // File.Copy without the overwrite flag throws if a file is still at the
                // destination, for example after a failed delete, and that leads to the
                // empty-string result.
                File.Copy(sourceFullFileName, strFullName);
                return strFullName;
            }
            catch
            {
            }
            return string.Empty;
        }

        /// <summary>
        /// Old entries under the plain, "T4B " and "T4R " names are removed first, and the entry is
        /// then stored under the "T4B " prefix.
        /// </summary>
        public static void SetLibraryPaths(UIControlledApplication application, String displayName, String libraryPath)
        {
            // Clearing the old names first means only one entry for this component remains after
            // the prefixed one is added.
            RemoveFromLibraryPath(application, displayName);

            // The dictionary maps each library display name to its folder path, and changes only
            // reach the host through SetLibraryPaths.
            IDictionary<string, string> paths = application.ControlledApplication.GetLibraryPaths();

            displayName = "T4B " + displayName;

            // This loop only finds a match when the prefixed entry survived the removal above,
            // whose errors are swallowed.
            foreach (KeyValuePair<String, String> entry in paths)
            {
                if (entry.Key.Equals(displayName))
                {
                    if (!entry.Value.Equals(libraryPath))
                    {
                        // Removing from paths while looping over it is safe here only because the
                        // method returns right after, without moving the enumerator again.
                        paths.Remove(entry);
                        // Remove takes the key-value pair taken from the dictionary, so it removes
                        // exactly the entry just found before the new value is added under the
                        // same key.
                        paths.Add(displayName, libraryPath);
                        application.ControlledApplication.SetLibraryPaths(paths);
                    }
                    // When the stored path already matches, the method returns without calling
                    // SetLibraryPaths.
                    return;
                }
            }

            // Add cannot collide here, because the loop above returned whenever the prefixed key
            // was present.
            paths.Add(displayName, libraryPath);
            application.ControlledApplication.SetLibraryPaths(paths);
        }

        public static void RemoveLibraryPath(UIControlledApplication application, String displayName, String libraryPath)
        {
            return;
        }

        /// <summary>
        /// Errors from the host are swallowed, and SetLibraryPaths is called only when an entry was
        /// actually removed.
        /// </summary>
        public static void RemoveFromLibraryPath(UIControlledApplication application, String displayName)
        {
            try
            {
                IDictionary<string, string> paths = application.ControlledApplication.GetLibraryPaths();

                // For a displayName of Doors, the keys Doors, T4B Doors and T4R Doors are each
                // removed when present.
                String copmonenNameToBeRemvoved = "T4B " + displayName;
                Boolean theValuesHasBeenModified = false;

                if (paths.ContainsKey(displayName))
                {
                    paths.Remove(displayName);
                    theValuesHasBeenModified = true;
                }

                if (paths.ContainsKey(copmonenNameToBeRemvoved))
                {
                    paths.Remove(copmonenNameToBeRemvoved);
                    theValuesHasBeenModified = true;
                }

                copmonenNameToBeRemvoved = "T4R " + displayName;
                if (paths.ContainsKey(copmonenNameToBeRemvoved))
                {
                    paths.Remove(copmonenNameToBeRemvoved);
                    theValuesHasBeenModified = true;
                }

                // Writing back only on change avoids a host call when none of the three keys were
                // present.
                if (theValuesHasBeenModified)
                {
                    application.ControlledApplication.SetLibraryPaths(paths);
                }
            }
            catch
            {
            }

        }

    }
}
