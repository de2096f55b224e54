namespace DalvoRio.WizardSteps
{
    partial class WsLieferdatum
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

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
            this.lsDaten = new System.Windows.Forms.ListBox();
            this.lblRuester = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lsDaten
            // 
            this.lsDaten.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lsDaten.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lsDaten.Location = new System.Drawing.Point(17, 46);
            this.lsDaten.Name = "lsDaten";
            this.lsDaten.Size = new System.Drawing.Size(281, 173);
            this.lsDaten.TabIndex = 1;
            // 
            // lblRuester
            // 
            this.lblRuester.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRuester.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.lblRuester.Location = new System.Drawing.Point(17, 10);
            this.lblRuester.Name = "lblRuester";
            this.lblRuester.Size = new System.Drawing.Size(281, 30);
            // 
            // WsLieferdatum
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.LightBlue;
            this.Controls.Add(this.lblRuester);
            this.Controls.Add(this.lsDaten);
            this.Name = "WsLieferdatum";
            this.Size = new System.Drawing.Size(320, 240);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

        private System.Windows.Forms.ListBox lsDaten;
        private System.Windows.Forms.Label lblRuester;
    }
}
