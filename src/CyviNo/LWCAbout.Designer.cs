namespace BRATEVEL.BTD.Common
{
    partial class LWCAbout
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
            this.LogoPictureBox = new System.Windows.Forms.PictureBox();
            this.ProductLabel = new System.Windows.Forms.Label();
            this.VersionLabel = new System.Windows.Forms.Label();
            this.ModuleListView = new System.Windows.Forms.ListView();
            this.ModuleColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.VersionColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.SerialNumberColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.BuildDateColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.PartNumberColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.ModulesNoteLabel = new System.Windows.Forms.Label();
            this.MakerPictureBox = new System.Windows.Forms.PictureBox();
            this.OkButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MakerPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // LogoPictureBox
            // 
            this.LogoPictureBox.Image = global::CyviNo.Properties.Resources.LightningWorksClientAboutLogo;
            this.LogoPictureBox.Location = new System.Drawing.Point(12, 12);
            this.LogoPictureBox.Name = "LogoPictureBox";
            this.LogoPictureBox.Size = new System.Drawing.Size(64, 64);
            this.LogoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.LogoPictureBox.TabIndex = 0;
            this.LogoPictureBox.TabStop = false;
            // 
            // ProductLabel
            // 
            this.ProductLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ProductLabel.Location = new System.Drawing.Point(90, 18);
            this.ProductLabel.Name = "ProductLabel";
            this.ProductLabel.Size = new System.Drawing.Size(420, 24);
            this.ProductLabel.TabIndex = 1;
            this.ProductLabel.Text = "Lightning Works Client";
            // 
            // VersionLabel
            // 
            this.VersionLabel.Location = new System.Drawing.Point(90, 48);
            this.VersionLabel.Name = "VersionLabel";
            this.VersionLabel.Size = new System.Drawing.Size(420, 20);
            this.VersionLabel.TabIndex = 2;
            this.VersionLabel.Text = "Version";
            // 
            // ModuleListView
            // 
            this.ModuleListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ModuleColumnHeader,
            this.VersionColumnHeader,
            this.SerialNumberColumnHeader,
            this.BuildDateColumnHeader,
            this.PartNumberColumnHeader});
            this.ModuleListView.FullRowSelect = true;
            this.ModuleListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.ModuleListView.Location = new System.Drawing.Point(12, 88);
            this.ModuleListView.MultiSelect = false;
            this.ModuleListView.Name = "ModuleListView";
            this.ModuleListView.Size = new System.Drawing.Size(600, 120);
            this.ModuleListView.TabIndex = 3;
            this.ModuleListView.UseCompatibleStateImageBehavior = false;
            this.ModuleListView.View = System.Windows.Forms.View.Details;
            // 
            // ModuleColumnHeader
            // 
            this.ModuleColumnHeader.Name = "ModuleColumnHeader";
            this.ModuleColumnHeader.Text = "Module";
            this.ModuleColumnHeader.Width = 200;
            // 
            // VersionColumnHeader
            // 
            this.VersionColumnHeader.Name = "VersionColumnHeader";
            this.VersionColumnHeader.Text = "Version";
            this.VersionColumnHeader.Width = 90;
            // 
            // SerialNumberColumnHeader
            // 
            this.SerialNumberColumnHeader.Name = "SerialNumberColumnHeader";
            this.SerialNumberColumnHeader.Text = "Serial Number";
            this.SerialNumberColumnHeader.Width = 100;
            // 
            // BuildDateColumnHeader
            // 
            this.BuildDateColumnHeader.Name = "BuildDateColumnHeader";
            this.BuildDateColumnHeader.Text = "Build Date";
            this.BuildDateColumnHeader.Width = 100;
            // 
            // PartNumberColumnHeader
            // 
            this.PartNumberColumnHeader.Name = "PartNumberColumnHeader";
            this.PartNumberColumnHeader.Text = "Part Number";
            this.PartNumberColumnHeader.Width = 100;
            // 
            // ModulesNoteLabel
            // 
            this.ModulesNoteLabel.Location = new System.Drawing.Point(12, 214);
            this.ModulesNoteLabel.Name = "ModulesNoteLabel";
            this.ModulesNoteLabel.Size = new System.Drawing.Size(600, 20);
            this.ModulesNoteLabel.TabIndex = 4;
            this.ModulesNoteLabel.Text = "N/A: not reported by the module.  CN/C: not read, the module could not be reached.";
            // 
            // MakerPictureBox
            // 
            this.MakerPictureBox.Image = global::CyviNo.Properties.Resources.BratevelLogoGreyBackground;
            this.MakerPictureBox.Location = new System.Drawing.Point(12, 240);
            this.MakerPictureBox.Name = "MakerPictureBox";
            this.MakerPictureBox.Size = new System.Drawing.Size(120, 40);
            this.MakerPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.MakerPictureBox.TabIndex = 5;
            this.MakerPictureBox.TabStop = false;
            // 
            // OkButton
            // 
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkButton.Location = new System.Drawing.Point(492, 250);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(120, 23);
            this.OkButton.TabIndex = 6;
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = true;
            // 
            // LWCAbout
            // 
            this.AcceptButton = this.OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.OkButton;
            this.ClientSize = new System.Drawing.Size(624, 292);
            this.Controls.Add(this.LogoPictureBox);
            this.Controls.Add(this.ProductLabel);
            this.Controls.Add(this.VersionLabel);
            this.Controls.Add(this.ModuleListView);
            this.Controls.Add(this.ModulesNoteLabel);
            this.Controls.Add(this.MakerPictureBox);
            this.Controls.Add(this.OkButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LWCAbout";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "About Lightning Works Client";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.LWCAbout_FormClosed);
            this.Load += new System.EventHandler(this.LWCAbout_Load);
            ((System.ComponentModel.ISupportInitialize)(this.LogoPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MakerPictureBox)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox LogoPictureBox;
        private System.Windows.Forms.Label ProductLabel;
        private System.Windows.Forms.Label VersionLabel;
        private System.Windows.Forms.ListView ModuleListView;
        private System.Windows.Forms.ColumnHeader ModuleColumnHeader;
        private System.Windows.Forms.ColumnHeader VersionColumnHeader;
        private System.Windows.Forms.ColumnHeader SerialNumberColumnHeader;
        private System.Windows.Forms.ColumnHeader BuildDateColumnHeader;
        private System.Windows.Forms.ColumnHeader PartNumberColumnHeader;
        private System.Windows.Forms.Label ModulesNoteLabel;
        private System.Windows.Forms.PictureBox MakerPictureBox;
        private System.Windows.Forms.Button OkButton;
    }
}
