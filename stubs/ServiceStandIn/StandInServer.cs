/*
 * Stand-in for the online servers that the service proxy (003) and the billing part (004) call:
 * the account service (ACS: its version file, its SOAP operations, document upload and download),
 * the e-signature service (ESS), the document-exchange service (DES, with its mailer) and the
 * card-token service. A plain local HTTP server on 127.0.0.1 that keeps in memory what it is sent.
 * It opens sessions only for a token computed as the proxy computes it, and keeps each firm's
 * records apart. As a billing stand-in it sells nothing: a firm owns only the entitlements it wrote
 * itself, prepaid balances are empty and every order is refused as not authorized.
 * ESS keeps signature requests and their states (new, cancelled; signature ids marked downloaded):
 * nobody signs. DES keeps jobs; it cannot read documents, so a submitted job moves on to
 * RECEIVEDRESULTS, with its input documents as its result documents, the first time it is read
 * (status, query or download). The mailer keeps each invitation and answers with a request id.
 * The card-token service answers a token for a well-formed card number (13-16 digits, Luhn check)
 * and an error otherwise. The turn-away service answers for the scan or Fido service the text of
 * the file turnaway-scan.txt or turnaway-fido.txt in TurnawayFolder (the working folder unless set):
 * the announced turn-away; no file or an empty one announces nothing.
 *   GET/HEAD /acs-core-war/version.txt   POST /acs-soap/soap   POST /acs-upload   GET /acs-download
 *   POST /ess-core/ESSSOAPBean   POST /des-core/DESSOAPBean   POST /TokenServiceHTTPS
 *   GET /turnaway/scan   GET /turnaway/fido
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;

namespace ServiceStandIn
{
    public class StandInServer : IDisposable
    {
        private const string AcsNs = "com.intuit.services.acs.soap";
        private const string EssNs = "http://soap.service.ess.services.intuit.com/";
        private const string DesNs = "http://soap.service.des.services.intuit.com/";
        private static readonly XNamespace TokenNs = "http://sdsa.example/ias/sdsa-token/wsdl/1.0";
        private static readonly XNamespace TokenCommonNs = "http://sdsa.example/ias/sdsa-common/1.0";
        private static readonly XNamespace Xsi = "http://www.w3.org/2001/XMLSchema-instance";
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";

        // A record as sent by the client, the firm that wrote it and the record it belongs to.
        private class Record { public string Firm; public string Owner; public XElement Data; }

        private class Fault : Exception
        {
            public Fault(string type, string message) : base("com.intuit.services.acs.exception." + type + ": " + message) { }
        }

        private readonly HttpListener _Listener = new HttpListener();
        private readonly object _Lock = new object();
        private readonly Dictionary<string, XElement> _Sessions = new Dictionary<string, XElement>();
        private readonly Dictionary<string, string> _Firms = new Dictionary<string, string>();
        private readonly Dictionary<string, Dictionary<string, Record>> _Store = new Dictionary<string, Dictionary<string, Record>>();
        private readonly Dictionary<string, byte[]> _Contents = new Dictionary<string, byte[]>();
        private readonly Dictionary<string, Func<List<XElement>, string, object>> _AcsOps;
        private readonly Dictionary<string, Func<List<XElement>, string, object>> _EssOps;
        private readonly Dictionary<string, Func<List<XElement>, string, object>> _DesOps;
        private readonly Dictionary<string, string> _Tokens = new Dictionary<string, string>();

        public StandInServer(int port)
        {
            Port = port;
            AcsVersion = "3.0.0";
            Calls = new List<string>();
            _AcsOps = new Dictionary<string, Func<List<XElement>, string, object>>
            {
                { "createFirmSessionWithCustomerAccountNumberAndZIP", (a, f) => CreateSession(a) },
                { "validateSession", (a, f) => null },
                { "renewSession", (a, f) => Renew(a[0]) },
                { "getEntitlementByEntitlementId", (a, f) => Get("entitlement", f, a[1].Value) },
                { "getEntitlementByOfferingCode", (a, f) => Find("entitlement", f, r => Val(r.Data, "offeringCode") == a[1].Value).FirstOrDefault() },
                { "addUpdateEntitlement", (a, f) => Save("entitlement", f, Set(a[1], "offeringCode", a[2].Value), null) },
                { "deleteEntitlement", (a, f) => Delete("entitlement", f, a[1].Value) },
                { "getOfferingsByOfferingFamily", (a, f) => Find("offering", f, r => Val(r.Data, "family") == a[1].Value) },
                { "addUpdateOffering", (a, f) => Save("offering", f, a[1], null) },
                { "getActivitiesByEntitlementId", (a, f) => Find("activity", f, r => r.Owner == a[1].Value) },
                { "getActivitiesByOfferingCodeAndDescription", (a, f) => Find("activity", f, r => Val(r.Data, "description") == a[2].Value
                    && Get("entitlement", f, r.Owner) != null && Val(Get("entitlement", f, r.Owner).Data, "offeringCode") == a[1].Value) },
                { "addUpdateActivity", (a, f) => SaveActivity(f, a[1], a[2].Value) },
                { "recordActivity", (a, f) => SaveActivity(f, a[1], a[2].Value) },
                { "deleteActivity", (a, f) => Delete("activity", f, a[1].Value) },
                // Nothing was bought: usage is kept as an activity of no entitlement, and there is no balance.
                { "recordUsage", (a, f) => Save("activity", f, a[1], string.Empty) },
                { "getPrepaidUsageBalances", (a, f) => new XElement[0] },
                { "createOrder", (a, f) => Save("order", f, Set(new XElement("order"), "orderNumber", DateTime.UtcNow.Ticks.ToString()), null) },
                { "quoteOrder", (a, f) => Save("order", f, Quote(a[1]), null) },
                { "processOrder", (a, f) => ProcessOrder(f, a[1]) },
                { "getClientBySSN", (a, f) => Find("client", f, r => Val(r.Data.Element("person"), "SSN") == a[1].Value).FirstOrDefault() },
                { "addUpdateClient", (a, f) => SaveClient(f, a[1]) },
                { "deleteClient", (a, f) => Delete("client", f, a[1].Value) },
                { "getDocumentByDocumentId", (a, f) => Get("document", f, a[1].Value) },
                { "addUpdateDocument", (a, f) => UpdateDocument(f, a[1], a[2].Value) },
            };
            _EssOps = new Dictionary<string, Func<List<XElement>, string, object>>
            {
                { "executeSignatureRequest", (a, f) => ExecuteSignatureRequest(f, a[1]) },
                // Cancelling a request that is not there succeeds.
                { "cancelSignatureRequest", (a, f) => CancelSignatures(f, r => Val(r.Data, "taxReturnId") == a[1].Value) },
                { "cancelSignatureRequestExt", (a, f) => CancelSignatures(f, r => new[] { "planId", "planEIN", "taxYear" }
                    .All(n => string.IsNullOrEmpty(Val(a[1], n)) || Val(a[1], n) == Val(r.Data, n))) },
                { "getSignatureDataInfo", (a, f) => SignatureData(Find("signature", f, r => Val(r.Data, "taxReturnId") == a[1].Value).FirstOrDefault()) },
                { "getUpdatedSignatureDataInfo", (a, f) => UpdatedSignatureData(f, a[1].Value == "true", null) },
                { "getUpdatedSignatureDataInfoExt", (a, f) => UpdatedSignatureData(f, Val(a[1], "forceAll") == "true", Val(a[1], "taxYear")) },
                { "markSignaturesDownloaded", (a, f) => { DownloadedSignatures.AddRange(a[1].Elements("signatureIds").Select(e => e.Value)); return null; } },
            };
            _DesOps = new Dictionary<string, Func<List<XElement>, string, object>>
            {
                { "submitJob", (a, f) => SubmitJob(f, a[1].Value, a[2]) },
                { "getJobStatus", (a, f) => Job(f, a[1].Value) },
                { "getJobStatuses", (a, f) => Find("job", f, r => true).Select(Advance).Where(r => Matches(a[1], "jobStatuses", Val(r.Data, "jobStatus"))
                    && Matches(a[1], "jobIds", Val(r.Data, "entityId")) && Matches(a[1], "adapterIds", r.Owner)
                    && Matches(a[1], "clientIds", Val(r.Data.Element("client"), "acsClientId"))).ToList() },
                { "downloadJob", (a, f) => Job(f, a[1].Value) },
                { "markJobsDownloaded", (a, f) => { foreach (XElement id in a[1].Elements("jobIds")) Set(Job(f, id.Value).Data, "jobStatus", "DOWNLOADED"); return null; } },
                { "sendMailer", (a, f) => SendMailer(f, a[1]) },
            };
            DownloadedSignatures = new List<string>();
            TurnawayFolder = Directory.GetCurrentDirectory();
            _Listener.Prefixes.Add(BaseUrl);
            _Listener.Start();
            _Listener.BeginGetContext(OnRequest, null);
        }

        public int Port { get; private set; }
        public string BaseUrl { get { return "http://127.0.0.1:" + Port + "/"; } }
        /// <summary>The version that version.txt reports.</summary>
        public string AcsVersion { get; set; }
        /// <summary>The names of the operations received, in order.</summary>
        public List<string> Calls { get; private set; }
        /// <summary>The signature ids marked downloaded, in order.</summary>
        public List<string> DownloadedSignatures { get; private set; }
        /// <summary>The folder of the turn-away files.</summary>
        public string TurnawayFolder { get; set; }

        public void Dispose()
        {
            _Listener.Close();
        }

        private void OnRequest(IAsyncResult result)
        {
            HttpListenerContext context;
            try
            {
                context = _Listener.EndGetContext(result);
                _Listener.BeginGetContext(OnRequest, null);
            }
            catch (Exception)
            {
                return;
            }
            try
            {
                lock (_Lock)
                    Handle(context.Request, context.Response);
            }
            catch (Exception ex)
            {
                // Only a Fault becomes a SOAP fault envelope (in HandleSoap); any other exception,
                // such as unreadable XML or an unknown session in renewSession, is answered here
                // as plain text with status 500, not as the SOAP fault a SOAP service would send.
                Reply(context.Response, 500, "text/plain", Encoding.UTF8.GetBytes(ex.Message));
            }
        }

        private void Handle(HttpListenerRequest request, HttpListenerResponse response)
        {
            string path = request.Url.AbsolutePath;
            response.Headers["Date"] = DateTime.UtcNow.ToString("r");
            if (path.EndsWith("/acs-core-war/version.txt"))
                Reply(response, 200, "text/plain", Encoding.ASCII.GetBytes("acs:" + AcsVersion + " account service stand-in:local\n"));
            else if (path.EndsWith("/acs-soap/soap"))
                HandleSoap(XDocument.Load(request.InputStream), response, _AcsOps, AcsNs);
            else if (path.EndsWith("/ess-core/ESSSOAPBean"))
                HandleSoap(XDocument.Load(request.InputStream), response, _EssOps, EssNs);
            else if (path.EndsWith("/des-core/DESSOAPBean"))
                HandleSoap(XDocument.Load(request.InputStream), response, _DesOps, DesNs);
            else if (path.EndsWith("/TokenServiceHTTPS"))
                Tokenize(XDocument.Load(request.InputStream), response);
            else if (path.EndsWith("/acs-upload"))
                Upload(request, response);
            else if (path.EndsWith("/acs-download"))
                Download(request, response);
            else if (path.EndsWith("/turnaway/scan") || path.EndsWith("/turnaway/fido"))
            {
                string file = Path.Combine(TurnawayFolder, "turnaway-" + path.Substring(path.LastIndexOf('/') + 1) + ".txt");
                Reply(response, 200, "text/plain; charset=utf-8", File.Exists(file) ? File.ReadAllBytes(file) : new byte[0]);
            }
            else
                Reply(response, 404, "text/plain", new byte[0]);
        }

        private static void Reply(HttpListenerResponse response, int status, string contentType, byte[] body)
        {
            response.StatusCode = status;
            response.ContentType = contentType;
            response.ContentLength64 = body.Length;
            response.OutputStream.Write(body, 0, body.Length);
            response.OutputStream.Close();
        }

        private void HandleSoap(XDocument envelope, HttpListenerResponse response, Dictionary<string, Func<List<XElement>, string, object>> ops, string ns)
        {
            XElement call = envelope.Root.Element(Soap + "Body").Elements().First();
            string op = call.Name.LocalName;
            Calls.Add(op);
            XElement body;
            try
            {
                Func<List<XElement>, string, object> handler;
                if (!ops.TryGetValue(op, out handler))
                    throw new Fault("ACSException", "Operation not served by the stand-in: " + op);
                // Arguments by name: one the client left out (a null value) reads as empty.
                List<XElement> args = Enumerable.Range(0, 8).Select(i => call.Element("arg" + i) ?? new XElement("arg" + i)).ToList();
                string firm = op == "createFirmSessionWithCustomerAccountNumberAndZIP" ? null : FirmOf(args[0]);
                object result = handler(args, firm);
                IEnumerable<XElement> items = result is Record ? new[] { ((Record)result).Data }
                    : result is XElement ? new[] { (XElement)result }
                    : result is IEnumerable<Record> ? ((IEnumerable<Record>)result).Select(r => r.Data)
                    : result as IEnumerable<XElement> ?? new XElement[0];
                body = new XElement(XName.Get(op + "Response", ns), items.Select(i => new XElement("return", i.Elements())));
            }
            catch (Fault fault)
            {
                response.StatusCode = 500;
                body = new XElement(Soap + "Fault", new XElement("faultcode", "soap:Server"), new XElement("faultstring", fault.Message));
            }
            XDocument reply = new XDocument(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", body)));
            byte[] bytes = Encoding.UTF8.GetBytes(reply.ToString(SaveOptions.DisableFormatting));
            Reply(response, response.StatusCode, "text/xml; charset=utf-8", bytes);
        }

        private static string Val(XElement element, string name)
        {
            XElement child = element == null ? null : element.Element(name);
            return child == null ? null : child.Value;
        }

        private static XElement Set(XElement element, string name, string value)
        {
            element.SetElementValue(name, value);
            return element;
        }

        private static string Stamp(DateTime time)
        {
            return time.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ss.fffZ");
        }

        // The session's firm; an unknown or missing session is refused.
        private string FirmOf(XElement session)
        {
            XElement known;
            if (session == null || !_Sessions.TryGetValue(Val(session, "ACSSessionId") ?? string.Empty, out known))
                throw new Fault("ACSAuthenticationException", "The session is unknown.");
            return Val(known, "ACSFirmId");
        }

        private object CreateSession(List<XElement> a)
        {
            string appId = a[0].Value, password = a[1].Value, customerId = a[2].Value, zip = a[3].Value;
            if (appId.Length == 0 || password.Length == 0 || customerId.Length == 0 || zip.Length == 0 || a[4].Value != "peitho")
                throw new Fault("ACSAuthenticationException", "Application or customer credentials are missing.");
            // The token is the hash of the seed's time and the customer id.
            DateTime authDate = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(long.Parse(a[5].Value));
            string text = string.Format("{0}{1}{2}{3}{4}{5}", authDate.Day, authDate.Second, authDate.Year, authDate.Minute, authDate.Hour, customerId);
            string token = Convert.ToBase64String(new SHA256Managed().ComputeHash(Encoding.UTF8.GetBytes(text)));
            if (token != a[6].Value || Math.Abs((DateTime.UtcNow - authDate).TotalMinutes) > 10)
                throw new Fault("ACSAuthenticationException", "The authentication token is not valid.");
            string firm;
            if (!_Firms.TryGetValue(customerId + "/" + zip, out firm))
                _Firms[customerId + "/" + zip] = firm = Guid.NewGuid().ToString();
            XElement session = new XElement("session",
                new XElement("ACSAppId", appId), new XElement("ACSFirmId", firm),
                new XElement("ACSSessionId", Guid.NewGuid().ToString()), new XElement("ACSTicket", Guid.NewGuid().ToString()),
                new XElement("ACSUserId", Guid.NewGuid().ToString()), new XElement("IAMAuthId", Guid.NewGuid().ToString()),
                new XElement("IAMRealmId", Guid.NewGuid().ToString()), new XElement("IAMTicket", Guid.NewGuid().ToString()),
                new XElement("issued", Stamp(DateTime.UtcNow)));
            _Sessions[Val(session, "ACSSessionId")] = session;
            return session;
        }

        private object Renew(XElement session)
        {
            XElement known = _Sessions[Val(session, "ACSSessionId")];
            _Sessions.Remove(Val(known, "ACSSessionId"));
            known = new XElement(known);
            Set(known, "ACSSessionId", Guid.NewGuid().ToString());
            Set(known, "issued", Stamp(DateTime.UtcNow));
            _Sessions[Val(known, "ACSSessionId")] = known;
            return known;
        }

        private Dictionary<string, Record> Table(string kind)
        {
            Dictionary<string, Record> table;
            if (!_Store.TryGetValue(kind, out table))
                _Store[kind] = table = new Dictionary<string, Record>();
            return table;
        }

        private Record Get(string kind, string firm, string id)
        {
            Record record;
            return id != null && Table(kind).TryGetValue(id, out record) && record.Firm == firm ? record : null;
        }

        private List<Record> Find(string kind, string firm, Func<Record, bool> match)
        {
            return Table(kind).Values.Where(r => r.Firm == firm && match(r)).ToList();
        }

        // Keeps the record under its id, giving it one if it has none; another firm's id is refused.
        private Record Save(string kind, string firm, XElement data, string owner)
        {
            string id = Val(data, "entityId");
            Record existing = string.IsNullOrEmpty(id) ? null : Get(kind, firm, id);
            if (!string.IsNullOrEmpty(id) && existing == null)
                throw new Fault("ACSEntityNotFoundException", kind + " " + id + " does not exist.");
            if (string.IsNullOrEmpty(id))
                Set(data, "entityId", id = Guid.NewGuid().ToString());
            if (Val(data, "created") == null)
                Set(data, "created", existing != null && Val(existing.Data, "created") != null ? Val(existing.Data, "created") : Stamp(DateTime.UtcNow));
            Record record = new Record { Firm = firm, Owner = owner ?? (existing != null ? existing.Owner : null), Data = new XElement(data) };
            Table(kind)[id] = record;
            return record;
        }

        private object Delete(string kind, string firm, string id)
        {
            if (Get(kind, firm, id) == null)
                throw new Fault("ACSEntityNotFoundException", kind + " " + id + " does not exist.");
            Table(kind).Remove(id);
            return null;
        }

        private object SaveActivity(string firm, XElement activity, string entitlementId)
        {
            if (Get("entitlement", firm, entitlementId) == null)
                throw new Fault("ACSEntityNotFoundException", "entitlement " + entitlementId + " does not exist.");
            return Save("activity", firm, activity, entitlementId);
        }

        private object SaveClient(string firm, XElement client)
        {
            XElement person = client.Element("person");
            if (person == null || string.IsNullOrEmpty(Val(person, "SSN")))
                throw new Fault("ACSDependencyException", "A client needs a person with an SSN.");
            if (string.IsNullOrEmpty(Val(person, "entityId")))
                Set(person, "entityId", Guid.NewGuid().ToString());
            return Save("client", firm, client, null);
        }

        private static XElement Quote(XElement order)
        {
            int total = order.Elements("orderLines").Sum(l => int.Parse(Val(l, "quantity") ?? "0") * int.Parse(Val(l, "unitPriceInPennies") ?? "0"));
            order.Elements("quote").Remove();
            order.Add(new XElement("quote", new XElement("created", Stamp(DateTime.UtcNow)), new XElement("discountAmountInPennies", 0),
                new XElement("entityId", Guid.NewGuid().ToString()), new XElement("salesTaxAmountInPennies", 0),
                new XElement("transactionAmountInPennies", total)));
            return Set(order, "amountInPennies", total.ToString());
        }

        private object ProcessOrder(string firm, XElement order)
        {
            Save("order", firm, order, null);
            throw new Fault("ACSPaymentFailureException", "acspaymentfailurereason=PAYMENT_NOT_AUTHORIZED,error=\"The payment was not authorized.\",code=PNA,category=PAYMENT,usermessage=\"The card was not charged.\"");
        }

        private object UpdateDocument(string firm, XElement document, string clientId)
        {
            Record stored = Get("document", firm, Val(document, "entityId"));
            if (stored == null)
                throw new Fault("ACSEntityNotFoundException", "document " + Val(document, "entityId") + " was not uploaded.");
            foreach (string name in new[] { "description", "name", "mimeType" })
                if (!string.IsNullOrEmpty(Val(document, name)))
                    Set(stored.Data, name, Val(document, name));
            if (!string.IsNullOrEmpty(clientId))
                stored.Owner = clientId;
            return stored;
        }

        private void Upload(HttpListenerRequest request, HttpListenerResponse response)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>();
            byte[] content = null;
            string boundary = "--" + request.ContentType.Split(new[] { "boundary=" }, StringSplitOptions.None)[1];
            MemoryStream buffer = new MemoryStream();
            request.InputStream.CopyTo(buffer);
            // Latin-1 keeps every byte as one char, so the file part converts back unchanged.
            Encoding latin1 = Encoding.GetEncoding(28591);
            foreach (string part in latin1.GetString(buffer.ToArray()).Split(new[] { boundary }, StringSplitOptions.None))
            {
                int split = part.IndexOf("\r\n\r\n");
                if (split < 0)
                    continue;
                string headers = part.Substring(0, split);
                string value = part.Substring(split + 4, part.Length - split - 6);
                string name = headers.Split(new[] { "name=\"" }, StringSplitOptions.None)[1].Split('"')[0];
                if (headers.Contains("filename=\""))
                    content = latin1.GetBytes(value);
                else
                    fields[name] = Encoding.UTF8.GetString(latin1.GetBytes(value));
            }
            string firm = FirmOf(new XElement("session", new XElement("ACSSessionId", fields.ContainsKey("ACSSessionId") ? fields["ACSSessionId"] : null)));
            Calls.Add("upload");
            XElement document = new XElement("document", new XElement("description", fields["description"]),
                new XElement("mimeType", fields["contentType"]), new XElement("name", fields["filename"]),
                new XElement("size", (content ?? new byte[0]).Length));
            string id = Val(Save("document", firm, document, null).Data, "entityId");
            _Contents[id] = content ?? new byte[0];
            Reply(response, 200, "text/xml", Encoding.UTF8.GetBytes("<UploadResponse><EntityId>" + id + "</EntityId></UploadResponse>"));
        }

        private void Download(HttpListenerRequest request, HttpListenerResponse response)
        {
            string firm = FirmOf(new XElement("session", new XElement("ACSSessionId", request.QueryString["ACSSessionId"])));
            Calls.Add("download");
            string id = request.QueryString["documentId"];
            if (Get("document", firm, id) == null)
                throw new Fault("ACSEntityNotFoundException", "document " + id + " does not exist.");
            Reply(response, 200, "application/octet-stream", _Contents[id]);
        }

        private object ExecuteSignatureRequest(string firm, XElement request)
        {
            if (string.IsNullOrEmpty(Val(request, "taxReturnId")) || !request.Elements("signeeInfo").Any(e => !string.IsNullOrEmpty(Val(e, "signeeEmail"))))
                throw new Fault("ACSDependencyException", "A signature request needs a tax return id and a signee with an e-mail address.");
            // A new request for a return replaces the earlier one.
            foreach (Record old in Find("signature", firm, r => Val(r.Data, "taxReturnId") == Val(request, "taxReturnId")))
                Table("signature").Remove(Val(old.Data, "entityId"));
            request.Elements("entityId").Remove();
            request.Add(new XElement("requestState", "NEW"), new XElement("reviewInfoState", "PENDING"), new XElement("updated", true));
            XElement stored = Save("signature", firm, request, null).Data;
            return new XElement("request", new XElement("activeReturnInfoId", Guid.NewGuid().ToString()), new XElement("planEIN", Val(stored, "planEIN")),
                new XElement("planId", Val(stored, "planId")), new XElement("requestId", Val(stored, "entityId")), new XElement("taxReturnId", Val(stored, "taxReturnId")));
        }

        private object CancelSignatures(string firm, Func<Record, bool> match)
        {
            foreach (Record record in Find("signature", firm, match))
                foreach (string name in new[] { "requestState", "reviewInfoState" })
                    Set(Set(record.Data, name, "CANCELED"), "updated", "true");
            return null;
        }

        // The request's signature data: the invitation went out, and nobody has signed.
        private static XElement SignatureData(Record record)
        {
            if (record == null)
                return new XElement("data");
            return new XElement("data", new XElement("inviteState", "SUCCEEDED"), new XElement("requestState", Val(record.Data, "requestState")),
                new XElement("reviewInfoState", Val(record.Data, "reviewInfoState")),
                record.Data.Elements("signeeInfo").Select(s => new XElement("signeeSignatureDatas", new XElement("signeeInfo", s.Elements()))),
                new XElement("taxReturnId", Val(record.Data, "taxReturnId")));
        }

        // All requests (of the tax year, if given), or those changed since the last such call.
        private object UpdatedSignatureData(string firm, bool forceAll, string taxYear)
        {
            List<Record> found = Find("signature", firm, r => (forceAll || Val(r.Data, "updated") == "true") && (taxYear == null || Val(r.Data, "taxYear") == taxYear));
            List<XElement> data = found.Select(SignatureData).ToList();
            found.ForEach(r => Set(r.Data, "updated", "false"));
            return data;
        }

        private object SubmitJob(string firm, string adapterId, XElement job)
        {
            if (!job.Elements("inputDocs").Any())
                throw new Fault("ACSDependencyException", "A job needs an input document.");
            foreach (XElement input in job.Elements("inputDocs"))
                if (Get("document", firm, Val(input, "entityId")) == null)
                    throw new Fault("ACSEntityNotFoundException", "document " + Val(input, "entityId") + " was not uploaded.");
            job.Elements("resultDocs").Remove();
            job.Elements("entityId").Remove();
            Set(Set(Set(job, "jobStatus", "SUBMITTED"), "desSubmittedTime", Stamp(DateTime.UtcNow)), "tryCount", "0");
            return Save("job", firm, job, adapterId);
        }

        // A submitted job is finished when it is read: its input documents come back as its results.
        private static Record Advance(Record job)
        {
            if (Val(job.Data, "jobStatus") == "SUBMITTED")
            {
                job.Data.Add(job.Data.Elements("inputDocs").Select(d => new XElement("resultDocs", d.Elements())).ToList());
                Set(job.Data, "jobStatus", "RECEIVEDRESULTS");
            }
            return job;
        }

        private Record Job(string firm, string jobId)
        {
            Record job = Get("job", firm, jobId);
            if (job == null)
                throw new Fault("ACSEntityNotFoundException", "job " + jobId + " does not exist.");
            return Advance(job);
        }

        // An empty list in the query does not filter.
        private static bool Matches(XElement query, string list, string value)
        {
            return !query.Elements(list).Any() || query.Elements(list).Any(e => e.Value == value);
        }

        private object SendMailer(string firm, XElement invitation)
        {
            if (!invitation.Elements("clientList").Any() || invitation.Elements("clientList").Any(c => string.IsNullOrEmpty(Val(c, "emailId"))))
                throw new Fault("ACSDependencyException", "An invitation needs clients with e-mail addresses.");
            Record kept = Save("invitation", firm, invitation, null);
            return new XElement("response", new XElement("message", invitation.Elements("clientList").Count() + " invitation(s) queued."),
                new XElement("requestId", Val(kept.Data, "entityId")), new XElement("status", "SUCCESS"));
        }

        // The card-token service: a token for a well-formed card number, an error otherwise.
        private void Tokenize(XDocument envelope, HttpListenerResponse response)
        {
            Calls.Add("Tokenize");
            XElement card = envelope.Descendants().FirstOrDefault(e => e.Name.LocalName == "CC");
            string number = card == null ? string.Empty : card.Value.Trim();
            XElement answer;
            if (number.Length >= 13 && number.Length <= 16 && number.All(char.IsDigit) && LuhnValid(number))
            {
                if (!_Tokens.ContainsKey(number))
                    _Tokens[number] = Guid.NewGuid().ToString("N").ToUpperInvariant();
                answer = new XElement(TokenCommonNs + "CCToken", _Tokens[number]);
            }
            else
                answer = new XElement(TokenCommonNs + "Error", "invalid card number");
            XElement token = new XElement(TokenNs + "Token", new XAttribute(Xsi + "type", "c:CreditCardDataType"),
                new XAttribute(XNamespace.Xmlns + "c", TokenCommonNs), new XElement(TokenCommonNs + "CC", number), answer);
            XDocument reply = new XDocument(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XAttribute(XNamespace.Xmlns + "xsi", Xsi),
                new XElement(Soap + "Body", new XElement(TokenNs + "TokenizeResponse", new XAttribute("xmlns", TokenNs.NamespaceName), token))));
            Reply(response, 200, "text/xml; charset=utf-8", Encoding.UTF8.GetBytes(reply.ToString(SaveOptions.DisableFormatting)));
        }

        private static bool LuhnValid(string number)
        {
            int sum = 0;
            for (int i = 0; i < number.Length; i++)
            {
                int digit = number[number.Length - 1 - i] - '0';
                if (i % 2 == 1)
                    digit = digit * 2 > 9 ? digit * 2 - 9 : digit * 2;
                sum += digit;
            }
            return sum % 10 == 0;
        }
    }
}
