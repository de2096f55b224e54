/*
 * Holds one order line for picking, built from the service's AuftragPosInfo. The open quantity is
 * derived, a flag records whether the weight was set after loading, and an optional weighing range
 * decides whether a weight is accepted.
 */
using System;

using DalvoRio.RuestService;


namespace DalvoRio.Data
{
	public class AuftragPos
	{
		#region Properties
		public string AuftragOid { get; set; }

		public string PosOid { get; set; }

		public int PositionNr { get; set; }

		public string ArtikelNr { get; set; }

		public string Bezeichnung { get; set; }

		public string BezeichnungZusatz { get; set; }

		public decimal Menge { get; set; }

		public decimal MengeGeruestet { get; set; }

		/// <summary>
		/// Recomputed on each read; e.g. Menge 10 and MengeGeruestet 3.5 give 6.5, and it turns
		/// negative if more than Menge is recorded as picked.
		/// </summary>
		public decimal MengeOffen { get { return Menge - MengeGeruestet; } }

		private decimal gewichtKg;
		/// <summary>
		/// Any assignment through this setter sets GewichtEdited, even with an unchanged value; the
		/// constructor writes the field directly so loaded weights do not count as edits.
		/// </summary>
		public decimal GewichtKg { get { return gewichtKg; } set { gewichtKg = value; gewichtEdited = true; } }

		bool gewichtEdited = false;
		public bool GewichtEdited { get { return gewichtEdited; } }

		public string Einheit { get; set; }

		public string Ladeplatz { get; set; }

		public string Barcode { get; set; }

		public bool Gewichtsbarcode { get; set; }

		public bool Erledigt { get; set; }

		public bool WaageArtikel { get; set; }

		public WaagePos WaagePosInfo { get; set; }
		#endregion
		#region Constructors
		public AuftragPos()
		{
			AuftragOid = String.Empty;
			Barcode = String.Empty;
		}

		/// <summary>
		/// WaagePosInfo is built as a new WaagePos only when the source has one; MengeGeruestet is
		/// not copied and starts at 0.
		/// </summary>
		public AuftragPos(AuftragPosInfo pos)
		{
			AuftragOid = pos.AuftragOid;
			PosOid = pos.PosOid;
			PositionNr = pos.PositionNr;

			ArtikelNr = pos.ArtikelNr;
			Bezeichnung = pos.Bezeichnung;
			BezeichnungZusatz = pos.BezeichnungZusatz;
			Menge = pos.Menge;
			gewichtKg = pos.GewichtKg;
			Einheit = pos.Einheit;
			Ladeplatz = pos.Ladeplatz;
			Barcode = pos.Barcode;
			Gewichtsbarcode = pos.IsGewichtsbarcode;

			WaageArtikel = pos.WaageArtikel;

			if (pos.WaagePosInfo != null)
			{
				WaagePosInfo = new WaagePos();
				WaagePosInfo.TaraGesamt = pos.WaagePosInfo.TaraGesamt;
				WaagePosInfo.CheckGewicht = pos.WaagePosInfo.CheckGewicht;
				WaagePosInfo.GewichtVon = pos.WaagePosInfo.GewichtVon;
				WaagePosInfo.GewichtBis = pos.WaagePosInfo.GewichtBis;
			}
			Erledigt = pos.IsGeruestet;
		}
		#endregion

		public override string ToString()
		{
			return PositionNr + " - " + Bezeichnung;
		}
		#region Waage
		public bool IsWaagebereichOk
		{
			get
			{
				return CheckWaagebereich(GewichtKg);
			}
		}

		/// <summary>
		/// Passes any weight when there is no range or checking is off; both bounds are inclusive,
		/// so with 1.0 to 2.0, 2.0 passes and 2.01 fails.
		/// </summary>
		public bool CheckWaagebereich(decimal gewicht)
		{
			if (WaagePosInfo == null || WaagePosInfo.CheckGewicht == false)
			{
				return true;
			}
			else if (WaagePosInfo.GewichtVon <= gewicht && WaagePosInfo.GewichtBis >= gewicht)
			{
				return true;
			}

			return false;
		}
		#endregion
	}
}
