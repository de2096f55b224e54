/*
 * Wizard step 3 lists the tours for the chosen Kommissionstyp, Ruester and delivery date, sorted
 * by departure time. The list is fetched into the shared tour repository when the step opens and
 * again on P1. Enter stores the focused tour in WizardState.Tour and advances.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DalvoRio.RuestService;
using DalvoRio.Repo;
using DalvoRio.Data;

namespace DalvoRio.WizardSteps
{
    public class WsTouren : WizardStep
    {
        private System.ComponentModel.IContainer components;
        private Label lblRuester;
        private ListView lsvTouren;
        private ColumnHeader chdKurzel;
        private ColumnHeader chdAbfahrt;
        private ColumnHeader chdCount;

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblRuester = new System.Windows.Forms.Label();
            this.lsvTouren = new System.Windows.Forms.ListView();
            this.chdKurzel = new System.Windows.Forms.ColumnHeader();
            this.chdAbfahrt = new System.Windows.Forms.ColumnHeader();
            this.chdCount = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lblRuester
            // 
            this.lblRuester.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRuester.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.lblRuester.Location = new System.Drawing.Point(17, 10);
            this.lblRuester.Name = "lblRuester";
            this.lblRuester.Size = new System.Drawing.Size(281, 30);
            // 
            // lsvTouren
            // 
            this.lsvTouren.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lsvTouren.Columns.Add(this.chdKurzel);
            this.lsvTouren.Columns.Add(this.chdAbfahrt);
            this.lsvTouren.Columns.Add(this.chdCount);
            this.lsvTouren.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lsvTouren.FullRowSelect = true;
            this.lsvTouren.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lsvTouren.Location = new System.Drawing.Point(17, 46);
            this.lsvTouren.Name = "lsvTouren";
            this.lsvTouren.Size = new System.Drawing.Size(281, 173);
            this.lsvTouren.TabIndex = 3;
            this.lsvTouren.View = System.Windows.Forms.View.Details;
            // 
            // chdKurzel
            // 
            this.chdKurzel.Text = "Nr";
            this.chdKurzel.Width = 50;
            // 
            // chdAbfahrt
            // 
            this.chdAbfahrt.Text = "Abfahrt";
            this.chdAbfahrt.Width = 210;
            // 
            // chdCount
            // 
            this.chdCount.Text = "#";
            this.chdCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chdCount.Width = 15;
            // 
            // WsTouren
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.LightBlue;
            this.Controls.Add(this.lsvTouren);
            this.Controls.Add(this.lblRuester);
            this.Name = "WsTouren";
            this.Size = new System.Drawing.Size(320, 240);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
        /// <summary>
        /// WizardMmgt.Previous compares this with the preceding step's number to decide whether to
        /// jump back to the menu.
        /// </summary>
        public override int StepNr
        {
            get
            {
                return 3;
            }
        }

        public override string StepName
        {
            get
            {
                return "Touren";
            }
        }

        /// <summary>
        /// The designer layout is replaced by the shared ResponsiveConsts positions and sizes.
        /// </summary>
        public WsTouren()
        {
            InitializeComponent();
            lblRuester.Left = ResponsiveConsts.Titel.X;
            lblRuester.Top = ResponsiveConsts.Titel.Y;
            lblRuester.Height = ResponsiveConsts.Titel.Height;

            lsvTouren.Left = ResponsiveConsts.Listview.X;
            lsvTouren.Top = ResponsiveConsts.Listview.Y;
            lsvTouren.Width = ResponsiveConsts.Listview.Width;
            lsvTouren.Height = ResponsiveConsts.Listview.Height;
        }

        public override void Init() 
        {
            base.Init();
            if (WizardState.KommTyp != null)
            {
                // The type text is padded or cut to exactly 23 characters; for example, a
                // 30-character text loses its last 7.
                lblRuester.Text = WizardState.KommTyp.Text.PadRight(23).Substring(0, 23);
            }
            else
            {
                // Fallback title when no type is set; loadTouren then asks for an empty type.
                lblRuester.Text = (WizardState.Ruester.Nummer + " - " + WizardState.Ruester.Name)
                    .PadRight(23).Substring(0, 23);
            }
            loadTouren();
            lsvTouren.Focus();
        }

        /// <summary>
        /// Fetches the tours again; after a service error the last tours are still shown.
        /// </summary>
        public override void ActionP1()
        {
            loadTouren();
        }

        public override void ActionP2()
        {
            base.ActionP2();
        }

        public override void ActionEnter()
        {
            // The Tag check skips the "Keine Touren vorhanden" row, which has no Tag.
            if (lsvTouren.FocusedItem != null && lsvTouren.FocusedItem.Tag is Data.Tour)
            {
                WizardState.Tour = (Data.Tour)lsvTouren.FocusedItem.Tag;
                WizardMmgt.Instance.Next();
            }
        }

        /// <summary>
        /// Once the service has answered, its tours replace those cached in the shared repository,
        /// so only the chosen type's and date's tours are listed; after a service error the cached
        /// tours are shown.
        /// </summary>
        private void loadTouren()
        {
            //  list Touren for KommTyp, Ruester and Date
            lsvTouren.Items.Clear();
            try
            {
                // A missing type is sent as an empty string instead of dereferencing null.
                var list = WizardMmgt.Instance.RuestService.GetRuestTourenByKommmissionstyp(WizardState.KommTyp != null ? WizardState.KommTyp.Oid : string.Empty, WizardState.Ruester.Oid, WizardState.Lieferdatum, true);
                // Clear runs only after the call has returned, so a failed call leaves the earlier
                // tours in place.
                TourRepo.Instance.Clear();
                foreach (TourInfo info in list)
                {
                    // Records with a null or empty Oid are skipped.
                    if (!String.IsNullOrEmpty(info.Oid))
                    {
                        TourRepo.Instance.AddTour(new Data.Tour(info));
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            showTouren();
        }

        private void showTouren()
        {
            int firstItem = -1;
            lsvTouren.Items.Clear();
            // Rows are sorted by ascending departure time, so the earliest tour is listed first.
            foreach (Tour t in TourRepo.Instance.TourList.OrderBy(t => t.Abfahrtszeit))
            {
                // Only the hour and minute parts of the TimeSpan are shown, so 6 h 5 min gives
                // "06:05" and 1 day 2 h gives "02:00".
                ListViewItem item = new ListViewItem(new string[] { t.Kurzel, 
                    t.Abfahrtszeit.Hours.ToString("00") + ":" + t.Abfahrtszeit.Minutes.ToString("00"),
                    t.AnzPositionen.ToString() });
                item.Tag = t;
                lsvTouren.Items.Add(item);
                // Points to the first, earliest row, which is preselected.
                firstItem = 0;
            }
            if (lsvTouren.Items.Count == 0)
            {
                lsvTouren.Items.Add(new ListViewItem(new string[] { "","Keine Touren vorhanden" }));
            }
            else if (firstItem >= 0)
            {
                // Selecting and focusing the first row lets Enter, which reads FocusedItem, pick
                // it straight away.
                lsvTouren.Items[firstItem].Selected = true;
                lsvTouren.Items[firstItem].Focused = true;
            }
        }
    }
}
