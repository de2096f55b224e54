/*
 * Holds the SOAP client proxy for the picking service and the data classes its requests and
 * replies carry. Each operation has three forms. The blocking method passes its arguments as an
 * object array to Invoke and casts the first reply element. The Begin/End pair runs the same
 * request asynchronously. Save and lock operations hand back their bool result and its Specified
 * flag through out parameters. The XML serializer maps the data classes to and from the service's
 * data contract namespace, and every value-type member has a Specified flag that decides whether
 * it is written and records whether it was read.
 */
namespace DalvoRio.RuestService {
    /// <summary>
    /// Client for the service over the basic HTTP binding. Each operation attribute names its SOAP
    /// action and uses document/literal wrapped style: the request and reply are each wrapped in
    /// one element named after the operation, with one child element per parameter. Parameter names
    /// and order here must therefore match the service contract exactly. The class declares no
    /// fields of its own, so one instance can serve calls in any order.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="BasicHttpBinding_IRuestService", Namespace="http://tempuri.org/")]
    public class RuestService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Only sets the default endpoint. Url is a public property of the base class, so a caller
        /// can point the proxy at another host after construction, and nothing in this class
        /// changes it again.
        /// </summary>
        public RuestService() {
            this.Url = "http://localhost:8020/RuestService";
        }
        
        /// <summary>
        /// Takes no arguments and returns every WaageInfo the service lists. The array is marked
        /// nullable in XML, so a nil reply deserializes to null rather than an empty array, and
        /// callers have to handle both.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IRuestService/GetWaagen", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.datacontract.org/2004/07/DalvorioService.Host.Vellavia")]
        public WaageInfo[] GetWaagen() {
            // Invoke looks up this method by the given name and reads its attributes to build the
            // request. The string must stay equal to the method name, or the call fails before
            // anything is sent. The call blocks until the reply arrives and throws on a SOAP fault
            // or transport error.
            object[] results = this.Invoke("GetWaagen", new object[0]);
            // The reply array holds the return value first, followed by any out values; this
            // operation has only the array.
            return ((WaageInfo[])(results[0]));
        }
        
