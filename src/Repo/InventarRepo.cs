using System;
using System.Collections.Generic;
using System.Linq;
using DalvoRio.Data;
using DalvoRio.RuestService;

namespace DalvoRio.Repo
{
    /// <summary>
    /// Process-wide cache of the stock records scanned during a count.
    /// </summary>
    public class InventarRepo
    {
        List<Inventar> repo;

        #region InventarRepo Singleton
        private static InventarRepo instance;
        public static InventarRepo Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new InventarRepo();
                }
                return instance;
            }
        }
        private InventarRepo()
        {
            repo = new List<Inventar>();
        }
        #endregion

        /// <summary>
        /// The cached record with this barcode, else the one the service finds at any place, which
        /// is then cached; null when there is none.
        /// </summary>
        public Inventar GetPositionByBarcode(string barcode)
        {
            Inventar inv = repo.FirstOrDefault(i => i.Barcode == barcode);
            if (inv == null)
            {
                InventarInfo info = WizardMmgt.Instance.RuestService.GetInventarInfo(barcode, string.Empty);
                if (info != null)
                {
                    inv = new Inventar(info);
                    repo.Add(inv);
                }
            }
            return inv;
        }

        /// <summary>
        /// The service's answer; any exception results in false.
        /// </summary>
        public bool SavePosition(Inventar inv)
        {
            bool ret = false;
            try
            {
                bool dummi;
                WizardMmgt.Instance.RuestService.SaveInventarInfo(inv.ToInventarInfo(), WizardState.Ruester.Oid, out ret, out dummi);
            }
            catch (Exception)
            {
                ret = false;
            }
            return ret;
        }

        public void Clear()
        {
            repo.Clear();
        }
    }
}
