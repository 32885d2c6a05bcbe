namespace MCFctParser
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TextBox textBoxHeader;
        private System.Windows.Forms.TextBox textBoxSearchPath;
        private System.Windows.Forms.Button buttonHeader;
        private System.Windows.Forms.Button buttonSearchPath;
        private System.Windows.Forms.Button buttonBrowse;
        private System.Windows.Forms.ListView listViewFkt;
        private System.Windows.Forms.ColumnHeader FName;
        private System.Windows.Forms.ColumnHeader Aufrufe;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ColumnHeader InDotNet;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolTip toolTip1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.textBoxHeader = new System.Windows.Forms.TextBox();
            this.textBoxSearchPath = new System.Windows.Forms.TextBox();
            this.buttonHeader = new System.Windows.Forms.Button();
            this.buttonSearchPath = new System.Windows.Forms.Button();
            this.buttonBrowse = new System.Windows.Forms.Button();
            this.listViewFkt = new System.Windows.Forms.ListView();
            this.FName = new System.Windows.Forms.ColumnHeader();
            this.Aufrufe = new System.Windows.Forms.ColumnHeader();
            this.InDotNet = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxHeader
            // 
            this.textBoxHeader.Location = new System.Drawing.Point(12, 21);
            this.textBoxHeader.Name = "textBoxHeader";
            this.textBoxHeader.Size = new System.Drawing.Size(618, 20);
            this.textBoxHeader.TabIndex = 0;
            this.textBoxHeader.TextChanged += new System.EventHandler(this.textBoxHeader_TextChanged);
            // 
            // textBoxSearchPath
            // 
            this.textBoxSearchPath.Location = new System.Drawing.Point(12, 53);
            this.textBoxSearchPath.Name = "textBoxSearchPath";
            this.textBoxSearchPath.Size = new System.Drawing.Size(618, 20);
            this.textBoxSearchPath.TabIndex = 1;
            this.textBoxSearchPath.TextChanged += new System.EventHandler(this.textBoxSearchPath_TextChanged);
            // 
            // buttonHeader
            // 
            this.buttonHeader.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonHeader.Location = new System.Drawing.Point(636, 21);
            this.buttonHeader.Name = "buttonHeader";
            this.buttonHeader.Size = new System.Drawing.Size(74, 20);
            this.buttonHeader.TabIndex = 2;
            this.buttonHeader.Text = "Header";
            this.buttonHeader.UseVisualStyleBackColor = true;
            this.buttonHeader.Click += new System.EventHandler(this.buttonHeader_Click);
            // 
            // buttonSearchPath
            // 
            this.buttonSearchPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSearchPath.Location = new System.Drawing.Point(636, 53);
            this.buttonSearchPath.Name = "buttonSearchPath";
            this.buttonSearchPath.Size = new System.Drawing.Size(74, 20);
            this.buttonSearchPath.TabIndex = 2;
            this.buttonSearchPath.Text = "Quellen";
            this.buttonSearchPath.UseVisualStyleBackColor = true;
            this.buttonSearchPath.Click += new System.EventHandler(this.buttonSearchPath_Click);
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonBrowse.Location = new System.Drawing.Point(231, 85);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new System.Drawing.Size(203, 29);
            this.buttonBrowse.TabIndex = 3;
            this.buttonBrowse.Text = "Start";
            this.buttonBrowse.UseVisualStyleBackColor = true;
            this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
            // 
            // listViewFkt
            // 
            this.listViewFkt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewFkt.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.FName,
            this.Aufrufe,
            this.InDotNet});
            this.listViewFkt.LargeImageList = this.imageList1;
            this.listViewFkt.Location = new System.Drawing.Point(12, 125);
            this.listViewFkt.Name = "listViewFkt";
            this.listViewFkt.OwnerDraw = true;
            this.listViewFkt.Size = new System.Drawing.Size(698, 424);
            this.listViewFkt.SmallImageList = this.imageList1;
            this.listViewFkt.TabIndex = 4;
            this.listViewFkt.UseCompatibleStateImageBehavior = false;
            this.listViewFkt.View = System.Windows.Forms.View.Details;
            this.listViewFkt.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listViewFkt_DrawColumnHeader);
            this.listViewFkt.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listViewFkt_DrawSubItem);
            // 
            // FName
            // 
            this.FName.Text = "Funktions Name";
            this.FName.Width = 200;
            // 
            // Aufrufe
            // 
            this.Aufrufe.Text = "Aufrufe";
            this.Aufrufe.Width = 82;
            // 
            // InDotNet
            // 
            this.InDotNet.Text = ".Net";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "FrageZeichen.jpg");
            this.imageList1.Images.SetKeyName(1, "1058.gif");
            this.imageList1.Images.SetKeyName(2, "967.gif");
            this.imageList1.Images.SetKeyName(3, "fragezeichen_300px.png");
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 561);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(722, 22);
            this.statusStrip1.TabIndex = 5;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(118, 17);
            this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(722, 583);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.listViewFkt);
            this.Controls.Add(this.buttonBrowse);
            this.Controls.Add(this.buttonSearchPath);
            this.Controls.Add(this.buttonHeader);
            this.Controls.Add(this.textBoxSearchPath);
            this.Controls.Add(this.textBoxHeader);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.Text = "Dursuchen von .cpp nach MegaCAD Funktionen";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
