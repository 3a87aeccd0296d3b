/*
 * Adds a numeric result state and a list of messages to the threshold data of the base class, and
 * the class is marked obsolete. ToString nests the base class text under a Base entry before its
 * own two members.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;
using System.Diagnostics.CodeAnalysis;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
    [DataContract(Namespace = "http://www.vendor.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    [Obsolete]
    public class ComponentLevelIndicatorThresholdDataResult : ComponentLevelIndicatorThresholdData
    {
        

        [DataMember]
        public int ResultState { get; set; }
        [DataMember]
        public List<string> Messages { get; set; }


        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("Base: '{0}', ", base.ToString());
                sb.AppendFormatSafe(" ResultState: '{0}', ", this.ResultState);
                // If this line throws, the empty catch still returns the Base and ResultState text
                // already appended.
                sb.AppendFormatSafe(" Messages: '{0}', ", this.Messages.Log());
            }
            catch
            {
                //intented blank
            }

            return sb.ToString();
        }
    }
}