        /// <summary>
        /// Starts the same request without blocking the caller. The callback runs when the reply or
        /// an error arrives, not necessarily on the UI thread, so a form has to marshal back before
        /// touching controls.
        /// </summary>
        public System.IAsyncResult BeginGetWaagen(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetWaagen", new object[0], callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult returned by BeginGetWaagen. EndInvoke waits if the call is
        /// still running, and it rethrows here any fault that occurred during the call.
        /// </summary>
        public WaageInfo[] EndGetWaagen(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WaageInfo[])(results[0]));
        }
        
        /// <summary>
        /// Same shape as GetWaagen: no arguments and an array of KommissionstypInfo, which is null
        /// when the reply carries a nil array.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IRuestService/GetKommissionstypen", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.datacontract.org/2004/07/DalvorioService.Host.Vellavia")]
        public KommissionstypInfo[] GetKommissionstypen() {
            // The name string passed to Invoke has to match this method's name, as in every
            // operation of this class.
            object[] results = this.Invoke("GetKommissionstypen", new object[0]);
            return ((KommissionstypInfo[])(results[0]));
        }
        
        /// <summary>
        /// The asyncState object is handed back untouched through the IAsyncResult, so a caller can
        /// use it to tell overlapping requests apart.
        /// </summary>
        public System.IAsyncResult BeginGetKommissionstypen(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetKommissionstypen", new object[0], callback, asyncState);
        }
        
        /// <summary>
        /// Rethrows any error from the request, so the try block belongs around this call rather
        /// than around the Begin call.
        /// </summary>
        public KommissionstypInfo[] EndGetKommissionstypen(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((KommissionstypInfo[])(results[0]));
        }
        
        /// <summary>
        /// Fetches one AuftragInfo by auftragOid. A null auftragOid is still sent as an element
        /// marked nil rather than being left out. A nil reply comes back as null, so check it
        /// before reading members.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IRuestService/GetAuftragInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AuftragInfo GetAuftragInfo([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string auftragOid) {
            // A single argument still goes in an object array, because Invoke pairs array entries
            // with this method's parameters by position.
            object[] results = this.Invoke("GetAuftragInfo", new object[] {
                        auftragOid});
            return ((AuftragInfo)(results[0]));
        }
        
        /// <summary>
        /// Same request as GetAuftragInfo; the single AuftragInfo is returned by the matching End
        /// call.
        /// </summary>
        public System.IAsyncResult BeginGetAuftragInfo(string auftragOid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAuftragInfo", new object[] {
                        auftragOid}, callback, asyncState);
        }
        
        public AuftragInfo EndGetAuftragInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AuftragInfo)(results[0]));
        }
        
        /// <summary>
        /// Filters tours by kommTyp, ruesterOid and a date. lieferdatumSpecified is never sent as
        /// an element of its own; it decides whether lieferdatum is written. Example:
        /// DateTime.Today with false sends no date at all, so the service sees the date as absent.
        /// The same value with true sends it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IRuestService/GetRuestTourenByKommmissionstyp", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.datacontract.org/2004/07/DalvorioService.Host.Vellavia")]
        public TourInfo[] GetRuestTourenByKommmissionstyp([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string kommTyp, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string ruesterOid, System.DateTime lieferdatum, [System.Xml.Serialization.XmlIgnoreAttribute()] bool lieferdatumSpecified) {
            // The array order must follow the parameter list, including the Specified flag in its
            // place after lieferdatum. Invoke matches array entries to the method's parameters by
            // position, and a swap would misread the flag.
            object[] results = this.Invoke("GetRuestTourenByKommmissionstyp", new object[] {
                        kommTyp,
                        ruesterOid,
                        lieferdatum,
                        lieferdatumSpecified});
            return ((TourInfo[])(results[0]));
        }
        
        /// <summary>
        /// Takes the same four values as the blocking form, with the same meaning for
        /// lieferdatumSpecified.
        /// </summary>
        public System.IAsyncResult BeginGetRuestTourenByKommmissionstyp(string kommTyp, string ruesterOid, System.DateTime lieferdatum, bool lieferdatumSpecified, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRuestTourenByKommmissionstyp", new object[] {
                        kommTyp,
                        ruesterOid,
                        lieferdatum,
                        lieferdatumSpecified}, callback, asyncState);
        }
        
        /// <summary>
        /// A nil array in the reply comes back as null here too.
        /// </summary>
        public TourInfo[] EndGetRuestTourenByKommmissionstyp(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TourInfo[])(results[0]));
        }
        
        /// <summary>
        /// Same filter as the tour query, narrowed further by tourOid. As there, lieferdatum is
        /// sent only when lieferdatumSpecified is true, and null strings go out as nil elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IRuestService/GetRuestAuftraegeByTypTour", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.datacontract.org/2004/07/DalvorioService.Host.Vellavia")]
        public AuftragInfo[] GetRuestAuftraegeByTypTour([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string kommTyp, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string ruesterOid, System.DateTime lieferdatum, [System.Xml.Serialization.XmlIgnoreAttribute()] bool lieferdatumSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string tourOid) {
            // Five values in parameter order; the Specified flag sits directly after the date it
            // controls.
            object[] results = this.Invoke("GetRuestAuftraegeByTypTour", new object[] {
                        kommTyp,
                        ruesterOid,
                        lieferdatum,
                        lieferdatumSpecified,
                        tourOid});
            return ((AuftragInfo[])(results[0]));
        }
        
        /// <summary>
        /// The callback and state follow the five operation values, in the same order as the
        /// blocking form.
        /// </summary>
        public System.IAsyncResult BeginGetRuestAuftraegeByTypTour(string kommTyp, string ruesterOid, System.DateTime lieferdatum, bool lieferdatumSpecified, string tourOid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRuestAuftraegeByTypTour", new object[] {
                        kommTyp,
                        ruesterOid,
                        lieferdatum,
                        lieferdatumSpecified,
                        tourOid}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the AuftragInfo array from the finished call, or null for a nil reply.
        /// </summary>
        public AuftragInfo[] EndGetRuestAuftraegeByTypTour(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AuftragInfo[])(results[0]));
        }
        
        /// <summary>
        /// Lists AuftragPosInfo lines for one auftragOid under the same kommTyp, ruesterOid and
        /// date filter as the order and tour queries. It shares their rule that the date is sent
        /// only when its flag is true.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IRuestService/GetAuftragPosInfosByTyp", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.datacontract.org/2004/07/DalvorioService.Host.Vellavia")]
        public AuftragPosInfo[] GetAuftragPosInfosByTyp([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string kommTyp, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string ruesterOid, System.DateTime lieferdatum, [System.Xml.Serialization.XmlIgnoreAttribute()] bool lieferdatumSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string auftragOid) {
            // auftragOid comes last, after the date flag, to match the parameter list.
            object[] results = this.Invoke("GetAuftragPosInfosByTyp", new object[] {
                        kommTyp,
                        ruesterOid,
                        lieferdatum,
                        lieferdatumSpecified,
                        auftragOid});
            return ((AuftragPosInfo[])(results[0]));
        }
        
        /// <summary>
        /// The parameter list mirrors GetAuftragPosInfosByTyp before the callback arguments.
        /// </summary>
        public System.IAsyncResult BeginGetAuftragPosInfosByTyp(string kommTyp, string ruesterOid, System.DateTime lieferdatum, bool lieferdatumSpecified, string auftragOid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAuftragPosInfosByTyp", new object[] {
                        kommTyp,
                        ruesterOid,
                        lieferdatum,
                        lieferdatumSpecified,
                        auftragOid}, callback, asyncState);
        }
        
        /// <summary>
        /// The returned lines come from results[0]; a nil array is returned as null.
        /// </summary>
        public AuftragPosInfo[] EndGetAuftragPosInfosByTyp(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AuftragPosInfo[])(results[0]));
        }
        
        /// <summary>
        /// Fetches one AuftragPosInfo by auftragPosOid; a nil reply yields null.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IRuestService/GetAuftragPosInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AuftragPosInfo GetAuftragPosInfo([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string auftragPosOid) {
            object[] results = this.Invoke("GetAuftragPosInfo", new object[] {
                        auftragPosOid});
            return ((AuftragPosInfo)(results[0]));
        }
        
        /// <summary>
        /// Same single-argument request as GetAuftragPosInfo, completed by EndGetAuftragPosInfo.
        /// </summary>
        public System.IAsyncResult BeginGetAuftragPosInfo(string auftragPosOid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAuftragPosInfo", new object[] {
                        auftragPosOid}, callback, asyncState);
        }
        
        public AuftragPosInfo EndGetAuftragPosInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AuftragPosInfo)(results[0]));
        }
        
        /// <summary>
        /// Looks up a RuesterInfo by number within mandantOid. nr is an int, so it is written only
        /// when nrSpecified is true. Example: nr 0 with true sends 0, while any nr with false sends
        /// no number at all. A nil reply yields null.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IRuestService/GetRuesterInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public RuesterInfo GetRuesterInfo(int nr, [System.Xml.Serialization.XmlIgnoreAttribute()] bool nrSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string mandantOid) {
            // nrSpecified sits right after nr in the array, matching the parameter order Invoke
            // relies on.
            object[] results = this.Invoke("GetRuesterInfo", new object[] {
                        nr,
                        nrSpecified,
                        mandantOid});
            return ((RuesterInfo)(results[0]));
        }
        
        /// <summary>
        /// The async form carries nrSpecified the same way; leaving it false drops nr from the
        /// request.
        /// </summary>
        public System.IAsyncResult BeginGetRuesterInfo(int nr, bool nrSpecified, string mandantOid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRuesterInfo", new object[] {
                        nr,
                        nrSpecified,
                        mandantOid}, callback, asyncState);
        }
        
        /// <summary>
        /// The reply has one element, the RuesterInfo, or null when the service answers nil.
        /// </summary>
        public RuesterInfo EndGetRuesterInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((RuesterInfo)(results[0]));
        }
        
        /// <summary>
        /// Same lookup as GetRuesterInfo, keyed by geraetNr instead of nr. geraetNrSpecified must
        /// be true for the number to be sent.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IRuestService/GetRuesterInfobyGeraet", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public RuesterInfo GetRuesterInfobyGeraet(int geraetNr, [System.Xml.Serialization.XmlIgnoreAttribute()] bool geraetNrSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string mandantOid) {
            // Values follow the parameter order: number, its flag, then mandantOid.
            object[] results = this.Invoke("GetRuesterInfobyGeraet", new object[] {
                        geraetNr,
                        geraetNrSpecified,
                        mandantOid});
            return ((RuesterInfo)(results[0]));
        }
        
        /// <summary>
        /// Same values and order as GetRuesterInfobyGeraet, followed by the callback arguments.
        /// </summary>
        public System.IAsyncResult BeginGetRuesterInfobyGeraet(int geraetNr, bool geraetNrSpecified, string mandantOid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRuesterInfobyGeraet", new object[] {
                        geraetNr,
                        geraetNrSpecified,
                        mandantOid}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the RuesterInfo from the finished call, or null for a nil reply.
        /// </summary>
        public RuesterInfo EndGetRuesterInfobyGeraet(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((RuesterInfo)(results[0]));
        }
        
        /// <summary>
        /// Reads one InventarInfo for a barcode and lagerort. On the returned object, each
        /// Specified flag is true only when the reply contained the matching number, so a false
        /// flag means the value is the type's default and not a count from the service.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IRuestService/GetInventarInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public InventarInfo GetInventarInfo([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string barcode, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string lagerort) {
            // Both strings are sent as elements even when null, marked nil.
            object[] results = this.Invoke("GetInventarInfo", new object[] {
                        barcode,
                        lagerort});
            return ((InventarInfo)(results[0]));
        }
        
        /// <summary>
        /// Same two arguments as the blocking read; the InventarInfo comes from EndGetInventarInfo.
        /// </summary>
        public System.IAsyncResult BeginGetInventarInfo(string barcode, string lagerort, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetInventarInfo", new object[] {
                        barcode,
                        lagerort}, callback, asyncState);
        }
        
        public InventarInfo EndGetInventarInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((InventarInfo)(results[0]));
        }
        
        /// <summary>
        /// Sends a whole InventarInfo with ruesterOid. Only the numbers whose Specified flag is
        /// true on info are written. Setting AnzGebindeKorrektur without setting
        /// AnzGebindeKorrekturSpecified sends no correction. The operation returns void because the
        /// reply's bool and its own flag come back as out values.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IRuestService/SaveInventarInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SaveInventarInfo([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] InventarInfo info, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string ruesterOid, out bool SaveInventarInfoResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool SaveInventarInfoResultSpecified) {
            // Only the two inputs are passed; the out parameters are not part of the request.
            object[] results = this.Invoke("SaveInventarInfo", new object[] {
                        info,
                        ruesterOid});
            // results[0] is the reply's result and results[1] its Specified flag. The result
            // carries the service's answer only when the flag is true.
            SaveInventarInfoResult = ((bool)(results[0]));
            SaveInventarInfoResultSpecified = ((bool)(results[1]));
        }
        
        /// <summary>
        /// The async form has no out parameters; both values are read by EndSaveInventarInfo.
        /// </summary>
        public System.IAsyncResult BeginSaveInventarInfo(InventarInfo info, string ruesterOid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SaveInventarInfo", new object[] {
                        info,
                        ruesterOid}, callback, asyncState);
        }
        
        /// <summary>
        /// Fills the same two outs as SaveInventarInfo, in the same order, from the finished call.
        /// </summary>
        public void EndSaveInventarInfo(System.IAsyncResult asyncResult, out bool SaveInventarInfoResult, out bool SaveInventarInfoResultSpecified) {
            object[] results = this.EndInvoke(asyncResult);
            SaveInventarInfoResult = ((bool)(results[0]));
            SaveInventarInfoResultSpecified = ((bool)(results[1]));
        }
        
        /// <summary>
        /// Saves one order line under kommTyp for ruesterOid. isGeruestet and menge are each
        /// written only when their Specified flag is true. Example: menge 12.5 with mengeSpecified
        /// false sends no quantity at all. gewichtKg is a nullable decimal, so it can also carry no
        /// value. The bool result and its flag return as out values.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IRuestService/SaveAuftragPos", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SaveAuftragPos([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string kommTyp, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string posOid, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string ruesterOid, bool isGeruestet, [System.Xml.Serialization.XmlIgnoreAttribute()] bool isGeruestetSpecified, decimal menge, [System.Xml.Serialization.XmlIgnoreAttribute()] bool mengeSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<decimal> gewichtKg, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool gewichtKgSpecified, out bool SaveAuftragPosResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool SaveAuftragPosResultSpecified) {
            // Nine values in parameter order, each Specified flag directly after the value it
            // controls; the out parameters are not sent.
            object[] results = this.Invoke("SaveAuftragPos", new object[] {
                        kommTyp,
                        posOid,
                        ruesterOid,
                        isGeruestet,
                        isGeruestetSpecified,
                        menge,
                        mengeSpecified,
                        gewichtKg,
                        gewichtKgSpecified});
            // As with the other saves, the result means something only when
            // SaveAuftragPosResultSpecified is true.
            SaveAuftragPosResult = ((bool)(results[0]));
            SaveAuftragPosResultSpecified = ((bool)(results[1]));
        }
        
        /// <summary>
        /// Takes the same nine values as SaveAuftragPos before the callback and state.
        /// </summary>
        public System.IAsyncResult BeginSaveAuftragPos(string kommTyp, string posOid, string ruesterOid, bool isGeruestet, bool isGeruestetSpecified, decimal menge, bool mengeSpecified, System.Nullable<decimal> gewichtKg, bool gewichtKgSpecified, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SaveAuftragPos", new object[] {
                        kommTyp,
                        posOid,
                        ruesterOid,
                        isGeruestet,
                        isGeruestetSpecified,
                        menge,
                        mengeSpecified,
                        gewichtKg,
                        gewichtKgSpecified}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the result and its flag from the finished call; a failed call throws here
        /// instead.
        /// </summary>
        public void EndSaveAuftragPos(System.IAsyncResult asyncResult, out bool SaveAuftragPosResult, out bool SaveAuftragPosResultSpecified) {
            object[] results = this.EndInvoke(asyncResult);
            SaveAuftragPosResult = ((bool)(results[0]));
            SaveAuftragPosResultSpecified = ((bool)(results[1]));
        }
        
        /// <summary>
        /// Sets or clears the edit mark of auftragOid for ruesterOid under kommTyp. inEdit is sent
        /// only when inEditSpecified is true, so passing false for the flag sends neither a set nor
        /// a clear. The reply's bool and its flag come back as outs.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IRuestService/SetAuftragInEdit", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetAuftragInEdit([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string kommTyp, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string auftragOid, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string ruesterOid, bool inEdit, [System.Xml.Serialization.XmlIgnoreAttribute()] bool inEditSpecified, out bool SetAuftragInEditResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool SetAuftragInEditResultSpecified) {
            // Five values in parameter order, ending with the flag that controls inEdit.
            object[] results = this.Invoke("SetAuftragInEdit", new object[] {
                        kommTyp,
                        auftragOid,
                        ruesterOid,
                        inEdit,
                        inEditSpecified});
            // The outcome is read from results[0] and counts only when results[1] is true.
            SetAuftragInEditResult = ((bool)(results[0]));
            SetAuftragInEditResultSpecified = ((bool)(results[1]));
        }
        
        /// <summary>
        /// Same five values as SetAuftragInEdit; the outcome is read by EndSetAuftragInEdit.
        /// </summary>
        public System.IAsyncResult BeginSetAuftragInEdit(string kommTyp, string auftragOid, string ruesterOid, bool inEdit, bool inEditSpecified, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetAuftragInEdit", new object[] {
                        kommTyp,
                        auftragOid,
                        ruesterOid,
                        inEdit,
                        inEditSpecified}, callback, asyncState);
        }
        
        /// <summary>
        /// Fills the result and its flag from the finished call, in the same order as the blocking
        /// form.
        /// </summary>
        public void EndSetAuftragInEdit(System.IAsyncResult asyncResult, out bool SetAuftragInEditResult, out bool SetAuftragInEditResultSpecified) {
            object[] results = this.EndInvoke(asyncResult);
            SetAuftragInEditResult = ((bool)(results[0]));
            SetAuftragInEditResultSpecified = ((bool)(results[1]));
        }
        
        /// <summary>
        /// Passes a scanned barcode with ruesterOid and returns the service's string answer. The
        /// return element is nullable, so the answer can be null as well as empty.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IRuestService/HandleRuestBarcode", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string HandleRuestBarcode([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string barcode, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string ruesterOid) {
            // Two string values in parameter order, each sent as nil when null.
            object[] results = this.Invoke("HandleRuestBarcode", new object[] {
                        barcode,
                        ruesterOid});
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Same request as HandleRuestBarcode; the string comes from EndHandleRuestBarcode.
        /// </summary>
        public System.IAsyncResult BeginHandleRuestBarcode(string barcode, string ruesterOid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("HandleRuestBarcode", new object[] {
                        barcode,
                        ruesterOid}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the string answer from the finished call, or null for a nil reply.
        /// </summary>
        public string EndHandleRuestBarcode(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
    }
    
    /// <summary>
    /// Name, Nr and Oid of one scale entry as GetWaagen returns them; the serializer fills it from
    /// each array item in the data contract namespace.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/DalvorioService.Host.Vellavia")]
    public class WaageInfo {
        
        private string nameField;
        
        private int nrField;
        
        /// <summary>
        /// Set by the serializer when the reply contains Nr; a new instance starts false, so Nr
        /// would not be written.
        /// </summary>
        private bool nrFieldSpecified;
        
        private string oidField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public int Nr {
            get {
                return this.nrField;
            }
            set {
                this.nrField = value;
            }
        }
        
        /// <summary>
        /// Ignored by the serializer as an element of its own, but consulted when writing Nr and
        /// set when reading it. Nr 0 with this flag false means no number was received.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NrSpecified {
            get {
                return this.nrFieldSpecified;
            }
            set {
                this.nrFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Oid {
            get {
                return this.oidField;
            }
            set {
                this.oidField = value;
            }
        }
    }
    
    /// <summary>
    /// One stock count, read by GetInventarInfo and sent back by SaveInventarInfo. Its three
    /// numbers each have a Specified flag, and the strings are written as nil elements when null.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/DalvorioService.Host.Vellavia")]
    public class InventarInfo {
        
        /// <summary>
        /// Written only when AnzGebindeSpecified is true.
        /// </summary>
        private int anzGebindeField;
        
        private bool anzGebindeFieldSpecified;
        
        /// <summary>
        /// Written only when AnzGebindeKorrekturSpecified is true; a changed value with a false
        /// flag never reaches the service.
        /// </summary>
        private int anzGebindeKorrekturField;
        
        private bool anzGebindeKorrekturFieldSpecified;
        
        private string artikelNrField;
        
        private string artikelOidField;
        
        private string barcodeField;
        
        private string bezeichnungField;
        
        private string einheitField;
        
        private string gebindeField;
        
        private string lagerortOidField;
        
        private string lagerplatzField;
        
        private decimal mengeField;
        
        private bool mengeFieldSpecified;
        
        public int AnzGebinde {
            get {
                return this.anzGebindeField;
            }
            set {
                this.anzGebindeField = value;
            }
        }
        
        /// <summary>
        /// True after a read that contained AnzGebinde. Set it to true by hand when filling a new
        /// instance to send.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AnzGebindeSpecified {
            get {
                return this.anzGebindeFieldSpecified;
            }
            set {
                this.anzGebindeFieldSpecified = value;
            }
        }
        
        public int AnzGebindeKorrektur {
            get {
                return this.anzGebindeKorrekturField;
            }
            set {
                this.anzGebindeKorrekturField = value;
            }
        }
        
        /// <summary>
        /// Controls AnzGebindeKorrektur the same way. Keep it true whenever a correction is meant
        /// to be saved.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AnzGebindeKorrekturSpecified {
            get {
                return this.anzGebindeKorrekturFieldSpecified;
            }
            set {
                this.anzGebindeKorrekturFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ArtikelNr {
            get {
                return this.artikelNrField;
            }
            set {
                this.artikelNrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ArtikelOid {
            get {
                return this.artikelOidField;
            }
            set {
                this.artikelOidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Barcode {
            get {
                return this.barcodeField;
            }
            set {
                this.barcodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Bezeichnung {
            get {
                return this.bezeichnungField;
            }
            set {
                this.bezeichnungField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Einheit {
            get {
                return this.einheitField;
            }
            set {
                this.einheitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Gebinde {
            get {
                return this.gebindeField;
            }
            set {
                this.gebindeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string LagerortOid {
            get {
                return this.lagerortOidField;
            }
            set {
                this.lagerortOidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Lagerplatz {
            get {
                return this.lagerplatzField;
            }
            set {
                this.lagerplatzField = value;
            }
        }
        
        /// <summary>
        /// A decimal, so it is written only when MengeSpecified is true.
        /// </summary>
        public decimal Menge {
            get {
                return this.mengeField;
            }
            set {
                this.mengeField = value;
            }
        }
        
        /// <summary>
        /// True after a read that contained Menge; must be true for Menge to be sent.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MengeSpecified {
            get {
                return this.mengeFieldSpecified;
            }
            set {
                this.mengeFieldSpecified = value;
            }
        }
    }
    
    /// <summary>
    /// Name, Nr and Oid of the entry returned by GetRuesterInfo and GetRuesterInfobyGeraet. Nr
    /// follows the same Specified rule as in WaageInfo.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/DalvorioService.Host.Vellavia")]
    public class RuesterInfo {
        
        private string nameField;
        
        private int nrField;
        
        private bool nrFieldSpecified;
        
        private string oidField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public int Nr {
            get {
                return this.nrField;
            }
            set {
                this.nrField = value;
            }
        }
        
        /// <summary>
        /// False means the reply had no Nr, and Nr then holds 0 by default.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NrSpecified {
            get {
                return this.nrFieldSpecified;
            }
            set {
                this.nrFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Oid {
            get {
                return this.oidField;
            }
            set {
                this.oidField = value;
            }
        }
    }
    
    /// <summary>
    /// Four value-type members, each paired with a Specified flag. A new instance has every flag
    /// false and serializes to an element with no children.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/DalvorioService.Host.Vellavia")]
    public class WaagePosInfo {
        
        private bool checkGewichtField;
        
        private bool checkGewichtFieldSpecified;
        
        private decimal gewichtBisField;
        
        private bool gewichtBisFieldSpecified;
        
        private decimal gewichtVonField;
        
        private bool gewichtVonFieldSpecified;
        
        private decimal taraGesamtField;
        
        private bool taraGesamtFieldSpecified;
        
        /// <summary>
        /// Written only when CheckGewichtSpecified is true, so false with the flag set and an
        /// absent value are told apart by the flag.
        /// </summary>
        public bool CheckGewicht {
            get {
                return this.checkGewichtField;
            }
            set {
                this.checkGewichtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CheckGewichtSpecified {
            get {
                return this.checkGewichtFieldSpecified;
            }
            set {
                this.checkGewichtFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// GewichtBis and GewichtVon are independent decimals, each sent only when its own flag is
        /// true.
        /// </summary>
        public decimal GewichtBis {
            get {
                return this.gewichtBisField;
            }
            set {
                this.gewichtBisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GewichtBisSpecified {
            get {
                return this.gewichtBisFieldSpecified;
            }
            set {
                this.gewichtBisFieldSpecified = value;
            }
        }
        
        public decimal GewichtVon {
            get {
                return this.gewichtVonField;
            }
            set {
                this.gewichtVonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GewichtVonSpecified {
            get {
                return this.gewichtVonFieldSpecified;
            }
            set {
                this.gewichtVonFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Written only when TaraGesamtSpecified is true; the flag is set on read when the value
        /// was present.
        /// </summary>
        public decimal TaraGesamt {
            get {
                return this.taraGesamtField;
            }
            set {
                this.taraGesamtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TaraGesamtSpecified {
            get {
                return this.taraGesamtFieldSpecified;
            }
            set {
                this.taraGesamtFieldSpecified = value;
            }
        }
    }
}
