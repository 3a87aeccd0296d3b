/*
 * Extends PackagingUnitLocation with controller and validation status, plus optional filling
 * level, threshold, rescan and shift change information. The Order values set the wire order.
 * DataContractSerializer writes the base members first, then MachineControllerState and
 * ValidationStatus, then the ordered members by ascending Order. Ties, such as the two Order 3
 * members, are sorted alphabetically. The nullable members allow a value to be sent as nil instead
 * of false or zero.
 */
using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Name = "ComponentLocationState", Namespace = "http://www.vendor.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class ComponentLocationState : PackagingUnitLocation
    {
        [DataMember(Name = "MachineControllerState", IsRequired = true)]
        public int MachineControllerState
        {
            get;
            set;
        }

        [DataMember(Name = "ValidationStatus", IsRequired = true)]
        public int ValidationStatus
        {
            get;
            set;
        }

        /// <summary>
        /// The members with Order 1 to 4 are not required, so a message without them still
        /// deserializes and leaves them null or false.
        /// </summary>
        [DataMember(Order = 1)]
        public int? FillingLevelState
        {
            get;
            set;
        }

        [DataMember(Order = 2)]
        public bool IsCliThresholdActive 
        {
            get;
            set;
        }

        [DataMember(Order = 3)]
        public bool? RescanIsRequired
        {
            get;
            set;
        }

        /// <summary>
        /// Shares Order 3 with RescanIsRequired, which is written first because the tie is broken
        /// alphabetically by name.
        /// </summary>
        [DataMember(Order = 3)]
        public TimeSpan? RescanRemainingTime
        {
            get;
            set;
        }

        [DataMember(Order = 4)]
        public bool? ShiftChangeIsRequired
        {
            get;
            set;
        }

        [DataMember(Order = 4)]
        public TimeSpan? ShiftChangeRemainingTime
        {
            get;
            set;
        }


        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.Append(base.ToString());
                sb.AppendFormatSafe(", MachineControllerState: '{0}', ", this.MachineControllerState);
                sb.AppendFormatSafe(" ValidationStatus: '{0}', ", this.ValidationStatus);
                sb.AppendFormatSafe(" FillingLevelState: '{0}', ", this.FillingLevelState);
                sb.AppendFormatSafe(" IsCliThresholdActive: '{0}', ", this.IsCliThresholdActive);
                sb.AppendFormatSafe(" RescanIsRequired: '{0}', ", this.RescanIsRequired);
                sb.AppendFormatSafe(" RescanRemainingTime: '{0}', ", this.RescanRemainingTime);
                // string.Format turns a null value into an empty string, so an unset value logs as
                // ShiftChangeIsRequired: ''.
                sb.Append(string.Format(" {0}: '{1}', ", "ShiftChangeIsRequired", this.ShiftChangeIsRequired));
                sb.Append(string.Format(" {0}: '{1}'", "ShiftChangeRemainingTime", this.ShiftChangeRemainingTime));
            }
            catch
            {
                //intented blank
            }

            return sb.ToString();
        }       
    }    
}
