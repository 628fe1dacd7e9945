/*
 * Builds service clients and keeps server-related state in static fields that all callers share.
 * Service returns the mock when the settings ask for it, and a new SOAP proxy otherwise.
 * ACSVersion downloads the version from a text file beside the SOAP endpoint and caches it. The
 * HEAD response for that same file gives the server clock for ServerUTC. LocalUTC adds a
 * server-minus-client offset that it recomputes when 12 or more hours have passed since the last
 * check.
 */
using System;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Diagnostics;
using System.Net;
using System.IO;

namespace Intuit.Applications.ServiceProxy.ACS
{
  #region ACSServiceFactory

  /// <summary>
  /// ACS Service Factory
  /// </summary>
  internal sealed class ACSServiceFactory
  {
    #region Private Constants

    private const double    CHECK_DIFF_EVERY_HOURS  = 12d; 

    #endregion

    #region Private Static Fields

    /// <summary>
    /// Only the License setter locks on this object; the other static fields are read and written
    /// without it.
    /// </summary>
    private static Object         _CriticalLock           = new Object();

    private static ILicenseProxy  _License                = null;

    /// <summary>
    /// Starts far in the past, so the first LocalUTC call always measures the offset.
    /// </summary>
    private static DateTime       _LastLocalUTCDiffCheck  = DateTime.MinValue.ToUniversalTime();

    /// <summary>
    /// Server UTC minus client UTC; zero until the first measurement.
    /// </summary>
    private static TimeSpan       _LocalUTCDiffSpan       = new TimeSpan();

    private static Version        _ACSVersion             = null;

    #endregion

    #region Constructors

    /// <summary>
    /// Private constructor.
    /// Used to overcome default public constructor being made available.
    /// </summary>
    private ACSServiceFactory()
    {
    }

    #endregion

    #region Private Static Functions

    /// <summary>
    /// Derives the version file URL by replacing the SOAP path segment; a URL without that segment
    /// comes back unchanged.
    /// </summary>
    private static string GetACSVersionUrl()
    {
      string url = ServiceProxyFactory.Settings.ACSServiceUrl;
      url = url.Replace( "/acs-soap/soap", "/acs-core-war/version.txt" );
      return url;
    }

    /// <summary>
    /// Returns default ACS service instance.
    /// </summary>
    /// <returns>ACS service instance</returns>
    private static IACSService GetACSService()
    {
      // Checked before the URL, so the mock works with no URL configured.
      if ( ServiceProxyFactory.Settings.ACSMockService )
      {
        Trace.WriteLine( "Creating ACS Mock Serice" );
        return new ACSMockService();
      }

      string acsServiceUrl = ServiceProxyFactory.Settings.ACSServiceUrl;
      Trace.WriteLine( "Creating ACS Serice ; " + acsServiceUrl );

      if ( string.IsNullOrEmpty( acsServiceUrl ) )
        throw new ArgumentNullException( "ACSServiceUrl", "The ACS Service Url is invalid or missing." );

      // A new proxy is created on every Service read; nothing is cached.
      ACS acsService = new ACS();
      acsService.Url = acsServiceUrl;
      // The setting is in seconds and Timeout is in milliseconds, so 30 becomes 30000.
      acsService.Timeout = ServiceProxyFactory.Settings.ConnectivityTimeout * 1000;
      return acsService;
    }

    /// <summary>
    /// Obtains ACS version information
    /// </summary>
    /// <returns></returns>
    private static Version GetACSVersion()
    {
      // The mock has no version file beside it; it serves the major version this proxy requires.
      if ( ServiceProxyFactory.Settings.ACSMockService )
        return new Version( ACSIntegration.ACS_CURRENT_MAJOR_VERSION, 0 );

      // After the first successful read the cached value is returned without any request.
      if ( _ACSVersion != null )
        return _ACSVersion;

      WebClient client = new WebClient();
      using ( Stream data = client.OpenRead( GetACSVersionUrl() ) )
      using ( StreamReader reader = new StreamReader( data ) )
      {
        string version = reader.ReadLine();
        // The version must follow the first colon with no space. For example, the line "v:1.2.3 a
        // b c:d" splits into three parts, and the middle part splits into "1.2.3", "a", "b" and
        // "c", so the Version is 1.2.3.
        string[] parts = version.Split( ":".ToCharArray() );

        if ( parts.Length < 3 )
          throw new ArgumentException( "Invalid ACS Version format detected: " + version );

        parts = parts[1].Split( " ".ToCharArray() );

        if ( parts.Length < 4 )
          throw new ArgumentException( "Invalid ACS Version format detected: " + version );

        _ACSVersion = new Version( parts[0] );
        return _ACSVersion;
      }
    }

