/*
 * Lists the orders of the current picking list, either those of the chosen tour or those without a
 * tour, and lets the user pick one to continue the wizard. Init sets the title, calls
 * SetAuftragInEdit for each oid in WizardState.LockedAuftragOids, then loads the orders from the
 * service into AuftragRepo and draws the list from that repo. Done orders are marked and the first
 * open one is focused; Enter stores the focused order in WizardState and moves on, and P1 reloads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DalvoRio.Repo;
using DalvoRio.Data;
using DalvoRio.RuestService;

namespace DalvoRio.WizardSteps
{
    public class WsAuftraege : WizardStep
    {
        private System.ComponentModel.IContainer components = null;
		private Label lblRuester;
        private ListView lsvAuftraege;
        private ColumnHeader chdKunde;
        private ColumnHeader chdErledigt;

        public override int StepNr { get { return 4; } }
        public override string StepName { get { return "Aufträge"; } }

        public WsAuftraege()
        {
            InitializeComponent();
            // Responsive Controls setzen
            lblRuester.Left = ResponsiveConsts.Titel.X;
            lblRuester.Top = ResponsiveConsts.Titel.Y;
            lblRuester.Height = ResponsiveConsts.Titel.Height;
            // Listview
            lsvAuftraege.Left = ResponsiveConsts.Listview.X;
            lsvAuftraege.Top = ResponsiveConsts.Listview.Y;
            lsvAuftraege.Width = ResponsiveConsts.Listview.Width;
            lsvAuftraege.Height = ResponsiveConsts.Listview.Height;
			// first column as large as possible
			chdKunde.Width = lsvAuftraege.Width - chdErledigt.Width - 5;
        }

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
            this.lblRuester = new System.Windows.Forms.Label();
            this.lsvAuftraege = new System.Windows.Forms.ListView();
            this.chdKunde = new System.Windows.Forms.ColumnHeader();
            this.chdErledigt = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lblRuester
            // 
            this.lblRuester.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRuester.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.lblRuester.Location = new System.Drawing.Point(17, 10);
            this.lblRuester.Name = "lblRuester";
            this.lblRuester.Size = new System.Drawing.Size(281, 30);
            // 
            // lsvAuftraege
            // 
            this.lsvAuftraege.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lsvAuftraege.Columns.Add(this.chdKunde);
            this.lsvAuftraege.Columns.Add(this.chdErledigt);
            this.lsvAuftraege.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lsvAuftraege.FullRowSelect = true;
            this.lsvAuftraege.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lsvAuftraege.Location = new System.Drawing.Point(17, 46);
            this.lsvAuftraege.Name = "lsvAuftraege";
            this.lsvAuftraege.Size = new System.Drawing.Size(281, 173);
            this.lsvAuftraege.TabIndex = 2;
            this.lsvAuftraege.View = System.Windows.Forms.View.Details;
            // 
            // chdKunde
            // 
            this.chdKunde.Text = "Kunde";
            this.chdKunde.Width = 265;
            // 
            // chdErledigt
            // 
            this.chdErledigt.Text = "";
            this.chdErledigt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.chdErledigt.Width = 15;
            // 
            // WsAuftraege
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.LightBlue;
            this.Controls.Add(this.lsvAuftraege);
            this.Controls.Add(this.lblRuester);
            this.Name = "WsAuftraege";
            this.Size = new System.Drawing.Size(320, 240);
            this.ResumeLayout(false);

        }

        #endregion

        public override void Init()
        {
            base.Init();
			if (WizardState.Tour != null)
			{
				// Ruestzettel fuer eine Tour
				lblRuester.Text = WizardState.Tour.ToString();
			}
			else
			{
				// Ruestzettel 
				lblRuester.Text = (WizardState.Ruester.Nummer + " - " + WizardState.Ruester.Name).PadRight(23).Substring(0, 23);
			}

			// Ruestzettel entsperren
			foreach (string auftragOid in WizardState.LockedAuftragOids.ToArray())
			{
				bool alreadyLocked;
				bool readOnly;
				try
				{
					// The foreach runs over a ToArray copy because this loop removes entries from
					// LockedAuftragOids, which would otherwise break the enumeration.
					WizardMmgt.Instance.RuestService.SetAuftragInEdit(
						WizardState.KommTyp.Oid,
						auftragOid, 
						WizardState.Ruester.Oid,
						false, 
						true,
						out alreadyLocked, out readOnly);
				}
				catch (Exception)
				{
					// Without the server the lock stays listed for the next visit; loadAuftraege
					// shows the error.
					continue;
				}
				// An oid leaves the list only when the service reports alreadyLocked; otherwise it
				// is tried again on the next Init.
				if (alreadyLocked)
				{
					WizardState.LockedAuftragOids.Remove(auftragOid);
				}
			}
      loadAuftraege();
			lsvAuftraege.Focus();
        }

        public override void ActionP1()
        {
			// Fetches again from the service and redraws, so the done marks follow the current
			// state.
			loadAuftraege();
        }
        public override void ActionP2()
        {
            base.ActionP2();
        }

        public override void ActionEnter()
        {
			// The placeholder row for an empty list carries no Tag, so Enter does nothing there.
			if (lsvAuftraege.FocusedItem != null && lsvAuftraege.FocusedItem.Tag is Auftrag)
			{
				WizardState.Auftrag = (Auftrag)lsvAuftraege.FocusedItem.Tag;
				WizardMmgt.Instance.Next();
			}
        }

		private void loadAuftraege()
		{
			lsvAuftraege.Items.Clear();
			// Without a tour an empty tour oid is passed. On any failure the message is shown and
			// the list is still drawn from whatever AuftragRepo already holds.
			try
			{
				// Auftragsinfo aus anderen Touren ignorieren
				AuftragInfo[] auftragsInfos = WizardMmgt.Instance.RuestService.GetRuestAuftraegeByTypTour(
					WizardState.KommTyp.Oid,
					WizardState.Ruester.Oid,
					WizardState.Lieferdatum,
					true, 
					WizardState.Tour != null ? WizardState.Tour.Oid : string.Empty);
				foreach (AuftragInfo info in auftragsInfos)
				{
					// Each service record is wrapped into an Auftrag and handed to the shared repo
					// that showAuftrage reads from.
					AuftragRepo.Instance.AddAuftrag(new Auftrag(info));
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			showAuftrage();
		}

		private void showAuftrage()
		{
			// Stays -1 until the first order that is not done; it then holds that order's row
			// index.
			int firstNonErledigt = -1;
			lsvAuftraege.Items.Clear();
			bool erledigt = false;
			// With a tour only repo orders of that tour are listed, otherwise only orders whose
			// TourOid is empty; both branches build the rows the same way.
			if (WizardState.Tour != null)
			{
				// Aufträge mit TourOid (Touren-Ruestzettel)
				foreach (Auftrag auftrag in AuftragRepo.Instance.AuftragList.Where(a => a.TourOid == WizardState.Tour.Oid).ToArray())
				{
					erledigt = AuftragPosRepo.Instance.CheckAuftragErledigt(auftrag);
					ListViewItem item = new ListViewItem(new string[] { auftrag.Bezeichnung, erledigt ? "X" : "" });
					item.Tag = auftrag;
					if (erledigt)
					{
						item.ForeColor = Color.Green;
						item.BackColor = Color.LightGray;
					}
					else if (firstNonErledigt < 0)
					{
						// Items.Count before the Add is the index the new row receives: with two
						// done orders ahead, the first open one gets 2.
						firstNonErledigt = lsvAuftraege.Items.Count;
					}
					lsvAuftraege.Items.Add(item);
				}
			}
			else
			{
				// Aufträge ohne TourOid
				foreach (Auftrag auftrag in AuftragRepo.Instance.AuftragList.Where(a => a.TourOid == string.Empty).ToArray())
				{
					erledigt = AuftragPosRepo.Instance.CheckAuftragErledigt(auftrag);
					ListViewItem item = new ListViewItem(new string[] { auftrag.Bezeichnung, erledigt ? "X" : "" });
					item.Tag = auftrag;
					if (erledigt)
					{
						item.ForeColor = Color.Green;
						item.BackColor = Color.LightGray;
					}
					else if (firstNonErledigt < 0)
					{
						firstNonErledigt = lsvAuftraege.Items.Count;
					}
					lsvAuftraege.Items.Add(item);
				}
			}
			// An empty result gets one untagged placeholder row; if every order is done, no row is
			// selected.
			if (lsvAuftraege.Items.Count == 0)
			{
				lsvAuftraege.Items.Add(new ListViewItem(new string[] { "Keine Aufträge vorhanden", "" }));
			}
			else if(firstNonErledigt >= 0)
			{
				// Select first non erledigt auftrag
				lsvAuftraege.Items[firstNonErledigt].Selected = true;
				lsvAuftraege.Items[firstNonErledigt].Focused = true;
			}
		}

    }
}
