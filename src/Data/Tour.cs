using System;
using System.Xml;
using DalvoRio.RuestService;

namespace DalvoRio.Data
{
    /// <summary>
    /// A delivery tour as listed for a picking type and date, copied from the service record.
    /// </summary>
    public class Tour
    {
        public string Oid { get; set; }
        public string Kurzel { get; set; }
        public string Name { get; set; }
        public int AnzPositionen { get; set; }

        /// <summary>
        /// Departure as time of day; the service sends it as an xs:duration such as "PT6H30M".
        /// </summary>
        public TimeSpan Abfahrtszeit { get; set; }

        public Tour(TourInfo info)
        {
            this.Oid = info.Oid;
            this.Kurzel = info.Kurzel;
            this.Name = info.Name;
            this.AnzPositionen = info.AnzPositionen;
            this.Abfahrtszeit = XmlConvert.ToTimeSpan(info.Abfahrtszeit);
        }

        /// <summary>
        /// Shown as "Kurzel - Name", for example "N1 - Nord".
        /// </summary>
        public override string ToString()
        {
            return Kurzel + " - " + Name;
        }
    }
}
