/*
 * Addresses one threshold switch by machine id and six integer coordinates, namely location,
 * device, track, tower, level and division, plus a type number and an on/off flag. ToString writes
 * all nine members in declaration order for logging. Any int left out of a received message
 * deserializes as 0, and Activate as false.
 */
using Cyretix.As.Oib.Common.Utilities;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class ThresholdActivationData
    {
        [DataMember()]
        public string MachineId { get; set; }

        [DataMember()]
        public int Location { get; set; }

        [DataMember()]
        public int Device { get; set; }

        [DataMember()]
        public int Track { get; set; }

        [DataMember()]
        public int Tower { get; set; }

        [DataMember()]
        public int Level { get; set; }

        [DataMember()]
        public int Division { get; set; }

        [DataMember()]
        public int ThresholdActivationType { get; set; }

        /// <summary>
        /// True asks for the threshold to be switched on and false for it to be switched off; a
        /// missing element means false.
        /// </summary>
        [DataMember()]
        public bool Activate { get; set; }

        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder();
            try
            {
                // For machine "M1" with every number 1 and Activate true, the text runs
                // "MachineId: 'M1', Location: '1', ... Activate: 'True', ".
                buffer.AppendFormatSafe("MachineId: '{0}', ", this.MachineId);
                buffer.AppendFormatSafe("Location: '{0}', ", this.Location);
                buffer.AppendFormatSafe("Device: '{0}', ", this.Device);
                buffer.AppendFormatSafe("Track: '{0}', ", this.Track);
                buffer.AppendFormatSafe("Tower: '{0}', ", this.Tower);
                buffer.AppendFormatSafe("Level: '{0}', ", this.Level);
                buffer.AppendFormatSafe("Division: '{0}', ", this.Division);
                buffer.AppendFormatSafe("ThresholdActivationType: '{0}', ", this.ThresholdActivationType);
                buffer.AppendFormatSafe("Activate: '{0}', ", this.Activate);
            }
            catch { }
            return buffer.ToString();
        }
    }
}
