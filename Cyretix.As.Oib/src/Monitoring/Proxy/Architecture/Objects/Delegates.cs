using System;
using Cyretix.As.Oib.Monitoring.Proxy.Business.EventArgs;

namespace Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects
{
    /// <summary>
    /// Delegate for the station event
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    public delegate void StationEvent(object sender, StationEventArgs args);

    /// <summary>
    /// Delegate for the station availability event
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    public delegate void StationAvailablilityEvent(object sender, StationAvailabilityEventArgs args);

    /// <summary>
    /// Delegate for the speed loss reason changed event
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    public delegate void SpeedLossReasonChangedEvent(object sender, SpeedLossReasonChangedEventArgs args);

    /// <summary>
    /// Delegate for the download recipe event
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    public delegate void RecipeDownloadEvent(object sender, DownloadRecipeEventArgs args);

    /// <summary>
    /// Delegate for the recipe change event
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    public delegate void RecipeChangeEvent(object sender, RecipeChangeEventArgs args);

    /// <summary>
    /// Delegate for the recipe activation change event
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    public delegate void RecipeActivationChangeEvent(object sender, RecipeActivationChangeEventArgs args);

    /// <summary>
    /// Delegate for the setup update event
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    public delegate void SetupUpdateEvent(object sender, SetupCollectionEventArgs args);

    /// <summary>
    /// Delegate for splice event
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    public delegate void SpliceEvent(object sender, SpliceEventArgs args);

    /// <summary>
    /// Delegate for board events.
    /// </summary>
    /// <param name="sender">Sender of this event e.g. gateway/driver name</param>
    /// <param name="args">EventArgs including detailed information about this event.</param>
    [Obsolete("This has never worked and will be removed in the future")]
    public delegate void PickupObservationEvent(object sender, PickupObservationEventArgs args);

    /// <summary>
    /// Delegate for subscription state wrong/timedout.
    /// </summary>
    /// <param name="args">EventArgs including detailed information about this event.</param>
    public delegate void SubscriptionStateInvalidEvent(SubscriptionStateInvalidDetailsEventArgs args);
}
