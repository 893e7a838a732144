/*
 * Maps an XML configuration with key/value add entries onto classes for XmlSerializer, and runs
 * protected startup only after a licence check passes.
 */
using Ac.Gui.Forms;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
namespace AlbeTia.Licensing
{
    [XmlRoot("configuration")]
    public class DistributorConfiguration
    {
        [XmlElement("appSettings")]
        public AppSettings AppSettings { get; set; }
    }
    public class AppSettings
    {
        /// <summary>
        /// XmlElement on a list makes each add element sit directly under appSettings, with no
        /// wrapping element.
        /// </summary>
        [XmlElement("add")]
        public List<AddElement> Adds { get; set; }
    }
    public class AddElement
    {
        [XmlAttribute("key")]
        public string Key { get; set; }

        [XmlAttribute("value")]
        public string Value { get; set; }
    }
    public static class LicencingValidation
    {
        public static void StartIfValid(Action startProtected, Action checkSoftwarePotentialLicencing)
        {
            try
            {

                if (Licenses.IsSpLicenceValid(checkSoftwarePotentialLicencing))
                {
                    startProtected();
                }
            }
            catch (Exception ex)
            {
                // Failures from the licence check or from startProtected end here and are not
                // rethrown.
                ExceptionHandler.Show(ex);
            }
        }
    }
}
