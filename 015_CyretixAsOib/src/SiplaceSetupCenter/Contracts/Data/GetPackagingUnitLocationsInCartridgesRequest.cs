/*
 * Names the cartridges whose packaging unit locations are wanted, as a list of ids, and logs them
 * after the type name.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = "http://www.placement.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class GetPackagingUnitLocationsInCartridgesRequest
    {
        /// <summary>
        /// Cartridge ids to look up. It has no initializer, so it stays null unless set.
        /// </summary>
        [DataMember]
        public List<string> CartridgeIds { get; set; }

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
                // The class derives only from object, so base.ToString() adds the full type name.
                // The output reads like
                // "Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.GetPackagingUnitLocationsInCartridgesRequest
                // CartridgeIds: '...', ".
                ret.Append(base.ToString());
                // The leading space separates the ids from the type name appended just before.
                ret.AppendFormatSafe(" CartridgeIds: '{0}', ", CartridgeIds.Log());
            }
            catch { /* dont throw in a ToString() */ }

            return ret.ToString();
        }
    }
}
