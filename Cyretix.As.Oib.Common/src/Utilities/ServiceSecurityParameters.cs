/*
 * Describes how a service is secured: either a Windows-security flag or an X.509 certificate
 * lookup given by store location, store name, find type and search value. Whether a certificate is
 * used is worked out from the search value alone; there is no separate flag for it.
 */
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace Cyretix.As.Oib.Common.Utilities
{
	public class ServiceSecurityParameters
  {
    public ServiceSecurityParameters() : this(false)
    {
    }

    public ServiceSecurityParameters(bool useWindowsSecurity)
    {
      UseWindowsSecurity = useWindowsSecurity;
    }

    public ServiceSecurityParameters(StoreLocation storeLocation, StoreName storeName, X509FindType findType, string certificateValue)
    {
      CertificateStoreLocation = storeLocation;
      CertificateStoreName = storeName;
      CertificateFindType = findType;
      CertificateValue = certificateValue;
    }

    #region Security settings
    public bool UseWindowsSecurity { get; set; }

    /// <summary>
    /// Setting the store or find type without a value still means no certificate.
    /// </summary>
    public bool UseCertificate => !string.IsNullOrEmpty(CertificateValue);

    public string CertificateValue { get; set; }

    public StoreLocation CertificateStoreLocation { get; set; }

    public X509FindType CertificateFindType { get; set; }

    public StoreName CertificateStoreName { get; set; }

    /// <summary>
    /// The prefix check ignores case. For example, "cn=Server1" gives "Server1", while a value
    /// without the prefix, such as a thumbprint, gives an empty string.
    /// </summary>
    public string CertificateCommonName
    {
      get
      {
        if (UseCertificate && CertificateValue.ToUpperInvariant().StartsWith("CN="))
        {
          return CertificateValue.Substring(3);
        }
        return string.Empty;
      }
    }

    /// <summary>
    /// Builds a one-line summary of the certificate settings, or a fixed no-certificate message,
    /// and leaves out UseWindowsSecurity. If an exception occurs, it is swallowed and the text
    /// built so far is returned.
    /// </summary>
    public override string ToString()
    {
      var res = new StringBuilder();
      try
      {
        if (UseCertificate)
        {
          res.AppendFormatSafe("CertificateValue: {0}, ", CertificateValue);
          res.AppendFormatSafe("CertificateFindType: {0}, ", CertificateFindType);
          res.AppendFormatSafe("CertificateStoreLocation: {0}, ", CertificateStoreLocation);
          res.AppendFormatSafe("CertificateStoreName: {0}", CertificateStoreName);
        }
        else
        {
          res.AppendFormatSafe("No certificate!");
        }
      }
      catch
      {
      }

      return res.ToString();
    }
    #endregion
  }
}
