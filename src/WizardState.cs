/*
 * Holds the wizard's shared selections in static fields: the logged-in Ruester, the
 * Kommissionstyp, delivery date, tour, order and position. Each step reads what earlier steps
 * stored and writes its own choice for later steps. The values live as long as the process and
 * change only when they are overwritten.
 */
using System;
using System.Collections.Generic;
using DalvoRio.Data;

namespace DalvoRio
{
    public class WizardState
    {
        private static Ruester ruester;
        private static Kommissionstyp typ;
        private static Tour tour;
        private static Auftrag auftrag;
        private static AuftragPos position;
        /// <summary>
        /// Stays DateTime.MinValue until WsLieferdatum sets it.
        /// </summary>
        private static DateTime lieferdatum;

        /// <summary>
        /// Orders this device got an edit lock for. WsPositionen adds to it and checks it, and no
        /// code here removes entries, so a lock is requested only once per order while the process
        /// runs.
        /// </summary>
        private static List<String> lockedAuftragOids = new List<string>();

        /// <summary>
        /// WizardMmgt sets this to String.Empty each time it shows a step.
        /// </summary>
        private static string lastStepMessage;

        public static Ruester Ruester
        {
            get { return ruester; }
            set { ruester = value; }
        }

        public static Kommissionstyp KommTyp
        {
            get { return typ; }
            set { typ = value; }
        }

        public static Tour Tour
        {
            get { return tour; }
            set { tour = value; }
        }

        public static Auftrag Auftrag
        {
            get { return auftrag; }
            set { auftrag = value; }
        }

        public static AuftragPos Position
        {
            get { return position; }
            set 
            {
                position = value; 
            }
        }

        public static DateTime Lieferdatum
        {
            get { return lieferdatum; }
            set { lieferdatum = value; }
        }

        /// <summary>
        /// locked AuftragOids
        /// </summary>
        public static List<String> LockedAuftragOids
        {
            get { return lockedAuftragOids; }
        }

        public static string LastStepMessage
        {
            get { return lastStepMessage; }
            set { lastStepMessage = value; }
        }
    }
}
