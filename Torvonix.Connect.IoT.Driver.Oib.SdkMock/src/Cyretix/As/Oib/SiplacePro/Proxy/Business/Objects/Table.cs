/*
 * Table holds its TableType and its track areas keyed by an integer; each TrackArea points at a
 * feeder through IFeeder.
 */
using System;
using System.Collections.Generic;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>Table Object for synchronizing all module data</summary>

    public class Table : ObjectBase
    {
        #region public properties
        public TableType Type { get; set; }
        /// <summary>
        /// Get-only but initialized empty, so it is never null; callers add and remove entries
        /// rather than replace it.
        /// </summary>
        public Dictionary<int, TrackArea> TrackAreas { get; } = new Dictionary<int, TrackArea>();
        #endregion

    }
}
