namespace AlbeTia.Revit.Extentions.Common.Controls
{
    partial class ElementBrowser
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.bidBrowser = new global::AlbeTia.Revit.Extentions.Common.Controls.BidBrowser.BidBrowser();
            this.SuspendLayout();
            // 
            // bidBrowser
            // 
            this.bidBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bidBrowser.Name = "bidBrowser";
            this.bidBrowser.TabIndex = 0;
            // 
            // ElementBrowser
            // 
            this.Controls.Add(this.bidBrowser);
            this.Name = "ElementBrowser";
            this.Size = new System.Drawing.Size(600, 300);
            this.ResumeLayout(false);
        }

        public global::AlbeTia.Revit.Extentions.Common.Controls.BidBrowser.BidBrowser bidBrowser;
    }
}
