namespace DalvoRio.WizardSteps
{
    partial class WsMenu
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.lsProzesse = new System.Windows.Forms.ListBox();
            this.lblRuester = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lsProzesse
            // 
            this.lsProzesse.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lsProzesse.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lsProzesse.Location = new System.Drawing.Point(17, 46);
            this.lsProzesse.Name = "lsProzesse";
            this.lsProzesse.Size = new System.Drawing.Size(281, 173);
            this.lsProzesse.TabIndex = 1;
            // 
            // lblRuester
            // 
            this.lblRuester.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRuester.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.lblRuester.Location = new System.Drawing.Point(17, 10);
            this.lblRuester.Name = "lblRuester";
            this.lblRuester.Size = new System.Drawing.Size(281, 30);
            // 
            // WsMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.LightBlue;
            this.Controls.Add(this.lblRuester);
            this.Controls.Add(this.lsProzesse);
            this.Name = "WsMenu";
            this.Size = new System.Drawing.Size(320, 240);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListBox lsProzesse;
        private System.Windows.Forms.Label lblRuester;
    }
}
