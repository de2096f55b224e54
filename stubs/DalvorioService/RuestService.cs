/*
 * Stands in for RuestService, the picking service: only the operations the program calls, each
 * doing its work on the data of Daten.xml. Orders belong to a tour, and a tour to a delivery day
 * given relative to today (Tag 0 = today, 1 = the next delivery day, Monday after a Saturday).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace DalvorioService
{
    public class RuestService
    {
        private static readonly XNamespace A = "http://schemas.datacontract.org/2004/07/DalvorioService.Host.Vellavia";

        private readonly XElement daten;
        private readonly DateTime heute;

        /// <summary>
        /// AuftragOid to the Oid of the picker who holds the order in edit.
        /// </summary>
        private readonly Dictionary<string, string> inEdit = new Dictionary<string, string>();

        public RuestService(XElement daten, DateTime heute)
        {
            this.daten = daten;
            this.heute = heute;
        }

        public object Call(string op, XElement req)
        {
            switch (op)
            {
                case "GetRuesterInfobyGeraet":
                    return ruesterInfo(int.Parse(Program.Arg(req, "geraetNr")), Program.Arg(req, "mandantOid"));
                case "GetKommissionstypen":
                    return daten.Elements("Kommissionstyp").Select(k => new XElement(A + "KommissionstypInfo",
                        members("Oid", attr(k, "Oid"), "PositionsNr", (int)k.Attribute("PositionsNr"), "Text", attr(k, "Text"))));
                case "GetWaagen":
                    return daten.Elements("Waage").Select(w => new XElement(A + "WaageInfo",
                        members("Name", attr(w, "Name"), "Nr", (int)w.Attribute("Nr"), "Oid", attr(w, "Oid"))));
                case "GetRuestTourenByKommmissionstyp":
                    return touren(Program.Arg(req, "kommTyp"), datum(req));
                case "GetRuestAuftraegeByTypTour":
                    return auftraege(Program.Arg(req, "kommTyp"), datum(req))
                        .Where(a => attr(a, "Tour") == Program.Arg(req, "tourOid"))
                        .Select(a => new XElement(A + "AuftragInfo", auftragInfo(a)));
                case "GetAuftragInfo":
                    XElement auftrag = auftragById(Program.Arg(req, "auftragOid"));
                    return auftrag == null ? null : auftragInfo(auftrag);
                case "GetAuftragPosInfosByTyp":
                    return daten.Elements("Auftrag")
                        .Where(a => attr(a, "Oid") == Program.Arg(req, "auftragOid") && attr(a, "Typ") == Program.Arg(req, "kommTyp"))
                        .Elements("Position").Select(p => new XElement(A + "AuftragPosInfo", posInfo(p)));
                case "GetAuftragPosInfo":
                    XElement pos = positionById(Program.Arg(req, "auftragPosOid"));
                    return pos == null ? null : posInfo(pos);
                case "SaveAuftragPos":
                    return saveAuftragPos(req);
                case "SetAuftragInEdit":
                    return setAuftragInEdit(Program.Arg(req, "auftragOid"), Program.Arg(req, "ruesterOid"),
                        XmlConvert.ToBoolean(Program.Arg(req, "inEdit")));
                case "HandleRuestBarcode":
                    return handleRuestBarcode(Program.Arg(req, "barcode"), Program.Arg(req, "ruesterOid"));
                case "GetInventarInfo":
                    string lagerort = Program.Arg(req, "lagerort");
                    XElement inventar = daten.Elements("Inventar").FirstOrDefault(i => attr(i, "Barcode") == Program.Arg(req, "barcode") &&
                        (string.IsNullOrEmpty(lagerort) || attr(i, "LagerortOid") == lagerort));
                    return inventar == null ? null : inventarInfo(inventar);
                case "SaveInventarInfo":
                    return saveInventarInfo(req.Elements().First(e => e.Name.LocalName == "info"));
                default:
                    throw new NotSupportedException("Operation nicht vorhanden: " + op);
            }
        }

        /// <summary>
        /// An unknown number in the Mandant answers a RuesterInfo with an empty Oid.
        /// </summary>
        private XElement[] ruesterInfo(int nr, string mandantOid)
        {
            XElement ruester = daten.Elements("Mandant").Where(m => attr(m, "Oid") == mandantOid)
                .Elements("Ruester").FirstOrDefault(r => (int)r.Attribute("Nr") == nr);
            if (ruester == null)
            {
                return members("Name", string.Empty, "Nr", nr, "Oid", string.Empty);
            }
            return members("Name", attr(ruester, "Name"), "Nr", nr, "Oid", attr(ruester, "Oid"));
        }

        private DateTime datum(XElement req)
        {
            return XmlConvert.ToDateTime(Program.Arg(req, "lieferdatum"), XmlDateTimeSerializationMode.Local).Date;
        }

        private DateTime liefertag(XElement tour)
        {
            if ((int)tour.Attribute("Tag") == 0)
            {
                return heute;
            }
            return heute.AddDays(heute.DayOfWeek == DayOfWeek.Saturday ? 2 : 1);
        }

        private IEnumerable<XElement> auftraege(string kommTyp, DateTime lieferdatum)
        {
            return daten.Elements("Auftrag").Where(a => attr(a, "Typ") == kommTyp &&
                daten.Elements("Tour").Any(t => attr(t, "Oid") == attr(a, "Tour") && liefertag(t) == lieferdatum));
        }

        /// <summary>
        /// Tours that have orders of the type on that day, each with the open positions of those
        /// orders.
        /// </summary>
        private IEnumerable<XElement> touren(string kommTyp, DateTime lieferdatum)
        {
            List<XElement> tourAuftraege = auftraege(kommTyp, lieferdatum).ToList();
            return daten.Elements("Tour")
                .Where(t => tourAuftraege.Any(a => attr(a, "Tour") == attr(t, "Oid")))
                .Select(t => new XElement(A + "TourInfo", members(
                    "Abfahrtszeit", attr(t, "Abfahrtszeit"),
                    "AnzPositionen", tourAuftraege.Where(a => attr(a, "Tour") == attr(t, "Oid")).Sum(a => offenePositionen(a)),
                    "Kurzel", attr(t, "Kurzel"),
                    "Name", attr(t, "Name"),
                    "Oid", attr(t, "Oid"))));
        }

        private static int offenePositionen(XElement auftrag)
        {
            return auftrag.Elements("Position").Count(p => (bool?)p.Attribute("IsGeruestet") != true);
        }

        private XElement auftragById(string auftragOid)
        {
            return daten.Elements("Auftrag").FirstOrDefault(a => attr(a, "Oid") == auftragOid);
        }

        private XElement positionById(string posOid)
        {
            return daten.Elements("Auftrag").Elements("Position").FirstOrDefault(p => attr(p, "Oid") == posOid);
        }

        private static XElement[] auftragInfo(XElement auftrag)
        {
            return members(
                "AnzPositionen", offenePositionen(auftrag),
                "AuftragNr", (int)auftrag.Attribute("Nr"),
                "AuftragOid", attr(auftrag, "Oid"),
                "Bezeichnung", attr(auftrag, "Bezeichnung"),
                "TourOid", attr(auftrag, "Tour"));
        }

        /// <summary>
        /// Scale articles carry their tare and weight range; the others send WaagePosInfo nil.
        /// </summary>
        private static XElement[] posInfo(XElement pos)
        {
            bool waageArtikel = (bool?)pos.Attribute("WaageArtikel") == true;
            return members(
                "ArtikelNr", attr(pos, "ArtikelNr"),
                "AuftragOid", attr(pos.Parent, "Oid"),
                "Barcode", attr(pos, "Barcode"),
                "Bezeichnung", attr(pos, "Bezeichnung"),
                "BezeichnungZusatz", attr(pos, "BezeichnungZusatz"),
                "Einheit", attr(pos, "Einheit"),
                "GewichtKg", (decimal?)pos.Attribute("GewichtKg") ?? 0,
                "IsGeruestet", (bool?)pos.Attribute("IsGeruestet") ?? false,
                "IsGewichtsbarcode", (bool?)pos.Attribute("IsGewichtsbarcode") ?? false,
                "Ladeplatz", attr(pos, "Ladeplatz"),
                "Menge", (decimal)pos.Attribute("Menge"),
                "PosOid", attr(pos, "Oid"),
                "PositionNr", (int)pos.Attribute("Nr"),
                "WaageArtikel", waageArtikel,
                "WaagePosInfo", !waageArtikel ? null : members(
                    "CheckGewicht", (bool?)pos.Attribute("CheckGewicht") ?? false,
                    "GewichtBis", (decimal?)pos.Attribute("GewichtBis") ?? 0,
                    "GewichtVon", (decimal?)pos.Attribute("GewichtVon") ?? 0,
                    "TaraGesamt", (decimal?)pos.Attribute("TaraGesamt") ?? 0));
        }

        /// <summary>
        /// Stores the picked flag, the quantity and, when sent, the weight; false for an unknown
        /// position.
        /// </summary>
        private bool saveAuftragPos(XElement req)
        {
            XElement pos = positionById(Program.Arg(req, "posOid"));
            if (pos == null)
            {
                return false;
            }
            pos.SetAttributeValue("IsGeruestet", Program.Arg(req, "isGeruestet"));
            if (Program.Arg(req, "menge") != null)
            {
                pos.SetAttributeValue("Menge", Program.Arg(req, "menge"));
            }
            if (Program.Arg(req, "gewichtKg") != null)
            {
                pos.SetAttributeValue("GewichtKg", Program.Arg(req, "gewichtKg"));
            }
            Console.WriteLine("Position {0} gespeichert: geruestet {1}, Menge {2}, Gewicht {3}", attr(pos, "Oid"),
                attr(pos, "IsGeruestet"), attr(pos, "Menge"), attr(pos, "GewichtKg"));
            return true;
        }

        /// <summary>
        /// Locking succeeds while no other picker holds the order, unlocking unless another picker
        /// holds it.
        /// </summary>
        private bool setAuftragInEdit(string auftragOid, string ruesterOid, bool edit)
        {
            string holder;
            if (inEdit.TryGetValue(auftragOid, out holder) && holder != ruesterOid)
            {
                return false;
            }
            if (edit)
            {
                inEdit[auftragOid] = ruesterOid;
            }
            else
            {
                inEdit.Remove(auftragOid);
            }
            return true;
        }

        /// <summary>
        /// A vr or vd label names an order by its number after the two letters.
        /// </summary>
        private string handleRuestBarcode(string barcode, string ruesterOid)
        {
            XElement auftrag = daten.Elements("Auftrag").FirstOrDefault(a => barcode.Length > 2 && attr(a, "Nr") == barcode.Substring(2));
            XElement ruester = daten.Elements("Mandant").Elements("Ruester").FirstOrDefault(r => attr(r, "Oid") == ruesterOid);
            if (auftrag == null || ruester == null || !(barcode.StartsWith("vr") || barcode.StartsWith("vd")))
            {
                return "Barcode unbekannt";
            }
            return "Auftrag " + attr(auftrag, "Nr") + " " + attr(auftrag, "Bezeichnung") + ": " + attr(ruester, "Name");
        }

        private static XElement[] inventarInfo(XElement inv)
        {
            return members(
                "AnzGebinde", (int)inv.Attribute("AnzGebinde"),
                "AnzGebindeKorrektur", (int?)inv.Attribute("AnzGebindeKorrektur") ?? 0,
                "ArtikelNr", attr(inv, "ArtikelNr"),
                "ArtikelOid", attr(inv, "ArtikelOid"),
                "Barcode", attr(inv, "Barcode"),
                "Bezeichnung", attr(inv, "Bezeichnung"),
                "Einheit", attr(inv, "Einheit"),
                "Gebinde", attr(inv, "Gebinde"),
                "LagerortOid", attr(inv, "LagerortOid"),
                "Lagerplatz", attr(inv, "Lagerplatz"),
                "Menge", (decimal)inv.Attribute("Menge"));
        }

        /// <summary>
        /// Stores the correction of the record with that article and place; false when there is
        /// none.
        /// </summary>
        private bool saveInventarInfo(XElement info)
        {
            XElement inv = daten.Elements("Inventar").FirstOrDefault(i =>
                attr(i, "ArtikelOid") == Program.Arg(info, "ArtikelOid") && attr(i, "LagerortOid") == Program.Arg(info, "LagerortOid"));
            if (inv == null)
            {
                return false;
            }
            inv.SetAttributeValue("AnzGebindeKorrektur", Program.Arg(info, "AnzGebindeKorrektur"));
            Console.WriteLine("Inventur {0} gespeichert: Korrektur {1}", attr(inv, "Barcode"), attr(inv, "AnzGebindeKorrektur"));
            return true;
        }

        private static XElement[] members(params object[] nameValues)
        {
            return Program.Members(A, nameValues);
        }

        private static string attr(XElement e, string name)
        {
            return (string)e.Attribute(name) ?? string.Empty;
        }
    }
}
