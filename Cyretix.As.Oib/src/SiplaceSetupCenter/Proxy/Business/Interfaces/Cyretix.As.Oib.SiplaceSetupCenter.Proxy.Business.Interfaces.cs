namespace Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Interfaces
{
    using System;
    using System.Threading;
    using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
    using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Faults;
    
    
    /// <summary>
    /// These members set up the client endpoint and the event subscription to the core.
    /// </summary>
    public interface IConfigure
    {
        
        /// <summary>
        /// The endpoint address and the binding name are passed as strings instead of being read
        /// from configuration.
        /// </summary>
        void ConfigureByEndpoint(string strEndpoint, string strBinding);
        
        void ConfigureByConfiguration(string strEndpoinConfigurationName);
        
        string EndpointAddress
        {
            get;
        }
        
        /// <summary>
        /// These overloads add a callback name, a port, and a choice of whether disposing the proxy
        /// removes the subscription.
        /// </summary>
        bool SubscribeToCoreEvents(string coreComputerName);
        
        bool SubscribeToCoreEvents(string coreComputerName, string strCallbackName);
        
        /// <summary>Subscribe to the Setup Center's events</summary>
        /// <param name="coreComputerName">Name of the core computer</param>
        /// <param name="strCallbackName">The addendum for the DNS name of the core</param>
        /// <param name="bUnsubscribeWhenDisposing">If true the subscription will be automatically gone when the proxy gets destroyed, otherwise the subscription will stay there and the core has to check whether the client still exists</param>
        bool SubscribeToCoreEvents(string coreComputerName, string strCallbackName, bool bUnsubscribeWhenDisposing);
        
        bool SubscribeToCoreEvents(string coreComputerName, string strCallbackName, int nPortNumber);
        
        /// <summary>Subscribe to the Setup Center's events</summary>
        /// <param name="coreComputerName">Name of the core computer</param>
        /// <param name="strCallbackName">The addendum for the DNS name of the core</param>
        /// <param name="nPortNumber">The port number that is registered for subscriptions at the core</param>
        /// <param name="bUnsubscribeWhenDisposing">If true the subscription will be automatically gone when the proxy gets destroyed, otherwise the subscription will stay there and the core has to check whether the client still exists</param>
        bool SubscribeToCoreEvents(string coreComputerName, string strCallbackName, int nPortNumber, bool bUnsubscribeWhenDisposing);
        
        /// <summary>
        /// This removes a subscription made through SubscribeToCoreEvents.
        /// </summary>
        void UnsubscribeToCoreEvents();
    }
    
    /// <summary>
    /// This is the client-side business facade for the setup center, and it works on arrays rather
    /// than the lists used by the service contract.
    /// </summary>
    public interface ISiplaceSetupCenter
    {
        
        bool IsConnected();

        [Obsolete("This function is not supported anymore because it does not fit the CYRETIX integration strategy.  Use it only for test purposes.")]
        void Set(PackagingUnitLocation[] packagingUnitLocations);
        
        [Obsolete("This function is not supported anymore because it does not fit the CYRETIX integration strategy.  Use it only for test purposes.")]
        void Refill(PackagingUnitLocation[] packagingUnitLocations);

        [Obsolete("This function is not supported anymore because it does not fit the CYRETIX integration strategy.  Use it only for test purposes.")]
        void TearDown(string strSetup, ComponentLocation[] componentLocations);
        
        MachineSetup GetReducedActualSetup(string machineId);
        
        /// <summary>
        /// The create, read, update and delete calls return one result per packaging unit passed
        /// in, so callers check each result.
        /// </summary>
        PackagingUnitResult[] Update(PackagingUnit[] packagingUnits);
        
        PackagingUnitResult[] Get(PackagingUnit[] packagingUnits);
        
        PackagingUnitResult[] Create(PackagingUnit[] packagingUnits);
        
        PackagingUnitResult[] Delete(PackagingUnit[] packagingUnits);
        
        [Obsolete("This function is not supported anymore because it does not fit the CYRETIX integration strategy.  Use it only for test purposes.")]
        void Activate(ComponentLocation[] componentLocations);

        [Obsolete("This function is not supported anymore because it does not fit the CYRETIX integration strategy.  Use it only for test purposes.")]
        void Deactivate(ComponentLocation[] componentLocations, string reason);

        /// <summary>
        /// A lock call carries a reason; the unlock call takes none.
        /// </summary>
        void Lock(PackagingUnit[] puIDs, string reason);
        
        void Unlock(PackagingUnit[] puIDs);
        
        void SetMessageLevel(int messageLevel);
        
        string GetDatabaseName();
        
        Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.Configuration GetConfiguration();
        
        void FireInstantFeederPlacedEvents(Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Types.VerificationType verificationType);
        
        ComponentLocationResult[] GetPackagingUnitLocation(PackagingUnit[] packagingUnits);
        
        /// <summary>
        /// This takes an array even though its name refers to a single packaging unit.
        /// </summary>
        PackagingUnitResult[] UpdateSinglePackagingUnit(PackagingUnit[] packagingUnits);
    }
}