    /// <summary>
    /// Obtains ACS server's UTC time
    /// </summary>
    /// <returns>ACS server's UTC time</returns>
    private static DateTime GetServerUTC()
    {
      DateTime result = DateTime.Now;

      try
      {
        WebRequest request = WebRequest.Create( GetACSVersionUrl() );
        request.Timeout = ServiceProxyFactory.Settings.ConnectivityTimeout * 1000;
        request.Method = "HEAD";
        using ( WebResponse response = request.GetResponse() )
        {
          // A missing header gives null, and Convert.ToDateTime returns DateTime.MinValue for a
          // null string, which the check below turns into local time.
          string dateTime = response.Headers.Get( "Date" );
          result = Convert.ToDateTime( dateTime );
          if ( result == DateTime.MinValue || result == DateTime.MaxValue )
            result = DateTime.Now;
        }
      }
      catch
      {
        // Any request or parse failure falls back to the local clock, so the offset becomes
        // roughly zero.
        result = DateTime.Now;
      }

      return ( result.Kind == DateTimeKind.Utc ) ? result : result.ToUniversalTime();
    }

    /// <summary>
    /// Obtains local time in UTC format
    /// </summary>
    /// <returns>local time in UTC format</returns>
    private static DateTime GetLocalUTC()
    {
      DateTime utcNow = DateTime.Now.ToUniversalTime();
      TimeSpan diffDateTime = utcNow.Subtract( _LastLocalUTCDiffCheck );

      // Every CHECK_DIFF_EVERY_HOURS hours compute the difference in time between client and server

      if ( diffDateTime.Duration().TotalHours >= CHECK_DIFF_EVERY_HOURS )
      {
        DateTime utcServerNow = GetServerUTC();
        DateTime utcClientNow = DateTime.Now.ToUniversalTime();;
        // For example, server 10:00:05 UTC and client 10:00:00 UTC give +5 seconds, so a later
        // client time of 14:00:00 returns 14:00:05.
        _LocalUTCDiffSpan = utcServerNow.Subtract( utcClientNow );
        _LastLocalUTCDiffCheck = DateTime.Now.ToUniversalTime();
      }

      // Apply the computed difference in time between client and server to obtain the local
      // time in UTC format.

      utcNow = DateTime.Now.ToUniversalTime();
      utcNow = utcNow.Add( _LocalUTCDiffSpan );
      return utcNow;
    }

    #endregion

    #region Public Properties

    /// <summary>
    /// Gets and set the License instance.
    /// </summary>
    public static ILicenseProxy License
    {
      get { return _License; }
      // Writes are serialized on _CriticalLock.
      set { lock ( _CriticalLock ) _License = value; }
    }

    /// <summary>
    /// Returns ACS Service Instance
    /// </summary>
    public static IACSService Service
    {
      get { return GetACSService(); }
    }

    /// <summary>
    /// Obtains ACS server's UTC time
    /// </summary>
    public static DateTime ServerUTC
    {
      get { return GetServerUTC(); }
    }

    /// <summary>
    /// Obtains ACS version
    /// </summary>
    public static Version ACSVersion
    {
      get { return GetACSVersion(); }
    }

    /// <summary>
    /// Obtains local time in UTC format
    /// </summary>
    public static DateTime LocalUTC
    {
      get { return GetLocalUTC(); }
    }

    #endregion
  }

  #endregion
}
