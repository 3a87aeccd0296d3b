namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces
{
    #region Interface Declaration

    /// <summary>
    /// This interface describes the common behaviour of a feeder proxy object. 
    /// </summary>
    public interface IFeeder
    {
        /// <summary>
        /// Number of the track where the feeder starts; it can be set from outside.
        /// </summary>
        int StartTrack { get; set; }
        /// <summary>
        /// Feeder species is read-only and fixed by the object.
        /// </summary>
        Types.FeederSpecies Species { get; }
    }

    #endregion
}
