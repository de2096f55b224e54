/*
 * Shows one picking position and confirms it by barcode scan, by manual quantity or by manual
 * weight. Init fills the labels from WizardState.Position, loads the matching order if needed,
 * and, when the position has a barcode, starts the scanner and attaches barcodeRead; EndInit
 * detaches and stops it again. barcodeRead runs on the UI thread and checks each scan in three
 * ways: as a weight barcode, as an exact match, or as an EAN128 code with AI 01. Weight scans add
 * up in barcodeScanGewicht and barcodeScanAnz until the position is complete. ActionP1, ActionP2
 * and ActionEnter handle the keys: P1 opens the scale step, P2 opens manual weight entry, and
 * Enter stores the weight or quantity through AuftragPosRepo and goes back.
 */
namespace DalvoRio.WizardSteps
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using Basic;
    using Repo;
    using Symbol;
    using Symbol.Barcode;

    public partial class WsPositionPick : WizardStep
    {
        // Angescannte Stk bei gewichtsbarcodes
        private decimal barcodeScanGewicht;

        /// <summary>
        /// Number of weight scans accepted since Init. Together with barcodeScanGewicht, the summed
        /// kilograms, it decides in barcodeRead whether more scans are needed.
        /// </summary>
        private int barcodeScanAnz;

        public WsPositionPick()
        {
            // The key handlers can only be attached after InitializeComponent has created the two
            // weight text boxes.
            this.InitializeComponent();
            this.txtGewichtGr.KeyDown += new KeyEventHandler(this.txtGewichtGr_KeyDown);
            this.txtGewichtKg.KeyDown += new KeyEventHandler(this.txtGewichtKg_KeyDown);
        }

        public override int StepNr
        {
            get
            {
                return 6;
            }
        }

        public override string StepName
        {
            get
            {
                return "PosPick";
            }
        }

        public override void Init()
        {
            // With no position there is nothing to show, so the step goes back and returns before
            // base.Init and before any label is filled.
            if (WizardState.Position == null)
            {
                WizardMmgt.Instance.Previous();
                return;
            }

            // The order is loaded again when none is cached or the cached one belongs to another
            // order, so lblAuftrag matches the position.
            if (WizardState.Auftrag == null ||
                WizardState.Auftrag.AuftragOid != WizardState.Position.AuftragOid)
            {
                WizardState.Auftrag = AuftragRepo.Instance.GetAuftragById(WizardState.Position.AuftragOid);
            }

            base.Init();

            if (WizardState.Auftrag != null)
            {
                this.lblAuftrag.Text = WizardState.Auftrag.AuftragNr + " - " + WizardState.Auftrag.Bezeichnung;
            }

            this.lblArtikelNr.Text = WizardState.Position.ArtikelNr;
            this.lblArtikelText.Text = WizardState.Position.Bezeichnung + " " + WizardState.Position.BezeichnungZusatz;
            this.lblEinheit.Text = WizardState.Position.Einheit;
            // NumericUpDown rejects values outside Minimum (default 0) and Maximum (1000), so
            // MengeOffen must lie in that range here.
            this.txtMenge.Value = WizardState.Position.MengeOffen;
            this.lblMenge.Text = WizardState.Position.MengeOffen.ToString();
            this.lblGewicht.Text = WizardState.Position.GewichtKg.ToString("0.000") + " kg";
            this.lblLagerplatz.Text = WizardState.Position.Ladeplatz;

            // A message left by an earlier step, such as "Gewicht gespeichert" from barcodeRead,
            // replaces the order line.
            if (!string.IsNullOrEmpty(WizardState.LastStepMessage))
            {
                this.lblAuftrag.Text = WizardState.LastStepMessage;
            }

            // The P1/P2 hints and the weight only matter for scale articles. Quantity entry stays
            // hidden until a barcode matches or no barcode exists.
            this.lblInfoP1.Visible = WizardState.Position.WaageArtikel;
            this.lblInfoP2.Visible = WizardState.Position.WaageArtikel;
            this.lblGewicht.Visible = WizardState.Position.WaageArtikel;
            this.txtMenge.Visible = false;
            this.txtMenge.Enabled = false;
            this.lblFehler.Visible = false;
            this.pnlEditGewicht.Visible = false;

            // The scan totals are reset on every visit, so weight scans from an earlier visit are
            // not added again.
            this.barcodeScanGewicht = 0;
            this.barcodeScanAnz = 0;
            this.lblGewicht.ForeColor = System.Drawing.Color.Black;

            this.Focus();

            // A null Barcode is not equal to string.Empty, so it also takes the scanner branch.
            if (WizardState.Position.Barcode != string.Empty)
            {
                if (WizardMmgt.Instance.ScanApi.Reader == null)
                {
                    // try to initialize the reader up to 3 times
                    int i = 0;
                    bool ok = false;
                    // Tries InitReader at most three times and stops at the first success. The
                    // condition is checked before each try, so i counts the tries made. If all
                    // three fail, only a message is shown and StartRead is still called.
                    for (
                        ;
                        !ok && i < 3;
                        ok = WizardMmgt.Instance.ScanApi.InitReader(), i++) ;
                    if (!ok)
                    {
                        MessageBox.Show("Fehler mit Barcodeleser");
                    }
                }

                // StartRead(false) arms a read. barcodeRead arms it again only after a wrong
                // barcode, a cancel, or when more weight scans are needed.
                WizardMmgt.Instance.ScanApi.StartRead(false);
                //// Called before posting barcode data
                WizardMmgt.Instance.ScanApi.AttachReadNotify(new EventHandler(this.barcodeRead));
            }
            else
            {
                // Without a barcode, non-scale articles get manual quantity entry. Scale articles
                // are confirmed with Enter, which marks them done and moves to the next step.
                this.lblFehler.Text = "Kein Barcode";
                this.lblFehler.Visible = true;
                if(!WizardState.Position.WaageArtikel)
                {
                    this.txtMenge.Visible = true;
                    this.txtMenge.Enabled = true;
                    this.txtMenge.Focus();
                }
            }
        }

        public override void EndInit()
        {
            base.EndInit();
            // Detaching stops barcodeRead from running for this step after it is left. The reader
            // is stopped only if it was ever created.
            WizardMmgt.Instance.ScanApi.DetachReadNotify();

            // Release_Decoder()
            if (WizardMmgt.Instance.ScanApi.Reader != null)
            {
                WizardMmgt.Instance.ScanApi.StopRead();
            }
        }

        public override void ActionP1()
        {
            // Scannen als Funktion wird nicht genutzt, P1 = Waage
            if (WizardState.Position.WaageArtikel)
            {
                // Erledigt is only set in memory here; it is not saved before the scale step
                // loads.
                WizardState.Position.Erledigt = true;
                WizardMmgt.Instance.LoadStep<WsPositionWaage>();
            }
        }

        public override void ActionP2()
        {
            if (WizardState.Position.WaageArtikel)
            {
                // Both fields are cleared each time, so ActionEnter reads only what was typed in
                // this session.
                this.pnlEditGewicht.Visible = true;
                this.txtGewichtKg.Text = string.Empty;
                this.txtGewichtGr.Text = string.Empty;
                this.txtGewichtKg.Focus();
            }
        }

        public override void ActionEnter()
        {
            // Bei Bedarf
            if (this.pnlEditGewicht.Visible)
            {
                // edit Gewicht
                //Wenn KG aktuell, dann GRAMM bestätigen
                if (this.txtGewichtKg.Focused)
                {
                    this.txtGewichtGr.Focus();
                    return;
                }

                // Kilograms plus grams/1000, e.g. "2" and "250" give 2.250 kg.
                decimal tmp = Utils.GetDecimal(this.txtGewichtKg.Text) +
                    Utils.GetDecimal(this.txtGewichtGr.Text) / 1000M;

                // On zero, a negative weight or a weight outside the scale range, the panel stays
                // open and focus goes back to kg.
                if (tmp <= 0)
                {
                    MessageBox.Show("Gewicht zu klein!");
                    this.txtGewichtKg.Focus();
                    return;
                }

                if (!WizardState.Position.CheckWaagebereich(tmp))
                {
                    MessageBox.Show("Gewicht nicht in Waagebereich!");
                    this.txtGewichtKg.Focus();
                    return;
                }

                this.pnlEditGewicht.Visible = false;
                // The entered weight is saved with the second argument true before the wizard goes
                // back.
                WizardState.Position.Erledigt = true;
                WizardState.Position.GewichtKg = tmp;
                AuftragPosRepo.Instance.SavePosition(WizardState.Position, true);
                WizardMmgt.Instance.Previous();
            }
            else
            {
                // A position without a barcode is marked done on the first Enter. Scale articles
                // then go to the next step without a save here; the others fall through to the
                // quantity.
                if (WizardState.Position.Barcode == string.Empty && !WizardState.Position.Erledigt)
                {
                    WizardState.Position.Erledigt = true;
                    if (WizardState.Position.WaageArtikel)
                    {
                        WizardMmgt.Instance.Next();
                        return;
                    }
                }

                // txtMenge is visible only after a barcode match or when there is no barcode.
                // Example: Menge 10, MengeGeruestet 4, entered 6 gives 10, so the position is
                // done.
                if (this.txtMenge.Visible)
                {
                    WizardState.Position.MengeGeruestet = WizardState.Position.MengeGeruestet +
                        this.txtMenge.Value;
                    if (WizardState.Position.MengeGeruestet >= WizardState.Position.Menge)
                    {
                        WizardState.Position.Erledigt = true;
                    }
                }

                // save ist immer, da bei Barcodescan die Menge geuebernommen werden soll
                AuftragPosRepo.Instance.SavePosition(
                    WizardState.Position, WizardState.Position.GewichtEdited);
                // The position is saved on every Enter that is not a weight entry, and the wizard
                // always goes back afterwards.
                WizardMmgt.Instance.Previous();
            }
        }

        /// <summary>
        /// Back clears the whole box; Up adds 100 g; Down takes off 100 g but not below 0, e.g. 50
        /// becomes 0. Handled stops the TextBox from also processing the key.
        /// </summary>
        private void txtGewichtGr_KeyDown(object sender, KeyEventArgs e)
        {
            // clear box
            if (e.KeyCode == Keys.Back)
            {
                this.txtGewichtGr.Text = string.Empty;
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Up)
            {
                this.txtGewichtGr.Text = (Utils.GetDecimal(this.txtGewichtGr.Text) + 100).ToString();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Down)
            {
                int tmp = Utils.GetInt(this.txtGewichtGr.Text) - 100;
                if (tmp < 0)
                {
                    tmp = 0;
                }

                this.txtGewichtGr.Text = tmp.ToString();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same as the gram box but in steps of 1 kg, e.g. 0 stays 0 on Down.
        /// </summary>
        private void txtGewichtKg_KeyDown(object sender, KeyEventArgs e)
        {
            // clear box
            if (e.KeyCode == Keys.Back)
            {
                this.txtGewichtKg.Text = string.Empty;
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Up)
            {
                this.txtGewichtKg.Text = (Utils.GetDecimal(this.txtGewichtKg.Text) + 1).ToString();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Down)
            {
                int tmp = Utils.GetInt(this.txtGewichtKg.Text) - 1;
                if (tmp < 0)
                {
                    tmp = 0;
                }

                this.txtGewichtKg.Text = tmp.ToString();
                e.Handled = true;
            }
        }

        private void barcodeRead(object sender, EventArgs e)
        {
            // The reader may raise the event on another thread, so the call is sent to the UI
            // thread and this call returns.
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(this.barcodeRead), sender, e);
                return;
            }

            // Takes the result of the read armed by StartRead.
            ReaderData rd = WizardMmgt.Instance.ScanApi.Reader.GetNextReaderData();
            switch (rd.Result)
            {
                case Results.SUCCESS:
                    // okrd means the scan was accepted and weitereScans means another weight scan
                    // is expected; the finally block uses both to decide whether to arm the
                    // scanner again.
                    bool okrd = true;
                    bool weitereScans = false;
                    try
                    {
                        this.lblFehler.Visible = false;

                        // A scan counts as a weight barcode if it starts with 28 or 29 or the
                        // position is marked Gewichtsbarcode, and its first 7 characters equal the
                        // position barcode padded with '0' to 7. Characters 7 to 11 are grams,
                        // e.g. "01234" gives 1.234 kg. A scan shorter than 12 characters throws
                        // and counts as a wrong barcode.
                        if ((rd.Text.StartsWith("29") ||
                            rd.Text.StartsWith("28") ||
                            WizardState.Position.Gewichtsbarcode) &&
                            WizardState.Position.Barcode.PadRight(7, '0').Substring(0, 7) ==
                                rd.Text.Substring(0, 7))
                        {
                            // Gewicht, also manche Artikel einzeln abwiegen
                            // 2059995000040225      [2059995][00004] [0225] 202222
                            // ??NNNNNNNNKKKKKPPPPP  7LenSig+SB 5p 5k 7n
                            decimal kg = Utils.GetDecimal(rd.Text.Substring(7, 5)) / 1000;
                            this.barcodeScanGewicht += kg;
                            this.barcodeScanAnz += 1;
                            this.lblGewicht.Text = this.barcodeScanGewicht.ToString("0.000") + " kg";
                            this.lblMenge.Text = this.barcodeScanAnz.ToString() + "/" + WizardState.Position.MengeOffen.ToString();
                            // More scans are needed while the sum is outside the scale range or
                            // fewer pieces were scanned than are open. With MengeOffen 3, two
                            // scans always ask for a third.
                            weitereScans = !WizardState.Position.CheckWaagebereich(this.barcodeScanGewicht);
                            weitereScans = weitereScans | (this.barcodeScanAnz < WizardState.Position.MengeOffen);
                            this.lblGewicht.ForeColor = weitereScans ? System.Drawing.Color.Red : System.Drawing.Color.Green;

                            // Once complete, the position is saved and the save result is passed
                            // on through LastStepMessage, which the next Init shows. The scanner
                            // is not armed again.
                            if (!weitereScans)
                            {
                                // Alles erledigt, ab ins Lager damit
                                WizardState.Position.Erledigt = true;
                                WizardState.Position.GewichtKg = this.barcodeScanGewicht;
                                WizardState.LastStepMessage = AuftragPosRepo.Instance.SavePosition(WizardState.Position, true) ? "Gewicht gespeichert" : "Gewicht nicht gespeichert";

                                WizardMmgt.Instance.LoadStep<WsMengenerfassung>();
                            }
                        }
                        else if (WizardState.Position.Barcode == rd.Text)
                        {
                            // Stueck Artikel
                            if (WizardState.Position.WaageArtikel)
                            {
                                // An exact match confirms a scale article at once. For other
                                // articles it opens quantity entry and waits for Enter.
                                WizardState.Position.Erledigt = true;
                                WizardMmgt.Instance.Next();
                            }
                            else
                            {
                                this.txtMenge.Visible = true;
                                this.txtMenge.Enabled = true;
                                this.txtMenge.Focus();
                            }
                        }
                        else if (rd.Text.StartsWith("01") &&
                            (rd.Text.Length > 15) &&
                            rd.Type == DecoderTypes.EAN128)
                        {
                            // EAN128 nach Standard, nummer herausziehen
                            Dictionary<string, string> cod = EAN128Parser.ParseWithKey(rd.Text, false);
                            // Under GS1 AI 01 the value has 14 digits. Skipping the first digit
                            // and comparing 12 digits matches the first 12 digits of the position
                            // barcode, which is padded with '0' to 13.
                            KeyValuePair<string, string> kp = cod.FirstOrDefault(k => k.Key == "01");                            
                            if (kp.Key != null &&
                                kp.Value.Substring(1, 12) == WizardState.Position.Barcode.PadRight(13, '0').Substring(0,12))
                            {
                                if (WizardState.Position.WaageArtikel)
                                {
                                    // handle Gewicht
                                    KeyValuePair<string, string> kpf = cod.FirstOrDefault(k => k.Key.StartsWith("310"));
                                    // AI 310n is the net weight in kg with n decimals in 6 digits,
                                    // e.g. 3102 with "001250" gives 12 + 50/100 = 12.50 kg. These
                                    // weights add up exactly like the 28/29 scans.
                                    if (kpf.Value != null)
                                    {
                                        // Gewicht kann per kpf rausgepickt werden
                                        // Kommastelle bestimmen
                                        int kommastelle = Utils.GetInt(kpf.Key.Substring(3,1)); 
                                        // einfach uebernehmen wahrscheinlich falsch bei fixen Gewichtsartikeln!
                                        decimal d = Utils.GetInt(kpf.Value.Substring(0, 6 - kommastelle)) +
                                            Utils.GetInt(kpf.Value.Substring(6 - kommastelle, kommastelle)) / (decimal)Math.Pow(10, kommastelle);

                                        this.barcodeScanGewicht += d;
                                        this.barcodeScanAnz += 1;
                                        this.lblGewicht.Text = this.barcodeScanGewicht.ToString("0.000") + " kg";
                                        this.lblMenge.Text = this.barcodeScanAnz.ToString() + "/" + WizardState.Position.MengeOffen.ToString();
                                        weitereScans = !WizardState.Position.CheckWaagebereich(this.barcodeScanGewicht);
                                        weitereScans = weitereScans | (this.barcodeScanAnz < WizardState.Position.MengeOffen);
                                        this.lblGewicht.ForeColor = weitereScans ? System.Drawing.Color.Red : System.Drawing.Color.Green;

                                        if (!weitereScans)
                                        {
                                            // Alles erledigt, ab ins Lager damit
                                            WizardState.Position.Erledigt = true;
                                            WizardState.Position.GewichtKg = this.barcodeScanGewicht;
                                            WizardState.LastStepMessage = AuftragPosRepo.Instance.SavePosition(WizardState.Position, true) ? "Gewicht gespeichert" : "Gewicht nicht gespeichert";

                                            WizardMmgt.Instance.LoadStep<WsMengenerfassung>();
                                        }
                                    }
                                    else
                                    {
                                        // Gewicht nimmt man vom Artikel, EAN-Nr. war richtig
                                        WizardState.Position.Erledigt = true;
                                        // Without a weight AI, a matching EAN128 is enough to mark
                                        // a scale article done.
                                        WizardMmgt.Instance.Next();
                                    }
                                }
                                else
                                {
                                    // Menge nur 1-Stk einpacken, evtl auch mehr?
                                    this.txtMenge.Visible = true;
                                    this.txtMenge.Enabled = true;
                                    this.txtMenge.Focus();
                                }
                            }
                            else
                            {
                                // falscher Barcode
                                okrd = false;
                            }
                        }
                        else
                        {
                            // falscher Barcode
                            okrd = false;
                        }
                    }
                    catch (Exception)
                    {
                        // Any exception, such as a scan that is too short or a missing substring,
                        // counts as a wrong barcode.
                        okrd = false;
                    }
                    finally
                    {
                        // Only a wrong barcode or a pending weight scan arms the scanner again; an
                        // accepted final scan leaves it stopped.
                        if (!okrd)
                        {
                            this.lblFehler.Text = "Barcode falsch";
                            this.lblFehler.Visible = true;

                            WizardMmgt.Instance.ScanApi.StartRead(false);
                        }
                        else if (weitereScans)
                        {
                            // weitere scans!
                            WizardMmgt.Instance.ScanApi.StartRead(false);
                        }
                    }

                    break;
                case Results.E_READ_CANCELED:
                    // A cancelled read is restarted, so the step keeps listening for scans.
                    WizardMmgt.Instance.ScanApi.StopRead();
                    WizardMmgt.Instance.ScanApi.StartRead(false);

                    break;
            }
        }
    }
}
