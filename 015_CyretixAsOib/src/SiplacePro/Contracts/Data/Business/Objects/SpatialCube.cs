namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using System.Runtime.Serialization;
    using System.Text;
    
    using Architecture.BaseClasses;

    using Cyretix.As.Oib.Common.Utilities;
    
    
    /// <summary>
    /// Describes a cube or part of its geometry
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", Name = "SpatialCube")]
    public class SpatialCube : NonServerObjectBase
    {
        #region fields and properties
        /// <summary>
        /// The size of the placement area in X-direction.
        /// </summary>
        [DataMember]
        public double DeltaX { get; set; }

            /// <summary>
        ///The size of the placement area in Y-direction.
        /// </summary>
        [DataMember]
        public double DeltaY { get; set; }

            /// <summary>
        ///The size of the placement area in Z-direction.
        /// </summary>
        [DataMember]
        public double DeltaZ { get; set; }

            /// <summary>
        ///x-Value of placement area start location.
        /// </summary>
        [DataMember]
        public double CornerX { get; set; }

            /// <summary>
        ///y-Value of placement area start location.
        /// </summary>
        [DataMember]
        public double CornerY { get; set; }

            /// <summary>
        ///z-Value of placement area start location.
        /// </summary>
        [DataMember]
        public double CornerZ { get; set; }

            #endregion

        #region Methods

        /// <summary>
        /// Converts the class to string.
        /// </summary>
        /// <returns>A string representing the class.</returns>
        public override string ToString()
        {
            // The string is built in one builder so that, if any step throws, the catch below can
            // still return whatever fields were appended before the failure.
            StringBuilder builder = new StringBuilder();
            // ToString is used for logging, so no exception may escape it. A failure only shortens
            // the line and never aborts the caller.
            try
            {
                // The base class text comes first, so every logged line starts with the base
                // object's identity, followed by this cube's values.
                builder.AppendFormatSafe("{0}, ", base.ToString());
                // The three sizes are logged before the corner, in X, Y, Z order, matching the
                // property declarations. Each entry ends with ", ", so the line also ends with a
                // trailing separator.
                builder.AppendFormatSafe("DeltaX: {0}, ", this.DeltaX);
                builder.AppendFormatSafe("DeltaY: {0}, ", this.DeltaY);
                builder.AppendFormatSafe("DeltaZ: {0}, ", this.DeltaZ);
                builder.AppendFormatSafe("CornerX: {0}, ", this.CornerX);
                builder.AppendFormatSafe("CornerY: {0}, ", this.CornerY);
                builder.AppendFormatSafe("CornerZ: {0}, ", this.CornerZ);
            }
            catch
            {
                // do not throw out messages or errors...
            }
            // The result may be partial if an exception was swallowed above, but it is never null
            // because the builder always exists.
            return builder.ToString();
        }
        
        #endregion
    }
}
