/*
 * Holds the known Waage objects in one shared instance keyed by Oid; AddWaage inserts or
 * overwrites, Clear resets it, and WaageList returns a snapshot array.
 */
using System.Collections.Generic;
using System.Linq;
using DalvoRio.Data;

namespace DalvoRio.Repo
{
    public class WaageRepo
    {
        Dictionary<string, Waage> repo;

        public Waage[] WaageList { get {return repo.Values.ToArray(); } }
        /// <summary>
        /// False on a fresh or cleared repo; becomes true once a Waage has been added.
        /// </summary>
        public bool Loaded { get { return repo != null && repo.Count > 0; } }

        #region WaageRepo Singleton
        private static WaageRepo instance;
        public static WaageRepo Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new WaageRepo();
                }
                return instance;
            }
        }
        private WaageRepo()
        {
            repo = new Dictionary<string, Waage>();
        }
        #endregion 

        // Common Repo functions

        public void AddWaage(Waage waage)
        {
            // A Waage whose Oid is already present overwrites the stored one instead of making
            // Dictionary.Add throw.
            if (repo.ContainsKey(waage.Oid))
            {
                repo[waage.Oid] = waage;
            }
            else
            {
                repo.Add(waage.Oid, waage);
            }
        }

        public void Clear()
        {
            repo.Clear();
        }


    }
}
