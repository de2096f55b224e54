using DalvoRio.RuestService;

namespace DalvoRio.Data
{
    /// <summary>
    /// A networked scale as listed for choosing; Oid names it to the scale service.
    /// </summary>
    public class Waage
    {
        public string Oid { get; set; }
        public string Name { get; set; }
        public int Nummer { get; set; }

        public Waage(WaageInfo info)
        {
            this.Oid = info.Oid;
            this.Name = info.Name;
            this.Nummer = info.Nr;
        }

        /// <summary>
        /// The list displays "Nummer - Name", for example "1 - Waage Halle 1".
        /// </summary>
        public override string ToString()
        {
            return Nummer + " - " + Name;
        }
    }
}
