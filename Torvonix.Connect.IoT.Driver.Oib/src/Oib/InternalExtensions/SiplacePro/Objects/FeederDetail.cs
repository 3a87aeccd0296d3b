/*
 * Describes a feeder on a table: its start track, species and track area, its type given by name,
 * long OID and full path, and its reserves.
 */
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib.Objects;
using System.Collections.Generic;
using Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.SiplacePro.Objects;

namespace Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.SiplacePro.Objects
{
    public class FeederDetail : IFeederDetail
    {
        public int StartTrack { get; set; }
        public string Species { get; set; }
        public int TrackArea { get; set; }
        public string TypeName { get; set; }
        public long TypeOIDLong { get; set; }
        public string TypeFullPath { get; set; }

        /// <summary>
        /// Initialized empty, so reserves can be appended directly.
        /// </summary>
        public List<IReserveDetail> Reserves { get; set; } = new List<IReserveDetail>();

    }
}
