namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types {
    /// <summary>
    /// How a scaled value is scaled. The server transfers it as an int; None leaves the raw value as it is.
    /// </summary>
    public enum ScalingFactor {
        None = 0,
    }
}
