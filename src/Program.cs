/*
 * Hands the whole run to the wizard manager on an STA thread.
 */
using System;

namespace DalvoRio
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            WizardMmgt.Instance.Start();
        }
    }
}
