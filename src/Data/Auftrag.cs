/*
 * Holds one order for the wizard, either built empty or copied from a service AuftragInfo record.
 * It is shown in lists as number and description.
 */
using System;

namespace DalvoRio.Data
{
    public class Auftrag
    {
        #region Properties

        public String AuftragOid
        {
            get;
            set;
        }

        public int AuftragNr
        {
            get;
            set;
        }

        public String Bezeichnung
        {
            get;
            set;
        }

        public String TourOid
        {
            get;
            set;
        }

        public int AnzPositionen
        {
            get;
            set;
        }

        #endregion Properties

        public Auftrag()
        {
        }

        /// <summary>
        /// Copies the record field by field, so later changes to info do not reach this object;
        /// info must not be null.
        /// </summary>
        public Auftrag(RuestService.AuftragInfo info)
        {
            this.AuftragOid = info.AuftragOid;
            this.AuftragNr = info.AuftragNr;
            this.Bezeichnung = info.Bezeichnung;
            this.AnzPositionen = info.AnzPositionen;
            this.TourOid = info.TourOid;
        }

        public override string ToString()
        {
            // AuftragNr 17 with Bezeichnung "Kiste" gives "17 - Kiste", and a null Bezeichnung
            // gives "17 - ".
            return AuftragNr + " - " + Bezeichnung;
        }
    }
}
