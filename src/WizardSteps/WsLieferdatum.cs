/*
 * Wizard step 2 offers today and the following working day as delivery dates, with a preselection
 * that depends on the time of day. Enter stores the chosen date in WizardState.Lieferdatum and
 * moves to the next step.
 */
using System;
using System.Windows.Forms;

namespace DalvoRio.WizardSteps
{
    public partial class WsLieferdatum : WizardStep
    {
        /// <summary>
        /// Compared by WizardMmgt.Previous against the next step's number to decide whether going
        /// back returns to the menu.
        /// </summary>
        public override int StepNr
        {
            get
            {
                return 2;
            }
        }

        public override string StepName
        {
            get
            {
                return "Lieferdatum";
            }
        }

        /// <summary>
        /// The designer positions are replaced by the shared ResponsiveConsts layout so that all
        /// steps line up.
        /// </summary>
        public WsLieferdatum()
        {
            InitializeComponent();
            lblRuester.Left = ResponsiveConsts.Titel.X;
            lblRuester.Top = ResponsiveConsts.Titel.Y;
            lblRuester.Height = ResponsiveConsts.Titel.Height;

            lsDaten.Left = ResponsiveConsts.Listview.X;
            lsDaten.Top = ResponsiveConsts.Listview.Y;
            lsDaten.Width = ResponsiveConsts.Listview.Width;
            lsDaten.Height = ResponsiveConsts.Listview.Height;
        }

        public override void Init()
        {
            base.Init();
            lblRuester.Text = "Lieferdatum";
            showDaten();
        }

        public override void ActionP2()
        {
            base.ActionP2();
        }

        public override void ActionEnter()
        {
            // Only Lieferdatum items count; with nothing selected, Enter does nothing.
            if (lsDaten.SelectedItem != null && lsDaten.SelectedItem is Data.Lieferdatum)
            {
                WizardState.Lieferdatum = ((Data.Lieferdatum)lsDaten.SelectedItem).Datum;
                WizardMmgt.Instance.Next();
            }
        }



        /// <summary>
        /// The list is rebuilt on every Init, so the dates follow the current day.
        /// </summary>
        private void showDaten()
        {
            lsDaten.Items.Clear();
            lsDaten.Items.Add(new Data.Lieferdatum(DateTime.Today));
            DateTime now = DateTime.Today;
            // Saturday skips to Monday (+2 days); every other day offers the next day, so a Friday
            // offers Saturday.
            if (now.DayOfWeek == DayOfWeek.Saturday)
            {
                lsDaten.Items.Add(new Data.Lieferdatum(DateTime.Today.AddDays(2)));
            }
            else
            {
                lsDaten.Items.Add(new Data.Lieferdatum(DateTime.Today.AddDays(1)));
            }
            lsDaten.Focus();

            // Before noon today is preselected, from noon on the second entry; for example 11:59
            // selects today and 12:00 selects the later date.
            if (DateTime.Now.Hour < 12)
            {
                lsDaten.SelectedIndex = 0;
            }
            else
            {
                lsDaten.SelectedIndex = 1;
            }
        }
    }
}
