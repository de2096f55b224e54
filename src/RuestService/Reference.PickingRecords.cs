/*
 * Holds the data records exchanged with the picking web service: one order line (AuftragPosInfo),
 * one shipping tour (TourInfo), one order (AuftragInfo) and one picking type (KommissionstypInfo).
 * Each type only keeps values in private fields behind get/set properties and has no behaviour of
 * its own. The XmlSerializer reads and writes the public properties as XML elements in the
 * namespace given by each XmlType attribute. Every value-type member has a companion bool ending
 * in "Specified". Together with that flag, the serializer decides whether the element is sent, and
 * records whether it was present in a response.
 */
namespace DalvoRio.RuestService {
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/DalvorioService.Host.Vellavia")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AuftragPosInfo {
        
        /// <summary>
        /// Plain backing field. All reading and writing goes through the ArtikelNr property, which
        /// the XmlSerializer uses.
        /// </summary>
        private string ArtikelNrField;
        
        private string AuftragOidField;
        
        private string BarcodeField;
        
        private string BezeichnungField;
        
        private string BezeichnungZusatzField;
        
        private string EinheitField;
        
        private decimal GewichtKgField;
        
        /// <summary>
        /// Presence flag for GewichtKgField. The serializer writes GewichtKg only while this is
        /// true. After reading a response, it is true only if the element was present. Without it,
        /// a weight of 0 and a missing weight look the same.
        /// </summary>
        private bool GewichtKgFieldSpecified;
        
        private bool IsGeruestetField;
        
        private bool IsGeruestetFieldSpecified;
        
        private bool IsGewichtsbarcodeField;
        
        private bool IsGewichtsbarcodeFieldSpecified;
        
        private string LadeplatzField;
        
        private decimal MengeField;
        
        private bool MengeFieldSpecified;
        
        private string PosOidField;
        
        private int PositionNrField;
        
        private bool PositionNrFieldSpecified;
        
        private bool WaageArtikelField;
        
        private bool WaageArtikelFieldSpecified;
        
        /// <summary>
        /// Nested record. It may be null, and is then written as a nil element rather than left
        /// out.
        /// </summary>
        private DalvoRio.RuestService.WaagePosInfo WaagePosInfoField;
        
