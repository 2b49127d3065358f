namespace BRATEVEL.BTD.NetworkSettings
{
    partial class NetworkSettingsDialog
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
            this.BroadcastPortLabel = new System.Windows.Forms.Label();
            this.BroadcastPortNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.ConnectionPortLabel = new System.Windows.Forms.Label();
            this.ConnectionPortNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.SpecifyServerAddressCheckBox = new System.Windows.Forms.CheckBox();
            this.SpecifiedServerAddressTextBox = new System.Windows.Forms.TextBox();
            this.UserNameLabel = new System.Windows.Forms.Label();
            this.UserNameTextBox = new System.Windows.Forms.TextBox();
            this.PasswordLabel = new System.Windows.Forms.Label();
            this.PasswordTextBox = new System.Windows.Forms.TextBox();
            this.StatusLabel = new System.Windows.Forms.Label();
            this.StatusValueLabel = new System.Windows.Forms.Label();
            this.PreviousHostsGroupBox = new System.Windows.Forms.GroupBox();
            this.PreviousHostsListBox = new System.Windows.Forms.ListBox();
            this.HostNameTextBox = new System.Windows.Forms.TextBox();
            this.RenameHostButton = new System.Windows.Forms.Button();
            this.RemoveHostButton = new System.Windows.Forms.Button();
            this.MessageLabel = new System.Windows.Forms.Label();
            this.OkButton = new System.Windows.Forms.Button();
            this.EscCancelButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.BroadcastPortNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ConnectionPortNumericUpDown)).BeginInit();
            this.PreviousHostsGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // BroadcastPortLabel
            // 
            this.BroadcastPortLabel.Location = new System.Drawing.Point(12, 18);
            this.BroadcastPortLabel.Name = "BroadcastPortLabel";
            this.BroadcastPortLabel.Size = new System.Drawing.Size(150, 20);
            this.BroadcastPortLabel.TabIndex = 0;
            this.BroadcastPortLabel.Text = "Broadcast Port";
            // 
            // BroadcastPortNumericUpDown
            // 
            this.BroadcastPortNumericUpDown.Location = new System.Drawing.Point(170, 15);
            this.BroadcastPortNumericUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.BroadcastPortNumericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.BroadcastPortNumericUpDown.Name = "BroadcastPortNumericUpDown";
            this.BroadcastPortNumericUpDown.Size = new System.Drawing.Size(80, 20);
            this.BroadcastPortNumericUpDown.TabIndex = 1;
            this.BroadcastPortNumericUpDown.Value = new decimal(new int[] { 25267, 0, 0, 0 });
            // 
            // ConnectionPortLabel
            // 
            this.ConnectionPortLabel.Location = new System.Drawing.Point(12, 48);
            this.ConnectionPortLabel.Name = "ConnectionPortLabel";
            this.ConnectionPortLabel.Size = new System.Drawing.Size(150, 20);
            this.ConnectionPortLabel.TabIndex = 2;
            this.ConnectionPortLabel.Text = "Connection Port";
            // 
            // ConnectionPortNumericUpDown
            // 
            this.ConnectionPortNumericUpDown.Location = new System.Drawing.Point(170, 45);
            this.ConnectionPortNumericUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.ConnectionPortNumericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.ConnectionPortNumericUpDown.Name = "ConnectionPortNumericUpDown";
            this.ConnectionPortNumericUpDown.Size = new System.Drawing.Size(80, 20);
            this.ConnectionPortNumericUpDown.TabIndex = 3;
            this.ConnectionPortNumericUpDown.Value = new decimal(new int[] { 25267, 0, 0, 0 });
            // 
            // SpecifyServerAddressCheckBox
            // 
            this.SpecifyServerAddressCheckBox.Location = new System.Drawing.Point(12, 75);
            this.SpecifyServerAddressCheckBox.Name = "SpecifyServerAddressCheckBox";
            this.SpecifyServerAddressCheckBox.Size = new System.Drawing.Size(150, 20);
            this.SpecifyServerAddressCheckBox.TabIndex = 4;
            this.SpecifyServerAddressCheckBox.Text = "Fixed Server Address";
            this.SpecifyServerAddressCheckBox.UseVisualStyleBackColor = true;
            this.SpecifyServerAddressCheckBox.CheckedChanged += new System.EventHandler(this.SpecifyServerAddressCheckBox_CheckedChanged);
            // 
            // SpecifiedServerAddressTextBox
            // 
            this.SpecifiedServerAddressTextBox.Location = new System.Drawing.Point(170, 75);
            this.SpecifiedServerAddressTextBox.Name = "SpecifiedServerAddressTextBox";
            this.SpecifiedServerAddressTextBox.Size = new System.Drawing.Size(250, 20);
            this.SpecifiedServerAddressTextBox.TabIndex = 5;
            // 
            // UserNameLabel
            // 
            this.UserNameLabel.Location = new System.Drawing.Point(12, 108);
            this.UserNameLabel.Name = "UserNameLabel";
            this.UserNameLabel.Size = new System.Drawing.Size(150, 20);
            this.UserNameLabel.TabIndex = 6;
            this.UserNameLabel.Text = "User Name";
            // 
            // UserNameTextBox
            // 
            this.UserNameTextBox.Location = new System.Drawing.Point(170, 105);
            this.UserNameTextBox.Name = "UserNameTextBox";
            this.UserNameTextBox.Size = new System.Drawing.Size(250, 20);
            this.UserNameTextBox.TabIndex = 7;
            // 
            // PasswordLabel
            // 
            this.PasswordLabel.Location = new System.Drawing.Point(12, 138);
            this.PasswordLabel.Name = "PasswordLabel";
            this.PasswordLabel.Size = new System.Drawing.Size(150, 20);
            this.PasswordLabel.TabIndex = 8;
            this.PasswordLabel.Text = "Password";
            // 
            // PasswordTextBox
            // 
            this.PasswordTextBox.Location = new System.Drawing.Point(170, 135);
            this.PasswordTextBox.Name = "PasswordTextBox";
            this.PasswordTextBox.Size = new System.Drawing.Size(250, 20);
            this.PasswordTextBox.TabIndex = 9;
            this.PasswordTextBox.UseSystemPasswordChar = true;
            this.PasswordTextBox.TextChanged += new System.EventHandler(this.PasswordTextBox_TextChanged);
            // 
            // StatusLabel
            // 
            this.StatusLabel.Location = new System.Drawing.Point(12, 168);
            this.StatusLabel.Name = "StatusLabel";
            this.StatusLabel.Size = new System.Drawing.Size(150, 20);
            this.StatusLabel.TabIndex = 10;
            this.StatusLabel.Text = "Status";
            // 
            // StatusValueLabel
            // 
            this.StatusValueLabel.Location = new System.Drawing.Point(170, 168);
            this.StatusValueLabel.Name = "StatusValueLabel";
            this.StatusValueLabel.Size = new System.Drawing.Size(250, 20);
            this.StatusValueLabel.TabIndex = 11;
            // 
            // PreviousHostsGroupBox
            // 
            this.PreviousHostsGroupBox.Controls.Add(this.PreviousHostsListBox);
            this.PreviousHostsGroupBox.Controls.Add(this.HostNameTextBox);
            this.PreviousHostsGroupBox.Controls.Add(this.RenameHostButton);
            this.PreviousHostsGroupBox.Controls.Add(this.RemoveHostButton);
            this.PreviousHostsGroupBox.Location = new System.Drawing.Point(12, 195);
            this.PreviousHostsGroupBox.Name = "PreviousHostsGroupBox";
            this.PreviousHostsGroupBox.Size = new System.Drawing.Size(410, 150);
            this.PreviousHostsGroupBox.TabIndex = 12;
            this.PreviousHostsGroupBox.TabStop = false;
            this.PreviousHostsGroupBox.Text = "Previous Hosts";
            // 
            // PreviousHostsListBox
            // 
            this.PreviousHostsListBox.Location = new System.Drawing.Point(10, 20);
            this.PreviousHostsListBox.Name = "PreviousHostsListBox";
            this.PreviousHostsListBox.Size = new System.Drawing.Size(250, 121);
            this.PreviousHostsListBox.TabIndex = 0;
            this.PreviousHostsListBox.SelectedIndexChanged += new System.EventHandler(this.PreviousHostsListBox_SelectedIndexChanged);
            // 
            // HostNameTextBox
            // 
            this.HostNameTextBox.Location = new System.Drawing.Point(270, 20);
            this.HostNameTextBox.Name = "HostNameTextBox";
            this.HostNameTextBox.Size = new System.Drawing.Size(130, 20);
            this.HostNameTextBox.TabIndex = 1;
            // 
            // RenameHostButton
            // 
            this.RenameHostButton.Location = new System.Drawing.Point(270, 50);
            this.RenameHostButton.Name = "RenameHostButton";
            this.RenameHostButton.Size = new System.Drawing.Size(130, 23);
            this.RenameHostButton.TabIndex = 2;
            this.RenameHostButton.Text = "Rename";
            this.RenameHostButton.UseVisualStyleBackColor = true;
            this.RenameHostButton.Click += new System.EventHandler(this.RenameHostButton_Click);
            // 
            // RemoveHostButton
            // 
            this.RemoveHostButton.Location = new System.Drawing.Point(270, 80);
            this.RemoveHostButton.Name = "RemoveHostButton";
            this.RemoveHostButton.Size = new System.Drawing.Size(130, 23);
            this.RemoveHostButton.TabIndex = 3;
            this.RemoveHostButton.Text = "Remove";
            this.RemoveHostButton.UseVisualStyleBackColor = true;
            this.RemoveHostButton.Click += new System.EventHandler(this.RemoveHostButton_Click);
            // 
            // MessageLabel
            // 
            this.MessageLabel.ForeColor = System.Drawing.Color.Red;
            this.MessageLabel.Location = new System.Drawing.Point(12, 355);
            this.MessageLabel.Name = "MessageLabel";
            this.MessageLabel.Size = new System.Drawing.Size(410, 20);
            this.MessageLabel.TabIndex = 13;
            // 
            // OkButton
            // 
            this.OkButton.Location = new System.Drawing.Point(90, 385);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(120, 23);
            this.OkButton.TabIndex = 14;
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // EscCancelButton
            // 
            this.EscCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.EscCancelButton.Location = new System.Drawing.Point(224, 385);
            this.EscCancelButton.Name = "EscCancelButton";
            this.EscCancelButton.Size = new System.Drawing.Size(120, 23);
            this.EscCancelButton.TabIndex = 15;
            this.EscCancelButton.Text = "Cancel";
            this.EscCancelButton.UseVisualStyleBackColor = true;
            // 
            // NetworkSettingsDialog
            // 
            this.AcceptButton = this.OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.EscCancelButton;
            this.ClientSize = new System.Drawing.Size(434, 420);
            this.Controls.Add(this.BroadcastPortLabel);
            this.Controls.Add(this.BroadcastPortNumericUpDown);
            this.Controls.Add(this.ConnectionPortLabel);
            this.Controls.Add(this.ConnectionPortNumericUpDown);
            this.Controls.Add(this.SpecifyServerAddressCheckBox);
            this.Controls.Add(this.SpecifiedServerAddressTextBox);
            this.Controls.Add(this.UserNameLabel);
            this.Controls.Add(this.UserNameTextBox);
            this.Controls.Add(this.PasswordLabel);
            this.Controls.Add(this.PasswordTextBox);
            this.Controls.Add(this.StatusLabel);
            this.Controls.Add(this.StatusValueLabel);
            this.Controls.Add(this.PreviousHostsGroupBox);
            this.Controls.Add(this.MessageLabel);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.EscCancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NetworkSettingsDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Network Settings";
            this.Load += new System.EventHandler(this.NetworkSettingsDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.BroadcastPortNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ConnectionPortNumericUpDown)).EndInit();
            this.PreviousHostsGroupBox.ResumeLayout(false);
            this.PreviousHostsGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label BroadcastPortLabel;
        private System.Windows.Forms.NumericUpDown BroadcastPortNumericUpDown;
        private System.Windows.Forms.Label ConnectionPortLabel;
        private System.Windows.Forms.NumericUpDown ConnectionPortNumericUpDown;
        internal System.Windows.Forms.CheckBox SpecifyServerAddressCheckBox;
        internal System.Windows.Forms.TextBox SpecifiedServerAddressTextBox;
        private System.Windows.Forms.Label UserNameLabel;
        private System.Windows.Forms.TextBox UserNameTextBox;
        private System.Windows.Forms.Label PasswordLabel;
        private System.Windows.Forms.TextBox PasswordTextBox;
        private System.Windows.Forms.Label StatusLabel;
        private System.Windows.Forms.Label StatusValueLabel;
        private System.Windows.Forms.GroupBox PreviousHostsGroupBox;
        internal System.Windows.Forms.ListBox PreviousHostsListBox;
        internal System.Windows.Forms.TextBox HostNameTextBox;
        internal System.Windows.Forms.Button RenameHostButton;
        internal System.Windows.Forms.Button RemoveHostButton;
        internal System.Windows.Forms.Label MessageLabel;
        internal System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button EscCancelButton;
    }
}
