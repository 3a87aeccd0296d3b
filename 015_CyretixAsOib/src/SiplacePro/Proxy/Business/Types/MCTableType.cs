namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    /// <summary>
    /// Table type of the modular cassette feeder's supply base. These may vary
    /// from modular cassette feeder to modular cassette feeder. Different supply
    /// bases are designed for different component sizes.
    /// </summary>
    public enum MCTableType
    {
        /// <summary>
        /// Fixed is 0 and therefore the default value; Undefined is 255, not 0.
        /// </summary>
        Fixed = 0,

        Wpc = 2,

        /// <summary>
        /// aka 50er Base
        /// </summary>
        Short = 5,

        FixedHs50 = 6,

        Mtc = 7,
        ShortMtc = 8,
        Mtc2 = 9,
        FixedHf = 10,
        Mws = 11,
        /// <summary>
        /// 255 is the largest value a byte can hold.
        /// </summary>
        Undefined = 255
    }
}
