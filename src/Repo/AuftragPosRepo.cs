/*
 * Caches order positions in memory, keyed by PosOid, in one lazily created shared instance, and
 * passes saves on to the Ruest service. Positions enter through AddPosition, or through a barcode
 * lookup that asks the service when the cache has no match. GetNext and CheckAuftragErledigt
 * answer per-order questions from the cached positions only, and RemoveAuftrag or Clear drop them.
 * SavePosition reads the chosen Ruester and commission type from WizardState, so the Ruester must
 * be set or the save returns false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DalvoRio.Data;
using DalvoRio.RuestService;

namespace DalvoRio.Repo
{
    public class AuftragPosRepo
    {
        public AuftragPos[] AuftragPosList
        {
            get { return repo.Values.ToArray(); }
        }

        /// <summary>
        /// Key is the position's PosOid, so each position is cached at most once.
        /// </summary>
        Dictionary<string, AuftragPos> repo;
        private static AuftragPosRepo instance;

        public static AuftragPosRepo Instance
        {
            get
            {
                if (instance == null)
                    instance = new AuftragPosRepo();
                return instance;
            }
        }

        private AuftragPosRepo()
        {
            repo = new Dictionary<string, AuftragPos>();
        }

        #region public void AddPosition(AuftragPos pos)
        public void AddPosition(AuftragPos pos)
        {
            // An open cached position is replaced by the new object, but the quantity already
            // picked (MengeGeruestet) carries over from the cached one. A cached position that is
            // Erledigt is kept and the new one is dropped, and an uncached position is simply
            // added.
            if ((repo.ContainsKey(pos.PosOid)) && (repo[pos.PosOid].Erledigt == false))
            {
                pos.MengeGeruestet = repo[pos.PosOid].MengeGeruestet;
                repo[pos.PosOid] = pos;
                return;
            }

            if (!repo.ContainsKey(pos.PosOid))
            {
                repo.Add(pos.PosOid, pos);
            }

            return;
        }
        #endregion

        #region public AuftragPos GetNext(AuftragPos pos, bool notErledigt)
        /// <summary>
        /// The position of the same order with the next higher PositionNr; null if pos is not
        /// cached or no later position matches. notErledigt restricts the result to open positions.
        /// </summary>
        public AuftragPos GetNext(AuftragPos pos, bool notErledigt)
        {
            AuftragPos tmpPos = null;
            if (repo.ContainsKey(pos.PosOid))
            {
                // Counting first keeps First from throwing when nothing matches. The match with
                // the lowest PositionNr above pos wins: with positions 10, 20 and 30 and pos at 10
                // the result is 20, or 30 if 20 is Erledigt and notErledigt is true.
                if (repo.Count((kp) => kp.Value.AuftragOid == pos.AuftragOid && kp.Value.PositionNr > pos.PositionNr && (!notErledigt || !kp.Value.Erledigt)) > 0)
                    tmpPos = repo.OrderBy((kp) => kp.Value.PositionNr).First((kp) => kp.Value.AuftragOid == pos.AuftragOid && (kp.Value.PositionNr > pos.PositionNr) && (!notErledigt || !kp.Value.Erledigt)).Value;
            }
            return tmpPos;
        }
        #endregion

        #region public bool SavePosition(AuftragPos pos, bool saveGewicht)
        public bool SavePosition(AuftragPos pos, bool saveGewicht)
        {
            bool ret = true;

            try
            {
                string kommTypOid = string.Empty;
                // Without a chosen commission type an empty Oid is sent.
                if (WizardState.KommTyp != null)
                    kommTypOid = WizardState.KommTyp.Oid;

                bool dummi;
                // With saveGewicht the weight is sent followed by true; otherwise 0 is sent
                // followed by false. ret takes the service's first out value, and the second is
                // ignored.
                if (saveGewicht)
                    WizardMmgt.Instance.RuestService.SaveAuftragPos(kommTypOid, pos.PosOid, WizardState.Ruester.Oid, pos.Erledigt, true, pos.Menge, true, pos.GewichtKg, true, out ret, out dummi);
                else
                    WizardMmgt.Instance.RuestService.SaveAuftragPos(kommTypOid, pos.PosOid, WizardState.Ruester.Oid, pos.Erledigt, true, pos.Menge, true, 0, false, out ret, out dummi);

            }
            catch (Exception)
            {
                // Any exception, including a null WizardState.Ruester, turns into false instead of
                // reaching the caller.
                ret = false;
            }
            return ret;
        }
        #endregion

        #region public bool CheckAuftragErledigt(Auftrag auftrag)
        public bool CheckAuftragErledigt(Auftrag auftrag)
        {
            bool erledigt = false;

            // Only cached positions count. An order is done when all of its cached positions are
            // Erledigt; with none cached, it is done only if AnzPositionen is 0.
            var auftPosList = repo.Where(p => p.Value.AuftragOid == auftrag.AuftragOid);
            if (auftPosList.Count() > 0)
                erledigt = auftPosList.All(p => p.Value.Erledigt);
            else
                erledigt = auftrag.AnzPositionen == 0;

            return erledigt;
        }
        #endregion

        public AuftragPos GetPositionByBarcode(string barcode, bool useCache)
        {
            AuftragPos pos = null;

            //zuerst die lokale Liste durchsuchen
            if (useCache)
                pos = repo.Values.FirstOrDefault(p => p.PosOid == barcode);

            // The service is asked only for barcodes containing "||", and its answer is cached
            // through AddPosition. With useCache false the cache is skipped for the lookup but is
            // still updated, and the new object is returned even when AddPosition keeps a finished
            // cached one.
            if (pos == null && barcode.Contains("||"))
            {
                //nicht in der lokalen Liste gefunden -> über den Service ein Ausgabeetikett lesen
                AuftragPosInfo posInfo = WizardMmgt.Instance.RuestService.GetAuftragPosInfo(barcode);
                if (posInfo != null)
                {
                    pos = new AuftragPos(posInfo);
                    AddPosition(pos);
                }
            }
            return pos;
        }

        public void Clear()
        {
            repo.Clear();
        }

        public void RemoveAuftrag(string auftragOid)
        {
            // ToList collects the matches first, because removing from a Dictionary while
            // enumerating it throws.
            var posToRemove = repo.Where(p => p.Value.AuftragOid == auftragOid).ToList();
            foreach (var pos in posToRemove)
            {
                repo.Remove(pos.Key);
            }
        }
    }
}
