/*
 * Carries three board velocities for conveyor clamping as a serializable data contract.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using System.Runtime.Serialization;

    /// <summary>
    /// Data of the conveyor clamping settings: the board release, lifting and clamping velocities.
    /// </summary>
    [DataContract(Name = "ConveyorClampingSettings", Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class ConveyorClampingSettings : NonServerObjectBase
    {
        #region Properties
        /// <summary>
        /// With no Order set, these members serialize alphabetically: clamping, lifting, then
        /// release velocity, not in declaration order. Renaming a property can therefore change
        /// where it appears on the wire.
        /// </summary>
        [DataMember]
        public double BoardReleaseVelocity { get; set; }

        [DataMember]
        public double BoardLiftingVelocity { get; set; }

        [DataMember]
        public double BoardClampingVelocity { get; set; }
        #endregion Properties
    }
}
