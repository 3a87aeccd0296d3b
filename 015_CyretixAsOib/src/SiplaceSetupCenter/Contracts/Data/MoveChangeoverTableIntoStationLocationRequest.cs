using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    /// <summary>
    /// DataContract used to communicate with the <see cref="ISiplaceSetupCenter.MoveChangeoverTableIntoStationLocation"/> operation.
    /// Depending on the machines type, either of the following <see cref="LocationNumber"/> and <see cref="DeviceNumber"/> properties must be specified.<br/>
    /// Managed machines, for example X-Series:
    /// <see cref="LocationNumber"/> is the conveyor number, <see cref="DeviceNumber"/> number is the corresponding lift number.<br/>
    /// Wave SMD machines with a shuttle system:
    /// <see cref="LocationNumber"/> number is the shuttle system number, property <see cref="DeviceNumber"/> has no meaning.
    /// </summary>
    [DataContract(Namespace = Namespaces.SETUP_CENTER_DATA)]
    public class MoveChangeoverTableIntoStationLocationRequest
    {
        /// <summary>
        /// MachineId must refer to a machine already imported into the setup center.
        /// </summary>
        [DataMember]
        public string MachineId { get; set; } // MachineId of an imported Machine in the Siplace Setup Center
        /// <summary>
        /// Meaning depends on machine type: conveyor number on managed machines, or shuttle system
        /// number on shuttle machines.
        /// </summary>
        [DataMember]
        public int LocationNumber { get; set; }
        /// <summary>
        /// Lift number on managed machines. On shuttle machines it is still serialized, but the
        /// value has no meaning.
        /// </summary>
        [DataMember]
        public int DeviceNumber { get; set; }

        #region Overrides of Object

        /// <summary>
        /// All three fields are logged whatever the machine type, so DeviceNumber appears even
        /// where it is meaningless.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("MachineId: '{0}', ", MachineId);
                sb.AppendFormatSafe("LocationNumber: '{0}', ", LocationNumber);
                sb.AppendFormatSafe("DeviceNumber: '{0}', ", DeviceNumber);
            }
            catch (System.Exception ex)
            {
                
            }
            return sb.ToString();
        }
        #endregion
    }
}
