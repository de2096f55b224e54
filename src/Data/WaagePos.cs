/*
 * Plain data holder for a total tare, a flag and two weight bounds.
 */
namespace DalvoRio.Data
{
    public class WaagePos
    {
        public decimal TaraGesamt { get; set; }

        public bool CheckGewicht{ get; set; }
        public decimal GewichtVon { get; set; }
        public decimal GewichtBis { get; set; }
    }
}
