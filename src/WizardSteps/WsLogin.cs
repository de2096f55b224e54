/*
 * Shows the first step of the wizard, where the user signs in. Init fills the number box from
 * Settings and puts the cursor at its end. Pressing Enter in the box, the button, or the wizard's
 * P1 action all run Login. Login converts the text with Utils.GetInt and passes it to
 * WizardMmgt.Login. On success the wizard moves on; on failure a red error label appears and the
 * step stays. EndInit writes the box text back to Settings, so the next time this step opens, the
 * last number is shown.
 */
namespace DalvoRio.WizardSteps
{
    using System;
    using System.Windows.Forms;
    using DalvoRio.RuestService;
    using DalvoRio.Basic;

    /// <summary>
    /// MA identifizieren
    /// </summary>
    public partial class WsLogin : WizardStep
  {
    #region public override int StepNr
    /// <summary>
    /// StepNr override des Basis-StepNr
    /// </summary>
    public override int StepNr
    {
      get
      {
        // A fixed value of -1, against 20 for WsInventar.
        return -1;
      }
    }
    #endregion

    #region public override string StepName
    public override string StepName
    {
      get 
      { 
        return "Login"; 
      }
    }
    #endregion

    /// <summary>
    /// .ctor
    /// </summary>
    public WsLogin()
    {
      InitializeComponent();

      // Enter in the text box runs the same Login as the button. The number can therefore be
      // confirmed without tapping the screen.
      this.txtBenutzer.KeyDown +=new KeyEventHandler(txtBenutzer_KeyDown);
      this.btnLogin.Click +=new EventHandler(btnLogin_Click);
    }

    #region public override void Init()
    /// <summary>
    /// Initialisiert Dialog Felder
    /// </summary>
    public override void Init()
    {
      base.Init();
      this.txtBenutzer.Text = Settings.Instance.RuesterNr;
      // A zero-length selection at the end puts the cursor after the prefilled number. Focus lets
      // typing or scanner input go straight into the box.
      this.txtBenutzer.Select(this.txtBenutzer.Text.Length, 0);
      this.txtBenutzer.Focus();
    }
    #endregion

    /// <summary>
    /// kommt von Wizard
    /// </summary>
    public override void EndInit()
    {
      base.EndInit();
      // The raw text is stored whether or not the login succeeded, so even a rejected number is
      // prefilled next time.
      Settings.Instance.RuesterNr = this.txtBenutzer.Text;
    }

    #region public override void ActionP1()
    /// <summary>
    /// Action für P1
    /// </summary>
    public override void ActionP1()
    {
      this.Login();
    }
    #endregion

    #region public override void ActionP2()
    /// <summary>
    /// Action für P2
    /// </summary>
    public override void ActionP2()
    {
    }
    #endregion

    #region private void Login()
    /// <summary>
    /// Anmeldung mit der eingegebenen Nr
    /// </summary>
    private void Login()
    {
      // The box accepts at most 10 characters. Only the integer produced by Utils.GetInt reaches
      // the check, not the text itself.
      if (WizardMmgt.Instance.Login(Utils.GetInt(this.txtBenutzer.Text)))
			{
        this.lblFehler.Visible = false;
				// The error label is hidden before moving on, so it does not still show when the
				// step opens again.
				WizardMmgt.Instance.Next();
			}
      else
      {
        this.lblFehler.Visible = true;
      }
    }
    #endregion

    #region private void txtBenutzer_KeyDown(object sender, KeyEventArgs e)
    /// <summary>
    /// KeyPressed Evt
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void txtBenutzer_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Enter)
      {
        this.Login();
      }
    }
    #endregion

    #region private void btnLogin_Click(object sender, EventArgs e)
    /// <summary>
    /// Anmeldung
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnLogin_Click(object sender, EventArgs e)
    {
      this.Login();
    }
    #endregion
  }
}
