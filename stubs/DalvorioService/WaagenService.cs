/*
 * Stands in for WaagenService, the terminals of the networked scales: a scale is reserved for one
 * picker at a time under a session key, the text sent to its display and its reset are printed on
 * the console, and its weight is what was put on it through standard input. Net weight is gross
 * weight less a tare of 0.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace DalvorioService
{
    public class WaagenService
    {
        private static readonly XNamespace B = "http://schemas.datacontract.org/2004/07/DalvorioService.Host.Waagen.Services";

        private class Sitzung
        {
            public string RuesterOid;
            public XElement Waage;
        }

        private readonly XElement daten;
        private readonly object sync = new object();

        /// <summary>
        /// Session key to the reservation it stands for.
        /// </summary>
        private readonly Dictionary<string, Sitzung> sitzungen = new Dictionary<string, Sitzung>();

        /// <summary>
        /// Gross weight in kg on each scale, by its Nr.
        /// </summary>
        private readonly Dictionary<int, decimal> brutto = new Dictionary<int, decimal>();

        public WaagenService(XElement daten)
        {
            this.daten = daten;
        }

        public object Call(string op, XElement req)
        {
            string sessionKey = Program.Arg(req, "sessionkey");
            Sitzung sitzung = null;
            if (sessionKey != null)
            {
                sitzungen.TryGetValue(sessionKey, out sitzung);
            }

            switch (op)
            {
                case "UseWaageMitarbeiter":
                    return useWaage(Program.Arg(req, "mitarbeiterOid"), Program.Arg(req, "terminalOid"));
                case "FreeWaage":
                    sitzungen.Remove(sessionKey ?? string.Empty);
                    return "OK";
                case "TextOhneBestaetigung":
                    anzeige(sitzung, Program.Arg(req, "text"));
                    return "OK";
                case "BildschirmReset":
                    anzeige(sitzung, string.Empty);
                    return "OK";
                case "GewichtLesenBewegung":
                case "GewichtLesenStillstand":
                    return gewicht(sitzung);
                default:
                    throw new NotSupportedException("Operation nicht vorhanden: " + op);
            }
        }

        /// <summary>
        /// Reads lines "Nr kg" until the input ends; each puts that gross weight on scale Nr.
        /// </summary>
        public void ReadWeights(TextReader input)
        {
            string line;
            while ((line = input.ReadLine()) != null)
            {
                string[] parts = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                int nr;
                decimal kg;
                if (parts.Length != 2 || !int.TryParse(parts[0], out nr) ||
                    !decimal.TryParse(parts[1].Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out kg))
                {
                    Console.WriteLine("Eingabe: \"Nr kg\", zum Beispiel \"1 2.345\"");
                    continue;
                }
                lock (sync)
                {
                    brutto[nr] = kg;
                }
                Console.WriteLine("Waage {0}: {1} kg", nr, kg.ToString(CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        /// A scale that another picker holds answers WAAGE_INUSE; otherwise a new session replaces
        /// any earlier one of this picker on it.
        /// </summary>
        private XElement[] useWaage(string ruesterOid, string waageOid)
        {
            XElement waage = daten.Elements("Waage").FirstOrDefault(w => (string)w.Attribute("Oid") == waageOid);
            if (waage == null)
            {
                throw new ArgumentException("Waage unbekannt: " + waageOid);
            }
            KeyValuePair<string, Sitzung> belegt = sitzungen.FirstOrDefault(s => s.Value.Waage == waage);
            if (belegt.Value != null && belegt.Value.RuesterOid != ruesterOid)
            {
                return Program.Members(B, "Fehlercode", "WAAGE_INUSE", "SessionKey", null);
            }
            if (belegt.Key != null)
            {
                sitzungen.Remove(belegt.Key);
            }
            string sessionKey = Guid.NewGuid().ToString("N");
            sitzungen.Add(sessionKey, new Sitzung { RuesterOid = ruesterOid, Waage = waage });
            return Program.Members(B, "Fehlercode", "OK", "SessionKey", sessionKey);
        }

        private static void anzeige(Sitzung sitzung, string text)
        {
            if (sitzung != null)
            {
                Console.WriteLine("Anzeige Waage {0}: {1}", (string)sitzung.Waage.Attribute("Nr"), text);
            }
        }

        /// <summary>
        /// Without a valid session nothing lies on the scale, so every weight is 0.
        /// </summary>
        private XElement[] gewicht(Sitzung sitzung)
        {
            int nr = 0;
            decimal kg = 0;
            if (sitzung != null)
            {
                nr = (int)sitzung.Waage.Attribute("Nr");
                lock (sync)
                {
                    brutto.TryGetValue(nr, out kg);
                }
            }
            return Program.Members(B,
                "Bruttogewicht", kg,
                "Fehlercode", "OK",
                "Nettogewicht", kg,
                "Taragewicht", 0m,
                "WaagenNr", nr,
                "Zeitstempel", DateTime.Now);
        }
    }
}
