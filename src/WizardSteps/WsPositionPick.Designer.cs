namespace DalvoRio.WizardSteps
{
    public partial class WsPositionPick
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblAuftrag = new System.Windows.Forms.Label();
            this.lblArtikelNr = new System.Windows.Forms.Label();
            this.lblArtikelText = new System.Windows.Forms.Label();
            this.lblEinheit = new System.Windows.Forms.Label();
            this.lblLagerplatz = new System.Windows.Forms.Label();
            this.lblFehler = new System.Windows.Forms.Label();
            this.txtMenge = new System.Windows.Forms.NumericUpDown();
            this.lblMenge = new System.Windows.Forms.Label();
            this.lblInfoP1 = new System.Windows.Forms.Label();
            this.lblInfoP2 = new System.Windows.Forms.Label();
            this.pnlEditGewicht = new System.Windows.Forms.Panel();
            this.lblGewichtGr = new System.Windows.Forms.Label();
            this.txtGewichtGr = new System.Windows.Forms.TextBox();
            this.lblGewichtKg = new System.Windows.Forms.Label();
            this.txtGewichtKg = new System.Windows.Forms.TextBox();
            this.lblGewicht = new System.Windows.Forms.Label();
            this.pnlEditGewicht.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblAuftrag
            // 
            this.lblAuftrag.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAuftrag.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblAuftrag.Location = new System.Drawing.Point(17, 10);
            this.lblAuftrag.Name = "lblAuftrag";
            this.lblAuftrag.Size = new System.Drawing.Size(281, 27);
            this.lblAuftrag.Text = "Auftrag";
            // 
            // lblArtikelNr
            // 
            this.lblArtikelNr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblArtikelNr.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.lblArtikelNr.Location = new System.Drawing.Point(17, 37);
            this.lblArtikelNr.Name = "lblArtikelNr";
            this.lblArtikelNr.Size = new System.Drawing.Size(79, 27);
            this.lblArtikelNr.Text = "ArtikelNr";
            // 
            // lblArtikelText
            // 
            this.lblArtikelText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblArtikelText.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.lblArtikelText.Location = new System.Drawing.Point(94, 37);
            this.lblArtikelText.Name = "lblArtikelText";
            this.lblArtikelText.Size = new System.Drawing.Size(218, 70);
            this.lblArtikelText.Text = "ArtikelText";
            // 
            // lblEinheit
            // 
            this.lblEinheit.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.lblEinheit.Location = new System.Drawing.Point(94, 107);
            this.lblEinheit.Name = "lblEinheit";
            this.lblEinheit.Size = new System.Drawing.Size(100, 27);
            this.lblEinheit.Text = "Stk";
            // 
            // lblLagerplatz
            // 
            this.lblLagerplatz.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLagerplatz.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.lblLagerplatz.Location = new System.Drawing.Point(17, 149);
            this.lblLagerplatz.Name = "lblLagerplatz";
            this.lblLagerplatz.Size = new System.Drawing.Size(300, 27);
            this.lblLagerplatz.Text = "Regal AG";
            // 
            // lblFehler
            // 
            this.lblFehler.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFehler.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.lblFehler.ForeColor = System.Drawing.Color.Red;
            this.lblFehler.Location = new System.Drawing.Point(125, 149);
            this.lblFehler.Name = "lblFehler";
            this.lblFehler.Size = new System.Drawing.Size(173, 27);
            this.lblFehler.Text = "Barcode falsch";
            // 
            // txtMenge
            // 
            this.txtMenge.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.txtMenge.Location = new System.Drawing.Point(17, 105);
            this.txtMenge.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.txtMenge.Name = "txtMenge";
            this.txtMenge.Size = new System.Drawing.Size(69, 30);
            this.txtMenge.TabIndex = 13;
            // 
            // lblMenge
            // 
            this.lblMenge.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.lblMenge.Location = new System.Drawing.Point(17, 107);
            this.lblMenge.Name = "lblMenge";
            this.lblMenge.Size = new System.Drawing.Size(80, 27);
            this.lblMenge.Text = "Stk";
            // 
            // lblInfoP1
            // 
            this.lblInfoP1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInfoP1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lblInfoP1.Location = new System.Drawing.Point(43, 177);
            this.lblInfoP1.Name = "lblInfoP1";
            this.lblInfoP1.Size = new System.Drawing.Size(118, 27);
            this.lblInfoP1.Text = "P1=Waage";
            // 
            // lblInfoP2
            // 
            this.lblInfoP2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInfoP2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lblInfoP2.Location = new System.Drawing.Point(150, 177);
            this.lblInfoP2.Name = "lblInfoP2";
            this.lblInfoP2.Size = new System.Drawing.Size(170, 27);
            this.lblInfoP2.Text = "P2=Gewicht eintragen";
            // 
            // pnlEditGewicht
            // 
            this.pnlEditGewicht.Controls.Add(this.lblGewichtGr);
            this.pnlEditGewicht.Controls.Add(this.txtGewichtGr);
            this.pnlEditGewicht.Controls.Add(this.lblGewichtKg);
            this.pnlEditGewicht.Controls.Add(this.txtGewichtKg);
            this.pnlEditGewicht.Location = new System.Drawing.Point(17, 136);
            this.pnlEditGewicht.Name = "pnlEditGewicht";
            this.pnlEditGewicht.Size = new System.Drawing.Size(295, 38);
            this.pnlEditGewicht.Visible = false;
            // 
            // lblGewichtGr
            // 
            this.lblGewichtGr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGewichtGr.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.lblGewichtGr.Location = new System.Drawing.Point(179, 5);
            this.lblGewichtGr.Name = "lblGewichtGr";
            this.lblGewichtGr.Size = new System.Drawing.Size(34, 27);
            this.lblGewichtGr.Text = "g";
            // 
            // txtGewichtGr
            // 
            this.txtGewichtGr.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.txtGewichtGr.Location = new System.Drawing.Point(111, 3);
            this.txtGewichtGr.Name = "txtGewichtGr";
            this.txtGewichtGr.Size = new System.Drawing.Size(66, 29);
            this.txtGewichtGr.TabIndex = 30;
            // 
            // lblGewichtKg
            // 
            this.lblGewichtKg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGewichtKg.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.lblGewichtKg.Location = new System.Drawing.Point(71, 5);
            this.lblGewichtKg.Name = "lblGewichtKg";
            this.lblGewichtKg.Size = new System.Drawing.Size(34, 27);
            this.lblGewichtKg.Text = "kg";
            // 
            // txtGewichtKg
            // 
            this.txtGewichtKg.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.txtGewichtKg.Location = new System.Drawing.Point(3, 3);
            this.txtGewichtKg.Name = "txtGewichtKg";
            this.txtGewichtKg.Size = new System.Drawing.Size(66, 29);
            this.txtGewichtKg.TabIndex = 26;
            // 
            // lblGewicht
            // 
            this.lblGewicht.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.lblGewicht.Location = new System.Drawing.Point(209, 107);
            this.lblGewicht.Name = "lblGewicht";
            this.lblGewicht.Size = new System.Drawing.Size(103, 27);
            this.lblGewicht.Text = "10.234 kg";
            // 
            // WsPositionPick
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.LemonChiffon;
            this.Controls.Add(this.lblGewicht);
            this.Controls.Add(this.pnlEditGewicht);
            this.Controls.Add(this.lblInfoP2);
            this.Controls.Add(this.lblInfoP1);
            this.Controls.Add(this.txtMenge);
            this.Controls.Add(this.lblFehler);
            this.Controls.Add(this.lblLagerplatz);
            this.Controls.Add(this.lblEinheit);
            this.Controls.Add(this.lblArtikelText);
            this.Controls.Add(this.lblArtikelNr);
            this.Controls.Add(this.lblAuftrag);
            this.Controls.Add(this.lblMenge);
            this.Name = "WsPositionPick";
            this.Size = new System.Drawing.Size(320, 204);
            this.pnlEditGewicht.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblAuftrag;
        private System.Windows.Forms.Label lblArtikelNr;
        private System.Windows.Forms.Label lblArtikelText;
        private System.Windows.Forms.Label lblEinheit;
        private System.Windows.Forms.Label lblLagerplatz;
        private System.Windows.Forms.Label lblFehler;
        private System.Windows.Forms.NumericUpDown txtMenge;
        private System.Windows.Forms.Label lblMenge;
        private System.Windows.Forms.Label lblInfoP1;
        private System.Windows.Forms.Label lblInfoP2;
        private System.Windows.Forms.Panel pnlEditGewicht;
        private System.Windows.Forms.Label lblGewichtGr;
        private System.Windows.Forms.TextBox txtGewichtGr;
        private System.Windows.Forms.Label lblGewichtKg;
        private System.Windows.Forms.TextBox txtGewichtKg;
        private System.Windows.Forms.Label lblGewicht;
    }
}
