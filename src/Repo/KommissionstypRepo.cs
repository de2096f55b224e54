/*
 * Keeps one shared set of Kommissionstyp objects keyed by Oid, reached through the lazily created
 * Instance; AddTyp inserts or replaces, Clear empties it, and TypList hands out a copy of the
 * values.
 */
using System.Collections.Generic;
using System.Linq;
using DalvoRio.Data;

namespace DalvoRio.Repo
{
    public class KommissionstypRepo
    {
        Dictionary<string, Kommissionstyp> repo;

        /// <summary>
        /// Builds a new array on each call, so callers can keep it while the repo changes;
        /// Dictionary promises no order.
        /// </summary>
        public Kommissionstyp[] TypList { get {return repo.Values.ToArray(); } }
        /// <summary>
        /// True only after at least one AddTyp since creation or the last Clear.
        /// </summary>
        public bool Loaded { get { return repo != null && repo.Count > 0; } }

        #region KommissiontypRepo Singleton
        private static KommissionstypRepo instance;
        public static KommissionstypRepo Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new KommissionstypRepo();
                }
                return instance;
            }
        }
        private KommissionstypRepo()
        {
            repo = new Dictionary<string, Kommissionstyp>();
        }
        #endregion 

        // Common Repo functions

        public void AddTyp(Kommissionstyp typ)
        {
            // A second typ with the same Oid replaces the first, so the last one added wins.
            if (repo.ContainsKey(typ.Oid))
            {
                repo[typ.Oid] = typ;
            }
            else
            {
                repo.Add(typ.Oid, typ);
            }
        }

        public void Clear()
        {
            repo.Clear();
        }


    }
}
