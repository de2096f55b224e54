namespace DalvoRio.WizardSteps
{
    partial class WsLogin
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnLogin = new System.Windows.Forms.Button();
            this.txtBenutzer = new System.Windows.Forms.TextBox();
            this.lblBenutzer = new System.Windows.Forms.Label();
            this.lblFehler = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnLogin
            // 
            this.btnLogin.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.btnLogin.Location = new System.Drawing.Point(120, 104);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(178, 32);
            this.btnLogin.TabIndex = 1;
            this.btnLogin.Text = "Anmelden";
            // 
            // txtBenutzer
            // 
            this.txtBenutzer.AcceptsTab = true;
            this.txtBenutzer.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.txtBenutzer.Location = new System.Drawing.Point(120, 69);
            this.txtBenutzer.MaxLength = 10;
            this.txtBenutzer.Name = "txtBenutzer";
            this.txtBenutzer.Size = new System.Drawing.Size(178, 29);
            this.txtBenutzer.TabIndex = 0;
            this.txtBenutzer.WordWrap = false;
            // 
            // lblBenutzer
            // 
            this.lblBenutzer.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.lblBenutzer.Location = new System.Drawing.Point(25, 69);
            this.lblBenutzer.Name = "lblBenutzer";
            this.lblBenutzer.Size = new System.Drawing.Size(124, 30);
            this.lblBenutzer.Text = "Benutzer:";
            // 
            // lblFehler
            // 
            this.lblFehler.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.lblFehler.ForeColor = System.Drawing.Color.Red;
            this.lblFehler.Location = new System.Drawing.Point(120, 36);
            this.lblFehler.Name = "lblFehler";
            this.lblFehler.Size = new System.Drawing.Size(178, 30);
            this.lblFehler.Text = "Ungültige Nr";
            this.lblFehler.Visible = false;
            // 
            // WsLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.LightBlue;
            this.Controls.Add(this.lblFehler);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.txtBenutzer);
            this.Controls.Add(this.lblBenutzer);
            this.Name = "WsLogin";
            this.Size = new System.Drawing.Size(320, 240);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnLogin;
        private System.Windows.Forms.TextBox txtBenutzer;
        private System.Windows.Forms.Label lblBenutzer;
        private System.Windows.Forms.Label lblFehler;
    }
}
