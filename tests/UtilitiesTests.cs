/*
 * Checks the AppDomain and AppData helpers: XML settings written to and read from the tool folder
 * under AppData, numbered file names for files that already exist, folders created on demand,
 * sub-product flags read from AppDomain data, and the HSLA-to-RGB color conversion. AppDomain data
 * lives for the whole process, so Dispose clears every key the tests set before the base class
 * restores the AppData folder.
 */
using System;
using System.IO;
using AlbeTia.Utilities.AppDomainUtils;
using AlbeTia.Utilities.ColorUtilities;
using AlbeTia.Tests.Helpers;
using Xunit;

namespace AlbeTia.Tests
{
    /// <summary>
    /// Public, with a default constructor and settable properties, which XmlSerializer needs in
    /// order to write and read it.
    /// </summary>
    public class SettingsForTest
    {
        public string Name { get; set; }
        public int Count { get; set; }
    }

    /// <summary>AppDomain data and the AppData folder are shared by the process, so these run one after another.</summary>
    [Collection("AppDomainData")]
    public class UtilitiesTests : TemporaryAppData
    {
        /// <summary>
        /// Every AppDomain key that any test here sets; Dispose clears all of them.
        /// </summary>
        private static readonly string[] keys = { "ApplicationData_SubProductE74", "ApplicationData_SubProductE74CLT", "Utilities.Test.Number" };

        public override void Dispose()
        {
            // Setting null removes the value, so the next test starts with no sub-product
            // configured.
            foreach (string key in keys) AppDomain.CurrentDomain.SetData(key, null);
            base.Dispose();
        }

        [Fact]
        public void ApplicationData_SerializeXmlThenDeserializeXml_RoundTripsUnderDefaultFolders()
        {
            ApplicationData.SerializeXml(new SettingsForTest { Name = "walls", Count = 3 }, "settings.xml");

            var read = (SettingsForTest)ApplicationData.DeserializeXml(typeof(SettingsForTest), "settings.xml");

            Assert.Equal(("walls", 3), (read.Name, read.Count));
            // With no tool keys set, both default folder names are used, one inside the other,
            // under the temporary AppData folder.
            Assert.Equal(Path.Combine(appData, "tools4revit", "tools4revit"), ApplicationData.GetApplicationDataAndToolFolder());
            // A file that was never written gives null, not an exception.
            Assert.Null(ApplicationData.DeserializeXml(typeof(SettingsForTest), "missing.xml"));
        }

        [Fact]
        public void ApplicationData_GetFileName_AddIndexKeepsExistingFileAndNumbersTheNewName()
        {
            // FileExistsAction.None gives the plain name; it is written so that the next call
            // finds a file in its place.
            string first = ApplicationData.GetFileName("index.xml", ApplicationData.FileExistsAction.None);
            File.WriteAllText(first, "x");

            // index.xml exists, so AddIndex gives index1.xml, which is also written.
            string second = ApplicationData.GetFileName("index.xml", ApplicationData.FileExistsAction.AddIndex);
            File.WriteAllText(second, "x");
            // index.xml and index1.xml both exist now, so the next free name is index2.xml; that
            // file is never written.
            string third = ApplicationData.GetFileName("index.xml", ApplicationData.FileExistsAction.AddIndex);

            Assert.Equal(new[] { "index1.xml", "index2.xml" }, new[] { Path.GetFileName(second), Path.GetFileName(third) });
            // AddIndex only picks a new name and leaves the existing file in place.
            Assert.True(File.Exists(first));
        }

        [Fact]
        public void ApplicationData_GetFileNameInFolder_FolderNotThereYet_GivesAPathTheFileCanBeWrittenTo()
        {
            // The folder "new" does not exist before this call.
            string path = ApplicationData.GetFileNameInFolder("data.xml", Path.Combine(appData, "new"), ApplicationData.FileExistsAction.None);
            File.WriteAllText(path, "x");

            // File.WriteAllText does not create folders, so the write can only succeed if
            // GetFileNameInFolder created the folder.
            Assert.True(Directory.Exists(Path.Combine(appData, "new")));
        }

