/*
 * Wizard step 1 lists the commission types by position number and stores the chosen one in
 * WizardState.KommTyp before moving to the next step. Types are fetched from the Ruest service
 * into KommissionstypRepo only while that repository is not Loaded, and P1 repeats the same
 * load-and-show path. The type with PositionsNr DEFAULT_NR (120) is preselected when present.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DalvoRio.Data;
using DalvoRio.Repo;

namespace DalvoRio.WizardSteps
{
    public partial class WsKommissionstyp : WizardStep
    {
        private const int DEFAULT_NR = 120;

        public override int StepNr
        {
            get { return 1; }
        }

        public override string StepName
        {
            get { return "Kommissionstypen"; }
        }

        public WsKommissionstyp()
        {
            InitializeComponent();

            // Positions from ResponsiveConsts replace the designer layout for the title and the
            // list.
            lblRuester.Left = ResponsiveConsts.Titel.X;
            lblRuester.Top = ResponsiveConsts.Titel.Y;
            lblRuester.Height = ResponsiveConsts.Titel.Height;

            lsTypen.Left = ResponsiveConsts.Listview.X;
            lsTypen.Top = ResponsiveConsts.Listview.Y;
            lsTypen.Width = ResponsiveConsts.Listview.Width;
            lsTypen.Height = ResponsiveConsts.Listview.Height;
        }

        #region public override void Init()
        public override void Init()
        {
            base.Init();

            // The title is padded or cut to exactly 23 characters, so "7 - Name" gains 15 trailing
            // spaces. WizardState.Ruester must be set before Init.
            lblRuester.Text = (WizardState.Ruester.Nummer + " - " + WizardState.Ruester.Name).PadRight(23).Substring(0, 23);
            loadTypen();
            lsTypen.Focus();
        }
        #endregion

        public override void ActionP1()
        {
            loadTypen();
        }

        public override void ActionP2()
        {
            base.ActionP2();
        }

        #region public override void ActionEnter()
        public override void ActionEnter()
        {
            // Only a real Kommissionstyp advances; the placeholder and error items are strings and
            // are ignored.
            if (lsTypen.SelectedItem != null && lsTypen.SelectedItem is Kommissionstyp)
            {
                WizardState.KommTyp = (Kommissionstyp)lsTypen.SelectedItem;
                WizardMmgt.Instance.Next();
            }
        }
        #endregion

        private void loadTypen()
        {
            lsTypen.Items.Clear();

            // On failure the error text becomes a list item after those shown.
            string fehler = null;
            // While Loaded is true the service is not asked again, so reloading only redraws the
            // types already cached.
            if (!KommissionstypRepo.Instance.Loaded)
            {
                try
                {
                    foreach (var info in WizardMmgt.Instance.RuestService.GetKommissionstypen())
                    {
                        KommissionstypRepo.Instance.AddTyp(new Kommissionstyp(info));
                    }
                }
                catch (Exception ex)
                {
                    fehler = ex.Message;
                }
            }

            showTypen();
            if (fehler != null)
                lsTypen.Items.Add(fehler);
            lsTypen.Focus();

            // If no type has DEFAULT_NR, FirstOrDefault gives null and nothing is selected.
            if (lsTypen.Items.Count > 0)
                lsTypen.SelectedItem = KommissionstypRepo.Instance.TypList.FirstOrDefault(t => t.PositionsNr == DEFAULT_NR);
        }

        private void showTypen()
        {
            lsTypen.Items.Clear();

            // Each item displays through Kommissionstyp.ToString, ordered by PositionsNr.
            foreach (Kommissionstyp typ in KommissionstypRepo.Instance.TypList.OrderBy(t => t.PositionsNr))
            {
                lsTypen.Items.Add(typ);
            }

            // The placeholder keeps the list nonempty, so the preselection in loadTypen still
            // runs.
            if (lsTypen.Items.Count == 0)
                lsTypen.Items.Add("Keine Typen vorhanden");
        }
    }
}
