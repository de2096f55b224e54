/*
 * Wizard step 5 lists the chosen order's positions from the shared position repository and lets
 * Enter pass the focused position on to the next step. Init goes back one step when no order is
 * set. Otherwise it refreshes the positions from the service and then asks once for an edit lock
 * on the order. Without that lock the list shows only a placeholder row, and P1 and P2 do nothing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using DalvoRio.Repo;
using DalvoRio.RuestService;
using DalvoRio.Data;
using System.Linq;

namespace DalvoRio.WizardSteps
{
    public class WsPositionen : WizardStep
    {
        private System.ComponentModel.IContainer components;
        private Label lblAuftrag;
        private ListView lsvPositionen;
        private ColumnHeader chdPosNr;
        private ColumnHeader chdBezeichnung;
        private ColumnHeader chdErledigt;

        /// <summary>
        /// With WizardMmgt.Previous, going back from here jumps to the menu when the preceding
        /// step's number is below 2 (5 − 3).
        /// </summary>
        public override int StepNr
        {
            get
            {
                return 5;
            }
        }

        public override string StepName
        {
            get
            {
                return "Positions";
            }
        }

        public WsPositionen()
            : base()
        {
            InitializeComponent();

            lblAuftrag.Left = ResponsiveConsts.Titel.X;
            lblAuftrag.Top = ResponsiveConsts.Titel.Y;
            lblAuftrag.Height = ResponsiveConsts.Titel.Height;

            lsvPositionen.Left = ResponsiveConsts.Listview.X;
            lsvPositionen.Top = ResponsiveConsts.Listview.Y;
            lsvPositionen.Width = ResponsiveConsts.Listview.Width;
            lsvPositionen.Height = ResponsiveConsts.Listview.Height;
        }

        public override void Init()
        {
            // Without an order there is nothing to list. Previous shows the preceding step
            // instead, and base.Init is skipped.
            if (WizardState.Auftrag == null)
            {
                WizardMmgt.Instance.Previous();
                return;
            }
            base.Init();
            // Padding to 23 first keeps Substring from throwing on short text. "17 - Kiste" (10
            // characters) gets 13 trailing spaces, and a 30-character title is cut to 23.
            lblAuftrag.Text = (WizardState.Auftrag.AuftragNr + " - " + 
                WizardState.Auftrag.Bezeichnung).PadRight(23).Substring(0, 23);
            loadPositionen();
            lsvPositionen.Focus();

            // The lock is requested only once per order; when it is refused, or the server cannot
            // be reached, the list is replaced by a single "Auftrag gesperrt" row with no tag, so
            // Enter cannot open a position.
            if (!WizardState.LockedAuftragOids.Contains(WizardState.Auftrag.AuftragOid))
            {
                // locked starts false, so a service exception takes the same path as a refused
                // lock.
                bool locked = false, edited;
                try
                {
                    WizardMmgt.Instance.RuestService.SetAuftragInEdit(WizardState.KommTyp.Oid, WizardState.Auftrag.AuftragOid,
                        WizardState.Ruester.Oid, true, true, out locked, out edited);
                }
                catch (Exception)
                {
                }
                if (locked)
                {
                    // Recording the order stops later Init, P1 and P2 calls from asking the
                    // service again.
                    WizardState.LockedAuftragOids.Add(WizardState.Auftrag.AuftragOid);
                }
                else
                {
                    lsvPositionen.Items.Clear();
                    ListViewItem item = new ListViewItem(new String[] {"", "Auftrag gesperrt", ""});
                    lsvPositionen.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Overrides the base with an empty body, so leaving this step runs nothing.
        /// </summary>
        public override void EndInit()
        {
        }

        /// <summary>
        /// P1 reloads from the server and shows only open positions; P2 shows the cached list
        /// including finished ones. Both keep "Auftrag gesperrt" while this device holds no lock.
        /// </summary>
        public override void ActionP1()
        {
            if (WizardState.LockedAuftragOids.Contains(WizardState.Auftrag.AuftragOid))
                loadPositionen();
        }

        public override void ActionP2()
        {
            if (WizardState.LockedAuftragOids.Contains(WizardState.Auftrag.AuftragOid))
                showPositionen(true);
        }

        public override void ActionEnter()
        {
            // FocusedItem is the row the keys moved to; the Tag check skips placeholder rows,
            // which have no Tag.
            if (lsvPositionen.FocusedItem != null && lsvPositionen.FocusedItem.Tag is DalvoRio.Data.AuftragPos)
            {
                // Stores the chosen position for the following step to read.
                WizardState.Position = (AuftragPos)lsvPositionen.FocusedItem.Tag;
                WizardMmgt.Instance.Next();
            }
        }

        private void loadPositionen()
        {
            lsvPositionen.Items.Clear();
            // AddPosition replaces an open cached position by the service's, keeping its picked
            // quantity, and adds no duplicates; after a service error the cached positions are shown.
            try
            {
                // Positions are requested for the current type, Ruester, delivery date and order.
                var list = WizardMmgt.Instance.RuestService.GetAuftragPosInfosByTyp(WizardState.KommTyp.Oid,
                    WizardState.Ruester.Oid, WizardState.Lieferdatum, true, WizardState.Auftrag.AuftragOid);
                foreach (AuftragPosInfo info in list)
                {
                    AuftragPosRepo.Instance.AddPosition(new AuftragPos(info));
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            // false hides finished positions, so after a reload only open ones are listed.
            showPositionen(false);
        }

        /// <summary>
        /// Rows are filtered by the order's Oid because the repository can hold positions of other
        /// orders. firstNonErledigt is the row index of the first open position and is selected at
        /// the end.
        /// </summary>
        private void showPositionen(bool alleAnzeigen)
        {
            int firstNonErledigt = -1;
            lsvPositionen.Items.Clear();
            string oid = WizardState.Auftrag.AuftragOid;
            foreach (AuftragPos p in AuftragPosRepo.Instance.AuftragPosList
                .Where(a => a.AuftragOid == oid && (alleAnzeigen || !a.Erledigt)))
            {
                ListViewItem item = new ListViewItem(new String[] { p.PositionNr.ToString(), p.Bezeichnung, p.Erledigt ? "X" : "" });
                item.Tag = p;
                if (p.Erledigt)
                {
                    item.ForeColor = Color.Green;
                    item.BackColor = Color.LightGray;
                }
                else if (firstNonErledigt < 0)
                {
                    // Items.Count before the Add equals the new row's index; with rows finished,
                    // finished, open it is 2.
                    firstNonErledigt = lsvPositionen.Items.Count;
                }
                lsvPositionen.Items.Add(item);
            }

            // The placeholder has no Tag, so ActionEnter ignores it.
            if (lsvPositionen.Items.Count == 0)
            {
                lsvPositionen.Items.Add(new ListViewItem(new String[] { "", "Keine Positionen vorhanden" }));
            }
            else if (firstNonErledigt >= 0)
            {
                lsvPositionen.Items[firstNonErledigt].Selected = true;
                lsvPositionen.Items[firstNonErledigt].Focused = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer sizes set here are overwritten by the constructor with ResponsiveConsts
        /// values.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblAuftrag = new System.Windows.Forms.Label();
            this.lsvPositionen = new System.Windows.Forms.ListView();
            this.chdPosNr = new System.Windows.Forms.ColumnHeader();
            this.chdBezeichnung = new System.Windows.Forms.ColumnHeader();
            this.chdErledigt = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lblAuftrag
            // 
            this.lblAuftrag.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAuftrag.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.lblAuftrag.Location = new System.Drawing.Point(17, 10);
            this.lblAuftrag.Name = "lblAuftrag";
            this.lblAuftrag.Size = new System.Drawing.Size(281, 30);
            // 
            // lsvPositionen
            // 
            this.lsvPositionen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lsvPositionen.Columns.Add(this.chdPosNr);
            this.lsvPositionen.Columns.Add(this.chdBezeichnung);
            this.lsvPositionen.Columns.Add(this.chdErledigt);
            this.lsvPositionen.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lsvPositionen.FullRowSelect = true;
            this.lsvPositionen.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lsvPositionen.Location = new System.Drawing.Point(17, 46);
            this.lsvPositionen.Name = "lsvPositionen";
            this.lsvPositionen.Size = new System.Drawing.Size(281, 173);
            this.lsvPositionen.TabIndex = 3;
            this.lsvPositionen.View = System.Windows.Forms.View.Details;
            // 
            // chdPosNr
            // 
            this.chdPosNr.Text = "Nr";
            this.chdPosNr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chdPosNr.Width = 50;
            // 
            // chdBezeichnung
            // 
            this.chdBezeichnung.Text = "Bezeichnung";
            this.chdBezeichnung.Width = 210;
            // 
            // chdErledigt
            // 
            this.chdErledigt.Text = "";
            this.chdErledigt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.chdErledigt.Width = 15;
            // 
            // WsPositionen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.LemonChiffon;
            this.Controls.Add(this.lsvPositionen);
            this.Controls.Add(this.lblAuftrag);
            this.Name = "WsPositionen";
            this.Size = new System.Drawing.Size(320, 240);
            this.ResumeLayout(false);

        }
    }
}
