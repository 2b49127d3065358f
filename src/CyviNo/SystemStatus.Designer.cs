namespace BRATEVEL.BTD.Common
{
    partial class SystemStatus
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
            this.BSLabel = new System.Windows.Forms.Label();
            this.BSStatusLabel = new System.Windows.Forms.Label();
            this.UICSLabel = new System.Windows.Forms.Label();
            this.UICSStatusLabel = new System.Windows.Forms.Label();
            this.BCBLabel = new System.Windows.Forms.Label();
            this.BCBStatusLabel = new System.Windows.Forms.Label();
            this.WASLabel = new System.Windows.Forms.Label();
            this.WASStatusLabel = new System.Windows.Forms.Label();
            this.DFLabel = new System.Windows.Forms.Label();
            this.DFStatusLabel = new System.Windows.Forms.Label();
            this.TimeLabel = new System.Windows.Forms.Label();
            this.TimeStatusLabel = new System.Windows.Forms.Label();
            this.OkButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // BSLabel
            // 
            this.BSLabel.Location = new System.Drawing.Point(20, 20);
            this.BSLabel.Name = "BSLabel";
            this.BSLabel.Size = new System.Drawing.Size(130, 20);
            this.BSLabel.TabIndex = 0;
            this.BSLabel.Text = "BS";
            // 
            // BSStatusLabel
            // 
            this.BSStatusLabel.Location = new System.Drawing.Point(160, 20);
            this.BSStatusLabel.Name = "BSStatusLabel";
            this.BSStatusLabel.Size = new System.Drawing.Size(180, 20);
            this.BSStatusLabel.TabIndex = 1;
            this.BSStatusLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // UICSLabel
            // 
            this.UICSLabel.Location = new System.Drawing.Point(20, 48);
            this.UICSLabel.Name = "UICSLabel";
            this.UICSLabel.Size = new System.Drawing.Size(130, 20);
            this.UICSLabel.TabIndex = 2;
            this.UICSLabel.Text = "UICS";
            // 
            // UICSStatusLabel
            // 
            this.UICSStatusLabel.Location = new System.Drawing.Point(160, 48);
            this.UICSStatusLabel.Name = "UICSStatusLabel";
            this.UICSStatusLabel.Size = new System.Drawing.Size(180, 20);
            this.UICSStatusLabel.TabIndex = 3;
            this.UICSStatusLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // BCBLabel
            // 
            this.BCBLabel.Location = new System.Drawing.Point(20, 76);
            this.BCBLabel.Name = "BCBLabel";
            this.BCBLabel.Size = new System.Drawing.Size(130, 20);
            this.BCBLabel.TabIndex = 4;
            this.BCBLabel.Text = "BCB";
            // 
            // BCBStatusLabel
            // 
            this.BCBStatusLabel.Location = new System.Drawing.Point(160, 76);
            this.BCBStatusLabel.Name = "BCBStatusLabel";
            this.BCBStatusLabel.Size = new System.Drawing.Size(180, 20);
            this.BCBStatusLabel.TabIndex = 5;
            this.BCBStatusLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // WASLabel
            // 
            this.WASLabel.Location = new System.Drawing.Point(20, 104);
            this.WASLabel.Name = "WASLabel";
            this.WASLabel.Size = new System.Drawing.Size(130, 20);
            this.WASLabel.TabIndex = 6;
            this.WASLabel.Text = "WAS";
            // 
            // WASStatusLabel
            // 
            this.WASStatusLabel.Location = new System.Drawing.Point(160, 104);
            this.WASStatusLabel.Name = "WASStatusLabel";
            this.WASStatusLabel.Size = new System.Drawing.Size(180, 20);
            this.WASStatusLabel.TabIndex = 7;
            this.WASStatusLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // DFLabel
            // 
            this.DFLabel.Location = new System.Drawing.Point(20, 132);
            this.DFLabel.Name = "DFLabel";
            this.DFLabel.Size = new System.Drawing.Size(130, 20);
            this.DFLabel.TabIndex = 8;
            this.DFLabel.Text = "Direction Finder";
            // 
            // DFStatusLabel
            // 
            this.DFStatusLabel.Location = new System.Drawing.Point(160, 132);
            this.DFStatusLabel.Name = "DFStatusLabel";
            this.DFStatusLabel.Size = new System.Drawing.Size(180, 20);
            this.DFStatusLabel.TabIndex = 9;
            this.DFStatusLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // TimeLabel
            // 
            this.TimeLabel.Location = new System.Drawing.Point(20, 160);
            this.TimeLabel.Name = "TimeLabel";
            this.TimeLabel.Size = new System.Drawing.Size(130, 20);
            this.TimeLabel.TabIndex = 10;
            this.TimeLabel.Text = "BTD Time";
            // 
            // TimeStatusLabel
            // 
            this.TimeStatusLabel.Location = new System.Drawing.Point(160, 160);
            this.TimeStatusLabel.Name = "TimeStatusLabel";
            this.TimeStatusLabel.Size = new System.Drawing.Size(180, 20);
            this.TimeStatusLabel.TabIndex = 11;
            this.TimeStatusLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // OkButton
            // 
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkButton.Location = new System.Drawing.Point(130, 200);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(100, 23);
            this.OkButton.TabIndex = 12;
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = true;
            // 
            // SystemStatus
            // 
            this.AcceptButton = this.OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.OkButton;
            this.ClientSize = new System.Drawing.Size(364, 240);
            this.Controls.Add(this.BSLabel);
            this.Controls.Add(this.BSStatusLabel);
            this.Controls.Add(this.UICSLabel);
            this.Controls.Add(this.UICSStatusLabel);
            this.Controls.Add(this.BCBLabel);
            this.Controls.Add(this.BCBStatusLabel);
            this.Controls.Add(this.WASLabel);
            this.Controls.Add(this.WASStatusLabel);
            this.Controls.Add(this.DFLabel);
            this.Controls.Add(this.DFStatusLabel);
            this.Controls.Add(this.TimeLabel);
            this.Controls.Add(this.TimeStatusLabel);
            this.Controls.Add(this.OkButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SystemStatus";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "System Status";
            this.Load += new System.EventHandler(this.SystemStatus_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label BSLabel;
        private System.Windows.Forms.Label BSStatusLabel;
        private System.Windows.Forms.Label UICSLabel;
        private System.Windows.Forms.Label UICSStatusLabel;
        private System.Windows.Forms.Label BCBLabel;
        private System.Windows.Forms.Label BCBStatusLabel;
        private System.Windows.Forms.Label WASLabel;
        private System.Windows.Forms.Label WASStatusLabel;
        private System.Windows.Forms.Label DFLabel;
        private System.Windows.Forms.Label DFStatusLabel;
        private System.Windows.Forms.Label TimeLabel;
        private System.Windows.Forms.Label TimeStatusLabel;
        private System.Windows.Forms.Button OkButton;
    }
}
