/*
 * Base control for one wizard screen: subclasses override the step number, the name and the Init,
 * EndInit and key action hooks, which all do nothing here.
 */
using System.Windows.Forms;

namespace DalvoRio.WizardSteps
{
    public class WizardStep : UserControl
    {
        public virtual int StepNr { get { return 0; } }
        public virtual string StepName { get { return ""; } }

        public WizardStep()
        {
        }

        public virtual void Init()
        {
        }

        public virtual void EndInit()
        {
        }

        public virtual void ActionP1()
        {
        }

        public virtual void ActionP2()
        {
        }

        public virtual void ActionEnter()
        {
        }
    }
}
