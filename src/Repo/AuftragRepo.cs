using System.Collections.Generic;
using System.Linq;
using DalvoRio.Data;
using DalvoRio.RuestService;

namespace DalvoRio.Repo
{
    /// <summary>
    /// Process-wide cache of orders keyed by AuftragOid, built the same way as the tour cache.
    /// </summary>
    public class AuftragRepo
    {
        Dictionary<string, Auftrag> repo;

        public Auftrag[] AuftragList { get { return repo.Values.ToArray(); } }

        #region AuftragRepo Singleton
        private static AuftragRepo instance;
        public static AuftragRepo Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new AuftragRepo();
                }
                return instance;
            }
        }
        private AuftragRepo()
        {
            repo = new Dictionary<string, Auftrag>();
        }
        #endregion

        public void AddAuftrag(Auftrag auftrag)
        {
            // An order with an Oid already present replaces the stored entry.
            if (repo.ContainsKey(auftrag.AuftragOid))
            {
                repo[auftrag.AuftragOid] = auftrag;
            }
            else
            {
                repo.Add(auftrag.AuftragOid, auftrag);
            }
        }

        /// <summary>
        /// The cached order, else the one the service sends, which is then cached; null when the
        /// service has none.
        /// </summary>
        public Auftrag GetAuftragById(string auftragOid)
        {
            if (repo.ContainsKey(auftragOid))
            {
                return repo[auftragOid];
            }

            AuftragInfo info = WizardMmgt.Instance.RuestService.GetAuftragInfo(auftragOid);
            if (info == null)
            {
                return null;
            }
            Auftrag auftrag = new Auftrag(info);
            AddAuftrag(auftrag);
            return auftrag;
        }

        public void Clear()
        {
            repo.Clear();
        }
    }
}
