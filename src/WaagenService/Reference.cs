/*
 * Acts as a SOAP client proxy for a scale-control web service. Each public method packs its
 * arguments into an object array, sends it under the operation's name through the base class's
 * Invoke or BeginInvoke, and casts the returned array back to typed results. UseWaage or
 * UseWaageMitarbeiter returns a ReturnSKeyErrorCode whose SessionKey is the sessionkey argument
 * that every other operation takes, FreeWaage included. Value-type results arrive with a Specified
 * flag telling whether the element was present in the reply. Warning 1591 (missing XML
 * documentation on public members) is silenced for the whole file and restored at its end.
 */
#pragma warning disable 1591

namespace DalvoRio.WaagenService {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="HttpBinding", Namespace="http://tempuri.org/")]
    public class WaagenService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public WaagenService() {
            // Sets the default endpoint Url that every Invoke and BeginInvoke in this class uses.
            // Nothing else in the class changes it, so to reach another host assign Url on the
            // instance before the first call.
            this.Url = "http://localhost:8011/WaagenService/";
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IWaagenService/UseWaage", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ReturnSKeyErrorCode UseWaage([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string username, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string pwd, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string mandantOid, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string terminalOid) {
            // Invoke blocks the calling thread until the reply arrives, then returns the output
            // values in declaration order. The four strings go out as child elements of a wrapped
            // request, and a null string is sent as a nil element because of IsNullable=true. A
            // SOAP fault surfaces as SoapException and a network failure as WebException, not as
            // an ErrorCodes value.
            object[] results = this.Invoke("UseWaage", new object[] {
                        username,
                        pwd,
                        mandantOid,
                        terminalOid});
            // results[0] is the only output. Because the return element is nullable it can be null
            // on a nil reply, so test it before reading Fehlercode or SessionKey. The SessionKey
            // read from it is what the other operations expect as sessionkey.
            return ((ReturnSKeyErrorCode)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUseWaage(string username, string pwd, string mandantOid, string terminalOid, System.AsyncCallback callback, object asyncState) {
            // Starts the same request without blocking. callback runs once the reply or an error
            // is in, and asyncState comes back through IAsyncResult.AsyncState. No result exists
            // until EndUseWaage is called with the returned IAsyncResult.
            return this.BeginInvoke("UseWaage", new object[] {
                        username,
                        pwd,
                        mandantOid,
                        terminalOid}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnSKeyErrorCode EndUseWaage(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the call has not finished and rethrows any fault or transport
            // exception raised during the asynchronous call. Every BeginUseWaage therefore needs
            // exactly one matching EndUseWaage for errors to be observed.
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnSKeyErrorCode)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IWaagenService/UseWaageMitarbeiter", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ReturnSKeyErrorCode UseWaageMitarbeiter([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string mitarbeiterOid, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string mandantOid, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string terminalOid) {
            // Builds the same wrapped request shape as UseWaage, but names the caller by
            // mitarbeiterOid instead of username and pwd. The array order must follow the declared
            // parameters, because Invoke binds the array slots to the parameter mapping by
            // position.
            object[] results = this.Invoke("UseWaageMitarbeiter", new object[] {
                        mitarbeiterOid,
                        mandantOid,
                        terminalOid});
            // Returns the same ReturnSKeyErrorCode type as UseWaage, so the SessionKey obtained
            // either way is passed on to the session-based calls in exactly the same manner.
            return ((ReturnSKeyErrorCode)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUseWaageMitarbeiter(string mitarbeiterOid, string mandantOid, string terminalOid, System.AsyncCallback callback, object asyncState) {
            // The operation name string must equal the synchronous method's name, because
            // BeginInvoke looks up the serialization mapping of that method by this string. A typo
            // would only fail at run time.
            return this.BeginInvoke("UseWaageMitarbeiter", new object[] {
                        mitarbeiterOid,
                        mandantOid,
                        terminalOid}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnSKeyErrorCode EndUseWaageMitarbeiter(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnSKeyErrorCode)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IWaagenService/FreeWaage", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void FreeWaage([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string sessionkey, out ErrorCodes FreeWaageResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool FreeWaageResultSpecified) {
            // Only sessionkey goes out. The reply has no return element but one output element, so
            // the proxy exposes the answer as the out value FreeWaageResult plus its presence flag
            // FreeWaageResultSpecified.
            object[] results = this.Invoke("FreeWaage", new object[] {
                        sessionkey});
            // results[0] is the ErrorCodes element. When it is absent from the reply it holds
            // default(ErrorCodes), which cannot be told from a real answer without the flag read
            // next.
            FreeWaageResult = ((ErrorCodes)(results[0]));
            // results[1] is true only when the ErrorCodes element was present, following the
            // XmlSerializer Specified convention. XmlIgnore on the parameter keeps the flag itself
            // out of the XML.
            FreeWaageResultSpecified = ((bool)(results[1]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginFreeWaage(string sessionkey, System.AsyncCallback callback, object asyncState) {
            // Takes only the request argument; both out values are produced later by EndFreeWaage,
            // and the same rule of one End call per Begin applies.
            return this.BeginInvoke("FreeWaage", new object[] {
                        sessionkey}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndFreeWaage(System.IAsyncResult asyncResult, out ErrorCodes FreeWaageResult, out bool FreeWaageResultSpecified) {
            object[] results = this.EndInvoke(asyncResult);
            // Same slot layout as the synchronous FreeWaage: slot 0 carries the code and slot 1
            // carries its presence flag.
            FreeWaageResult = ((ErrorCodes)(results[0]));
            FreeWaageResultSpecified = ((bool)(results[1]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IWaagenService/GewichtLesenStillstand", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ReturnGewichtLesen GewichtLesenStillstand([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string sessionkey) {
            // Sends only the session key. All measured values come back inside one
            // ReturnGewichtLesen object rather than as separate out parameters, so there is no
            // Specified pair at this level.
            object[] results = this.Invoke("GewichtLesenStillstand", new object[] {
                        sessionkey});
            // Can be null on a nil reply. Otherwise every value inside carries its own Specified
            // flag, and an absent value reads as zero or default instead of throwing.
            return ((ReturnGewichtLesen)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGewichtLesenStillstand(string sessionkey, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GewichtLesenStillstand", new object[] {
                        sessionkey}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnGewichtLesen EndGewichtLesenStillstand(System.IAsyncResult asyncResult) {
            // Casts slot 0 just as the synchronous read does, so null handling and the per-field
            // Specified checks are the same for both paths.
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnGewichtLesen)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IWaagenService/GewichtLesenBewegung", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ReturnGewichtLesen GewichtLesenBewegung([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string sessionkey) {
            // Has the same wire shape as GewichtLesenStillstand and differs only in the operation
            // name sent. Callers can handle both results with the same code.
            object[] results = this.Invoke("GewichtLesenBewegung", new object[] {
                        sessionkey});
            return ((ReturnGewichtLesen)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGewichtLesenBewegung(string sessionkey, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GewichtLesenBewegung", new object[] {
                        sessionkey}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnGewichtLesen EndGewichtLesenBewegung(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnGewichtLesen)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IWaagenService/WaageNullstellen", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void WaageNullstellen([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string sessionkey, out ErrorCodes WaageNullstellenResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool WaageNullstellenResultSpecified) {
            // Follows the FreeWaage pattern: the session key goes out, and an ErrorCodes value
            // with its presence flag comes back through out parameters, since the reply has no
            // return element.
            object[] results = this.Invoke("WaageNullstellen", new object[] {
                        sessionkey});
            WaageNullstellenResult = ((ErrorCodes)(results[0]));
            // Check WaageNullstellenResultSpecified before acting on WaageNullstellenResult; a
            // missing element leaves the default enum value.
            WaageNullstellenResultSpecified = ((bool)(results[1]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginWaageNullstellen(string sessionkey, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("WaageNullstellen", new object[] {
                        sessionkey}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndWaageNullstellen(System.IAsyncResult asyncResult, out ErrorCodes WaageNullstellenResult, out bool WaageNullstellenResultSpecified) {
            object[] results = this.EndInvoke(asyncResult);
            WaageNullstellenResult = ((ErrorCodes)(results[0]));
            WaageNullstellenResultSpecified = ((bool)(results[1]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IWaagenService/TextOhneBestaetigung", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void TextOhneBestaetigung([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string sessionkey, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string text, out ErrorCodes TextOhneBestaetigungResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool TextOhneBestaetigungResultSpecified) {
            // sessionkey and text go out in that order, and a null text is sent as a nil element.
            // The outcome is only an ErrorCodes value and its presence flag, so no key press or
            // other answer comes back from this call.
            object[] results = this.Invoke("TextOhneBestaetigung", new object[] {
                        sessionkey,
                        text});
            TextOhneBestaetigungResult = ((ErrorCodes)(results[0]));
            TextOhneBestaetigungResultSpecified = ((bool)(results[1]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginTextOhneBestaetigung(string sessionkey, string text, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("TextOhneBestaetigung", new object[] {
                        sessionkey,
                        text}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndTextOhneBestaetigung(System.IAsyncResult asyncResult, out ErrorCodes TextOhneBestaetigungResult, out bool TextOhneBestaetigungResultSpecified) {
            object[] results = this.EndInvoke(asyncResult);
            TextOhneBestaetigungResult = ((ErrorCodes)(results[0]));
            TextOhneBestaetigungResultSpecified = ((bool)(results[1]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IWaagenService/TextMitTimeout", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void TextMitTimeout([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string sessionkey, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string text, out ErrorCodes TextMitTimeoutResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool TextMitTimeoutResultSpecified) {
            // Uses the same request and reply shape as TextOhneBestaetigung, and only the
            // operation name differs. Whatever distinguishes the two happens entirely in the
            // service, and the calling thread stays blocked until the service answers.
            object[] results = this.Invoke("TextMitTimeout", new object[] {
                        sessionkey,
                        text});
            TextMitTimeoutResult = ((ErrorCodes)(results[0]));
            TextMitTimeoutResultSpecified = ((bool)(results[1]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginTextMitTimeout(string sessionkey, string text, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("TextMitTimeout", new object[] {
                        sessionkey,
                        text}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndTextMitTimeout(System.IAsyncResult asyncResult, out ErrorCodes TextMitTimeoutResult, out bool TextMitTimeoutResultSpecified) {
            object[] results = this.EndInvoke(asyncResult);
            TextMitTimeoutResult = ((ErrorCodes)(results[0]));
            TextMitTimeoutResultSpecified = ((bool)(results[1]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IWaagenService/TextMitBestaetigung", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ReturnErrorTastenCodes TextMitBestaetigung([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string sessionkey, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string text) {
            // Unlike the other text calls, this one returns an object, ReturnErrorTastenCodes,
            // carrying both an ErrorCodes and a TastenCodes value. Each has its own Specified
            // flag, so either can be missing independently.
            object[] results = this.Invoke("TextMitBestaetigung", new object[] {
                        sessionkey,
                        text});
            // Null on a nil reply. Otherwise read Tastencode only when TastencodeSpecified is
            // true, since an absent key code leaves default(TastenCodes) in place.
            return ((ReturnErrorTastenCodes)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginTextMitBestaetigung(string sessionkey, string text, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("TextMitBestaetigung", new object[] {
                        sessionkey,
                        text}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnErrorTastenCodes EndTextMitBestaetigung(System.IAsyncResult asyncResult) {
            // EndInvoke rethrows any failure of the asynchronous call here, so a fault shows up as
            // an exception from this method and not as a null return.
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnErrorTastenCodes)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IWaagenService/BildschirmReset", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void BildschirmReset([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string sessionkey, out ErrorCodes BildschirmResetResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool BildschirmResetResultSpecified) {
            // Same single-argument request and out-parameter reply as WaageNullstellen; only the
            // operation name differs.
            object[] results = this.Invoke("BildschirmReset", new object[] {
                        sessionkey});
            BildschirmResetResult = ((ErrorCodes)(results[0]));
            BildschirmResetResultSpecified = ((bool)(results[1]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginBildschirmReset(string sessionkey, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("BildschirmReset", new object[] {
                        sessionkey}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndBildschirmReset(System.IAsyncResult asyncResult, out ErrorCodes BildschirmResetResult, out bool BildschirmResetResultSpecified) {
            object[] results = this.EndInvoke(asyncResult);
            BildschirmResetResult = ((ErrorCodes)(results[0]));
            BildschirmResetResultSpecified = ((bool)(results[1]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IWaagenService/TaraAusgleich", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void TaraAusgleich([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string sessionkey, out ErrorCodes TaraAusgleichResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool TaraAusgleichResultSpecified) {
            // Sends only the session key, with no weight value; the reply again carries just an
            // ErrorCodes value and its presence flag.
            object[] results = this.Invoke("TaraAusgleich", new object[] {
                        sessionkey});
            TaraAusgleichResult = ((ErrorCodes)(results[0]));
            TaraAusgleichResultSpecified = ((bool)(results[1]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginTaraAusgleich(string sessionkey, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("TaraAusgleich", new object[] {
                        sessionkey}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndTaraAusgleich(System.IAsyncResult asyncResult, out ErrorCodes TaraAusgleichResult, out bool TaraAusgleichResultSpecified) {
            object[] results = this.EndInvoke(asyncResult);
            TaraAusgleichResult = ((ErrorCodes)(results[0]));
            TaraAusgleichResultSpecified = ((bool)(results[1]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IWaagenService/TaraManuell", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void TaraManuell([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string sessionkey, decimal tara, [System.Xml.Serialization.XmlIgnoreAttribute()] bool taraSpecified, out ErrorCodes TaraManuellResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool TaraManuellResultSpecified) {
            // taraSpecified travels in the argument array but, being XmlIgnore and named after
            // tara, is read by the serializer as the presence flag for tara. When it is false the
            // tara element is left out of the request, so pass true to have the value sent.
            object[] results = this.Invoke("TaraManuell", new object[] {
                        sessionkey,
                        tara,
                        taraSpecified});
            // As with the other void operations, slot 0 is the code and slot 1 the flag telling
            // whether the reply contained it.
            TaraManuellResult = ((ErrorCodes)(results[0]));
            TaraManuellResultSpecified = ((bool)(results[1]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginTaraManuell(string sessionkey, decimal tara, bool taraSpecified, System.AsyncCallback callback, object asyncState) {
            // The asynchronous form also needs taraSpecified in the same array position, or the
            // tara value is not sent.
            return this.BeginInvoke("TaraManuell", new object[] {
                        sessionkey,
                        tara,
                        taraSpecified}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndTaraManuell(System.IAsyncResult asyncResult, out ErrorCodes TaraManuellResult, out bool TaraManuellResultSpecified) {
            object[] results = this.EndInvoke(asyncResult);
            TaraManuellResult = ((ErrorCodes)(results[0]));
            TaraManuellResultSpecified = ((bool)(results[1]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IWaagenService/ResetTara", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ResetTara([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string sessionkey, out ErrorCodes ResetTaraResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool ResetTaraResultSpecified) {
            // Mirrors TaraAusgleich in shape: one session key out, one ErrorCodes value with its
            // presence flag back.
            object[] results = this.Invoke("ResetTara", new object[] {
                        sessionkey});
            ResetTaraResult = ((ErrorCodes)(results[0]));
            ResetTaraResultSpecified = ((bool)(results[1]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginResetTara(string sessionkey, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ResetTara", new object[] {
                        sessionkey}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndResetTara(System.IAsyncResult asyncResult, out ErrorCodes ResetTaraResult, out bool ResetTaraResultSpecified) {
            // Must be given the IAsyncResult from BeginResetTara; EndInvoke uses it to locate the
            // pending call and its outputs.
            object[] results = this.EndInvoke(asyncResult);
            ResetTaraResult = ((ErrorCodes)(results[0]));
            ResetTaraResultSpecified = ((bool)(results[1]));
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/DalvorioService.Host.Waagen.Services")]
    public class ReturnSKeyErrorCode {
        
        /// <summary>
        /// Holds the reply of UseWaage and UseWaageMitarbeiter. The serializer fills the fields
        /// while reading the response, binding elements by the public property names within the
        /// XmlType namespace, so renaming a property breaks binding.
        /// </summary>
        private ErrorCodes fehlercodeField;
        
        /// <summary>
        /// Set by the serializer to true only when the Fehlercode element was present; XmlIgnore on
        /// the property keeps the flag out of the XML.
        /// </summary>
        private bool fehlercodeFieldSpecified;
        
        /// <summary>
        /// Null when the reply carries a nil SessionKey element or none at all, so check it before
        /// passing it to the session-based calls.
        /// </summary>
        private string sessionKeyField;
        
        /// <remarks/>
        public ErrorCodes Fehlercode {
            get {
                return this.fehlercodeField;
            }
            set {
                this.fehlercodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FehlercodeSpecified {
            get {
                return this.fehlercodeFieldSpecified;
            }
            set {
                this.fehlercodeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SessionKey {
            get {
                return this.sessionKeyField;
            }
            set {
                this.sessionKeyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/DalvorioService.Host.Waagen.Services")]
    public class ReturnErrorTastenCodes {
        
        /// <summary>
        /// Holds the reply of TextMitBestaetigung: an error code and a key code, each paired with
        /// its own presence flag.
        /// </summary>
        private ErrorCodes fehlercodeField;
        
        private bool fehlercodeFieldSpecified;
        
        /// <summary>
        /// Keeps default(TastenCodes) when the element is missing; tastencodeFieldSpecified is what
        /// separates that from a genuine value.
        /// </summary>
        private TastenCodes tastencodeField;
        
        private bool tastencodeFieldSpecified;
        
        /// <remarks/>
        public ErrorCodes Fehlercode {
            get {
                return this.fehlercodeField;
            }
            set {
                this.fehlercodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FehlercodeSpecified {
            get {
                return this.fehlercodeFieldSpecified;
            }
            set {
                this.fehlercodeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public TastenCodes Tastencode {
            get {
                return this.tastencodeField;
            }
            set {
                this.tastencodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TastencodeSpecified {
            get {
                return this.tastencodeFieldSpecified;
            }
            set {
                this.tastencodeFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/DalvorioService.Host.Waagen.Services")]
    public class ReturnGewichtLesen {
        
        /// <summary>
        /// Holds the reply of both weight reads. Each value field is paired with a Specified field
        /// that the serializer sets only when the element was present, so an absent weight reads as
        /// 0 and can only be told apart through its flag.
        /// </summary>
        private decimal bruttogewichtField;
        
        private bool bruttogewichtFieldSpecified;
        
        /// <summary>
        /// Einheit tells which unit the decimal weights are in; read it together with
        /// EinheitSpecified before interpreting any weight.
        /// </summary>
        private Einheiten einheitField;
        
        private bool einheitFieldSpecified;
        
        private ErrorCodes fehlercodeField;
        
        private bool fehlercodeFieldSpecified;
        
        /// <summary>
        /// Ident and the other int fields arrive as plain integers; the proxy attaches no meaning
        /// to them and does no range checks.
        /// </summary>
        private int identField;
        
        private bool identFieldSpecified;
        
        /// <summary>
        /// The weights are decimals, so values parsed from the XML keep their decimal digits
        /// exactly instead of being rounded into binary floating point.
        /// </summary>
        private decimal nettogewichtField;
        
        private bool nettogewichtFieldSpecified;
        
        /// <summary>
        /// Taracode is an enum value; without TaracodeSpecified it holds the enum's default, as
        /// with every other enum in these types.
        /// </summary>
        private Taracode taracodeField;
        
        private bool taracodeFieldSpecified;
        
        private decimal taragewichtField;
        
        private bool taragewichtFieldSpecified;
        
        private int terminalNrField;
        
        private bool terminalNrFieldSpecified;
        
        private int waagenNrField;
        
        private bool waagenNrFieldSpecified;
        
        /// <summary>
        /// The two status words are passed through unchanged as int; any bit meaning must be
        /// applied by the caller.
        /// </summary>
        private int waagenStatus1Field;
        
        private bool waagenStatus1FieldSpecified;
        
        private int waagenStatus2Field;
        
        private bool waagenStatus2FieldSpecified;
        
        /// <summary>
        /// Without zeitstempelFieldSpecified this stays default(DateTime), that is
        /// DateTime.MinValue, and should not be shown as a real time.
        /// </summary>
        private System.DateTime zeitstempelField;
        
        private bool zeitstempelFieldSpecified;
        
        /// <remarks/>
        public decimal Bruttogewicht {
            get {
                return this.bruttogewichtField;
            }
            set {
                this.bruttogewichtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BruttogewichtSpecified {
            get {
                return this.bruttogewichtFieldSpecified;
            }
            set {
                this.bruttogewichtFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public Einheiten Einheit {
            get {
                return this.einheitField;
            }
            set {
                this.einheitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EinheitSpecified {
            get {
                return this.einheitFieldSpecified;
            }
            set {
                this.einheitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ErrorCodes Fehlercode {
            get {
                return this.fehlercodeField;
            }
            set {
                this.fehlercodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FehlercodeSpecified {
            get {
                return this.fehlercodeFieldSpecified;
            }
            set {
                this.fehlercodeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int Ident {
            get {
                return this.identField;
            }
            set {
                this.identField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdentSpecified {
            get {
                return this.identFieldSpecified;
            }
            set {
                this.identFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal Nettogewicht {
            get {
                return this.nettogewichtField;
            }
            set {
                this.nettogewichtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NettogewichtSpecified {
            get {
                return this.nettogewichtFieldSpecified;
            }
            set {
                this.nettogewichtFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public Taracode Taracode {
            get {
                return this.taracodeField;
            }
            set {
                this.taracodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TaracodeSpecified {
            get {
                return this.taracodeFieldSpecified;
            }
            set {
                this.taracodeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal Taragewicht {
            get {
                return this.taragewichtField;
            }
            set {
                this.taragewichtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TaragewichtSpecified {
            get {
                return this.taragewichtFieldSpecified;
            }
            set {
                this.taragewichtFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int TerminalNr {
            get {
                return this.terminalNrField;
            }
            set {
                this.terminalNrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TerminalNrSpecified {
            get {
                return this.terminalNrFieldSpecified;
            }
            set {
                this.terminalNrFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int WaagenNr {
            get {
                return this.waagenNrField;
            }
            set {
                this.waagenNrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WaagenNrSpecified {
            get {
                return this.waagenNrFieldSpecified;
            }
            set {
                this.waagenNrFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int WaagenStatus1 {
            get {
                return this.waagenStatus1Field;
            }
            set {
                this.waagenStatus1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WaagenStatus1Specified {
            get {
                return this.waagenStatus1FieldSpecified;
            }
            set {
                this.waagenStatus1FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int WaagenStatus2 {
            get {
                return this.waagenStatus2Field;
            }
            set {
                this.waagenStatus2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WaagenStatus2Specified {
            get {
                return this.waagenStatus2FieldSpecified;
            }
            set {
                this.waagenStatus2FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime Zeitstempel {
            get {
                return this.zeitstempelField;
            }
            set {
                this.zeitstempelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZeitstempelSpecified {
            get {
                return this.zeitstempelFieldSpecified;
            }
            set {
                this.zeitstempelFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/DalvorioService.Host.Waagen.Services")]
    public enum ErrorCodes {
        
        /// <remarks/>
        OK,
        
        /// <remarks/>
        WAAGE_INUSE,
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/DalvorioService.Host.Waagen.Services")]
    public enum TastenCodes {
        
        /// <remarks/>
        KEINE,
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/DalvorioService.Host.Waagen.Services")]
    public enum Einheiten {
        
        /// <remarks/>
        KG,
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/DalvorioService.Host.Waagen.Services")]
    public enum Taracode {
        
        /// <remarks/>
        KEINE,
    }
}

#pragma warning restore 1591
