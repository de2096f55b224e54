/*
 * Drives the scanner app as a wizard: one shared instance owns the main form, both web service
 * proxies, the scanner API and an ordered list of step controls. The login and menu steps always
 * open the list, and process steps set through SetProcessSteps follow them. Start shows step 0 and
 * blocks in the message loop. Next, Previous and LoadStep then swap the single docked step by
 * calling EndInit on the old one and Init on the new one, and the key actions are forwarded to
 * whichever step is current. Login fills WizardState and clears the shared repositories.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using DalvoRio.WizardSteps;
using DalvoRio.WaagenService;
using System.Web.Services.Protocols;
using DalvoRio.Basic;
using DalvoRio.RuestService;

namespace DalvoRio
{
    public class WizardMmgt
    {
        /// <summary>
        /// Created on first access to Instance; every caller shares this one object.
        /// </summary>
        private static WizardMmgt instance;
        private WizardStep currStep;
        /// <summary>
        /// Index of currStep within steps; Next and Previous move from here, and LoadStep resets
        /// it.
        /// </summary>
        private int currStepIndex;
        private List<WizardStep> steps;
        /// <summary>
        /// The process steps now appended after login and menu; kept so the next SetProcessSteps
        /// call can remove and dispose them.
        /// </summary>
        private List<WizardStep> processSteps;
        private FrmStart frm;
        
        private RuestService.RuestService ruestService;
        private WaagenService.WaagenService waagenService;
        private ScanApi scanApi;

        public RuestService.RuestService RuestService
        {
            get { return ruestService; }
        }

        public WaagenService.WaagenService WaagenService
        {
            get { return waagenService; }
        }

        public ScanApi ScanApi
        {
            get { return scanApi; }
        }

        public static WizardMmgt Instance
        { 
            get
            {
                if (instance == null)
                {
                    instance = new WizardMmgt();
                }
                return instance;
            }
        }

        /// <summary>
        /// The services time out after 5000 ms, so an unreachable server raises an exception within
        /// about five seconds. The two fixed steps take indexes 0 and 1.
        /// </summary>
        private WizardMmgt() 
        {
            WizardState.Ruester = new Data.Ruester();
            ruestService = new RuestService.RuestService();
            ruestService.Url = Settings.Instance.DalvorioServiceRuestUrl;
            ruestService.Timeout = 5000;
            waagenService = new WaagenService.WaagenService();
            waagenService.Url = Settings.Instance.DalvorioServiceWaagenUrl;
            waagenService.Timeout = 5000;
            scanApi = new ScanApi();

            steps = new List<WizardStep>();
            steps.Add(new WsLogin());
            steps.Add(new WsMenu());
        }

        /// <summary>
        /// The previous process steps are removed from steps and disposed before the new list is
        /// appended. For example, steps [login, menu, A, B] with new [C] becomes [login, menu, C].
        /// </summary>
        public void SetProcessSteps(List<WizardStep> procSteps)
        {
            if (processSteps != null)
            {
                foreach (WizardStep step in processSteps)
                {
                    if (steps.Contains(step))
                        steps.Remove(step);

                    step.Dispose();
                }
                processSteps.Clear();
                processSteps = null;
            }
            processSteps = procSteps;
            steps.AddRange(procSteps);
        }

        #region public Methods

        public void Start()
        {
            frm = new FrmStart();
            currStepIndex = 0;

            currStep = steps[currStepIndex];
            frm.Controls.Add(currStep);
            currStep.Dock = System.Windows.Forms.DockStyle.Fill;
            currStep.Init();

            // Blocks until the form closes; the cleanup below runs only after that.
            System.Windows.Forms.Application.Run(frm);

            //  wenn wir hier her kommen, nach Applikation Exit, dann muessen wir den Wap beenden.
            try
            {
                // Errors while ending the reader are ignored so that the form and services are
                // still disposed.
                WizardMmgt.Instance.ScanApi.TermReader();
            }
            catch
            {
            }

            frm.Dispose();
            frm = null;
            ruestService.Dispose();
            ruestService = null;
            waagenService.Dispose();
            waagenService = null;
        }

        //  close the Form
        public void Close()
        {
            frm.Close();
        }

        public void Next()
        {
            // At the last step there is nothing to move to, and the call does nothing.
            if (steps.Count > (currStepIndex + 1))
            {
                if (currStep != null)
                    currStep.EndInit();
                // Clearing the controls removes the old step from the form without disposing it,
                // so it can be shown again later.
                frm.Controls.Clear();
                currStepIndex++;
              
                currStep = steps[currStepIndex];
                frm.Controls.Add(currStep);
                currStep.Dock = System.Windows.Forms.DockStyle.Fill;
                currStep.Init();
                // Each step change starts with an empty message.
                WizardState.LastStepMessage = String.Empty;
            }
        }

        public void Previous()
        {
            if (currStepIndex > 0)
            {
                if (currStep != null)
                    currStep.EndInit();
                frm.Controls.Clear();
                currStepIndex--;
                // Returns to the menu instead when the preceding step's number is more than 3
                // below the current one. For example, current StepNr 5 and preceding StepNr 1
                // gives 1 < 2, so the menu is shown.
                if (currStep != null && steps[currStepIndex].StepNr < (currStep.StepNr - 3))
                {
                    // EndInit has run on the old step already.
                    currStep = null;
                    // currStep is null here, so LoadStep does not call EndInit a second time on
                    // the step just left.
                    LoadStep<WsMenu>();
                    return;
                }
                currStep = steps[currStepIndex];
                frm.Controls.Add(currStep);
                currStep.Dock = System.Windows.Forms.DockStyle.Fill;
                currStep.Init();
                WizardState.LastStepMessage = String.Empty;
            }
        }

        public void LoadStep<T>()
        {
            // First throws InvalidOperationException when no step has exactly type T; subclasses
            // do not match.
            var step = steps.First(s => s.GetType() == typeof(T));
            if (step != null)
            {
                if (currStep != null)
                    currStep.EndInit();
                frm.Controls.Clear();
                currStep = step;
                // Keeps the index in step with the loaded step so that Next and Previous continue
                // from it.
                currStepIndex = steps.IndexOf(step);
            
                frm.Controls.Add(currStep);
                currStep.Dock = System.Windows.Forms.DockStyle.Fill;
                currStep.Init();
                WizardState.LastStepMessage = String.Empty;
            }
        }

        /// <summary>
        /// Key actions go to the step now shown; before Start there is none, and nothing happens.
        /// </summary>
        public void ActionP1()
        {
            if (currStep != null)
                currStep.ActionP1();
        }

        public void ActionP2()
        {
            if (currStep != null)
                currStep.ActionP2();
        }

        public void ActionEnter()
        {
            if (currStep != null)
                currStep.ActionEnter();
        }

        /// <summary>
        /// Looks up the Ruester for device number nr and returns true only when the service gives a
        /// non-empty Oid. Any exception shows a message box and returns false.
        /// </summary>
        public bool Login(int nr)
        {
            bool login = false;
            try
            {
                var ruester = ruestService.GetRuesterInfobyGeraet(nr, true, Settings.Instance.MandantOid);

                if (ruester.Oid != String.Empty)
                {
                    login = true;
                    // The previous Ruester is replaced by a new object, so stale name or Oid
                    // values do not survive a login.
                    WizardState.Ruester = new Data.Ruester(ruester.Nr);
                    WizardState.Ruester.Name = ruester.Name;
                    WizardState.Ruester.Oid = ruester.Oid;
                    Settings.Instance.RuesterNr = nr.ToString();

                    // The four repositories are emptied so that tours, orders, positions and
                    // inventory cached under the previous login are not shown.
                    Repo.TourRepo.Instance.Clear();
                    Repo.AuftragRepo.Instance.Clear();
                    Repo.AuftragPosRepo.Instance.Clear();
                    Repo.InventarRepo.Instance.Clear();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Fehler bei Verbinden zum Server\nFehler: \n" + e.Message);
            }
            return login;
        }

        #endregion public Methods
    }
}
