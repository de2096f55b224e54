/*
 * Holds one commission type copied from the service's KommissionstypInfo. Its ToString text is
 * what the type list in the selection step shows.
 */
using DalvoRio.RuestService;

namespace DalvoRio.Data
{
    public class Kommissionstyp
    {
        public string Oid { get; set; }
        public int PositionsNr { get; set; }
        public string Text { get; set; }

        public Kommissionstyp(KommissionstypInfo typ)
        {
            this.Oid = typ.Oid;
            this.PositionsNr = typ.PositionsNr;
            this.Text = typ.Text;
        }

        public Kommissionstyp()
        {
            this.Text = string.Empty;
            this.Oid = string.Empty;
        }

        public override string ToString()
        {
            // For example, PositionsNr 7 with Text "Eis" displays as "7 - Eis".
            return PositionsNr + " - " + Text;
        }
    }
}
