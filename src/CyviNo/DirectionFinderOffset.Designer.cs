namespace CyviNo
{
    partial class DirectionFinderOffset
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
            this.DirectionFinderOffsetValue = new System.Windows.Forms.NumericUpDown();
            this.OkButton = new System.Windows.Forms.Button();
            this.EscCancelButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.DirectionFinderOffsetValue)).BeginInit();
            this.SuspendLayout();
            // 
            // DirectionFinderOffsetValue
            // 
            this.DirectionFinderOffsetValue.Location = new System.Drawing.Point(84, 45);
            this.DirectionFinderOffsetValue.Maximum = new decimal(new int[] { 180, 0, 0, 0 });
            this.DirectionFinderOffsetValue.Minimum = new decimal(new int[] { 180, 0, 0, -2147483648 });
            this.DirectionFinderOffsetValue.Name = "DirectionFinderOffsetValue";
            this.DirectionFinderOffsetValue.Size = new System.Drawing.Size(120, 20);
            this.DirectionFinderOffsetValue.TabIndex = 0;
            // 
            // OkButton
            // 
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkButton.Location = new System.Drawing.Point(13, 93);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(120, 23);
            this.OkButton.TabIndex = 6;
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = true;
            // 
            // EscCancelButton
            // 
            this.EscCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.EscCancelButton.Location = new System.Drawing.Point(151, 93);
            this.EscCancelButton.Name = "EscCancelButton";
            this.EscCancelButton.Size = new System.Drawing.Size(120, 23);
            this.EscCancelButton.TabIndex = 7;
            this.EscCancelButton.Text = "Cancel";
            this.EscCancelButton.UseVisualStyleBackColor = true;
            // 
            // DirectionFinderOffset
            // 
            this.AcceptButton = this.OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.EscCancelButton;
            this.ClientSize = new System.Drawing.Size(284, 159);
            this.ControlBox = false;
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.EscCancelButton);
            this.Controls.Add(this.DirectionFinderOffsetValue);
            this.Name = "DirectionFinderOffset";
            this.ShowInTaskbar = false;
            this.Text = "Set Direction Finder Offset";
            this.Load += new System.EventHandler(this.DirectionFinderOffsetForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DirectionFinderOffsetValue)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.NumericUpDown DirectionFinderOffsetValue;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button EscCancelButton;
    }
}