        /// <summary>
        /// IsNullable=true makes a null string go out as an element marked xsi:nil="true" instead
        /// of being omitted. A nil element read back gives null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ArtikelNr {
            get {
                return this.ArtikelNrField;
            }
            set {
                this.ArtikelNrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AuftragOid {
            get {
                return this.AuftragOidField;
            }
            set {
                this.AuftragOidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Barcode {
            get {
                return this.BarcodeField;
            }
            set {
                this.BarcodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Bezeichnung {
            get {
                return this.BezeichnungField;
            }
            set {
                this.BezeichnungField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string BezeichnungZusatz {
            get {
                return this.BezeichnungZusatzField;
            }
            set {
                this.BezeichnungZusatzField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Einheit {
            get {
                return this.EinheitField;
            }
            set {
                this.EinheitField = value;
            }
        }
        
        /// <summary>
        /// A decimal cannot be null, so this property alone cannot show a missing value. Check
        /// GewichtKgSpecified before trusting it.
        /// </summary>
        public decimal GewichtKg {
            get {
                return this.GewichtKgField;
            }
            set {
                this.GewichtKgField = value;
            }
        }
        
        /// <summary>
        /// XmlIgnore keeps the flag itself out of the XML. The serializer still uses it by naming
        /// convention to decide whether GewichtKg is emitted.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GewichtKgSpecified {
            get {
                return this.GewichtKgFieldSpecified;
            }
            set {
                this.GewichtKgFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Defaults to false. When IsGeruestetSpecified is false, a false here means the element
        /// was absent, not that the value false was sent.
        /// </summary>
        public bool IsGeruestet {
            get {
                return this.IsGeruestetField;
            }
            set {
                this.IsGeruestetField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsGeruestetSpecified {
            get {
                return this.IsGeruestetFieldSpecified;
            }
            set {
                this.IsGeruestetFieldSpecified = value;
            }
        }
        
        public bool IsGewichtsbarcode {
            get {
                return this.IsGewichtsbarcodeField;
            }
            set {
                this.IsGewichtsbarcodeField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsGewichtsbarcodeSpecified {
            get {
                return this.IsGewichtsbarcodeFieldSpecified;
            }
            set {
                this.IsGewichtsbarcodeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Ladeplatz {
            get {
                return this.LadeplatzField;
            }
            set {
                this.LadeplatzField = value;
            }
        }
        
        /// <summary>
        /// Example: a caller sets Menge = 5 but leaves MengeSpecified false. The Menge element is
        /// then not written at all, so the service never sees the 5. Set both together.
        /// </summary>
        public decimal Menge {
            get {
                return this.MengeField;
            }
            set {
                this.MengeField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MengeSpecified {
            get {
                return this.MengeFieldSpecified;
            }
            set {
                this.MengeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PosOid {
            get {
                return this.PosOidField;
            }
            set {
                this.PosOidField = value;
            }
        }
        
        /// <summary>
        /// A missing element leaves this at 0 with PositionNrSpecified false. A real position 0
        /// comes back with the flag true.
        /// </summary>
        public int PositionNr {
            get {
                return this.PositionNrField;
            }
            set {
                this.PositionNrField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PositionNrSpecified {
            get {
                return this.PositionNrFieldSpecified;
            }
            set {
                this.PositionNrFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Same presence rule as the other bools: read WaageArtikelSpecified to tell an absent
        /// value from false.
        /// </summary>
        public bool WaageArtikel {
            get {
                return this.WaageArtikelField;
            }
            set {
                this.WaageArtikelField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WaageArtikelSpecified {
            get {
                return this.WaageArtikelFieldSpecified;
            }
            set {
                this.WaageArtikelFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Null when the service sends no nested record or a nil one. Callers must check for null
        /// before reading its members.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DalvoRio.RuestService.WaagePosInfo WaagePosInfo {
            get {
                return this.WaagePosInfoField;
            }
            set {
                this.WaagePosInfoField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/DalvorioService.Host.Vellavia")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class TourInfo {
        
        /// <summary>
        /// Kept as text, not as a time type, because the property maps it to the XML duration type.
        /// </summary>
        private string AbfahrtszeitField;
        
        /// <summary>
        /// Paired with AnzPositionenFieldSpecified, which carries the same presence rule as in
        /// AuftragPosInfo.
        /// </summary>
        private int AnzPositionenField;
        
        private bool AnzPositionenFieldSpecified;
        
        private string KurzelField;
        
        private string NameField;
        
        private string OidField;
        
        /// <summary>
        /// DataType="duration" means the string must hold the XML duration lexical form. For
        /// example, "PT8H30M" is eight hours thirty minutes. Any other text can fail serialization.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="duration")]
        public string Abfahrtszeit {
            get {
                return this.AbfahrtszeitField;
            }
            set {
                this.AbfahrtszeitField = value;
            }
        }
        
        public int AnzPositionen {
            get {
                return this.AnzPositionenField;
            }
            set {
                this.AnzPositionenField = value;
            }
        }
        
        /// <summary>
        /// Only when this is true is AnzPositionen sent, or known to have been received.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AnzPositionenSpecified {
            get {
                return this.AnzPositionenFieldSpecified;
            }
            set {
                this.AnzPositionenFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Nullable string. A nil element in the response yields null, not an empty string.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Kurzel {
            get {
                return this.KurzelField;
            }
            set {
                this.KurzelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        /// <summary>
        /// Nullable like the other strings, so code that uses it as a key must guard against null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Oid {
            get {
                return this.OidField;
            }
            set {
                this.OidField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/DalvorioService.Host.Vellavia")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class AuftragInfo {
        
        /// <summary>
        /// The count and the number below each carry their own Specified flag. A missing element
        /// reads as 0.
        /// </summary>
        private int AnzPositionenField;
        
        private bool AnzPositionenFieldSpecified;
        
        private int AuftragNrField;
        
        private bool AuftragNrFieldSpecified;
        
        private string AuftragOidField;
        
        private string BezeichnungField;
        
        private string TourOidField;
        
        public int AnzPositionen {
            get {
                return this.AnzPositionenField;
            }
            set {
                this.AnzPositionenField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AnzPositionenSpecified {
            get {
                return this.AnzPositionenFieldSpecified;
            }
            set {
                this.AnzPositionenFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Read AuftragNrSpecified before relying on this value. It stays 0 when the element was
        /// absent.
        /// </summary>
        public int AuftragNr {
            get {
                return this.AuftragNrField;
            }
            set {
                this.AuftragNrField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AuftragNrSpecified {
            get {
                return this.AuftragNrFieldSpecified;
            }
            set {
                this.AuftragNrFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AuftragOid {
            get {
                return this.AuftragOidField;
            }
            set {
                this.AuftragOidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Bezeichnung {
            get {
                return this.BezeichnungField;
            }
            set {
                this.BezeichnungField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TourOid {
            get {
                return this.TourOidField;
            }
            set {
                this.TourOidField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/DalvorioService.Host.Vellavia")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class KommissionstypInfo {
        
        /// <summary>
        /// Nullable string. A nil element in the response yields null.
        /// </summary>
        private string OidField;
        
        private int PositionsNrField;
        
        private bool PositionsNrFieldSpecified;
        
        private string TextField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Oid {
            get {
                return this.OidField;
            }
            set {
                this.OidField = value;
            }
        }
        
        /// <summary>
        /// Needs PositionsNrSpecified set to true, or it is not written.
        /// </summary>
        public int PositionsNr {
            get {
                return this.PositionsNrField;
            }
            set {
                this.PositionsNrField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PositionsNrSpecified {
            get {
                return this.PositionsNrFieldSpecified;
            }
            set {
                this.PositionsNrFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Nullable string. A nil element yields null, not an empty string.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Text {
            get {
                return this.TextField;
            }
            set {
                this.TextField = value;
            }
        }
    }
}
