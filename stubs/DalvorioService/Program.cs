/*
 * Stands in for the two SOAP services that the program talks to and that cannot be had here:
 * RuestService (pickers, picking types, tours, orders, positions, stock) and WaagenService (the
 * networked scales). It reads the SOAP 1.1 document/literal wrapped requests that the proxies in
 * src/RuestService and src/WaagenService send, dispatches on SOAPAction and answers in the element
 * names and namespaces those proxies read. Its data comes from Daten.xml beside it and is changed
 * in memory only, so every start begins afresh. A line "Nr kg" on standard input puts that gross
 * weight on scale Nr ("Nr 0" empties it).
 *
 * Usage: mono DalvorioService.exe [ruestPort waagenPort]   (defaults 8020 and 8011)
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace DalvorioService
{
    public static class Program
    {
        public static readonly XNamespace Env = "http://schemas.xmlsoap.org/soap/envelope/";
        public static readonly XNamespace Tempuri = "http://tempuri.org/";
        public static readonly XNamespace Xsi = "http://www.w3.org/2001/XMLSchema-instance";

        public static void Main(string[] args)
        {
            int ruestPort = args.Length > 0 ? int.Parse(args[0]) : 8020;
            int waagenPort = args.Length > 1 ? int.Parse(args[1]) : 8011;

            XElement daten = XElement.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Daten.xml"));
            RuestService ruestService = new RuestService(daten, DateTime.Today);
            WaagenService waagenService = new WaagenService(daten);

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://localhost:" + ruestPort + "/RuestService/");
            listener.Prefixes.Add("http://localhost:" + waagenPort + "/WaagenService/");
            listener.Start();
            Console.WriteLine("RuestService: http://localhost:{0}/RuestService", ruestPort);
            Console.WriteLine("WaagenService: http://localhost:{0}/WaagenService/", waagenPort);
            Console.WriteLine("Gewicht auflegen: \"Nr kg\", zum Beispiel \"1 2.345\"");

            Thread gewichte = new Thread(() => waagenService.ReadWeights(Console.In));
            gewichte.IsBackground = true;
            gewichte.Start();

            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                if (context.Request.Url.Port == ruestPort)
                {
                    answer(context, "IRuestService", ruestService.Call);
                }
                else
                {
                    answer(context, "IWaagenService", waagenService.Call);
                }
            }
        }

        /// <summary>
        /// The value of a request's parameter element; null when it is missing or nil.
        /// </summary>
        public static string Arg(XElement request, string name)
        {
            XElement arg = request.Elements().FirstOrDefault(e => e.Name.LocalName == name);
            if (arg == null || (bool?)arg.Attribute(Xsi + "nil") == true)
            {
                return null;
            }
            return arg.Value;
        }

        /// <summary>
        /// Data contract members in the given namespace from name/value pairs; a null value is
        /// sent as nil.
        /// </summary>
        public static XElement[] Members(XNamespace ns, params object[] nameValues)
        {
            XElement[] members = new XElement[nameValues.Length / 2];
            for (int i = 0; i < members.Length; i++)
            {
                object value = nameValues[2 * i + 1];
                members[i] = new XElement(ns + (string)nameValues[2 * i], value ?? new XAttribute(Xsi + "nil", true));
            }
            return members;
        }

        /// <summary>
        /// Every operation answers one element "{op}Result" in its response wrapper; the call gives
        /// its content, or null for nil. An exception becomes a SOAP fault.
        /// </summary>
        private static void answer(HttpListenerContext context, string contract, Func<string, XElement, object> call)
        {
            string action = (context.Request.Headers["SOAPAction"] ?? string.Empty).Trim('"');
            string op = action.Substring(action.LastIndexOf('/') + 1);
            XElement envelope;
            try
            {
                if (!action.EndsWith(contract + "/" + op))
                {
                    throw new InvalidOperationException("Unbekannte SOAPAction: " + action);
                }
                XElement request = XElement.Load(context.Request.InputStream).Element(Env + "Body").Elements().First();
                object result = call(op, request);
                envelope = new XElement(Env + "Envelope", new XAttribute(XNamespace.Xmlns + "s", Env), new XElement(Env + "Body",
                    new XElement(Tempuri + (op + "Response"),
                        new XElement(Tempuri + (op + "Result"), result ?? new XAttribute(Xsi + "nil", true)))));
            }
            catch (Exception ex)
            {
                Console.WriteLine("Fehler bei {0}: {1}", op, ex.Message);
                context.Response.StatusCode = 500;
                envelope = new XElement(Env + "Envelope", new XAttribute(XNamespace.Xmlns + "s", Env), new XElement(Env + "Body", new XElement(Env + "Fault",
                    new XElement("faultcode", "s:Server"), new XElement("faultstring", ex.Message))));
            }

            byte[] body = Encoding.UTF8.GetBytes(envelope.ToString(SaveOptions.DisableFormatting));
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }
}
