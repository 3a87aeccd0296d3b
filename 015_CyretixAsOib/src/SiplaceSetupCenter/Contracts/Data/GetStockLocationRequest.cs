/*
 * Asks for the stock locations of a set of component paths within one line, and logs both values.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = "http://www.placement.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class GetStockLocationRequest
    {
        /// <summary>
        /// Component paths to look up. It has no initializer, so it stays null unless set.
        /// </summary>
        [DataMember]
        public List<string> ComponentPaths { get; set; }

        /// <summary>
        /// Path of the line the lookup applies to.
        /// </summary>
        [DataMember]
        public string LinePath { get; set; }

        // **************************************************************************
        // ****************************** ToString **********************************
        // **************************************************************************

        /// <summary>
        /// <see cref="object.ToString()"/>
        /// </summary>
        /// <returns><see cref="object.ToString()"/></returns>
        public override string ToString()
        {
            StringBuilder ret = new StringBuilder();

            try
            {
                // The line path is logged first, then the component paths, and both go through
                // Log(). If the first call throws, nothing is appended.
                ret.AppendFormatSafe("LinePath: '{0}', ", LinePath.Log());
                ret.AppendFormatSafe("ComponentPaths: '{0}', ", ComponentPaths.Log());
            }
            catch { /* dont throw in a ToString() */ }

            return ret.ToString();
        }
    }
}
