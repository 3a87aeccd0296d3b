namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces {
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using System.Drawing;
    
    
    /// <summary>
    /// Read-only description of a feeder model.
    /// </summary>
    public interface IFeederType : IRestrictionObjectBase, IObject {
        
        /// <summary>
        /// Kind of feeder.
        /// </summary>
        FeederSpecies Species { get; }
        
        bool IsCustomObject { get; }
        
        FeederSubclass Subclass { get; }
        
        /// <summary>
        /// Numeric code of the feeder type.
        /// </summary>
        int Code { get; }
        
        /// <summary>
        /// Meaningful only when HasTrackStep is true.
        /// </summary>
        int TrackStep { get; }
        
        int TrackCount { get; }
        
        double OffsetHole1Hole2X { get; }
        
        double OffsetHole1Hole2Y { get; }
        
        double SizeY { get; }
        
        double SizeZ { get; }
        
        /// <summary>
        /// SizeX, SizeY and SizeZ give the same dimensions as GetSize.
        /// </summary>
        double SizeX { get; }
        
        double OffsetZeroPointX { get; }
        
        double OffsetZeroPointY { get; }
        
        double OffsetZeroPointZ { get; }
        
        bool HasTrackStep { get; }
        
        Color Color { get; }
        
        bool Supports0201 { get; }
        
        int FeederGroup { get; }
        
        DeviceSpecies DeviceSpecies { get; }
        
        FeederGeneration FeederGeneration { get; }
        
        double StaticCollisionBorderZ { get; }
        
        bool AllowSetupByOptimizer { get; }
        
        bool Supports01005 { get; }
        
        /// <summary>
        /// Queries the outer size of the feeder.
        /// </summary>
        /// <param name="pdX">double returned by referenced, x dimension</param>
        /// <param name="pdY">double returned by referenced, y dimension</param>
        /// <param name="pdZ">double returned by referenced, z dimension</param>
        void GetSize(out double pdX, out double pdY, out double pdZ);
        
        /// <summary>
        /// Queries the offsets of the feeder components relative to the bottom left corner of the
        /// feeder, i. e. the outer size of the feeder. The values are not related to the feeders
        /// placement on the transport system of the machine.
        /// </summary>
        /// <param name="pdX">the x-offset of the components tray relative to the feeders bottom left corner</param>
        /// <param name="pdY">the y-offset of the components tray relative to the feeders bottom left corner</param>
        void GetOffsetHole1Hole2(out double pdX, out double pdY);
        
        /// <summary>
        /// Queries the feeders zero points. The zero point describes the position of the bottom
        /// left outer corner of the feeder if this is placed on the transport system of the
        /// machine, i. e. The start of the first track.
        /// </summary>
        /// <param name="pdX">the x-position of the tracks bottom left corner</param>
        /// <param name="pdY">the y-position of the tracks bottom left corner</param>
        /// <param name="pdZ">the z-position of the tracks bottom left corner</param>
        void GetOffsetZeroPoint(out double pdX, out double pdY, out double pdZ);
        
        /// <summary>
        /// Converts this feeder type to its reserve type; IReserveType.ToFeederType goes the other
        /// way.
        /// </summary>
        IReserveType ToReserveType();
        
        /// <summary>
        /// Number of tracks blocked to the right of the feeder.
        /// </summary>
        int BlockedTracksRight { get; }
        
        bool Supports03015 { get; }
    }
}
