/*
 * Shows the counting step. Barcodes are scanned, the matching stock position is displayed, and a
 * corrected quantity is saved. Init clears the display, starts the scanner if needed and
 * subscribes barcodeRead; EndInit unsubscribes and stops it. Each successful scan asks
 * InventarRepo for the position and shows its article, place and packaging values. The position is
 * kept in currInventar. Enter writes the spinner value into that position and saves it through
 * InventarRepo, and a green or red label shows the result.
 */
namespace DalvoRio.WizardSteps
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using DalvoRio.RuestService;
    using Symbol.Barcode;
    using Symbol;
  using DalvoRio.Data;
  using DalvoRio.Repo;

    public partial class WsInventar : WizardStep
    {
    /// <summary>
    /// Null until the first barcode is recognized, and Enter does nothing while it is null. An
    /// unknown barcode and a new Init leave it unchanged; a scan that fails while it is shown
    /// clears it.
    /// </summary>
    private Inventar currInventar;

    #region public override int StepNr
    public override int StepNr
    {
      get
      {
        // A fixed value of 20, against -1 for the login step.
        return 20;
      }
    }
    #endregion

    #region public override string StepName
    public override string StepName
    {
      get
      {
        return "Inventar";
      }
    }
    #endregion

    public WsInventar()
        {
            InitializeComponent();
        }

    public override void Init()
    {
      base.Init();
      this.lblArtikelNr.Text = string.Empty;
      this.lblArtikelText.Text = string.Empty;

      this.lblArtikelText.Text = "Barcode scannen...";
      this.lblLagerplatz.Text = string.Empty;
      this.lblAnzGeb.Text = string.Empty;
      this.lblGebinde.Text = string.Empty;
      // The spinner stays hidden until a barcode has been resolved to a position.
      this.txtAnzGeb.Visible = false;
      this.lblGebinde2.Text = string.Empty;
      this.lblSaved.Visible = false;

      this.Focus();

      try
      {
        // The reader is created only on first use and reused on later visits to this step.
        if (WizardMmgt.Instance.ScanApi.Reader == null)
        {
          WizardMmgt.Instance.ScanApi.InitReader();
        }
        // StartRead(false) arms one read. barcodeRead arms the next one after each result.
        WizardMmgt.Instance.ScanApi.StartRead(false);

        // Neuen Event-Handler für gescannte Barcodes zuweisen
        WizardMmgt.Instance.ScanApi.AttachReadNotify(this.barcodeRead);
      }
      catch (Exception)
      {
        // Any failure while starting the reader shows a message and sends the wizard back one
        // step.
        MessageBox.Show("Fehler: Barcodeleser nicht gestartet.");
        WizardMmgt.Instance.Previous();
      }
    }

    public override void EndInit()
    {
      base.EndInit();

      // The handler is detached before stopping, so a late scan cannot update this step after it
      // is left. The reader may be null after a failed Init, which is why the next check tests it
      // first.
      WizardMmgt.Instance.ScanApi.DetachReadNotify();

      if (WizardMmgt.Instance.ScanApi.Reader != null && 
          WizardMmgt.Instance.ScanApi.Reader.Info.IsEnabled)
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
      if (currInventar != null)
      {
        // The spinner allows -1000 to 1000 with no decimals, so the cast to int keeps the value
        // unchanged. For example, 12 stays 12.
        currInventar.AnzGebindeKorrektur = (int)this.txtAnzGeb.Value;

        // The label is shown after every save attempt. Its text and colour depend on what
        // SavePosition returns.
        bool ok = InventarRepo.Instance.SavePosition(this.currInventar);

        this.lblSaved.Visible = true;

        if (ok)
        {
          this.lblSaved.Text = "Gespeichert";
          this.lblSaved.ForeColor = Color.ForestGreen;
      }
        else
      {
          this.lblSaved.Text = "Fehler";
          this.lblSaved.ForeColor = Color.Red;
        }
      }
    }

    /// <summary>
    /// BarCode scanned Event
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void barcodeRead(Object sender, EventArgs e)
    {
      // The scanner notification can arrive on a thread other than the UI thread. The handler
      // re-calls itself through Invoke and returns, so controls are only changed on the UI thread.
      if (this.InvokeRequired)
      {
        this.Invoke(new EventHandler(barcodeRead), new object[] { sender, e });
        return;
      }

      //Neue ReaderData Instanz generieren
      ReaderData rData = WizardMmgt.Instance.ScanApi.Reader.GetNextReaderData();

      //Ergebnis abfragen
      switch (rData.Result)
      {
        case Results.SUCCESS:
          // The finally block arms the next read whether the lookup found a position, found none
          // or threw.
          try
          {
            string barCode = rData.Text;
            // A null result means the barcode is not known to InventarRepo.
            Inventar inv = InventarRepo.Instance.GetPositionByBarcode(barCode);
            if (inv != null)
            {
              this.lblArtikelNr.Text = inv.ArtikelNr;
              this.lblArtikelText.Text = inv.Bezeichnung;
              this.lblLagerplatz.Text = inv.Lagerplatz;
              this.lblGebinde.Text = inv.Gebinde;
              this.lblGebinde2.Text = inv.Gebinde;
              this.lblAnzGeb.Text = inv.AnzGebinde.ToString();
              // The correction must lie within the spinner's range of -1000 to 1000.
              this.txtAnzGeb.Value = inv.AnzGebindeKorrektur;
              this.txtAnzGeb.Visible = true;
              this.txtAnzGeb.Focus();
              // Stored only after every field is shown, so Enter saves the position now on screen.
              this.currInventar = inv;
              this.lblSaved.Visible = false;
            }
            else
            {
              this.lblArtikelNr.Text = string.Empty;
              this.lblArtikelText.Text = "Barcode unbekannt";
              this.lblLagerplatz.Text = string.Empty;
              this.lblGebinde.Text = string.Empty;
              this.lblGebinde2.Text = string.Empty;
              this.lblAnzGeb.Text = string.Empty;
              // The spinner is hidden, but currInventar keeps the last recognized position.
              this.txtAnzGeb.Visible = false;
            }

          }
          catch (Exception)
          {
            // The labels may already show the scanned article, so the last position is not kept
            // for Enter.
            this.currInventar = null;
            this.txtAnzGeb.Visible = false;
          }
          finally
          {
            //Nächsten Barcode lesen
            WizardMmgt.Instance.ScanApi.StartRead(false);
          }
          break;
        // A cancelled read is stopped and then re-armed. For results other than SUCCESS and
        // E_SCN_READCANCELLED, nothing re-arms the reader until Init runs again.
        case Results.E_SCN_READCANCELLED:
          //Der Lesevorgang wurde abgebrochen. Blockiertes Lesen aufheben
          WizardMmgt.Instance.ScanApi.StopRead();
          //...nächsten Barcode lesen
          WizardMmgt.Instance.ScanApi.StartRead(false);
          break;
      }

    }

    private void txtAnzGeb_ValueChanged(object sender, EventArgs e)
    {
      // Any change to the count hides the "Gespeichert" or "Fehler" label. It then only appears
      // for a value that was actually saved.
      this.lblSaved.Visible = false;
    }

  }
}
