using Cyretix.As.Oib.Monitoring.Contracts.Data;
using Cyretix.As.Oib.Monitoring.Proxy.Business.EventArgs;

namespace Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects
{
    /// <summary>
    /// Event occurs when feeder error occurs.
    /// </summary>
    public delegate void FeederErrorEvent(object sender, FeederErrorEventArgs args);

    /// <summary>
    /// Event occurs when pickup error occurs.
    /// </summary>
    public delegate void PickupErrorEvent(object sender, PickupErrorEventArgs args);

    /// <summary>
    /// Event occurs when board is processed.
    /// </summary>
    public delegate void BoardProcessedEvent(object sender, BoardProcessedEventArgs args);

    /// <summary>
    /// Event occurs when board is canceled.
    /// </summary>
    public delegate void BoardCanceledEvent(object sender, BoardCanceledEventArgs args);

    /// <summary>
    /// Event occurs when track entry is created
    /// </summary>
    public delegate void BoardTrackingEvent(object sender, BoardTrackingEventArgs args);

    /// <summary>
    /// Event occurs when configuration is changed.
    /// </summary>
    public delegate void ConfigurationChangedEvent(object sender, ConfigurationChangedEventArgs args);

    /// <summary>
    /// Event occurs when LineJobGuid available
    /// </summary>
    public delegate void LineJobGuidChangedEvent(object sender, LineJobGuidChangedEventArgs args);

    /// <summary>
    /// Event occurs when passmode is available
    /// </summary>
    public delegate void PassmodeEvent(object sender, PassmodeEventArgs args);

    /// <summary>
    /// Event occurs when a heartbeat of a device occurs the proxy is connected to.
    /// </summary>
    public delegate void HeartBeatEvent(object sender, HeartBeatEventArgs args);

    /// <summary>
    /// some params for the ConnectionStateChangedEvent
    /// </summary>
    public enum ConnectionStateChange
    {
        /// <summary>
        /// no change
        /// </summary>
        NoChange,
        /// <summary>
        /// change to 'disconnected'
        /// </summary>
        Disconnected,
        /// <summary>
        /// change to 'connected'
        /// </summary>
        Connected
    }

    /// <summary>
    /// Event occurs when the connection state changed.
    /// </summary>
    public delegate void ConnectionStateChangedEvent(ConnectionStateDetails args);
}
