/*
 * Checks string lookup for localization: a key is answered from the strings of the assembly that
 * asks, a missing key yields the given default or else the key itself, and SetControlsText gives a
 * form and the controls nested in it the text stored under each one's Name.
 */
using System.Windows.Forms;
using Ac.Mui;
using AlbeTia.SmartBrowser.Mui;
using Xunit;

namespace AlbeTia.Tests
{
    public class LocalizationTests
    {
        [Fact]
        public void GetString_AnswersFromTheAskingAssemblysOwnStrings()
        {
            Assert.Equal("Cancel", Localization.GetString("buttonCancel"));
            // SmartBrowserMui asks its own assembly, which has no text for the key.
            Assert.Equal("buttonCancel", SmartBrowserMui.GetString("buttonCancel"));
        }

        [Fact]
        public void GetString_KeyWithoutText_GivesDefaultElseKey()
        {
            Assert.Equal("fallback", Localization.GetString(typeof(LocalizationTests).Assembly, "noSuchKey", "fallback"));
            Assert.Equal("noSuchKey", Localization.GetString("noSuchKey"));
        }

        [Fact]
        public void SetControlsText_SetsTextOfNamedControlsInsideTheContainer()
        {
            using (var form = new Form { Name = "LocalizationForm" })
            {
                var panel = new Panel { Name = "panel", Text = "p" };
                var button = new Button { Name = "buttonCancel", Text = "x" };
                panel.Controls.Add(button);
                form.Controls.Add(panel);

                // The form and the button nested inside the panel get their text from this
                // assembly's strings by Name; the panel has no entry and keeps "p".
                Localization.SetControlsText(form);

                Assert.Equal(new[] { "Localized form", "p", "Cancel" }, new[] { form.Text, panel.Text, button.Text });
            }
        }
    }
}
