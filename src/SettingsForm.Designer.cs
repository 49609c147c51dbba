using System.Drawing;
namespace Twessenger
{
    partial class SettingsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label _usernameLabel;
        private System.Windows.Forms.TextBox _usernameTextBox;
        private System.Windows.Forms.Label _refreshIntervalLabel;
        private System.Windows.Forms.NumericUpDown _refreshIntervalUpDown;
        private System.Windows.Forms.Label _minutesLabel;
        private System.Windows.Forms.Button _okButton;
        private System.Windows.Forms.Button _cancelButton;
        private System.Windows.Forms.CheckBox _ignoreRepliesCheckBox;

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
            this._usernameLabel            = new System.Windows.Forms.Label();
            this._usernameTextBox          = new System.Windows.Forms.TextBox();
            this._refreshIntervalLabel     = new System.Windows.Forms.Label();
            this._refreshIntervalUpDown    = new System.Windows.Forms.NumericUpDown();
            this._minutesLabel             = new System.Windows.Forms.Label();
            this._okButton                 = new System.Windows.Forms.Button();
            this._cancelButton             = new System.Windows.Forms.Button();
            this._ignoreRepliesCheckBox    = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this._refreshIntervalUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // _usernameLabel
            // 
            this._usernameLabel.AutoSize  = true;
            this._usernameLabel.Font      = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._usernameLabel.ForeColor = System.Drawing.Color.White;
            this._usernameLabel.Location  = new System.Drawing.Point(14, 17);
            this._usernameLabel.Name      = "_usernameLabel";
            this._usernameLabel.Size      = new System.Drawing.Size(110, 14);
            this._usernameLabel.TabIndex  = 0;
            this._usernameLabel.Text      = "Twitter Username:";
            // 
            // _usernameTextBox
            // 
            this._usernameTextBox.BackColor = System.Drawing.Color.LightBlue;
            this._usernameTextBox.ForeColor = System.Drawing.Color.Black;
            this._usernameTextBox.Location  = new System.Drawing.Point(130, 14);
            this._usernameTextBox.Name      = "_usernameTextBox";
            this._usernameTextBox.Size      = new System.Drawing.Size(143, 22);
            this._usernameTextBox.TabIndex  = 1;
            // 
            // _refreshIntervalLabel
            // 
            this._refreshIntervalLabel.AutoSize  = true;
            this._refreshIntervalLabel.Font      = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._refreshIntervalLabel.ForeColor = System.Drawing.Color.White;
            this._refreshIntervalLabel.Location  = new System.Drawing.Point(14, 48);
            this._refreshIntervalLabel.Name      = "_refreshIntervalLabel";
            this._refreshIntervalLabel.Size      = new System.Drawing.Size(96, 14);
            this._refreshIntervalLabel.TabIndex  = 2;
            this._refreshIntervalLabel.Text      = "Update Interval:";
            // 
            // _refreshIntervalUpDown
            // 
            this._refreshIntervalUpDown.BackColor = System.Drawing.Color.LightBlue;
            this._refreshIntervalUpDown.Font      = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._refreshIntervalUpDown.ForeColor = System.Drawing.Color.Black;
            this._refreshIntervalUpDown.Location  = new System.Drawing.Point(130, 46);
            this._refreshIntervalUpDown.Maximum   = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this._refreshIntervalUpDown.Minimum   = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this._refreshIntervalUpDown.Name      = "_refreshIntervalUpDown";
            this._refreshIntervalUpDown.Size      = new System.Drawing.Size(83, 22);
            this._refreshIntervalUpDown.TabIndex  = 3;
            this._refreshIntervalUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this._refreshIntervalUpDown.Value     = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // _minutesLabel
            // 
            this._minutesLabel.AutoSize  = true;
            this._minutesLabel.Font      = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._minutesLabel.ForeColor = System.Drawing.Color.White;
            this._minutesLabel.Location  = new System.Drawing.Point(220, 52);
            this._minutesLabel.Name      = "_minutesLabel";
            this._minutesLabel.Size      = new System.Drawing.Size(50, 14);
            this._minutesLabel.TabIndex  = 4;
            this._minutesLabel.Text      = "minutes";
            // 
            // _okButton
            // 
            this._okButton.Anchor                    = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._okButton.BackColor                 = System.Drawing.Color.LightBlue;
            this._okButton.DialogResult              = System.Windows.Forms.DialogResult.OK;
            this._okButton.FlatAppearance.BorderColor= System.Drawing.Color.White;
            this._okButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightBlue;
            this._okButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightBlue;
            this._okButton.FlatStyle                 = System.Windows.Forms.FlatStyle.Flat;
            this._okButton.Font                      = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._okButton.Location                  = new System.Drawing.Point(95, 117);
            this._okButton.Name                      = "_okButton";
            this._okButton.Size                      = new System.Drawing.Size(87, 25);
            this._okButton.TabIndex                  = 5;
            this._okButton.Text                      = "OK";
            this._okButton.UseVisualStyleBackColor   = false;
            // 
            // _cancelButton
            // 
            this._cancelButton.Anchor                = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._cancelButton.BackColor                 = System.Drawing.Color.LightBlue;
            this._cancelButton.DialogResult              = System.Windows.Forms.DialogResult.Cancel;
            this._cancelButton.FlatAppearance.BorderColor= System.Drawing.Color.White;
            this._cancelButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightBlue;
            this._cancelButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightBlue;
            this._cancelButton.FlatStyle                 = System.Windows.Forms.FlatStyle.Flat;
            this._cancelButton.Font                  = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._cancelButton.Location              = new System.Drawing.Point(190, 117);
            this._cancelButton.Name                  = "_cancelButton";
            this._cancelButton.Size                  = new System.Drawing.Size(87, 25);
            this._cancelButton.TabIndex              = 6;
            this._cancelButton.Text                  = "Cancel";
            this._cancelButton.UseVisualStyleBackColor   = false;
            // 
            // _ignoreRepliesCheckBox
            // 
            this._ignoreRepliesCheckBox.AutoSize    = true;
            this._ignoreRepliesCheckBox.Checked     = true;
            this._ignoreRepliesCheckBox.CheckState  = System.Windows.Forms.CheckState.Checked;
            this._ignoreRepliesCheckBox.ForeColor   = System.Drawing.Color.White;
            this._ignoreRepliesCheckBox.Location    = new System.Drawing.Point(17, 78);
            this._ignoreRepliesCheckBox.Name        = "_ignoreRepliesCheckBox";
            this._ignoreRepliesCheckBox.Size        = new System.Drawing.Size(200, 18);
            this._ignoreRepliesCheckBox.TabIndex    = 7;
            this._ignoreRepliesCheckBox.Text        = "Ignore replies beginning with @";
            this._ignoreRepliesCheckBox.UseVisualStyleBackColor = true;
            // 
            // SettingsForm
            // 
            this.AcceptButton          = this._okButton;
            this.AutoScaleDimensions   = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode         = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor             = System.Drawing.Color.SlateGray;
            this.CancelButton          = this._cancelButton;
            this.ClientSize            = new System.Drawing.Size(291, 155);
            this.Controls.Add(this._ignoreRepliesCheckBox);
            this.Controls.Add(this._cancelButton);
            this.Controls.Add(this._okButton);
            this.Controls.Add(this._minutesLabel);
            this.Controls.Add(this._refreshIntervalUpDown);
            this.Controls.Add(this._refreshIntervalLabel);
            this.Controls.Add(this._usernameTextBox);
            this.Controls.Add(this._usernameLabel);
            this.Font                  = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle       = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox           = false;
            this.MinimizeBox           = false;
            this.Name                  = "SettingsForm";
            this.ShowIcon              = false;
            this.ShowInTaskbar         = false;
            this.StartPosition         = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text                  = "Twessenger";
            this.TopMost               = true;
            ((System.ComponentModel.ISupportInitialize)(this._refreshIntervalUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
