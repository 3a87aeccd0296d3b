/*
 * Interface error codes grouped in numbered bands, with 1000 for generic system errors and 2000
 * and above for business errors.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions
{
    public enum SiplaceProInterfaceError
    {
        /// <summary>
        /// Zero is the default value of any uninitialized variable of this enum.
        /// </summary>
        Undefined = 0,
        GenericSystem = 1000,
        GenericBusiness = 2000,

        SpiObjectNameNotFound = 2004,
        SpiObjectIdNotFound = 2005,
        LicenseNotAvailable = 2006,
        SpiObjectPropertyNotSupportedInAdapter = 2007,
        SpiObjectMethodNotSupportedInAdapter = 2008,
        SpiObjectCollectionNotSupportedInAdapter = 2009,
    }
}
