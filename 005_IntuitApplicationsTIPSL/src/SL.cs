/*
 * Exposes a COM-callable service that lets a host program set configuration, options and client
 * inputs, run the import preview, and get back a TIPResult. The TIPConfiguration, TIPOptions and
 * TIPInputs wrappers keep no state of their own. Each property and method forwards to a
 * process-wide Instance object, so every TIPService object reads and writes the same values. A
 * caller fills Configuration, Options and Inputs through the interfaces and then calls Execute,
 * which starts a UILauncher over the service's own TIPEngine and maps its outcome. DeleteSession
 * acts on that same engine.
 */
using System;
using System.Runtime.InteropServices;

using Intuit.Applications.TIP;
using Intuit.Applications.TIP.Inputs;
using Intuit.Applications.TIPUI;

namespace Intuit.Applications.TIPSL
{
    /// <summary>
    /// Early-bound COM clients bind to this interface by its Guid and by the order of its members,
    /// so adding, removing or reordering members changes what existing callers see; the same holds
    /// for every ComVisible interface here.
    /// </summary>
    [Guid("83B68E90-9660-4E4F-8F45-BC7926DB1085")]
    [ComVisible(true)]
    public interface ITIPInputs
    {
        string TaxPayerSSN { get; set; }
        string SpouseSSN { get; set; }
        string ClientName { get; set; }
        string SessionId { get; set; }
        string PTIPayloadFilename { set; get; }

        /// <summary>
        /// Issuers added here go into the process-wide TaxInputs instance and stay there, even
        /// across TIPService objects, until ClearIssuers empties its Issuers list.
        /// </summary>
        void AddIssuer( string issuerId, string issuerName, string entityId, string documentId );

        void ClearIssuers();

        /// <summary>
        /// The amount stays a string through this layer; nothing here parses or checks its format.
        /// </summary>
        void AddPriorYearValue( 
            string issuerId,
            string issuerName,
            string entityId,
            string documentId,
            string fieldId,
            string amount );

        void ClearPriorYearValues();
    }

    [Guid("BC21AB27-51D7-4166-AAF5-06E4ECB6153C")]
    [ComVisible(true)]
    public interface ITIPConfiguration
    {
        string CustomerAccountNumber { get; set; }
        bool ShowPriorYearAmounts { get; set; }
        string RootSessionDataPath { get; set; }
        string CurrentYear { get; set; }
        string PriorYear { get; set; }
        /// <summary>
        /// This crosses COM as TIPProduct and is converted by member name to the engine's Product
        /// type; see TIPConfiguration.Product.
        /// </summary>
        TIPProduct Product { get; set; }
        bool LogMetrics { get; set; }
        string SessionMetricsDbId { get; set; }
        string FieldMetricsDbId { get; set; }
        string LinkByMetricsDbId { get; set; }
    }

    [Guid("9FF836A2-A146-4BD3-A91E-0E32B218D023")]
    [ComVisible(true)] 
    public interface ITIPOptions
    {
        bool ShowPriorYearDiagnostic { get; set; }
        bool ShowDataConfidenceDiagnostic { get; set; }
        /// <summary>
        /// The int is handed to Options.Instance unchanged; this layer enforces no range.
        /// </summary>
        int DataConfidenceThreshhold { get; set; }
    }

    [Guid("8BADED2F-5F5C-43A9-81A7-EC1D73C805FD")]
    [ComVisible(true)] 
    public interface ITIPService
    {
        ITIPConfiguration Configuration { get; }
        ITIPOptions Options { get; }
        ITIPInputs Inputs { get; }

        /// <summary>
        /// Each call builds a new launcher over the same engine and returns one of the five
        /// TIPResult values, or throws if the preview reports an outcome with no mapping.
        /// </summary>
        TIPResult Execute();
        void DeleteSession();
    }

    [Guid("A9D86A8B-39A0-4244-8830-DD6236920051")]
    [ComVisible( true )]
    public class TIPService : ITIPService
    {
        /// <summary>
        /// The three properties return wrappers created once per service, so callers always get the
        /// same object back.
        /// </summary>
        public ITIPConfiguration Configuration
        {
            get { return _Configuration; }
        }
        public ITIPOptions Options
        {
            get { return _Options; }
        }
        public ITIPInputs Inputs
        {
            get { return _Inputs; }
        }

        public TIPResult Execute()
        {
            // The launcher is new on every call, but the engine it receives is the one field
            // shared with DeleteSession.
            Intuit.Applications.TIPUI.UILauncher launcher = new UILauncher( _Engine );
            ImportPreviewResult result = launcher.Execute();
            // Results are mapped case by case rather than cast, so the numeric values of
            // ImportPreviewResult and TIPResult need not line up; only matching cases matter.
            switch ( result )
            {
                case ImportPreviewResult.CloseWithoutSaving:
                    return TIPResult.Cancel;
                case ImportPreviewResult.Import:
                    return TIPResult.Import;
                case ImportPreviewResult.Save:
                    return TIPResult.Save;
                case ImportPreviewResult.Decline:
                    return TIPResult.Delete;
                case ImportPreviewResult.Empty:
                    return TIPResult.Empty;
                // If ImportPreviewResult gains a member, that member lands here and throws an
                // ArgumentException naming the value and its type, until a case is added.
                default:
                    throw new ArgumentException( String.Format( "Unhandled enumeration value {0} for type {1}.", result, result.GetType().ToString() ) );
            }
        }
        /// <summary>
        /// This uses the same engine instance that Execute hands to the launcher.
        /// </summary>
        public void DeleteSession()
        {
            _Engine.DeleteSession();
        }

