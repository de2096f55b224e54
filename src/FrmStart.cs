/*
 * Runs the main maximized window and turns device keys into workflow steps. With KeyPreview on,
 * the form sees every KeyDown before its controls and forwards Escape, the action keys and Enter
 * to the shared WizardMmgt instance, while F4 closes the form.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DalvoRio.WaagenService;

namespace DalvoRio
{
    public class FrmStart : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MainMenu mainMenu1;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.SuspendLayout();
            // 
            // FrmStart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.LightBlue;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.ControlBox = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmStart";
            this.Text = "DalvoRio";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);

        }

        public FrmStart()
        {
            this.InitializeComponent();

            // Without KeyPreview a focused child control would take the keys first, and the
            // navigation handler below would never run.
            this.KeyPreview = true;
            this.KeyDown += new KeyEventHandler(this.FrmStart_KeyDown);

            // Replaces the Text set in InitializeComponent, so this string is the caption actually
            // shown.
            this.Text = "DalvoRio V1.7";
        }

        private void FrmStart_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                WizardMmgt.Instance.Previous();
            }
            else if ((e.KeyCode == Keys.F12) || (e.KeyCode == Keys.F1))
            {
                // Each action accepts two keys, F12 or F1 for ActionP1 and F13 or F2 for ActionP2,
                // so either key of a pair triggers the same step.
                WizardMmgt.Instance.ActionP1();
            }
            else if ((e.KeyCode == Keys.F13) || (e.KeyCode == Keys.F2))
            {
                WizardMmgt.Instance.ActionP2();
            }
            else if (e.KeyCode == Keys.Enter)
            {
                WizardMmgt.Instance.ActionEnter();
            }
            else if (e.KeyCode == Keys.F4)
            {
                Close();
            }
        }
    }
}
