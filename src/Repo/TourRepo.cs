/*
 * Keeps the known tours in memory in one shared instance, keyed by their Oid. AddTour inserts or
 * replaces, TourList returns a copy of all tours, and Clear empties the store.
 */
namespace DalvoRio.Repo
{
  using System.Collections.Generic;
  using System.Linq;
  using DalvoRio.Data;
  using DalvoRio.RuestService;
  using DalvoRio.Basic;

	public class TourRepo
	{
		// repository mit toplevel tourenposition für schnellen zugriff 
		Dictionary<string, Tour> repo;
		private static TourRepo instance = null;

		#region public Tour[] TourList get 
		public Tour[] TourList
		{ 
			get 
			{
        // ToArray builds a new array on every call. Its order follows Dictionary enumeration,
        // which is not guaranteed to match insertion order.
        return this.repo.Values.ToArray();
			}
		}
		#endregion

		#region public static TourRepo Instance get
		/// <summary>
		/// Gibt die aktuelle Instanz der Repo-Klasse zurück.
		/// </summary>
		public static TourRepo Instance
		{
			get 
			{
				if (instance == null)
				{
					instance = new TourRepo();
				}
				return instance; 
			}
		}
		#endregion

		#region TourRepo
		private TourRepo() 
		{
			repo = new Dictionary<string, Tour>();
		}
		#endregion

		#region public void AddTour(Tour Tour)
		public void AddTour(Tour Tour) 
		{
			// A tour with an existing Oid replaces the old entry, so no two tours share a key. A
			// null Oid makes ContainsKey throw.
			if (repo.ContainsKey(Tour.Oid))
			{
				repo[Tour.Oid] = Tour;
			}
			else
			{
				repo.Add(Tour.Oid, Tour);
			}
		}
		#endregion

		public void Clear()
		{
			this.repo.Clear();
		}
	}
}