        /// <summary>
        /// None of the wrappers holds data. The engine is per service, so a second TIPService
        /// object gets its own engine while still sharing every configuration, option and input
        /// value.
        /// </summary>
        private TIPConfiguration _Configuration = new TIPConfiguration();
        private TIPOptions _Options = new TIPOptions();
        private TIPInputs _Inputs = new TIPInputs();
        private TIPEngine _Engine = new TIPEngine();
    }

    /// <summary>
    /// The members take the default values Cancel = 0 through Empty = 4, and COM callers see those
    /// integers, so reordering or inserting members changes what existing hosts receive.
    /// </summary>
    [Guid("47BEE3DE-FCA0-48C1-B9BD-19AC59193698")]
    [ComVisible(true)]
    public enum TIPResult
    {
        Cancel, 
        Import, 
        Save,
        Delete,
        Empty
    }

    /// <summary>
    /// Member names must match the engine's Product enum, because TIPConfiguration.Product converts
    /// between the two by name; Lacerte is 0 and ProSeries is 1 on the COM side.
    /// </summary>
    [Guid( "8D7DA31B-EEC8-496B-A3E9-75034C2CB141" )]
    [ComVisible(true)]
    public enum TIPProduct
    {
        Lacerte,
        ProSeries
    }

    /// <summary>
    /// Every property reads or writes Configuration.Instance directly, so setting a value on any
    /// TIPConfiguration object changes it for the whole process.
    /// </summary>
    [Guid("C561E100-FBDE-409B-A5B8-C1068873BB64")]
    public class TIPConfiguration : ITIPConfiguration
    {
        public string CustomerAccountNumber
        {
            get { return Intuit.Applications.TIP.Configuration.Instance.CustomerAccountNumber; }
            set { Intuit.Applications.TIP.Configuration.Instance.CustomerAccountNumber = value; }
        }

        public bool ShowPriorYearAmounts
        {
            get { return Intuit.Applications.TIP.Configuration.Instance.ShowPriorYearAmounts; }
            set { Intuit.Applications.TIP.Configuration.Instance.ShowPriorYearAmounts = value; }
        }

        public string RootSessionDataPath
        {
            get { return Intuit.Applications.TIP.Configuration.Instance.RootSessionDataPath; }
            set { Intuit.Applications.TIP.Configuration.Instance.RootSessionDataPath = value; }
        }

        public string CurrentYear
        {
            get { return Intuit.Applications.TIP.Configuration.Instance.CurrentYear; }
            set { Intuit.Applications.TIP.Configuration.Instance.CurrentYear = value; }
        }

        public string PriorYear
        {
            get { return Intuit.Applications.TIP.Configuration.Instance.PriorYear; }
            set { Intuit.Applications.TIP.Configuration.Instance.PriorYear = value; }
        }

        public bool LogMetrics
        {
            get
            {
                return Intuit.Applications.TIP.Configuration.Instance.LogMetrics;
            }
            set
            {
                Intuit.Applications.TIP.Configuration.Instance.LogMetrics = value;
            }
        }

        public string SessionMetricsDbId
        {
            get
            {
                return Intuit.Applications.TIP.Configuration.Instance.SessionMetricsDbId;
            }
            set
            {
                Intuit.Applications.TIP.Configuration.Instance.SessionMetricsDbId = value;
            }
        }


        public string FieldMetricsDbId
        {
            get
            {
                return Intuit.Applications.TIP.Configuration.Instance.FieldMetricsDbId;
            }
            set
            {
                Intuit.Applications.TIP.Configuration.Instance.FieldMetricsDbId = value;
            }
        }


        public string LinkByMetricsDbId
        {
            get
            {
                return Intuit.Applications.TIP.Configuration.Instance.LinkByMetricsDbId;
            }
            set
            {
                Intuit.Applications.TIP.Configuration.Instance.LinkByMetricsDbId = value;
            }
        }

        public TIPProduct Product
        {
            get
            {
                // The engine's Product is turned into its name and parsed case-sensitively as a
                // TIPProduct. For example, a stored Product whose name is "ProSeries" comes back
                // as TIPProduct.ProSeries, which is 1. A name with no TIPProduct member makes
                // Enum.Parse throw ArgumentException.
                return (TIPProduct)Enum.Parse(
                    typeof(TIPProduct),
                    Intuit.Applications.TIP.Configuration.Instance.Product.ToString() );
            }
            set
            {
                // The reverse trip: TIPProduct.Lacerte becomes "Lacerte" and is parsed as a
                // Product. If Product has no member of that exact name, Enum.Parse throws and the
                // stored product is left unchanged.
                Product product = (Product)Enum.Parse(
                    typeof(Product),
                    value.ToString() );

                Intuit.Applications.TIP.Configuration.Instance.Product = product;
            }
        }

    }

