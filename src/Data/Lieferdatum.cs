/*
 * Wraps a read-only delivery date whose ToString gives the weekday name, the two-digit day and the
 * abbreviated month in the current culture.
 */
using System;

namespace DalvoRio.Data
{
    public class Lieferdatum
    {
        private DateTime date;

        public DateTime Datum
        {
            get { return date; }
        }

        public Lieferdatum(DateTime date)
        {
            this.date = date;
        }

        #region public string ToString()
        public override string ToString()
        {
            return date.ToString("dddd dd. MMM");
        }
        #endregion
    }
}
