/*
 * Wizard step 7 lets the user pick a scale, reserves it through the scales service and reads a
 * weight for the current position on a background worker. Choosing a scale with Enter frees any
 * earlier session, gets a session key, shows the article text on the scale, and starts a 30-second
 * timer and a worker. A timer tick only requests cancellation, after which the worker still takes
 * a standstill reading. When the net weight is in the position's range, the gross weight is saved
 * and WsMengenerfassung is loaded; EndInit and each new choice release the session.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using DalvoRio.Basic;
using DalvoRio.Data;
using DalvoRio.Repo;
using DalvoRio.WaagenService;

namespace DalvoRio.WizardSteps
{
    public partial class WsPositionWaage : WizardStep
    {
        public override int StepNr
        {
            get { return 7; }
        }

        public override string StepName
        {
            get { return "PositionWaage"; }
        }

        /// <summary>
        /// An empty key means no scale is reserved, and freeWaage relies on this.
        /// </summary>
        private string sessionKey = string.Empty;
        /// <summary>
        /// Replaced by a fresh worker for each session in useWaage.
        /// </summary>
        private BackgroundWorker bgWorker = new BackgroundWorker();
        private System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

        public WsPositionWaage()
        {
            InitializeComponent();
            bgWorker.WorkerSupportsCancellation = true;
        }

        #region public override void Init()
        public override void Init()
        {
            // Without a current position the step goes back at once and sets nothing up.
            if (WizardState.Position == null)
            {
                WizardMmgt.Instance.Previous();
                return;
            }

            base.Init();

            lblArtikelNr.Text = WizardState.Position.ArtikelNr;
            lblArtikelText.Text = WizardState.Position.Bezeichnung;
            lblMenge.Text = WizardState.Position.Menge + " " + WizardState.Position.Einheit;

            // Init adds the tick handler on every entry and EndInit removes it, so the two must
            // stay paired or one tick would run the handler several times.
            timer.Tick += new EventHandler(timer_Tick);

            // Scales are fetched from the service only once per repository lifetime; on failure
            // the error text becomes a list item after those shown, which ActionEnter ignores
            // because it is not a Waage.
            string fehler = null;
            if (!WaageRepo.Instance.Loaded)
            {
                try
                {
                    foreach (var info in WizardMmgt.Instance.RuestService.GetWaagen())
                    {
                        WaageRepo.Instance.AddWaage(new Waage(info));
                    }
                }
                catch (Exception ex)
                {
                    fehler = ex.Message;
                }
            }

            showWaagen();
            if (fehler != null)
                lsWaagen.Items.Add(fehler);
            lsWaagen.Focus();

            // Preselects the scale last used (stored in ActionEnter); if it is not in the list,
            // FirstOrDefault gives null and nothing is selected.
            if (lsWaagen.Items.Count > 0)
                lsWaagen.SelectedItem = WaageRepo.Instance.WaageList.FirstOrDefault(t => t.Oid == Settings.Instance.WaageOid);
        }
        #endregion

        #region public override void EndInit()
        public override void EndInit()
        {
            if (bgWorker.IsBusy)
                bgWorker.CancelAsync();

            timer.Enabled = false;
            timer.Tick -= new EventHandler(timer_Tick);
            // Detaching means a worker that finishes after leaving the step is no longer processed
            // here.
            bgWorker.DoWork -= new DoWorkEventHandler(bgWorker_DoWork);
            bgWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(bgWorker_RunWorkerCompleted);

            // The session is released only after reading and the timer are stopped.
            freeWaage();
            base.EndInit();
        }
        #endregion

        public override void ActionP1()
        {
            base.ActionP1();
        }

        public override void ActionP2()
        {
            base.ActionP2();
        }

        #region public override void ActionEnter()
        public override void ActionEnter()
        {
            lsWaagen.Enabled = true;
            // Ends any session from an earlier choice before the selected scale is reserved.
            freeWaage();

            if (lsWaagen.SelectedItem != null && lsWaagen.SelectedItem is Waage)
            {
                Waage waage = (Waage)lsWaagen.SelectedItem;
                useWaage(waage.Oid, waage.Name);
                // Remembered so that Init preselects this scale next time.
                Settings.Instance.WaageOid = waage.Oid;
            }
        }
        #endregion

        private void showWaagen()
        {
            lsWaagen.Items.Clear();

            foreach (Waage waage in WaageRepo.Instance.WaageList.OrderBy(t => t.Nummer))
            {
                lsWaagen.Items.Add(waage);
            }

            // The placeholder is a string, so ActionEnter ignores it.
            if (lsWaagen.Items.Count == 0)
                lsWaagen.Items.Add("Keine Typen vorhanden");
        }

        private void freeWaage()
        {
            if (sessionKey != string.Empty)
            {
                try
                {
                    bgWorker.CancelAsync();
                    timer.Enabled = false;

                    ErrorCodes fehler;
                    bool fehlerSpecified;
                    // Resets the scale display and releases the session. The key is cleared only
                    // if both calls return, so after an exception a later call tries again.
                    WizardMmgt.Instance.WaagenService.BildschirmReset(sessionKey, out fehler, out fehlerSpecified);
                    WizardMmgt.Instance.WaagenService.FreeWaage(sessionKey, out fehler, out fehlerSpecified);
                    sessionKey = string.Empty;
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Fehler bei Verbinden zum Server\nFehler: \n" + ex.Message);
                }
            }
        }

        private void useWaage(string oid, string name)
        {
            try
            {
                ReturnSKeyErrorCode result = WizardMmgt.Instance.WaagenService.UseWaageMitarbeiter(WizardState.Ruester.Oid, Settings.Instance.MandantOid, oid);
                // Only OK starts a reading; WAAGE_INUSE shows a red notice, and any other code
                // leaves the label unchanged.
                if (result.Fehlercode == ErrorCodes.OK)
                {
                    sessionKey = result.SessionKey;
                    lblWaageSelected.Text = name;
                    lblWaageSelected.ForeColor = System.Drawing.Color.Black;

                    ErrorCodes fehler;
                    bool fehlerSpecified;
                    WizardMmgt.Instance.WaagenService.TextOhneBestaetigung(sessionKey, lblArtikelText.Text, out fehler, out fehlerSpecified);

                    // 30000 ms is 30 seconds; each tick sends the running worker a cancel request.
                    timer.Interval = 30000;
                    timer.Enabled = true;

                    // A worker still reading the scale chosen before ends on its own, its handlers
                    // removed so its result is ignored; each session is read by a worker of its
                    // own, which gets the handlers once and the session key it reads.
                    bgWorker.DoWork -= new DoWorkEventHandler(bgWorker_DoWork);
                    bgWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(bgWorker_RunWorkerCompleted);
                    bgWorker = new BackgroundWorker();
                    bgWorker.WorkerSupportsCancellation = true;
                    bgWorker.DoWork += new DoWorkEventHandler(bgWorker_DoWork);
                    bgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorker_RunWorkerCompleted);
                    // The session key goes in as the argument, so the worker keeps reading the key
                    // it started with even after the field changes.
                    bgWorker.RunWorkerAsync(sessionKey);
                }
                else if (result.Fehlercode == ErrorCodes.WAAGE_INUSE)
                {
                    lblWaageSelected.Text = "Waage besetzt";
                    lblWaageSelected.ForeColor = System.Drawing.Color.Red;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fehler bei Verbinden zum Server\nFehler: \n" + ex.Message);
            }
        }

        private void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On a worker error the message is shown and the step stays open.
            if (e.Error != null)
            {
                MessageBox.Show("Fehler bei Verbinden zum Server\nFehler: \n" + e.Error.Message);
                return;
            }
            // Result stays null when DoWork never set it, and then nothing further happens.
            ReturnGewichtLesen gewicht = (ReturnGewichtLesen)e.Result;
            if (gewicht != null)
            {
                // Net weight is gross minus the position's total tare when tare info exists: 12.5
                // gross with 0.5 tare checks 12.0 against the range. The gross weight, not the
                // net, is what gets stored.
                decimal netto = gewicht.Bruttogewicht;
                if (WizardState.Position.WaagePosInfo != null)
                    netto -= WizardState.Position.WaagePosInfo.TaraGesamt;

                if (WizardState.Position.CheckWaagebereich(netto))
                {
                    WizardState.Position.GewichtKg = gewicht.Bruttogewicht;
                    // The save outcome becomes the message for the next step.
                    WizardState.LastStepMessage = AuftragPosRepo.Instance.SavePosition(WizardState.Position, true) ? "Gewicht gespeichert" : "Gewicht nicht gespeichert";
                    WizardMmgt.Instance.LoadStep<WsMengenerfassung>();
                    return;
                }

                // No new reading starts on its own; pressing Enter again reserves the scale anew.
                MessageBox.Show("Gewicht nicht in Waagebereich!");
            }
        }

        /// <summary>
        /// Runs off the UI thread on the session key it was started with. It polls the moving weight
        /// until a nonzero net weight appears or cancellation is requested, then asks for a
        /// standstill reading. The standstill reading is also requested after a cancel.
        /// </summary>
        private void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                ErrorCodes fehler;
                bool fehlerSpecified;
                ReturnGewichtLesen gewicht = null;
                string key = (string)e.Argument;

                do
                {
                    // Polls back to back, with no pause, until the net weight is nonzero or a
                    // cancel is requested by a timer tick, freeWaage or EndInit.
                    gewicht = WizardMmgt.Instance.WaagenService.GewichtLesenBewegung(key);
                } while (gewicht.Nettogewicht == 0 && !((BackgroundWorker)sender).CancellationPending);

                // The display is reset before the standstill reading, even after a cancel.
                WizardMmgt.Instance.WaagenService.BildschirmReset(key, out fehler, out fehlerSpecified);
                e.Result = WizardMmgt.Instance.WaagenService.GewichtLesenStillstand(key);
            }
            catch (System.Threading.ThreadAbortException)
            {
                // Only logged, so e.Result is never set on this path.
                Console.WriteLine("Wägung dauerte zu lange");
            }
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // Only requests a cancel; the loop sees it after the current moving-weight read
            // returns.
            bgWorker.CancelAsync();
        }
    }
}
