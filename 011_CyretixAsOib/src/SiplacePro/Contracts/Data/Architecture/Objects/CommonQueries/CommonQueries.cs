/*
 * Defines result contracts for five lookup queries linking boards, components, component shapes,
 * feeders and cameras. Each Result class names the queried object by Identity and holds a Rows
 * list, and each Row class names one matching object. Results create an empty Rows list in their
 * constructors. ToString joins 'Name: 'value',' pairs with no space between entries and renders
 * Rows through the Log extension.
 */
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// One board returned for a component. The three counts are independent properties, and nothing
    /// here derives CountTotal from the other two.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/", Name = "QueryBoardsForComponentResultRow")]
    public class QueryBoardsForComponentResultRow
    {
        [DataMember]                public     Identity BoardIdentity{get;set;}

        [DataMember]                public     int CountPlaced{get;set;}

        [DataMember]                public     int CountOmitted{get;set;}

        [DataMember]                public     int CountTotal{get;set;}

        /// <summary>
        /// Entries run together without a separator, e.g. CountPlaced 3 and CountOmitted 1 give
        /// CountPlaced: '3',CountOmitted: '1',.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();

            // An exception while formatting is swallowed, and the text appended before it is
            // returned.
            try
            {
               builder.AppendFormatSafe("BoardIdentity: '{0}',", BoardIdentity);
               builder.AppendFormatSafe("CountPlaced: '{0}',", CountPlaced);
               builder.AppendFormatSafe("CountOmitted: '{0}',", CountOmitted);
               builder.AppendFormatSafe("CountTotal: '{0}',", CountTotal);
            }
            catch { }

            return builder.ToString();
        }
    }

    /// <summary>
    /// Result of the boards-for-component query. Both the component and its shape are identified,
    /// and one row is kept per board.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/", Name = "QueryBoardsForComponentResult")]
    public class QueryBoardsForComponentResult
    {
        [DataMember]                public     Identity ComponentIdentity{get;set;}

        [DataMember]                public     Identity ComponentShapeIdentity{get;set;}

        [DataMember]                public     List<QueryBoardsForComponentResultRow> Rows{get;set;}

        /// <summary>
        /// Only instances built with new get this empty list. Deserialized results take Rows from
        /// the message, or null if the element is absent, since the serializer skips constructors.
        /// </summary>
        public QueryBoardsForComponentResult()
        {
            Rows = new List<QueryBoardsForComponentResultRow>();
        }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();

            try
            {
               builder.AppendFormatSafe("ComponentIdentity: '{0}',", ComponentIdentity);
               builder.AppendFormatSafe("ComponentShapeIdentity: '{0}',", ComponentShapeIdentity);
               // Rows are rendered by the Log extension rather than by List's own ToString, which
               // would print only the type name.
               builder.AppendFormatSafe("Rows: '{0}',",  Rows.Log());
            }
            catch { }

            return builder.ToString();
        }
    }

    /// <summary>
    /// One camera found for a component shape.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/", Name = "QueryCamerasForComponentShapeResultRow")]
    public class QueryCamerasForComponentShapeResultRow
    {
        [DataMember]                public     Identity CameraIdentity{get;set;}

        /// <summary>
        /// Writes the single identity as CameraIdentity: '...',.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();

            try
            {
               builder.AppendFormatSafe("CameraIdentity: '{0}',", CameraIdentity);
            }
            catch { }

            return builder.ToString();
        }
    }

    /// <summary>
    /// Result of the cameras-for-shape query: the queried shape plus one row per camera.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/", Name = "QueryCamerasForComponentShapeResult")]
    public class QueryCamerasForComponentShapeResult
    {
        [DataMember]                public     Identity ComponentShapeIdentity{get;set;}

        [DataMember]                public     List<QueryCamerasForComponentShapeResultRow> Rows{get;set;}

        /// <summary>
        /// An empty list for code-built instances; deserialization does not run this.
        /// </summary>
        public QueryCamerasForComponentShapeResult()
        {
            Rows = new List<QueryCamerasForComponentShapeResultRow>();
        }

        /// <summary>
        /// A failure in either append, including Log, is swallowed and the partial text returned.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();

            try
            {
               builder.AppendFormatSafe("ComponentShapeIdentity: '{0}',", ComponentShapeIdentity);
               builder.AppendFormatSafe("Rows: '{0}',",  Rows.Log());
            }
            catch { }

            return builder.ToString();
        }
    }

    /// <summary>
    /// One component that uses the queried shape.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/", Name = "QueryComponentsForComponentShapeResultRow")]
    public class QueryComponentsForComponentShapeResultRow
    {
        [DataMember]                public     Identity ComponentIdentity{get;set;}

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();

            try
            {
               builder.AppendFormatSafe("ComponentIdentity: '{0}',", ComponentIdentity);
            }
            catch { }

            return builder.ToString();
        }
    }

    /// <summary>
    /// Result of the components-for-shape query: the shape plus one row per component.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/", Name = "QueryComponentsForComponentShapeResult")]
    public class QueryComponentsForComponentShapeResult
    {
        [DataMember]                public     Identity ComponentShapeIdentity{get;set;}

        [DataMember]                public     List<QueryComponentsForComponentShapeResultRow> Rows{get;set;}

        /// <summary>
        /// Starts Rows empty for instances made with new.
        /// </summary>
        public QueryComponentsForComponentShapeResult()
        {
            Rows = new List<QueryComponentsForComponentShapeResultRow>();
        }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();

            try
            {
               builder.AppendFormatSafe("ComponentShapeIdentity: '{0}',", ComponentShapeIdentity);
               builder.AppendFormatSafe("Rows: '{0}',",  Rows.Log());
            }
            catch { }

            return builder.ToString();
        }
    }

    /// <summary>
    /// One component found for a feeder, carrying both the component and its shape identity.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/", Name = "QueryComponentsForFeederResultRow")]
    public class QueryComponentsForFeederResultRow
    {
        [DataMember]                public     Identity ComponentIdentity{get;set;}

        [DataMember]                public     Identity ComponentShapeIdentity{get;set;}

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();

            try
            {
               builder.AppendFormatSafe("ComponentIdentity: '{0}',", ComponentIdentity);
               builder.AppendFormatSafe("ComponentShapeIdentity: '{0}',", ComponentShapeIdentity);
            }
            catch { }

            return builder.ToString();
        }
    }

    /// <summary>
    /// Result of the components-for-feeder query, keyed by FeederOrReserveTypeIdentity.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/", Name = "QueryComponentsForFeederResult")]
    public class QueryComponentsForFeederResult
    {
        [DataMember]                public     Identity FeederOrReserveTypeIdentity{get;set;}

        [DataMember]                public     List<QueryComponentsForFeederResultRow> Rows{get;set;}

        public QueryComponentsForFeederResult()
        {
            // Starts Rows empty for instances made with new; deserialized results take Rows from
            // the message.
            Rows = new List<QueryComponentsForFeederResultRow>();
        }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();

            try
            {
               // The log label is FeederTypeIdentity rather than the property name, so searches in
               // log output must use that label.
               builder.AppendFormatSafe("FeederTypeIdentity: '{0}',", FeederOrReserveTypeIdentity);
               builder.AppendFormatSafe("Rows: '{0}',",  Rows.Log());
            }
            catch { }

            return builder.ToString();
        }
    }

    /// <summary>
    /// One component shape found for a camera.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/", Name = "QueryComponentShapesForCameraResultRow")]
    public class QueryComponentShapesForCameraResultRow
    {
        [DataMember]                public     Identity ComponentShapeIdentity{get;set;}

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();

            try
            {
               builder.AppendFormatSafe("ComponentShapeIdentity: '{0}',", ComponentShapeIdentity);
            }
            catch { }

            return builder.ToString();
        }
    }

    /// <summary>
    /// Result of the shapes-for-camera query: the camera plus one row per shape.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/", Name = "QueryComponentShapesForCameraResult")]
    public class QueryComponentShapesForCameraResult
    {
        [DataMember]                public     Identity CameraIdentity{get;set;}

        [DataMember]                public     List<QueryComponentShapesForCameraResultRow> Rows{get;set;}

        public QueryComponentShapesForCameraResult()
        {
            // Starts Rows empty for instances made with new.
            Rows = new List<QueryComponentShapesForCameraResultRow>();
        }

        /// <summary>
        /// Logs CameraIdentity and then the rows through Log, swallowing any exception and
        /// returning the text so far.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();

            try
            {
               builder.AppendFormatSafe("CameraIdentity: '{0}',", CameraIdentity);
               builder.AppendFormatSafe("Rows: '{0}',",  Rows.Log());
            }
            catch { }

            return builder.ToString();
        }
    }
}
