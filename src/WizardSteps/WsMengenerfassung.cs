/*
 * Waits for barcode scans on the position step and routes each one either to the RuestService or
 * to a position lookup in AuftragPosRepo. Init clears the labels, starts the reader and attaches
 * barcodeRead, and EndInit detaches it. A scan of a known position stores it in WizardState and
 * advances the wizard at once, while other outcomes show a message in lblLastMsg and rearm the
 * reader.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DalvoRio.Repo;
using DalvoRio.Data;

namespace DalvoRio.WizardSteps
{
    public class WsMengenerfassung : WizardStep
    {
        private System.ComponentModel.IContainer components = null;
		private Label lblGebinde;
		private Label lblLagerplatz;
		private Label lblArtikelText;
		private Label lblArtikelNr;
		private Label lblAnzGeb;
		private Label lblLastMsg;
		/// <summary>
		/// Set only when a scanned barcode matched a position; ActionEnter advances only while it
		/// is non-null, and Init resets it.
		/// </summary>
		AuftragPos currPos;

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
			this.lblGebinde = new System.Windows.Forms.Label();
			this.lblLagerplatz = new System.Windows.Forms.Label();
			this.lblArtikelText = new System.Windows.Forms.Label();
			this.lblArtikelNr = new System.Windows.Forms.Label();
			this.lblAnzGeb = new System.Windows.Forms.Label();
			this.lblLastMsg = new System.Windows.Forms.Label();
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
			// lblLagerplatz
			// 
			this.lblLagerplatz.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.lblLagerplatz.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
			this.lblLagerplatz.Location = new System.Drawing.Point(16, 46);
			this.lblLagerplatz.Name = "lblLagerplatz";
			this.lblLagerplatz.Size = new System.Drawing.Size(72, 27);
			this.lblLagerplatz.Text = "Regal AG";
			// 
			// lblArtikelText
			// 
			this.lblArtikelText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.lblArtikelText.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
			this.lblArtikelText.Location = new System.Drawing.Point(93, 11);
			this.lblArtikelText.Name = "lblArtikelText";
			this.lblArtikelText.Size = new System.Drawing.Size(222, 62);
			this.lblArtikelText.Text = "ArtikelText";
			// 
			// lblArtikelNr
			// 
			this.lblArtikelNr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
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
			// lblLastMsg
			// 
			this.lblLastMsg.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
			this.lblLastMsg.Location = new System.Drawing.Point(18, 141);
			this.lblLastMsg.Name = "lblLastMsg";
			this.lblLastMsg.Size = new System.Drawing.Size(297, 27);
			// 
			// WsMengenerfassung
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.LemonChiffon;
			this.Controls.Add(this.lblLastMsg);
			this.Controls.Add(this.lblGebinde);
			this.Controls.Add(this.lblLagerplatz);
			this.Controls.Add(this.lblArtikelText);
			this.Controls.Add(this.lblArtikelNr);
			this.Controls.Add(this.lblAnzGeb);
			this.Name = "WsMengenerfassung";
			this.Size = new System.Drawing.Size(320, 204);
			this.ResumeLayout(false);


        }

        #endregion

		public override int StepNr { get { return 20; } }
		public override string StepName { get { return "PositionBarcode"; } }

		public WsMengenerfassung()
		{
            InitializeComponent();
        }


		public override void Init()
		{
			base.Init();
			this.currPos = null;
			lblArtikelNr.Text = string.Empty;
			lblArtikelText.Text = string.Empty;
			lblArtikelText.Text = "Barcode scannen...";
			lblLastMsg.Text = WizardState.LastStepMessage;
			lblLagerplatz.Text = string.Empty;
			lblAnzGeb.Text = string.Empty;
			lblGebinde.Text = string.Empty;
			this.Focus();

			// Start Barcodereader
			bool RestartBarcode = false;
			int RestartCounter = 0;
			int RestartMaxCounter = 3;
			// Each pass creates the reader if needed, starts reading and attaches barcodeRead; a
			// failure waits 100 ms and retries, for at most three passes in all.
			do
			{
				try
				{
					if (WizardMmgt.Instance.ScanApi.Reader == null)
					{
						WizardMmgt.Instance.ScanApi.InitReader();
					}
					WizardMmgt.Instance.ScanApi.StartRead(false);
					WizardMmgt.Instance.ScanApi.AttachReadNotify(barcodeRead);
					RestartBarcode = false;
				}
				catch
				{
					RestartBarcode = true;
					System.Threading.Thread.Sleep(100);
				}
				RestartCounter++;
			} while (RestartCounter < RestartMaxCounter && RestartBarcode != false);
			// If all three passes failed, the step goes back unless a DemoPosOid is set, in which
			// case that oid is looked up as a barcode and, when found, the wizard moves on without
			// a scan.
			if (RestartBarcode)
			{
				if (string.IsNullOrEmpty(Basic.Settings.Instance.DemoPosOid))
				{
					MessageBox.Show("Fehler: Barcodeleser nicht gestartet.");
					WizardMmgt.Instance.Previous();
				}
				else
				{
					// Ersatz f. ScanDemo
					AuftragPos pos = AuftragPosRepo.Instance.GetPositionByBarcode(
						Basic.Settings.Instance.DemoPosOid, false);
					if (pos != null)
					{
						WizardState.Position = pos;
						WizardMmgt.Instance.Next();
					}
				}
			}
		}

		public override void EndInit()
		{
			base.EndInit();
			// Barcodereader stoppen
			WizardMmgt.Instance.ScanApi.DetachReadNotify();
			// The handler is detached in any case, but reading is stopped only when a reader
			// exists and reports itself enabled.
			if (WizardMmgt.Instance.ScanApi.Reader != null && WizardMmgt.Instance.ScanApi.Reader.Info.IsEnabled)
			{
				WizardMmgt.Instance.ScanApi.StopRead();
			}
		}
		public override void ActionP1()
		{
			base.ActionP1();
		}
		public override void ActionP2()
		{
			base.ActionP2();
		}

		public override void ActionEnter()
		{
			if (currPos != null)
			{
				WizardState.Position = currPos;
				WizardMmgt.Instance.Next();
			}
		}

		private void handleAuftragPosBarcode(string barcode)
		{
			// Auftragsposition load by Barcode
			AuftragPos pos = AuftragPosRepo.Instance.GetPositionByBarcode(barcode, false);
			// A found position fills the labels and is started at once through ActionEnter, so no
			// Enter key is needed; otherwise the labels reset and "Barcode unbekannt" is shown.
			if (pos != null)
			{
				lblArtikelNr.Text = pos.ArtikelNr;
				lblArtikelText.Text = pos.Bezeichnung;
				lblLagerplatz.Text = pos.Ladeplatz;
				currPos = pos;
				// Position sofort starten
				ActionEnter();
			}
			else
			{
				lblArtikelNr.Text = string.Empty;
				lblLagerplatz.Text = string.Empty;
				lblGebinde.Text = string.Empty;
				lblArtikelText.Text = "Barcode scannen...";
				lblLastMsg.Text = "Barcode unbekannt";
			}
		}

		private void handleRuestBarcode(string barcode)
		{
			string retval = "";
			try
			{
				// The service's return text is shown as is, any exception as a connection error,
				// and the article labels are reset either way.
				retval = WizardMmgt.Instance.RuestService.HandleRuestBarcode(barcode, WizardState.Ruester.Oid);
			}
			catch (Exception)
			{
				retval = "Fehler Verbindung!";
			}
			lblArtikelNr.Text = string.Empty;
			lblLagerplatz.Text = string.Empty;
			lblGebinde.Text = string.Empty;
			lblArtikelText.Text = "Barcode scannen...";
			lblLastMsg.Text = retval;
		}

		/// <summary>
		/// Barcodereader Event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void barcodeRead(object sender, EventArgs e)
		{
			// Reader events may arrive on another thread; Invoke reruns this handler on the UI
			// thread that owns the labels, and this pass returns so the body runs only once.
			if (InvokeRequired)
			{
				Invoke(new EventHandler(barcodeRead), new object[] { sender, e });
				return;
			}
			Symbol.Barcode.ReaderData readerData = WizardMmgt.Instance.ScanApi.Reader.GetNextReaderData();
			switch(readerData.Result)
			{
				case Symbol.Results.SUCCESS:
						// Errors while handling a scan are shown as a connection error, and the
						// finally block always rearms the reader for the next scan.
						try
						{
							string barcode = readerData.Text;
							// The prefix check is case-sensitive, so only lowercase vr or vd goes
							// to the service; a null text falls through to the position lookup.
							if (barcode != null && (barcode.StartsWith("vr") || barcode.StartsWith("vd")))
							{
								// Ruest Barcode
								handleRuestBarcode(barcode);
							}
							else
							{
								handleAuftragPosBarcode(barcode);
							}
						}
						catch (Exception) { lblLastMsg.Text = "Fehler Verbindung!"; }
						finally
						{
							// Restart read
							WizardMmgt.Instance.ScanApi.StartRead(false);
						}
					break;
				// A timeout or incomplete read is stopped and started again so the reader keeps
				// waiting for the next scan.
				case Symbol.Results.E_SCN_READTIMEOUT:
				case Symbol.Results.E_SCN_READINCOMPLETE:
					WizardMmgt.Instance.ScanApi.StopRead();
					WizardMmgt.Instance.ScanApi.StartRead(false);
					break;
				default:
					break;
			}
		}

    }
}
