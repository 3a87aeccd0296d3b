/*
 * Pairs an ActiveSetup with a machine id and that machine's conveyor lanes, keyed by integer, in
 * one data contract. ToString nests the setup's own text and a rendering of the lane dictionary
 * produced by the Log extension.
 */
namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    using Cyretix.As.Oib.Common.Utilities;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using System.Text;

    [DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class ActiveSetupAndRecipe
    {
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            try
            {
                // ActiveSetup and ConveyorLanes are null when a sender omits them. Any exception
                // raised while formatting them is swallowed, leaving only the text appended before
                // it.
                builder.AppendFormatSafe("ActiveSetup: '{0}'", new object[] { this.ActiveSetup });
                builder.AppendFormatSafe(", MachineId: '{0}'", new object[] { this.MachineId });
                builder.AppendFormatSafe(", ConveyorLanes: '{0}'", new object[] { this.ConveyorLanes.Log() });
            }
            catch
            {
            }
            return builder.ToString();
        }

        [DataMember]
        public ActiveSetup ActiveSetup { get; set; }

        [DataMember]
        public Dictionary<int, ConveyorLane> ConveyorLanes { get; set; }

        [DataMember]
        public string MachineId { get; set; }
    }
}
