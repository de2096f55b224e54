using System.Collections.Generic;

namespace DalvoRio.WizardSteps
{
    /// <summary>
    /// Menu shown after the login. Enter on an entry replaces the process steps with fresh ones
    /// and moves on to the first of them.
    /// </summary>
    public partial class WsMenu : WizardStep
    {
        private const string KOMMISSIONIEREN = "Kommissionieren";
        private const string MENGENERFASSUNG = "Mengenerfassung";
        private const string INVENTUR = "Inventur";

        public override int StepNr
        {
            get { return 0; }
        }

        public override string StepName
        {
            get { return "Menü"; }
        }

        public WsMenu()
        {
            InitializeComponent();

            lblRuester.Left = ResponsiveConsts.Titel.X;
            lblRuester.Top = ResponsiveConsts.Titel.Y;
            lblRuester.Height = ResponsiveConsts.Titel.Height;

            lsProzesse.Left = ResponsiveConsts.Listview.X;
            lsProzesse.Top = ResponsiveConsts.Listview.Y;
            lsProzesse.Width = ResponsiveConsts.Listview.Width;
            lsProzesse.Height = ResponsiveConsts.Listview.Height;

            lsProzesse.Items.Add(KOMMISSIONIEREN);
            lsProzesse.Items.Add(MENGENERFASSUNG);
            lsProzesse.Items.Add(INVENTUR);
        }

        public override void Init()
        {
            base.Init();

            // Same fixed 23 characters as the title of the picking type step.
            lblRuester.Text = (WizardState.Ruester.Nummer + " - " + WizardState.Ruester.Name).PadRight(23).Substring(0, 23);
            if (lsProzesse.SelectedIndex < 0)
            {
                lsProzesse.SelectedIndex = 0;
            }
            lsProzesse.Focus();
        }

        /// <summary>
        /// Picking goes on to the scanning page after a weight is saved, so its steps end with the
        /// scanning steps.
        /// </summary>
        public override void ActionEnter()
        {
            List<WizardStep> procSteps;
            switch (lsProzesse.SelectedItem as string)
            {
                case KOMMISSIONIEREN:
                    procSteps = new List<WizardStep> { new WsKommissionstyp(), new WsLieferdatum(), new WsTouren(),
                        new WsAuftraege(), new WsPositionen(), new WsPositionPick(), new WsPositionWaage(),
                        new WsMengenerfassung(), new WsPositionPick(), new WsPositionWaage() };
                    break;
                case MENGENERFASSUNG:
                    procSteps = new List<WizardStep> { new WsMengenerfassung(), new WsPositionPick(), new WsPositionWaage() };
                    break;
                case INVENTUR:
                    procSteps = new List<WizardStep> { new WsInventar() };
                    break;
                default:
                    return;
            }
            WizardMmgt.Instance.SetProcessSteps(procSteps);
            WizardMmgt.Instance.Next();
        }
    }
}
