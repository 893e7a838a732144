namespace AlbeTia.Revit.Extentions.Common.Controls.BidBrowser
{
    partial class BidBrowser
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
            this.components = new System.ComponentModel.Container();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.cmGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miCheckSelected = new System.Windows.Forms.ToolStripMenuItem();
            this.miUncheckSelected = new System.Windows.Forms.ToolStripMenuItem();
            this.miShowAllRows = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.btGeneric1 = new System.Windows.Forms.Button();
            this.labelRowCount = new System.Windows.Forms.Label();
            this.labelRowCountValue = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.cmGrid.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.ContextMenuStrip = this.cmGrid;
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.TabIndex = 0;
            this.dataGridView.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dataGridView_DataBindingComplete);
            // 
            // cmGrid
            // 
            this.cmGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miCheckSelected,
            this.miUncheckSelected,
            this.miShowAllRows,
            this.toolStripSeparator1});
            this.cmGrid.Name = "cmGrid";
            // 
            // miCheckSelected
            // 
            this.miCheckSelected.Name = "miCheckSelected";
            this.miCheckSelected.Size = new System.Drawing.Size(203, 22);
            this.miCheckSelected.Click += new System.EventHandler(this.miCheckSelected_Click);
            // 
            // miUncheckSelected
            // 
            this.miUncheckSelected.Name = "miUncheckSelected";
            this.miUncheckSelected.Size = new System.Drawing.Size(203, 22);
            this.miUncheckSelected.Click += new System.EventHandler(this.miUncheckSelected_Click);
            // 
            // miShowAllRows
            // 
            this.miShowAllRows.Name = "miShowAllRows";
            this.miShowAllRows.Size = new System.Drawing.Size(203, 22);
            this.miShowAllRows.Click += new System.EventHandler(this.miShowAllRows_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.AutoSize = true;
            this.tableLayoutPanel4.ColumnCount = 5;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel4.Controls.Add(this.btGeneric1, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelRowCount, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelRowCountValue, 2, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel4.TabIndex = 1;
            // 
            // btGeneric1
            // 
            this.btGeneric1.AutoSize = true;
            this.btGeneric1.Name = "btGeneric1";
            this.btGeneric1.TabIndex = 0;
            this.btGeneric1.UseVisualStyleBackColor = true;
            this.btGeneric1.Click += new System.EventHandler(this.btGeneric1_Click);
            // 
            // labelRowCount
            // 
            this.labelRowCount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelRowCount.AutoSize = true;
            this.labelRowCount.Name = "labelRowCount";
            // 
            // labelRowCountValue
            // 
            this.labelRowCountValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelRowCountValue.AutoSize = true;
            this.labelRowCountValue.Name = "labelRowCountValue";
            // 
            // BidBrowser
            // 
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.tableLayoutPanel4);
            this.Name = "BidBrowser";
            this.Size = new System.Drawing.Size(600, 300);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.cmGrid.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.DataGridView dataGridView;
        public System.Windows.Forms.ContextMenuStrip cmGrid;
        private System.Windows.Forms.ToolStripMenuItem miCheckSelected;
        private System.Windows.Forms.ToolStripMenuItem miUncheckSelected;
        private System.Windows.Forms.ToolStripMenuItem miShowAllRows;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        public System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        public System.Windows.Forms.Button btGeneric1;
        public System.Windows.Forms.Label labelRowCount;
        public System.Windows.Forms.Label labelRowCountValue;
    }
}
