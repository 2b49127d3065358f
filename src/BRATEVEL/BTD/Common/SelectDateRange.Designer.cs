namespace BRATEVEL.BTD.Common
{
    partial class SelectDateRange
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
            this.StartLabel = new System.Windows.Forms.Label();
            this.StartDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.StopLabel = new System.Windows.Forms.Label();
            this.StopDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.MessageLabel = new System.Windows.Forms.Label();
            this.OkButton = new System.Windows.Forms.Button();
            this.EscCancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // StartLabel
            // 
            this.StartLabel.Location = new System.Drawing.Point(12, 18);
            this.StartLabel.Name = "StartLabel";
            this.StartLabel.Size = new System.Drawing.Size(80, 20);
            this.StartLabel.TabIndex = 0;
            this.StartLabel.Text = "Start";
            // 
            // StartDateTimePicker
            // 
            this.StartDateTimePicker.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.StartDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.StartDateTimePicker.Location = new System.Drawing.Point(98, 15);
            this.StartDateTimePicker.Name = "StartDateTimePicker";
            this.StartDateTimePicker.Size = new System.Drawing.Size(160, 20);
            this.StartDateTimePicker.TabIndex = 1;
            // 
            // StopLabel
            // 
            this.StopLabel.Location = new System.Drawing.Point(12, 48);
            this.StopLabel.Name = "StopLabel";
            this.StopLabel.Size = new System.Drawing.Size(80, 20);
            this.StopLabel.TabIndex = 2;
            this.StopLabel.Text = "Stop";
            // 
            // StopDateTimePicker
            // 
            this.StopDateTimePicker.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.StopDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.StopDateTimePicker.Location = new System.Drawing.Point(98, 45);
            this.StopDateTimePicker.Name = "StopDateTimePicker";
            this.StopDateTimePicker.Size = new System.Drawing.Size(160, 20);
            this.StopDateTimePicker.TabIndex = 3;
            // 
            // MessageLabel
            // 
            this.MessageLabel.ForeColor = System.Drawing.Color.Red;
            this.MessageLabel.Location = new System.Drawing.Point(12, 74);
            this.MessageLabel.Name = "MessageLabel";
            this.MessageLabel.Size = new System.Drawing.Size(246, 20);
            this.MessageLabel.TabIndex = 4;
            // 
            // OkButton
            // 
            this.OkButton.Location = new System.Drawing.Point(22, 100);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(100, 23);
            this.OkButton.TabIndex = 5;
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // EscCancelButton
            // 
            this.EscCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.EscCancelButton.Location = new System.Drawing.Point(148, 100);
            this.EscCancelButton.Name = "EscCancelButton";
            this.EscCancelButton.Size = new System.Drawing.Size(100, 23);
            this.EscCancelButton.TabIndex = 6;
            this.EscCancelButton.Text = "Cancel";
            this.EscCancelButton.UseVisualStyleBackColor = true;
            // 
            // SelectDateRange
            // 
            this.AcceptButton = this.OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.EscCancelButton;
            this.ClientSize = new System.Drawing.Size(270, 135);
            this.ControlBox = false;
            this.Controls.Add(this.StartLabel);
            this.Controls.Add(this.StartDateTimePicker);
            this.Controls.Add(this.StopLabel);
            this.Controls.Add(this.StopDateTimePicker);
            this.Controls.Add(this.MessageLabel);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.EscCancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "SelectDateRange";
            this.ShowInTaskbar = false;
            this.Text = "Select Date Range";
            this.Load += new System.EventHandler(this.SelectDateRange_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label StartLabel;
        private System.Windows.Forms.DateTimePicker StartDateTimePicker;
        private System.Windows.Forms.Label StopLabel;
        private System.Windows.Forms.DateTimePicker StopDateTimePicker;
        private System.Windows.Forms.Label MessageLabel;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button EscCancelButton;
    }
}
