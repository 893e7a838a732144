/*
 * Exercises the licence entry points while the licence check refuses. Each wrapper is expected to
 * catch the refusal thrown by a Check method, show one window whose caption ModalCloser collects,
 * and skip the code after the check. An exception that is not a refusal is expected to show an
 * "Error" window instead. The last test reads distributor settings from an appSettings XML file
 * through XmlSerializer.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using AlbeTia.Licensing;
using AlbeTia.Tests.Helpers;
using Xunit;

namespace AlbeTia.Tests
{
    public class LicensingTests
    {
        [Fact]
        public void LaunchProtectedTool_ShowsNoLicenceWarning_AndStopsAtTheCheck()
        {
            bool ranPastCheck = false;
            // The check runs first inside the action, so ranPastCheck stays false only if the
            // refusal leaves the check as an exception that LaunchProtectedTool catches and turns
            // into the warning.
            var shown = ModalCloser.Run(() => Licenses.LaunchProtectedTool(() =>
            {
                Licenses.CheckForSmartBrowserLicense();
                ranPastCheck = true;
            }));

            Assert.Equal(new[] { "Warning" }, shown);
            Assert.False(ranPastCheck);
        }

        [Fact]
        public void LaunchProtectedTool_OtherFailure_ShowsErrorDialog()
        {
            var shown = ModalCloser.Run(() => Licenses.LaunchProtectedTool(() => throw new InvalidOperationException("broken")));

            Assert.Equal(new[] { "Error" }, shown);
        }

        [Fact]
        public void LaunchProtectedToolFunction_ReturnsFalse()
        {
            bool result = true;
            // result starts at true, so the assertion can pass only if LaunchProtectedToolFunction
            // really returned false and not because the variable kept its initial value.
            ModalCloser.Run(() => result = Licenses.LaunchProtectedToolFunction(() => { Licenses.CheckForBimTreeLicense(); return true; }));

            Assert.False(result);
        }

        [Fact]
        public void IsSpLicenceValid_ReturnsFalse()
        {
            bool result = true;
            // The check method itself is passed, not its result: IsSpLicenceValid calls it and
            // reports the refusal as false after showing the warning.
            var shown = ModalCloser.Run(() => result = Licenses.IsSpLicenceValid(Licenses.CheckForRoofLicense));

            Assert.False(result);
            Assert.Equal(new[] { "Warning" }, shown);
        }

        [Fact]
        public void StartIfValid_DoesNotStart()
        {
            bool started = false;
            ModalCloser.Run(() => LicencingValidation.StartIfValid(() => started = true, Licenses.CheckForSmartHelpLicense));

            Assert.False(started);
        }

        [Fact]
        public void DistributorConfiguration_ReadsAppSettingsFile()
        {
            string path = Path.GetTempFileName();
            // GetTempFileName has already created an empty file, which this call overwrites; the
            // entries are expected back in file order.
            File.WriteAllText(path, "<configuration><appSettings><add key=\"server\" value=\"licences.example\" /><add key=\"port\" value=\"8080\" /></appSettings></configuration>");
            DistributorConfiguration config;
            using (var reader = File.OpenText(path))
                config = (DistributorConfiguration)new XmlSerializer(typeof(DistributorConfiguration)).Deserialize(reader);
            File.Delete(path);

            Assert.Equal(new[] { "server=licences.example", "port=8080" }, config.AppSettings.Adds.Select(a => a.Key + "=" + a.Value));
        }
    }
}
