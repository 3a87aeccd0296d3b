namespace Cyretix.As.Oib.UserManagement.Proxy.UI
{
    partial class NewPasswordForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewPasswordForm));
            this.textBoxPassword = new Cyretix.As.Oib.UserManagement.Proxy.UI.SecureTextBox();
            this.txtBoxPasswordConfirm = new Cyretix.As.Oib.UserManagement.Proxy.UI.SecureTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.pbStrength = new System.Windows.Forms.ProgressBar();
            this.textBoxPasswordEye = new EyeButton();
            this.txtBoxPasswordConfirmEye = new EyeButton();
            this.SuspendLayout();
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Location = new System.Drawing.Point(124, 30);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.PasswordChar = '*';
            this.textBoxPassword.SecureText = new System.Security.SecureString();
            this.textBoxPassword.Size = new System.Drawing.Size(194, 20);
            this.textBoxPassword.TabIndex = 2;
            this.textBoxPassword.TextChanged += new System.EventHandler(this.textBoxPassword_TextChanged);
            // 
            // txtBoxPasswordConfirm
            // 
            this.txtBoxPasswordConfirm.Location = new System.Drawing.Point(124, 57);
            this.txtBoxPasswordConfirm.Name = "txtBoxPasswordConfirm";
            this.txtBoxPasswordConfirm.PasswordChar = '*';
            this.txtBoxPasswordConfirm.SecureText = new System.Security.SecureString();
            this.txtBoxPasswordConfirm.Size = new System.Drawing.Size(194, 20);
            this.txtBoxPasswordConfirm.TabIndex = 3;
            this.txtBoxPasswordConfirm.TextChanged += new System.EventHandler(this.txtBoxPasswordConfirm_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(23, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "New Password";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(23, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(91, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "Confirm Password";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(173, 118);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(267, 118);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(23, 89);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(96, 13);
            this.label3.TabIndex = 12;
            this.label3.Text = "Password Strength";
            // 
            // pbStrength
            // 
            this.pbStrength.ForeColor = System.Drawing.Color.Red;
            this.pbStrength.Location = new System.Drawing.Point(124, 84);
            this.pbStrength.Name = "pbStrength";
            this.pbStrength.Size = new System.Drawing.Size(218, 20);
            this.pbStrength.TabIndex = 13;
            // 
            // textBoxPasswordEye
            // 
            this.textBoxPasswordEye.BackColor = System.Drawing.Color.Transparent;
            this.textBoxPasswordEye.ForeColor = System.Drawing.Color.Transparent;
            this.textBoxPasswordEye.Image = ((System.Drawing.Image)(resources.GetObject("textBoxPasswordEye.Image")));
            this.textBoxPasswordEye.Location = new System.Drawing.Point(319, 29);
            this.textBoxPasswordEye.Name = "textBoxPasswordEye";
            this.textBoxPasswordEye.SecureTextBox = this.textBoxPassword;
            this.textBoxPasswordEye.Size = new System.Drawing.Size(24, 22);
            this.textBoxPasswordEye.TabIndex = 16;
            this.textBoxPasswordEye.TabStop = false;
            this.textBoxPasswordEye.UseVisualStyleBackColor = false;
            // 
            // txtBoxPasswordConfirmEye
            // 
            this.txtBoxPasswordConfirmEye.BackColor = System.Drawing.Color.Transparent;
            this.txtBoxPasswordConfirmEye.ForeColor = System.Drawing.Color.Transparent;
            this.txtBoxPasswordConfirmEye.Image = ((System.Drawing.Image)(resources.GetObject("txtBoxPasswordConfirmEye.Image")));
            this.txtBoxPasswordConfirmEye.Location = new System.Drawing.Point(319, 56);
            this.txtBoxPasswordConfirmEye.Name = "txtBoxPasswordConfirmEye";
            this.txtBoxPasswordConfirmEye.SecureTextBox = this.txtBoxPasswordConfirm;
            this.txtBoxPasswordConfirmEye.Size = new System.Drawing.Size(24, 22);
            this.txtBoxPasswordConfirmEye.TabIndex = 17;
            this.txtBoxPasswordConfirmEye.TabStop = false;
            this.txtBoxPasswordConfirmEye.UseVisualStyleBackColor = false;
            // 
            // NewPasswordForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(375, 153);
            this.Controls.Add(this.txtBoxPasswordConfirmEye);
            this.Controls.Add(this.textBoxPasswordEye);
            this.Controls.Add(this.pbStrength);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtBoxPasswordConfirm);
            this.Controls.Add(this.textBoxPassword);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "NewPasswordForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private SecureTextBox textBoxPassword;
        private SecureTextBox txtBoxPasswordConfirm;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ProgressBar pbStrength;
        private EyeButton textBoxPasswordEye;
        private EyeButton txtBoxPasswordConfirmEye;
    }
}
