/*
 * Lets the user choose the folder from which materials data is loaded and stores that choice in
 * MaterialsDataLoadConfiguration.xml through the application-data helper. The constructor reads
 * the stored settings; if they are missing, unreadable or point to a folder that no longer exists,
 * it replaces them with the Metric subfolder of the installed library and writes that default
 * back. Load shows the path and Browse fills the text box. OK saves the path only if the folder
 * exists, then closes with OK. Position and size are remembered in static fields between
 * instances.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AlbeTia.Utilities;
using AppDomainUtils = AlbeTia.Utilities.AppDomainUtils;
using AlbeTia.Revit.UValue.GlobalParameters;
using System.IO;
using AlbeTia.Revit.UValue;
using AlbeTia.Revit.UValue.UValue;

namespace AlbeTia.Revit.UValue.Forms
{
    ///Here the user, can chose the direction of the puth for the folder that he/she wants to read data 
    public class LoadSettingsForm : Form, Revit.Extentions.Utilities.IF1Help
    {
        #region Declarations
        /// <summary>
        /// Holds the current configuration. It is set by the end of the constructor, and after a
        /// successful OK it holds the newly chosen path.
        /// </summary>
        public DataLoadConfigurationFields saveSettings { get; set; }
        #endregion
        #region Variables
        /// <summary>
        /// Holds the last closed position and size, shared by every instance in the process; an X
        /// of zero means nothing is stored yet.
        /// </summary>
        private static int _locationX;
        private static int _locationY;

        #region Size of the form
        private static int _formHeight;
        private static int _formWidth;
        #endregion

        #endregion

        #region FormEvents AND FormRelated
        /// <summary>
        /// Reads the saved settings, or creates and saves the default ones.
        /// </summary>
        public LoadSettingsForm()
        {
            InitializeComponent();
            Ac.Mui.Localization.SetControlsText(this);
            // This empty instance only supplies the type for deserialisation.
            saveSettings = new DataLoadConfigurationFields();
            
            #region Check if there is a xml file with settings
            // Check if there is xml file
            try
            {
                // A stored path that no longer exists on disk is treated like a missing or
                // unreadable file, so the default is rebuilt below.
                saveSettings = (DataLoadConfigurationFields)(AppDomainUtils.ApplicationData.DeserializeXml(saveSettings.GetType(), "MaterialsDataLoadConfiguration.xml"));

                // ako ne postoji location, onda je saveSettings null
                if (saveSettings != null && !Directory.Exists(saveSettings.Path))
                {
                    saveSettings = null;
                }
            }
            catch (Exception ex)
            {
                saveSettings = null;
            }

            if (saveSettings == null)
            {
                // The default is the "Metric" subfolder of the installed library location.
                //izvuce se lib location
                string location = Path.Combine(Revit.Extentions.Utilities.LibraryUtilities.GetInstalledLibraryLocation(CurrentComponent.InstalledComponent?.LibraryLocation),"Metric");

                saveSettings = new DataLoadConfigurationFields( location);
                try
                {
                    // The default is written at once, so the next opening finds a file with an
                    // existing folder.
                    AppDomainUtils.ApplicationData.SerializeXml(saveSettings, "MaterialsDataLoadConfiguration.xml");
                }
                catch (Exception ex)
                {
                    // Only a warning: the form stays usable and opens on the default.
                    MessageBox.Show(ex.Message, CurrentPackage.Package.DisplayName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            #endregion

        }
        
        private void LoadSettingsForm_Load(object sender, EventArgs e)
        {
            // setting position, lastly opened or has been showed by default
            SetPosition();

            // An empty path leaves the text box at its designer value.
            if (!string.IsNullOrEmpty(saveSettings.Path))
            {
                textBoxDirectoryPath.Text = saveSettings.Path;
            }
        }
        #endregion
        #region Location settings

        /// <summary>
        /// Open folder Dialog, witch saves the selected destination in a textbox path.
        /// </summary>
        private void buttonDirectory_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog showFolderDialog;
            try
            {
                using (showFolderDialog = new FolderBrowserDialog())
                {
                    // The dialog result is not checked. A new dialog starts with an empty
                    // SelectedPath, so cancelling leaves the text box as it was.
                    showFolderDialog.ShowDialog();

                    if (!string.IsNullOrEmpty(showFolderDialog.SelectedPath))
                    {
                        // procitaj i smesti
                        textBoxDirectoryPath.Text = showFolderDialog.SelectedPath;
                    }
                }
            }
            catch (Exception exp)
            {
                // Any failure while browsing closes the whole form with Cancel.
                MessageBox.Show(exp.Message, CurrentPackage.Package.DisplayName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // && binds tighter than ||, so the test reads (enabled and blank) or folder missing. A
            // blank text also fails Directory.Exists, so any text that is not an existing folder
            // shows the message and the form stays open.
            if (textBoxDirectoryPath.Enabled && textBoxDirectoryPath.Text.Trim().Length == 0 ||
                !Directory.Exists(textBoxDirectoryPath.Text.Trim()))
            {
                MessageBox.Show(Ac.Mui.Localization.GetString("messageSelectFolder"), CurrentPackage.Package.DisplayName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // Store the settings (changes data in the memory)
                // overwrite the last data
                saveSettings = new DataLoadConfigurationFields(textBoxDirectoryPath.Text);

                // Save memory data to disk
                try
                {
                    // saveSettings already holds the new path before the write, so it stays
                    // changed in memory even if writing fails.
                    AppDomainUtils.ApplicationData.SerializeXml(saveSettings, "MaterialsDataLoadConfiguration.xml");
                    DialogResult = DialogResult.OK;
                }
                catch (Exception exp)
                {
                    MessageBox.Show(exp.Message + Ac.Mui.Localization.GetString("messagePleaseDeleteThisFile"), CurrentPackage.Package.DisplayName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // On a write error the form closes with Cancel, and the file-deletion hint is
                    // appended to the error message.
                    DialogResult = DialogResult.Cancel;
                    Close();
                }
                // Closes with the DialogResult set above.
                Close();
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Closing a modal form without a DialogResult makes ShowDialog return Cancel, and
            // saveSettings keeps what the constructor loaded.
            Close();
        }

        #endregion

        #region remember position
        /// <summary>
        /// Setting the location to the last point of the closed form, also a necessary progress, for saving or bringing the last position
        /// of the form.
        /// </summary>
        private void LoadSettingsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The values go into static fields, so the next LoadSettingsForm in this process opens
            // where this one was closed.
            _locationX = Location.X;
            _locationY = Location.Y;

            //NEKO reseno (dvostruko koriscenje dal ova formaotvorena AutoSize vs saveLocation 
            _formHeight = Height;
            _formWidth = Width;
        }

        /// <summary>
        /// The method to the last closed location.
        /// </summary>
        private void SetPosition()
        {
            // When no position is stored, nothing is set here and the designer's CenterScreen
            // start position applies.
            if (_locationX != 0)
            {
                Location = new Point(_locationX, _locationY);
                Size = new Size(_formWidth, _formHeight);
            }
        }
        #endregion

        #region Help

        public void OpenHelp(object sender, HelpEventArgs hlpevent)
        {
            AppDomainUtils.ConfigAppDomain.ShowHelp();
        }
        #endregion

        #region Designer

        private System.ComponentModel.IContainer components;
        private Button buttonDirectory;
        private Button buttonOk;
        private Button buttonCancel;
        private TextBox textBoxDirectoryPath;
        private Label labelSaveDirectory;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The FixedSingle border combined with AutoSize GrowAndShrink fits the window to the path
        /// row and the button row.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonDirectory = new Button();
            this.buttonOk = new Button();
            this.buttonCancel = new Button();
            this.textBoxDirectoryPath = new TextBox();
            this.labelSaveDirectory = new Label();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonDirectory
            // 
            this.buttonDirectory.Anchor = AnchorStyles.Right;
            this.buttonDirectory.AutoSize = true;
            this.buttonDirectory.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.buttonDirectory.Location = new Point(480, 3);
            this.buttonDirectory.MinimumSize = new Size(80, 23);
            this.buttonDirectory.Name = "buttonDirectory";
            this.buttonDirectory.Size = new Size(80, 23);
            this.buttonDirectory.TabIndex = 0;
            this.buttonDirectory.Text = "Browse";
            this.buttonDirectory.UseVisualStyleBackColor = true;
            this.buttonDirectory.Click += new EventHandler(this.buttonDirectory_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = AnchorStyles.Left;
            this.buttonOk.AutoSize = true;
            this.buttonOk.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.buttonOk.Location = new Point(3, 3);
            this.buttonOk.MinimumSize = new Size(80, 23);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new Size(80, 23);
            this.buttonOk.TabIndex = 1;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new EventHandler(this.buttonSave_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = AnchorStyles.Left;
            this.buttonCancel.AutoSize = true;
            this.buttonCancel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.buttonCancel.Location = new Point(89, 3);
            this.buttonCancel.MinimumSize = new Size(80, 23);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(80, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // textBoxDirectoryPath
            // 
            this.textBoxDirectoryPath.Anchor = AnchorStyles.Left;
            this.textBoxDirectoryPath.Location = new Point(76, 4);
            this.textBoxDirectoryPath.Name = "textBoxDirectoryPath";
            this.textBoxDirectoryPath.Size = new Size(398, 20);
            this.textBoxDirectoryPath.TabIndex = 5;
            // 
            // labelSaveDirectory
            // 
            this.labelSaveDirectory.Anchor = AnchorStyles.Left;
            this.labelSaveDirectory.AutoSize = true;
            this.labelSaveDirectory.Location = new Point(3, 8);
            this.labelSaveDirectory.Name = "labelSaveDirectory";
            this.labelSaveDirectory.Size = new Size(67, 13);
            this.labelSaveDirectory.TabIndex = 6;
            this.labelSaveDirectory.Text = "File Location";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.labelSaveDirectory, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxDirectoryPath, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonDirectory, 2, 0);
            this.tableLayoutPanel1.Location = new Point(12, 12);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.Size = new Size(563, 29);
            this.tableLayoutPanel1.TabIndex = 7;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.buttonCancel, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.buttonOk, 0, 0);
            this.tableLayoutPanel2.Location = new Point(403, 52);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.Size = new Size(172, 29);
            this.tableLayoutPanel2.TabIndex = 8;
            // 
            // LoadSettingsForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ClientSize = new Size(582, 93);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.tableLayoutPanel2);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Location = new Point(100, 100);
            this.MinimumSize = new Size(352, 118);
            this.Name = "LoadSettingsForm";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Materials Data Load Configuration";
            this.FormClosing += new FormClosingEventHandler(this.LoadSettingsForm_FormClosing);
            this.Load += new EventHandler(this.LoadSettingsForm_Load);
            this.HelpRequested += new HelpEventHandler(this.OpenHelp);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        
    }
}
