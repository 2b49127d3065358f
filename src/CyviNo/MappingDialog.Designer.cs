namespace CyviNo
{
    partial class MappingDialog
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
            this.DownloadMapsCheckBox = new System.Windows.Forms.CheckBox();
            this.MapTypeLabel = new System.Windows.Forms.Label();
            this.MapTypeComboBox = new System.Windows.Forms.ComboBox();
            this.LanguageCodeLabel = new System.Windows.Forms.Label();
            this.LanguageCodeTextBox = new System.Windows.Forms.TextBox();
            this.RegionCodeLabel = new System.Windows.Forms.Label();
            this.RegionCodeTextBox = new System.Windows.Forms.TextBox();
            this.ZoomIncrementLabel = new System.Windows.Forms.Label();
            this.ZoomIncrementNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.GoogleServerURLLabel = new System.Windows.Forms.Label();
            this.GoogleServerURLTextBox = new System.Windows.Forms.TextBox();
            this.MapGroupBox = new System.Windows.Forms.GroupBox();
            this.LatitudeLabel = new System.Windows.Forms.Label();
            this.LatitudeTextBox = new System.Windows.Forms.TextBox();
            this.LongitudeLabel = new System.Windows.Forms.Label();
            this.LongitudeTextBox = new System.Windows.Forms.TextBox();
            this.MapWidthLabel = new System.Windows.Forms.Label();
            this.MapWidthValueLabel = new System.Windows.Forms.Label();
            this.ShowMapButton = new System.Windows.Forms.Button();
            this.DownloadMapButton = new System.Windows.Forms.Button();
            this.DeleteMapButton = new System.Windows.Forms.Button();
            this.ClearCacheButton = new System.Windows.Forms.Button();
            this.OkButton = new System.Windows.Forms.Button();
            this.EscCancelButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.ZoomIncrementNumericUpDown)).BeginInit();
            this.MapGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // DownloadMapsCheckBox
            // 
            this.DownloadMapsCheckBox.UseVisualStyleBackColor = true;
            this.DownloadMapsCheckBox.Location = new System.Drawing.Point(20, 15);
            this.DownloadMapsCheckBox.Name = "DownloadMapsCheckBox";
            this.DownloadMapsCheckBox.Size = new System.Drawing.Size(200, 20);
            this.DownloadMapsCheckBox.TabIndex = 0;
            this.DownloadMapsCheckBox.Text = "Download Maps";
            // 
            // MapTypeLabel
            // 
            this.MapTypeLabel.Location = new System.Drawing.Point(20, 48);
            this.MapTypeLabel.Name = "MapTypeLabel";
            this.MapTypeLabel.Size = new System.Drawing.Size(140, 20);
            this.MapTypeLabel.TabIndex = 1;
            this.MapTypeLabel.Text = "Map Type";
            // 
            // MapTypeComboBox
            // 
            this.MapTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MapTypeComboBox.Items.AddRange(new object[] {
            "terrain",
            "roadmap",
            "satellite",
            "hybrid"});
            this.MapTypeComboBox.Location = new System.Drawing.Point(170, 45);
            this.MapTypeComboBox.Name = "MapTypeComboBox";
            this.MapTypeComboBox.Size = new System.Drawing.Size(150, 20);
            this.MapTypeComboBox.TabIndex = 2;
            // 
            // LanguageCodeLabel
            // 
            this.LanguageCodeLabel.Location = new System.Drawing.Point(20, 78);
            this.LanguageCodeLabel.Name = "LanguageCodeLabel";
            this.LanguageCodeLabel.Size = new System.Drawing.Size(140, 20);
            this.LanguageCodeLabel.TabIndex = 3;
            this.LanguageCodeLabel.Text = "Map Language Code";
            // 
            // LanguageCodeTextBox
            // 
            this.LanguageCodeTextBox.Location = new System.Drawing.Point(170, 75);
            this.LanguageCodeTextBox.Name = "LanguageCodeTextBox";
            this.LanguageCodeTextBox.Size = new System.Drawing.Size(150, 20);
            this.LanguageCodeTextBox.TabIndex = 4;
            // 
            // RegionCodeLabel
            // 
            this.RegionCodeLabel.Location = new System.Drawing.Point(20, 108);
            this.RegionCodeLabel.Name = "RegionCodeLabel";
            this.RegionCodeLabel.Size = new System.Drawing.Size(140, 20);
            this.RegionCodeLabel.TabIndex = 5;
            this.RegionCodeLabel.Text = "Region Code";
            // 
            // RegionCodeTextBox
            // 
            this.RegionCodeTextBox.Location = new System.Drawing.Point(170, 105);
            this.RegionCodeTextBox.Name = "RegionCodeTextBox";
            this.RegionCodeTextBox.Size = new System.Drawing.Size(150, 20);
            this.RegionCodeTextBox.TabIndex = 6;
            // 
            // ZoomIncrementLabel
            // 
            this.ZoomIncrementLabel.Location = new System.Drawing.Point(20, 138);
            this.ZoomIncrementLabel.Name = "ZoomIncrementLabel";
            this.ZoomIncrementLabel.Size = new System.Drawing.Size(140, 20);
            this.ZoomIncrementLabel.TabIndex = 7;
            this.ZoomIncrementLabel.Text = "Zoom Increment";
            // 
            // ZoomIncrementNumericUpDown
            // 
            this.ZoomIncrementNumericUpDown.Maximum = new decimal(new int[] { 6, 0, 0, 0 });
            this.ZoomIncrementNumericUpDown.Minimum = new decimal(new int[] { 3, 0, 0, -2147483648 });
            this.ZoomIncrementNumericUpDown.Location = new System.Drawing.Point(170, 135);
            this.ZoomIncrementNumericUpDown.Name = "ZoomIncrementNumericUpDown";
            this.ZoomIncrementNumericUpDown.Size = new System.Drawing.Size(150, 20);
            this.ZoomIncrementNumericUpDown.TabIndex = 8;
            // 
            // GoogleServerURLLabel
            // 
            this.GoogleServerURLLabel.Location = new System.Drawing.Point(20, 168);
            this.GoogleServerURLLabel.Name = "GoogleServerURLLabel";
            this.GoogleServerURLLabel.Size = new System.Drawing.Size(140, 20);
            this.GoogleServerURLLabel.TabIndex = 9;
            this.GoogleServerURLLabel.Text = "Map Server";
            // 
            // GoogleServerURLTextBox
            // 
            this.GoogleServerURLTextBox.Location = new System.Drawing.Point(170, 165);
            this.GoogleServerURLTextBox.Name = "GoogleServerURLTextBox";
            this.GoogleServerURLTextBox.Size = new System.Drawing.Size(220, 20);
            this.GoogleServerURLTextBox.TabIndex = 10;
            // 
            // MapGroupBox
            // 
            this.MapGroupBox.Controls.Add(this.LatitudeLabel);
            this.MapGroupBox.Controls.Add(this.LatitudeTextBox);
            this.MapGroupBox.Controls.Add(this.LongitudeLabel);
            this.MapGroupBox.Controls.Add(this.LongitudeTextBox);
            this.MapGroupBox.Controls.Add(this.MapWidthLabel);
            this.MapGroupBox.Controls.Add(this.MapWidthValueLabel);
            this.MapGroupBox.Controls.Add(this.ShowMapButton);
            this.MapGroupBox.Controls.Add(this.DownloadMapButton);
            this.MapGroupBox.Controls.Add(this.DeleteMapButton);
            this.MapGroupBox.Controls.Add(this.ClearCacheButton);
            this.MapGroupBox.Location = new System.Drawing.Point(12, 200);
            this.MapGroupBox.Name = "MapGroupBox";
            this.MapGroupBox.Size = new System.Drawing.Size(380, 175);
            this.MapGroupBox.TabIndex = 11;
            this.MapGroupBox.Text = "Map";
            this.MapGroupBox.TabStop = false;
            // 
            // LatitudeLabel
            // 
            this.LatitudeLabel.Location = new System.Drawing.Point(10, 28);
            this.LatitudeLabel.Name = "LatitudeLabel";
            this.LatitudeLabel.Size = new System.Drawing.Size(140, 20);
            this.LatitudeLabel.TabIndex = 12;
            this.LatitudeLabel.Text = "Latitude";
            // 
            // LatitudeTextBox
            // 
            this.LatitudeTextBox.Location = new System.Drawing.Point(158, 25);
            this.LatitudeTextBox.Name = "LatitudeTextBox";
            this.LatitudeTextBox.Size = new System.Drawing.Size(150, 20);
            this.LatitudeTextBox.TabIndex = 13;
            // 
            // LongitudeLabel
            // 
            this.LongitudeLabel.Location = new System.Drawing.Point(10, 58);
            this.LongitudeLabel.Name = "LongitudeLabel";
            this.LongitudeLabel.Size = new System.Drawing.Size(140, 20);
            this.LongitudeLabel.TabIndex = 14;
            this.LongitudeLabel.Text = "Longitude";
            // 
            // LongitudeTextBox
            // 
            this.LongitudeTextBox.Location = new System.Drawing.Point(158, 55);
            this.LongitudeTextBox.Name = "LongitudeTextBox";
            this.LongitudeTextBox.Size = new System.Drawing.Size(150, 20);
            this.LongitudeTextBox.TabIndex = 15;
            // 
            // MapWidthLabel
            // 
            this.MapWidthLabel.Location = new System.Drawing.Point(10, 88);
            this.MapWidthLabel.Name = "MapWidthLabel";
            this.MapWidthLabel.Size = new System.Drawing.Size(140, 20);
            this.MapWidthLabel.TabIndex = 16;
            this.MapWidthLabel.Text = "Map Width";
            // 
            // MapWidthValueLabel
            // 
            this.MapWidthValueLabel.Location = new System.Drawing.Point(158, 88);
            this.MapWidthValueLabel.Name = "MapWidthValueLabel";
            this.MapWidthValueLabel.Size = new System.Drawing.Size(150, 20);
            this.MapWidthValueLabel.TabIndex = 17;
            // 
            // ShowMapButton
            // 
            this.ShowMapButton.UseVisualStyleBackColor = true;
            this.ShowMapButton.Click += new System.EventHandler(this.ShowMapButton_Click);
            this.ShowMapButton.Location = new System.Drawing.Point(10, 115);
            this.ShowMapButton.Name = "ShowMapButton";
            this.ShowMapButton.Size = new System.Drawing.Size(115, 23);
            this.ShowMapButton.TabIndex = 18;
            this.ShowMapButton.Text = "Show Cached Map";
            // 
            // DownloadMapButton
            // 
            this.DownloadMapButton.UseVisualStyleBackColor = true;
            this.DownloadMapButton.Click += new System.EventHandler(this.DownloadMapButton_Click);
            this.DownloadMapButton.Location = new System.Drawing.Point(132, 115);
            this.DownloadMapButton.Name = "DownloadMapButton";
            this.DownloadMapButton.Size = new System.Drawing.Size(115, 23);
            this.DownloadMapButton.TabIndex = 19;
            this.DownloadMapButton.Text = "Download Map";
            // 
            // DeleteMapButton
            // 
            this.DeleteMapButton.UseVisualStyleBackColor = true;
            this.DeleteMapButton.Click += new System.EventHandler(this.DeleteMapButton_Click);
            this.DeleteMapButton.Location = new System.Drawing.Point(254, 115);
            this.DeleteMapButton.Name = "DeleteMapButton";
            this.DeleteMapButton.Size = new System.Drawing.Size(115, 23);
            this.DeleteMapButton.TabIndex = 20;
            this.DeleteMapButton.Text = "Delete Cached Map";
            // 
            // ClearCacheButton
            // 
            this.ClearCacheButton.UseVisualStyleBackColor = true;
            this.ClearCacheButton.Click += new System.EventHandler(this.ClearCacheButton_Click);
            this.ClearCacheButton.Location = new System.Drawing.Point(10, 144);
            this.ClearCacheButton.Name = "ClearCacheButton";
            this.ClearCacheButton.Size = new System.Drawing.Size(115, 23);
            this.ClearCacheButton.TabIndex = 21;
            this.ClearCacheButton.Text = "Clear Map Cache";
            // 
            // OkButton
            // 
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            this.OkButton.Location = new System.Drawing.Point(70, 390);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(120, 23);
            this.OkButton.TabIndex = 22;
            this.OkButton.Text = "OK";
            // 
            // EscCancelButton
            // 
            this.EscCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.EscCancelButton.UseVisualStyleBackColor = true;
            this.EscCancelButton.Location = new System.Drawing.Point(210, 390);
            this.EscCancelButton.Name = "EscCancelButton";
            this.EscCancelButton.Size = new System.Drawing.Size(120, 23);
            this.EscCancelButton.TabIndex = 23;
            this.EscCancelButton.Text = "Cancel";
            // 
            // MappingDialog
            // 
            this.AcceptButton = this.OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.EscCancelButton;
            this.ClientSize = new System.Drawing.Size(404, 428);
            this.Controls.Add(this.DownloadMapsCheckBox);
            this.Controls.Add(this.MapTypeLabel);
            this.Controls.Add(this.MapTypeComboBox);
            this.Controls.Add(this.LanguageCodeLabel);
            this.Controls.Add(this.LanguageCodeTextBox);
            this.Controls.Add(this.RegionCodeLabel);
            this.Controls.Add(this.RegionCodeTextBox);
            this.Controls.Add(this.ZoomIncrementLabel);
            this.Controls.Add(this.ZoomIncrementNumericUpDown);
            this.Controls.Add(this.GoogleServerURLLabel);
            this.Controls.Add(this.GoogleServerURLTextBox);
            this.Controls.Add(this.MapGroupBox);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.EscCancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MappingDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Mapping";
            this.Load += new System.EventHandler(this.MappingDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ZoomIncrementNumericUpDown)).EndInit();
            this.MapGroupBox.ResumeLayout(false);
            this.MapGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox DownloadMapsCheckBox;
        private System.Windows.Forms.Label MapTypeLabel;
        private System.Windows.Forms.ComboBox MapTypeComboBox;
        private System.Windows.Forms.Label LanguageCodeLabel;
        private System.Windows.Forms.TextBox LanguageCodeTextBox;
        private System.Windows.Forms.Label RegionCodeLabel;
        private System.Windows.Forms.TextBox RegionCodeTextBox;
        private System.Windows.Forms.Label ZoomIncrementLabel;
        private System.Windows.Forms.NumericUpDown ZoomIncrementNumericUpDown;
        private System.Windows.Forms.Label GoogleServerURLLabel;
        private System.Windows.Forms.TextBox GoogleServerURLTextBox;
        private System.Windows.Forms.GroupBox MapGroupBox;
        private System.Windows.Forms.Label LatitudeLabel;
        private System.Windows.Forms.TextBox LatitudeTextBox;
        private System.Windows.Forms.Label LongitudeLabel;
        private System.Windows.Forms.TextBox LongitudeTextBox;
        private System.Windows.Forms.Label MapWidthLabel;
        private System.Windows.Forms.Label MapWidthValueLabel;
        private System.Windows.Forms.Button ShowMapButton;
        private System.Windows.Forms.Button DownloadMapButton;
        private System.Windows.Forms.Button DeleteMapButton;
        private System.Windows.Forms.Button ClearCacheButton;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button EscCancelButton;
    }
}
