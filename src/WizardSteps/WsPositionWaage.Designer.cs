namespace DalvoRio.WizardSteps
{
    partial class WsPositionWaage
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
            this.lblArtikelNr = new System.Windows.Forms.Label();
            this.lblArtikelText = new System.Windows.Forms.Label();
            this.lblMenge = new System.Windows.Forms.Label();
            this.lblWaageSelected = new System.Windows.Forms.Label();
            this.lsWaagen = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // lblArtikelNr
            // 
            this.lblArtikelNr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblArtikelNr.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.lblArtikelNr.Location = new System.Drawing.Point(17, 9);
            this.lblArtikelNr.Name = "lblArtikelNr";
            this.lblArtikelNr.Size = new System.Drawing.Size(79, 27);
            this.lblArtikelNr.Text = "ArtikelNr";
            // 
            // lblArtikelText
            // 
            this.lblArtikelText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblArtikelText.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.lblArtikelText.Location = new System.Drawing.Point(94, 9);
            this.lblArtikelText.Name = "lblArtikelText";
            this.lblArtikelText.Size = new System.Drawing.Size(189, 27);
            this.lblArtikelText.Text = "ArtikelText";
            // 
            // lblMenge
            // 
            this.lblMenge.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMenge.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.lblMenge.Location = new System.Drawing.Point(17, 46);
            this.lblMenge.Name = "lblMenge";
            this.lblMenge.Size = new System.Drawing.Size(90, 27);
            this.lblMenge.Text = "15 Stk";
            // 
            // lblWaageSelected
            // 
            this.lblWaageSelected.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblWaageSelected.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.lblWaageSelected.ForeColor = System.Drawing.Color.Black;
            this.lblWaageSelected.Location = new System.Drawing.Point(113, 46);
            this.lblWaageSelected.Name = "lblWaageSelected";
            this.lblWaageSelected.Size = new System.Drawing.Size(173, 27);
            this.lblWaageSelected.Text = "Keine Waage";
            // 
            // lsWaagen
            // 
            this.lsWaagen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lsWaagen.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lsWaagen.Location = new System.Drawing.Point(20, 73);
            this.lsWaagen.Name = "lsWaagen";
            this.lsWaagen.Size = new System.Drawing.Size(281, 116);
            this.lsWaagen.TabIndex = 6;
            // 
            // WsPositionWaage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.LemonChiffon;
            this.Controls.Add(this.lsWaagen);
            this.Controls.Add(this.lblWaageSelected);
            this.Controls.Add(this.lblMenge);
            this.Controls.Add(this.lblArtikelText);
            this.Controls.Add(this.lblArtikelNr);
            this.Name = "WsPositionWaage";
            this.Size = new System.Drawing.Size(320, 204);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblArtikelNr;
        private System.Windows.Forms.Label lblArtikelText;
        private System.Windows.Forms.Label lblMenge;
        private System.Windows.Forms.Label lblWaageSelected;
        private System.Windows.Forms.ListBox lsWaagen;
    }
}
