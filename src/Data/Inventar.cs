/*
 * Holds one inventory record of an article at a storage location and converts it to and from the
 * InventarInfo type of the RuestService. The info constructor copies every field one to one, and
 * ToInventarInfo copies them back while flagging the three numeric values as specified.
 */
using System;
using DalvoRio.RuestService;


namespace DalvoRio.Data
{
    public class Inventar
    {
        public string ArtikelOid { get; set; }
        public string LagerortOid { get; set; }
        public string ArtikelNr { get; set; }
		public string Bezeichnung { get; set; }
		public int AnzGebinde { get; set; }
		public int AnzGebindeKorrektur { get; set; }
		public decimal Menge { get; set; }
		public string Einheit { get; set; }
        public string Gebinde { get; set; }
        public string Lagerplatz { get; set; }
        public string Barcode { get; set; }

        #region constructors
        /// <summary>
        /// Only the two Oid fields and Barcode start as empty strings; the other string properties
        /// stay null and the numbers stay zero.
        /// </summary>
        public Inventar()
        {
            this.ArtikelOid = string.Empty;
            this.LagerortOid = string.Empty;
            this.Barcode = string.Empty;
        }
        /// <summary>
        /// Copies all eleven fields as they are, nulls included; a null info throws
        /// NullReferenceException at the first read.
        /// </summary>
        public Inventar(InventarInfo info)
        {
            this.ArtikelOid = info.ArtikelOid;
            this.LagerortOid = info.LagerortOid;
            this.ArtikelNr = info.ArtikelNr;
            this.Bezeichnung = info.Bezeichnung;
            this.AnzGebinde = info.AnzGebinde;
            this.AnzGebindeKorrektur = info.AnzGebindeKorrektur;
            this.Menge = info.Menge;
            this.Einheit = info.Einheit;
            this.Gebinde = info.Gebinde;
            this.Lagerplatz = info.Lagerplatz;
            this.Barcode = info.Barcode;
        }
        #endregion

        #region InventarService info
        #region public InventarInfo ToInventarInfo() : Convert to service class
        public InventarInfo ToInventarInfo()
        {
            // Each Specified flag is set to true so the matching numeric value counts as present,
            // zero included.
            InventarInfo result = new InventarInfo()
            {
                ArtikelOid = this.ArtikelOid,
                LagerortOid = this.LagerortOid,
                ArtikelNr = this.ArtikelNr,
                Bezeichnung = this.Bezeichnung,
                AnzGebinde = this.AnzGebinde,
                AnzGebindeSpecified = true,
                AnzGebindeKorrektur = this.AnzGebindeKorrektur,
                AnzGebindeKorrekturSpecified = true,
                Menge = this.Menge,
                MengeSpecified = true,
                Einheit = this.Einheit,
                Gebinde = this.Gebinde,
                Lagerplatz = this.Lagerplatz,
                Barcode = this.Barcode
            };
            return result;
        }
        #endregion
        #endregion

		public override string ToString()
		{
			// Null parts concatenate as empty text, so ArtikelNr 4711 with no Bezeichnung gives
			// "4711 - ".
			return this.ArtikelNr + " - " + this.Bezeichnung;
		}

    }

}
