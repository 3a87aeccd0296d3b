/*
 * Names the four quarter-turn orientations for data contract exchange, each member's number equal
 * to its angle in degrees. So (Orientation90Degrees)90 is Value90, while any other integer, such
 * as 45, has no name and cannot be serialized.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types
{
    [System.Runtime.Serialization.DataContractAttribute(Name="Orientation90Degrees", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    [System.Obsolete]
    public enum Orientation90Degrees
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Value0 = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Value90 = 90,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Value180 = 180,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Value270 = 270,
    }
}
#pragma warning restore 1591