    /// <summary>
    /// This works like TIPConfiguration, forwarding every property straight to Options.Instance.
    /// </summary>
    [Guid( "96B34E3F-E68A-42CD-8938-5BE389CFB344" )]
    public class TIPOptions : ITIPOptions
    {
        public bool ShowPriorYearDiagnostic
        {
            get { return Intuit.Applications.TIP.Options.Instance.ShowPriorYearDiagnostic; }
            set { Intuit.Applications.TIP.Options.Instance.ShowPriorYearDiagnostic = value; }
        }
        public bool ShowDataConfidenceDiagnostic
        {
            get { return Intuit.Applications.TIP.Options.Instance.ShowDataConfidenceDiagnostic; }
            set { Intuit.Applications.TIP.Options.Instance.ShowDataConfidenceDiagnostic = value; }
        }
        public int DataConfidenceThreshhold
        {
            get { return Intuit.Applications.TIP.Options.Instance.DataConfidenceThreshhold; }
            set { Intuit.Applications.TIP.Options.Instance.DataConfidenceThreshhold = value; }
        }
    }

    /// <summary>
    /// Properties and methods all go to TaxInputs.Instance. Inputs from one client remain visible
    /// to the next Execute, from any service object, until they are overwritten or cleared.
    /// </summary>
    [Guid( "55A01390-0226-4D8A-9334-904E8A6E8B96" )]
    public class TIPInputs : ITIPInputs
    {
        public string TaxPayerSSN
        {
            get { return Intuit.Applications.TIP.Inputs.TaxInputs.Instance.TaxPayerSSN; }
            set { Intuit.Applications.TIP.Inputs.TaxInputs.Instance.TaxPayerSSN = value; }
        }

        public string SpouseSSN
        {
            get { return Intuit.Applications.TIP.Inputs.TaxInputs.Instance.SpouseSSN; }
            set { Intuit.Applications.TIP.Inputs.TaxInputs.Instance.SpouseSSN = value; }
        }

        public string ClientName
        {
            get { return Intuit.Applications.TIP.Inputs.TaxInputs.Instance.ClientName; }
            set { Intuit.Applications.TIP.Inputs.TaxInputs.Instance.ClientName = value; }
        }

        public string SessionId
        {
            get { return Intuit.Applications.TIP.Inputs.TaxInputs.Instance.SessionId; }
            set { Intuit.Applications.TIP.Inputs.TaxInputs.Instance.SessionId = value; }
        }

        public string PTIPayloadFilename
        {
            get { return Intuit.Applications.TIP.Inputs.TaxInputs.Instance.PTIPayloadFilename; }
            set { Intuit.Applications.TIP.Inputs.TaxInputs.Instance.PTIPayloadFilename = value; }
        }

        /// <summary>
        /// The four strings are copied onto a new IssuerPayer as given; this layer adds no null or
        /// duplicate checks before handing it to TaxInputs.
        /// </summary>
        public void AddIssuer( string issuerId, string issuerName, string entityId, string documentId )
        {
            IssuerPayer issuer = new IssuerPayer();
            issuer.DocumentId = documentId;
            issuer.EntityId = entityId;
            issuer.IssuerId = issuerId;
            issuer.IssuerName = issuerName;

            Intuit.Applications.TIP.Inputs.TaxInputs.Instance.AddIssuer( issuer );
        }

        /// <summary>
        /// This empties the Issuers collection directly rather than through a TaxInputs method, and
        /// leaves prior-year values in place; ClearPriorYearValues is separate.
        /// </summary>
        public void ClearIssuers()
        {
            Intuit.Applications.TIP.Inputs.TaxInputs.Instance.Issuers.Clear();
        }


        /// <summary>
        /// Each call creates one PriorYearValue for a single issuer and field pair; the issuer
        /// details are repeated on every value rather than looked up from the issuer list.
        /// </summary>
        public void AddPriorYearValue( string issuerId, string issuerName, string entityId, string documentId, string fieldId, string amount )
        {
            Intuit.Applications.TIP.Inputs.PriorYearValue priorYearValue = new Intuit.Applications.TIP.Inputs.PriorYearValue();
            priorYearValue.IssuerId = issuerId;
            priorYearValue.IssuerName = issuerName;
            priorYearValue.EntityId = entityId;
            priorYearValue.DocumentId = documentId;
            priorYearValue.FieldId = fieldId;
            priorYearValue.Amount = amount;

            Intuit.Applications.TIP.Inputs.TaxInputs.Instance.AddPriorYearValue( priorYearValue );
        }

        /// <summary>
        /// This empties PriorYearValues directly and leaves the issuer list untouched, so a host
        /// starting a new client typically calls both clear methods.
        /// </summary>
        public void ClearPriorYearValues()
        {
            Intuit.Applications.TIP.Inputs.TaxInputs.Instance.PriorYearValues.Clear();
        }
    }
}
