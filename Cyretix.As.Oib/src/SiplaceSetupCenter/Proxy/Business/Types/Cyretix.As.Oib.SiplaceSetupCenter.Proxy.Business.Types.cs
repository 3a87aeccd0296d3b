/*
 * Defines ConnectionStateChange with explicit values 0 to 2. NoChange is 0, so a default or
 * uninitialized value of this enum reads as NoChange.
 */
namespace Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Types
{
    using System.CodeDom.Compiler;
    using System.Diagnostics.CodeAnalysis;
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
    using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Faults;
    
    
    public enum ConnectionStateChange
    {
        
        NoChange = 0,
        
        Disconnected = 1,
        
        Connected = 2,
    }
}
