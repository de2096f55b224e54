namespace DalvoRio.WizardSteps
{
    partial class WsInventar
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
          this.lblGebinde = new System.Windows.Forms.Label();
          this.txtAnzGeb = new System.Windows.Forms.NumericUpDown();
          this.lblLagerplatz = new System.Windows.Forms.Label();
          this.lblGebinde2 = new System.Windows.Forms.Label();
          this.lblArtikelText = new System.Windows.Forms.Label();
          this.lblArtikelNr = new System.Windows.Forms.Label();
          this.lblAnzGeb = new System.Windows.Forms.Label();
          this.lblSaved = new System.Windows.Forms.Label();
          this.SuspendLayout();
          // 
          // lblGebinde
          // 
          this.lblGebinde.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
          this.lblGebinde.Location = new System.Drawing.Point(104, 88);
          this.lblGebinde.Name = "lblGebinde";
          this.lblGebinde.Size = new System.Drawing.Size(177, 27);
          this.lblGebinde.Text = "Stk";
          // 
          // txtAnzGeb
          // 
          this.txtAnzGeb.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
          this.txtAnzGeb.Location = new System.Drawing.Point(18, 130);
            this.txtAnzGeb.Maximum = 1000;
            this.txtAnzGeb.Minimum = -1000;
            this.txtAnzGeb.Name = "txtAnzGeb";
          this.txtAnzGeb.Size = new System.Drawing.Size(80, 30);
            this.txtAnzGeb.TabIndex = 20;
            this.txtAnzGeb.ValueChanged += new System.EventHandler(this.txtAnzGeb_ValueChanged);
            // 
          // lblLagerplatz
          // 
          this.lblLagerplatz.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)  | System.Windows.Forms.AnchorStyles.Right)));
          this.lblLagerplatz.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
          this.lblLagerplatz.Location = new System.Drawing.Point(16, 46);
          this.lblLagerplatz.Name = "lblLagerplatz";
          this.lblLagerplatz.Size = new System.Drawing.Size(72, 27);
          this.lblLagerplatz.Text = "Regal AG";
            // 
            // lblGebinde2
            // 
          this.lblGebinde2.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
          this.lblGebinde2.Location = new System.Drawing.Point(104, 133);
          this.lblGebinde2.Name = "lblGebinde2";
          this.lblGebinde2.Size = new System.Drawing.Size(177, 27);
          this.lblGebinde2.Text = "Stk";
            // 
            // lblArtikelText
            // 
          this.lblArtikelText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)  | System.Windows.Forms.AnchorStyles.Right)));
          this.lblArtikelText.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
          this.lblArtikelText.Location = new System.Drawing.Point(93, 11);
          this.lblArtikelText.Name = "lblArtikelText";
          this.lblArtikelText.Size = new System.Drawing.Size(222, 62);
          this.lblArtikelText.Text = "ArtikelText";
            // 
            // lblArtikelNr
            // 
          this.lblArtikelNr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)  | System.Windows.Forms.AnchorStyles.Right)));
          this.lblArtikelNr.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
          this.lblArtikelNr.Location = new System.Drawing.Point(16, 11);
          this.lblArtikelNr.Name = "lblArtikelNr";
          this.lblArtikelNr.Size = new System.Drawing.Size(72, 27);
          this.lblArtikelNr.Text = "ArtikelNr";
            // 
            // lblAnzGeb
            // 
            this.lblAnzGeb.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.lblAnzGeb.Location = new System.Drawing.Point(18, 88);
            this.lblAnzGeb.Name = "lblAnzGeb";
            this.lblAnzGeb.Size = new System.Drawing.Size(80, 27);
          this.lblAnzGeb.Text = "Stk";
          // 
          // lblSaved
          // 
          this.lblSaved.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
          this.lblSaved.ForeColor = System.Drawing.Color.ForestGreen;
          this.lblSaved.Location = new System.Drawing.Point(18, 162);
          this.lblSaved.Name = "lblSaved";
          this.lblSaved.Size = new System.Drawing.Size(132, 27);
          this.lblSaved.Text = "Gespeichert";
            // 
            // WsInventar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
          this.BackColor = System.Drawing.Color.LemonChiffon;
            this.Controls.Add(this.lblGebinde);
            this.Controls.Add(this.txtAnzGeb);
          this.Controls.Add(this.lblLagerplatz);
          this.Controls.Add(this.lblGebinde2);
            this.Controls.Add(this.lblArtikelText);
            this.Controls.Add(this.lblArtikelNr);
            this.Controls.Add(this.lblAnzGeb);
            this.Controls.Add(this.lblSaved);
            this.Name = "WsInventar";
            this.Size = new System.Drawing.Size(320, 204);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblGebinde;
        private System.Windows.Forms.NumericUpDown txtAnzGeb;
        private System.Windows.Forms.Label lblLagerplatz;
        private System.Windows.Forms.Label lblGebinde2;
        private System.Windows.Forms.Label lblArtikelText;
        private System.Windows.Forms.Label lblArtikelNr;
        private System.Windows.Forms.Label lblAnzGeb;
        private System.Windows.Forms.Label lblSaved;
    }
}