        [Fact]
        public void ConfigAppDomain_IsWoodFramingClt_ReadsOnlyTheMainSubProductKey()
        {
            // Any main value seems to count here: "OAK" is also reported as wood framing CLT.
            ConfigAppDomain.SetValue("ApplicationData_SubProductE74", "OAK");
            Assert.True(ConfigAppDomain.IsWoodFramingClt());

            ConfigAppDomain.SetValue("ApplicationData_SubProductE74", "CLT");
            Assert.True(ConfigAppDomain.IsWoodFramingClt());
            // A main key of "CLT" does not also count as Smart Documentation.
            Assert.False(ConfigAppDomain.IsSmartDocumentation());

            ConfigAppDomain.SetValue("ApplicationData_SubProductE74", "FRAMING");
            ConfigAppDomain.SetValue("ApplicationData_SubProductE74CLT", "CLT");
            // With "FRAMING" in the main key, a "CLT" in the second key does not make the result
            // true.
            Assert.False(ConfigAppDomain.IsWoodFramingClt());
        }

        [Fact]
        public void ConfigAppDomain_IsSmartDocumentation_ReadsBothSubProductKeys()
        {
            // "DOCUMENTATION" in the second key alone is enough for Smart Documentation, yet it
            // does not count as wood framing CLT.
            ConfigAppDomain.SetValue("ApplicationData_SubProductE74CLT", "DOCUMENTATION");
            Assert.True(ConfigAppDomain.IsSmartDocumentation());
            Assert.False(ConfigAppDomain.IsWoodFramingClt());

            // The second key is cleared first, so only the main key can make the result true.
            ConfigAppDomain.SetValue("ApplicationData_SubProductE74CLT", null);
            ConfigAppDomain.SetValue("ApplicationData_SubProductE74", "DOCUMENTATION");
            Assert.True(ConfigAppDomain.IsSmartDocumentation());
        }

        [Fact]
        public void ConfigAppDomain_GetValue_MissingKeyGivesDefaultOtherValuesGiveTheirText()
        {
            // No data is set under this key, so the given default comes back.
            Assert.Equal("default", ConfigAppDomain.GetValue("Utilities.Test.Number", "default"));

            // An int stored straight through AppDomain, not through SetValue; GetValue returns its
            // text form.
            AppDomain.CurrentDomain.SetData("Utilities.Test.Number", 42);
            Assert.Equal("42", ConfigAppDomain.GetValue("Utilities.Test.Number", "default"));
        }

        [Fact]
        public void ColorRGB_FromHSLA_ConvertsHueSaturationLightness()
        {
            // Hue 0, full saturation and lightness 0.5 give pure red, and an alpha of 1 becomes
            // 255.
            ColorRGB red = ColorRGB.FromHSLA(0, 1, 0.5, 1);
            Assert.Equal(new byte[] { 255, 0, 0, 255 }, new[] { red.R, red.G, red.B, red.A });

            // A hue of 1 is the full circle, red again; an alpha above 1 is clamped.
            ColorRGB fullCircle = ColorRGB.FromHSLA(1, 1, 0.5, 2);
            // Same red as hue 0, and the alpha of 2 ends at 255, not at an overflowing value.
            Assert.Equal(new byte[] { 255, 0, 0, 255 }, new[] { fullCircle.R, fullCircle.G, fullCircle.B, fullCircle.A });
        }

        [Fact]
        public void ColorRGB_FromHSLA_NegativeAlphaThrows()
        {
            // Unlike an alpha above 1, a negative one is not clamped and throws an
            // OverflowException.
            Assert.Throws<OverflowException>(() => ColorRGB.FromHSLA(0, 1, 0.5, -0.5));
        }
    }
}
