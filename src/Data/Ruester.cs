/*
 * Identifies a Ruester by number, name and Oid. The number constructor leaves Name and Oid null,
 * while the empty constructor sets both to empty strings.
 */
namespace DalvoRio.Data
{
    public class Ruester
    {
        public int Nummer { get; set; }
        public string Name { get; set; }
        public string Oid { get; set; }

        public Ruester(int nr)
        {
            this.Nummer = nr;
        }

        public Ruester()
        {
            this.Name = string.Empty;
            this.Oid = string.Empty;
        }
    }
}
