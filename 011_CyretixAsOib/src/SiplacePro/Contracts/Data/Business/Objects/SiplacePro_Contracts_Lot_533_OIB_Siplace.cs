/*
 * Defines six data contract classes (camera types, carriers, carrier types, cluster jobs, cluster
 * recipes and recipe lists) that the data contract serializer turns to and from XML as plain
 * property bags. Each class inherits from a base class declared elsewhere and adds public
 * auto-properties marked as data members. Members with no Order are written first, followed by
 * those with an explicit Order, so the Order values decide where each member sits in the
 * serialized XML. The only behaviour is a ToString override in each class that builds a
 * comma-separated list of names and values for logging.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.Text;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Xml.Serialization;
    using Cyretix.As.Oib.Common.Utilities;
    
    
    /// <summary>
    /// The serializer identifies this type on the wire by the Name and Namespace given here, not by
    /// the C# class name. Editing either string breaks exchange with any peer that expects the
    /// current contract. The namespace is split over two literals that the compiler joins into a
    /// single string.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="CameraType", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Busine" +
        "ss/Objects/")]
    public class CameraType : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.StaticObjectBase {
        
        /// <summary>
        /// This property is marked obsolete but is still a data member, so it is serialized and
        /// read back like any other property. Code that reads or writes it gets a compiler warning.
        /// ToString reports ID_Int instead of this property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.ObsoleteAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.CameraType ID { get; set; }
        
        /// <summary>
        /// Members without an Order are serialized before every ordered member, sorted
        /// alphabetically rather than by declaration. For example, FieldOfViewX is written after
        /// CameraSpecies and before FieldOfViewY.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double FieldOfViewX { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double FieldOfViewY { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double MaxSizeX { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double MaxSizeY { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double MinPitch { get; set; }
        
        /// <summary>
        /// This is an obsolete member that is still serialized. ToString prints
        /// AssemblyPosition_Int rather than this value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.ObsoleteAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.CameraAssemblyPosition AssemblyPosition { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double FieldOfViewZ { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Supports0201 { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double FieldOfViewZOffset { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double FocusHeight { get; set; }
        
        /// <summary>
        /// This is an obsolete member that is still serialized. ToString reports CameraSpecies_Int
        /// in its place.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.ObsoleteAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.CameraSpecies CameraSpecies { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ResolutionX { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ResolutionY { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double MinBallSize { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double MinLeadWidth { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double MinBallPitch { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double MinLeadPitch { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Supports01005 { get; set; }
        
        /// <summary>
        /// The four Order=1 members are written after all unordered ones, sorted alphabetically
        /// within the group: BodyOffsetX, BodyOffsetY, BodySizeX, BodySizeY. This differs from the
        /// order in which they are declared.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public double BodySizeX { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 1)]
        public double BodySizeY { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public double BodyOffsetX { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public double BodyOffsetY { get; set; }
        
        /// <summary>
        /// Order=2 places this flag directly after the Order=1 body members in the XML.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public bool Supports03015 { get; set; }
        
        /// <summary>
        /// The three Order=16 ints are written alphabetically: AssemblyPosition_Int,
        /// CameraSpecies_Int, then ID_Int. Only the relative Order matters, so the gaps between
        /// Order values have no effect.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int ID_Int { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int CameraSpecies_Int { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int AssemblyPosition_Int { get; set; }
        
        /// <summary>
        /// Order=19 puts this member after the Order=16 group and before the Order=25 flag.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=19)]
        public int SupportedPrecisionClass { get; set; }
        
        /// <summary>
        /// This has the highest Order in the class, so it is the last element written. A member
        /// added later needs an Order above 25 to follow it.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=25)]
        public bool IsCompTopUndersideCorrelation { get; set; }
        
        /// <summary>
        /// Builds a log string with one "Name: value, " entry per member, starting with the base
        /// class text. The entries follow declaration order, not the serialized order.
        /// </summary>
        public override string ToString()
        {
            var message = new StringBuilder();
            // Any exception thrown while formatting is swallowed by the empty catch, so calling
            // ToString never throws from this block.
            try
            {
                // The base class text comes first, so the members inherited from the base class
                // lead the output.
                message.AppendFormatSafe("{0}, ", base.ToString());
                // The _Int members are printed in place of their obsolete counterparts. ID,
                // AssemblyPosition and CameraSpecies never appear in this string.
                message.AppendFormatSafe("ID_Int: {0}, ", ID_Int);
                message.AppendFormatSafe("FieldOfViewX: {0}, ", FieldOfViewX);
                message.AppendFormatSafe("FieldOfViewY: {0}, ", FieldOfViewY);
                message.AppendFormatSafe("MaxSizeX: {0}, ", MaxSizeX);
                message.AppendFormatSafe("MaxSizeY: {0}, ", MaxSizeY);
                message.AppendFormatSafe("MinPitch: {0}, ", MinPitch);
                message.AppendFormatSafe("AssemblyPosition_Int: {0}, ", AssemblyPosition_Int);
                message.AppendFormatSafe("FieldOfViewZ: {0}, ", FieldOfViewZ);
                message.AppendFormatSafe("Supports0201: {0}, ", Supports0201);
                message.AppendFormatSafe("FieldOfViewZOffset: {0}, ", FieldOfViewZOffset);
                message.AppendFormatSafe("FocusHeight: {0}, ", FocusHeight);
                message.AppendFormatSafe("CameraSpecies_Int: {0}, ", CameraSpecies_Int);
                message.AppendFormatSafe("ResolutionX: {0}, ", ResolutionX);
                message.AppendFormatSafe("ResolutionY: {0}, ", ResolutionY);
                message.AppendFormatSafe("MinBallSize: {0}, ", MinBallSize);
                message.AppendFormatSafe("MinLeadWidth: {0}, ", MinLeadWidth);
                message.AppendFormatSafe("MinBallPitch: {0}, ", MinBallPitch);
                message.AppendFormatSafe("MinLeadPitch: {0}, ", MinLeadPitch);
                message.AppendFormatSafe("Supports01005: {0}, ", Supports01005);
                message.AppendFormatSafe("BodySizeX: {0}, ", BodySizeX);
                message.AppendFormatSafe("BodySizeY: {0}, ", BodySizeY);
                message.AppendFormatSafe("BodyOffsetX: {0}, ", BodyOffsetX);
                message.AppendFormatSafe("BodyOffsetY: {0}, ", BodyOffsetY);
                message.AppendFormatSafe("Supports03015: {0}, ", Supports03015);
                message.AppendFormatSafe("SupportedPrecisionClass: {0}, ", SupportedPrecisionClass);
                // Every entry ends with ", ", so the finished string has a trailing separator.
                message.AppendFormatSafe("IsCompTopUndersideCorrelation: {0}, ", IsCompTopUndersideCorrelation);
            }
            catch { }
            // If an append failed, this returns only the text built up to that point; later
            // members are missing.
            return message.ToString();
        }
    }

    /// <summary>
    /// The Name and Namespace here fix the wire identity of this contract, which must match the
    /// peers exchanging it.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name = "Carrier", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Busine" +
        "ss/Objects/")]
    public class Carrier : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase
    {

        /// <summary>
        /// This has no Order, so it is written before OmitLevel and every other ordered member. The
        /// list may be null after construction because no initializer is present.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<TrayReserve> TrayReserves { get; set; }

        /// <summary>
        /// Order=3 places this flag after TrayReserves and before the Order=12 members.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 3)]
        public bool OmitLevel { get; set; }

        /// <summary>
        /// This is an obsolete data member that is still serialized. ToString prints
        /// ConveyorTrayLane_Int instead.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 12)]
        [System.ObsoleteAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConveyorLaneType ConveyorTrayLane { get; set; }

        /// <summary>
        /// This shares Order=12 with ConveyorTrayLane and is written after it alphabetically.
        /// ToString leaves this member out and prints the _Int member.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 12)]
        [System.ObsoleteAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConveyorTrayPosition ConveyorTrayPositionRelativeToBoard { get; set; }

        /// <summary>
        /// Order=14 places this int between the obsolete Order=12 pair and the Order=16 ints.
        /// ToString prints it last.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 14)]
        public int TableOwner { get; set; }

        /// <summary>
        /// The two Order=16 ints are written alphabetically: ConveyorTrayLane_Int, then
        /// ConveyorTrayPositionRelativeToBoard_Int.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 16)]
        public int ConveyorTrayLane_Int { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 16)]
        public int ConveyorTrayPositionRelativeToBoard_Int { get; set; }

        /// <summary>
        /// Unlike the other classes in this file, this does not begin with base.ToString(), so the
        /// output starts at TrayReserves and omits inherited members.
        /// </summary>
        public override string ToString()
        {
            var message = new StringBuilder();
            try
            {
                // The list is formatted through the Log extension rather than its own ToString,
                // which would only print the generic type name.
                message.AppendFormatSafe("TrayReserves: {0}, ", TrayReserves.Log());
                message.AppendFormatSafe("OmitLevel: {0}, ", OmitLevel);
                message.AppendFormatSafe("ConveyorTrayLane_Int: {0}, ", ConveyorTrayLane_Int);
                message.AppendFormatSafe("ConveyorTrayPositionRelativeToBoard_Int: {0}, ", ConveyorTrayPositionRelativeToBoard_Int);
                message.AppendFormatSafe("TableOwner: {0}, ", TableOwner);
            }
            catch { }
            return message.ToString();
        }
    }

    /// <summary>
    /// This is the serialized contract name and namespace for the carrier type. Changing either
    /// breaks compatibility with existing XML.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="CarrierType", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Busine" +
        "ss/Objects/")]
    public class CarrierType : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase {
        
        /// <summary>
        /// This is an unordered data member, written alphabetically among the other unordered
        /// members before TrayReferenceCorner (Order=3).
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MaxReserveCount { get; set; }
        
        /// <summary>
        /// This list of Point3d values is serialized in list order. ToString renders it through
        /// Log.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Point3d> ReceptacleLocations { get; set; }
        
        /// <summary>
        /// SizeX, SizeY and SizeZ are declared out of order, but as unordered members they are
        /// written alphabetically, X before Y before Z. ToString keeps the declared Y, Z, X
        /// sequence.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double SizeY { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double SizeZ { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double SizeX { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double OffsetZeroPointX { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double OffsetZeroPointY { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double OffsetZeroPointZ { get; set; }
        
        /// <summary>
        /// A System.Drawing.Color struct is serialized as a data member. In ToString it is
        /// formatted with Color's own ToString, giving a name or ARGB components in brackets.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Drawing.Color Color { get; set; }
        
        /// <summary>
        /// This is obsolete but still serialized at Order=3. ToString prints
        /// TrayReferenceCorner_Int instead.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        [System.ObsoleteAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.TrayReferenceCorner TrayReferenceCorner { get; set; }
        
        /// <summary>
        /// Order=12 places this after TrayReferenceCorner and before TrayReferenceCorner_Int in the
        /// XML. ToString prints it last.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=12)]
        public double StaticHeightRestriction { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int TrayReferenceCorner_Int { get; set; }
        
        /// <summary>
        /// This follows the same pattern as CameraType: the base text first, then each member, with
        /// any exception swallowed and the partial text returned.
        /// </summary>
        public override string ToString()
        {
            var message = new StringBuilder();
            try
            {
                message.AppendFormatSafe("{0}, ", base.ToString());
                message.AppendFormatSafe("MaxReserveCount: {0}, ", MaxReserveCount);
                // The receptacle list goes through Log, while the scalar members are passed
                // directly to AppendFormatSafe.
                message.AppendFormatSafe("ReceptacleLocations: {0}, ", ReceptacleLocations.Log());
                message.AppendFormatSafe("SizeY: {0}, ", SizeY);
                message.AppendFormatSafe("SizeZ: {0}, ", SizeZ);
                message.AppendFormatSafe("SizeX: {0}, ", SizeX);
                message.AppendFormatSafe("OffsetZeroPointX: {0}, ", OffsetZeroPointX);
                message.AppendFormatSafe("OffsetZeroPointY: {0}, ", OffsetZeroPointY);
                message.AppendFormatSafe("OffsetZeroPointZ: {0}, ", OffsetZeroPointZ);
                message.AppendFormatSafe("Color: {0}, ", Color);
                message.AppendFormatSafe("TrayReferenceCorner_Int: {0}, ", TrayReferenceCorner_Int);
                message.AppendFormatSafe("StaticHeightRestriction: {0}, ", StaticHeightRestriction);
            }
            catch { }
            return message.ToString();
        }
    }

    /// <summary>
    /// This is the cluster job contract. It derives from NamedObjectBase, unlike the neighbouring
    /// carrier and recipe types.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="ClusterJob", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Busine" +
        "ss/Objects/")]
    public class ClusterJob : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase {

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SetupRef { get; set; }

        /// <summary>
        /// Jobs is a plain list. Jobs_CR (Order=10) holds jobs again, paired with int keys, and the
        /// two are separate members with no link enforced here.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Job> Jobs { get; set; }

        /// <summary>
        /// Keys are strings compared with the default case-sensitive comparer, so two keys
        /// differing only by case are distinct entries. The serializer writes the dictionary as a
        /// sequence of key/value pairs.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<string, StreamWrapper> XMLClusterParams { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OptimizerId { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public StreamWrapper XMLClusterKeyData { get; set; }

        /// <summary>
        /// ClusterRecipes maps strings to single recipes, while RecipesInAllClusters is an unkeyed
        /// list of the same type. Both are independent collections.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<string, ClusterRecipe> ClusterRecipes { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<ClusterRecipe> RecipesInAllClusters { get; set; }

        /// <summary>
        /// RecipesInclusive and RecipesExclusive both map string keys to ClusterRecipeList objects,
        /// each of which holds its own list of ClusterRecipe objects.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<string, ClusterRecipeList> RecipesInclusive { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<string, ClusterRecipeList> RecipesExclusive { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int JobFolder { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RecipeFolder { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SetupFolder { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TableFolder { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Inventory { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Restriction { get; set; }
        
        /// <summary>
        /// This is serialized, but ToString does not include it; it prints Comments_CR instead.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<int, string> Comments { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int InitialLine { get; set; }
        
        /// <summary>
        /// This is obsolete and still serialized at Order=7. Its value is not included in ToString,
        /// which prints SplitTableModeSetting_Int.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        [System.ObsoleteAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.SplitTableMode SplitTableModeSetting { get; set; }
        
        /// <summary>
        /// Each int key maps to a KeyValuePair, so the value itself carries a second int paired
        /// with a string.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public System.Collections.Generic.Dictionary<int, System.Collections.Generic.KeyValuePair<int, string>> Comments_CR { get; set; }

        /// <summary>
        /// Keyed by Component objects, so lookups depend on how Component defines equality and
        /// hashing. ToString renders this dictionary through Log.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 9)]
        public System.Collections.Generic.Dictionary<Component, ComponentMaxSetupCount> CompMaxSetupCounts { get; set; }

        /// <summary>
        /// A list of pairs, unlike a dictionary, can hold the same int key more than once and keeps
        /// insertion order. This member is not part of ToString output.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, Job>> Jobs_CR { get; set; }
        
        /// <summary>
        /// Order=14 places these links after Jobs_CR and before SplitTableModeSetting_Int.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=14)]
        public System.Collections.Generic.List<ExternalLink> ExternalLinks { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int SplitTableModeSetting_Int { get; set; }
        
        /// <summary>
        /// Appends the base text and then each member. The sequence here differs from declaration
        /// order, for example CompMaxSetupCounts comes right after Jobs.
        /// </summary>
        public override string ToString()
        {
            var message = new StringBuilder();
            try
            {
                message.AppendFormatSafe("{0}, ", base.ToString());
                message.AppendFormatSafe("SetupRef: {0}, ", SetupRef);
                // Every collection member is rendered through the Log extension, so its contents
                // rather than the type name reach the output.
                message.AppendFormatSafe("Jobs: {0}, ", Jobs.Log());
                message.AppendFormatSafe("CompMaxSetupCounts: {0}, ", CompMaxSetupCounts.Log());
                message.AppendFormatSafe("XMLClusterParams: {0}, ", XMLClusterParams.Log());
                message.AppendFormatSafe("OptimizerId: {0}, ", OptimizerId);
                // This StreamWrapper is passed directly, so its own ToString decides what appears
                // here.
                message.AppendFormatSafe("XMLClusterKeyData: {0}, ", XMLClusterKeyData);
                message.AppendFormatSafe("ClusterRecipes: {0}, ", ClusterRecipes.Log());
                message.AppendFormatSafe("RecipesInAllClusters: {0}, ", RecipesInAllClusters.Log());
                message.AppendFormatSafe("RecipesInclusive: {0}, ", RecipesInclusive.Log());
                message.AppendFormatSafe("RecipesExclusive: {0}, ", RecipesExclusive.Log());
                message.AppendFormatSafe("JobFolder: {0}, ", JobFolder);
                message.AppendFormatSafe("RecipeFolder: {0}, ", RecipeFolder);
                message.AppendFormatSafe("SetupFolder: {0}, ", SetupFolder);
                message.AppendFormatSafe("TableFolder: {0}, ", TableFolder);
                message.AppendFormatSafe("Inventory: {0}, ", Inventory);
                message.AppendFormatSafe("Restriction: {0}, ", Restriction);
                message.AppendFormatSafe("Comments_CR: {0}, ", Comments_CR.Log());
                message.AppendFormatSafe("SplitTableModeSetting_Int: {0}, ", SplitTableModeSetting_Int);
                message.AppendFormatSafe("ExternalLinks: {0}, ", ExternalLinks.Log());
                // InitialLine is declared among the early members but appended last, after
                // ExternalLinks.
                message.AppendFormatSafe("InitialLine: {0}, ", InitialLine);
            }
            catch { }
            // If formatting fails, this returns only the entries appended before the exception.
            return message.ToString();
        }
    }

    /// <summary>
    /// The namespace literals split at a different point than in other classes, but they join to
    /// the same string, so every contract in this file shares one namespace.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="ClusterRecipe", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Busin" +
        "ess/Objects/")]
    public class ClusterRecipe : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase {
        
        /// <summary>
        /// BoardRef and Board2Ref are plain ints. Nothing in this class checks them against any
        /// other object.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BoardRef { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Board2Ref { get; set; }
        
        /// <summary>
        /// This and the next three members are obsolete but still serialized. ToString reports the
        /// matching Order=16 _Int members instead.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.ObsoleteAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BoardOrientation BoardOrientation { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.ObsoleteAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BoardOrientation Board2Orientation { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.ObsoleteAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BoardSide BoardSide { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.ObsoleteAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BoardSide Board2Side { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LotSize { get; set; }
        
        /// <summary>
        /// Name is declared on this class itself and appears in ToString after LotSize.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name { get; set; }
        
        /// <summary>
        /// This is an obsolete conveyor lane member that is still serialized. ToString prints
        /// ConveyorLane_Int.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.ObsoleteAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConveyorLaneType ConveyorLane { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double CombinedBoardLength { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double CombinedBoardWidth { get; set; }
        
        /// <summary>
        /// Order=9 places Omit after all unordered members and before LotSizeCountUnit (Order=13).
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public bool Omit { get; set; }
        
        /// <summary>
        /// This is obsolete and serialized at Order=13. ToString prints LotSizeCountUnit_Int.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=13)]
        [System.ObsoleteAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.LotSizeCountUnit LotSizeCountUnit { get; set; }
        
        /// <summary>
        /// All six Order=16 ints are written alphabetically: Board2Orientation_Int, Board2Side_Int,
        /// BoardOrientation_Int, BoardSide_Int, ConveyorLane_Int, LotSizeCountUnit_Int.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int BoardOrientation_Int { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int Board2Orientation_Int { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int BoardSide_Int { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int Board2Side_Int { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int ConveyorLane_Int { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int LotSizeCountUnit_Int { get; set; }
        
        /// <summary>
        /// Builds "base, BoardRef: value, …" in declaration order, with each obsolete enum replaced
        /// by its _Int member.
        /// </summary>
        public override string ToString()
        {
            var message = new StringBuilder();
            try
            {
                message.AppendFormatSafe("{0}, ", base.ToString());
                message.AppendFormatSafe("BoardRef: {0}, ", BoardRef);
                message.AppendFormatSafe("Board2Ref: {0}, ", Board2Ref);
                message.AppendFormatSafe("BoardOrientation_Int: {0}, ", BoardOrientation_Int);
                message.AppendFormatSafe("Board2Orientation_Int: {0}, ", Board2Orientation_Int);
                message.AppendFormatSafe("BoardSide_Int: {0}, ", BoardSide_Int);
                message.AppendFormatSafe("Board2Side_Int: {0}, ", Board2Side_Int);
                message.AppendFormatSafe("LotSize: {0}, ", LotSize);
                message.AppendFormatSafe("Name: {0}, ", Name);
                message.AppendFormatSafe("ConveyorLane_Int: {0}, ", ConveyorLane_Int);
                message.AppendFormatSafe("CombinedBoardLength: {0}, ", CombinedBoardLength);
                message.AppendFormatSafe("CombinedBoardWidth: {0}, ", CombinedBoardWidth);
                message.AppendFormatSafe("Omit: {0}, ", Omit);
                message.AppendFormatSafe("LotSizeCountUnit_Int: {0}, ", LotSizeCountUnit_Int);
            }
            catch { }
            // Returns the text gathered so far, including everything built before any exception
            // caught above.
            return message.ToString();
        }
    }

    /// <summary>
    /// This contract only wraps a named list of recipes. ClusterJob uses it as the value type of
    /// RecipesInclusive and RecipesExclusive.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="ClusterRecipeList", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Bus" +
        "iness/Objects/")]
    public class ClusterRecipeList : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase {
        
        /// <summary>
        /// This list can be null or empty, and nothing in this class constrains its contents.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<ClusterRecipe> ClusterRecipes { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name { get; set; }
        
        /// <summary>
        /// With Name "A", the output would read "&lt;base&gt;, ClusterRecipes: &lt;logged list&gt;,
        /// Name: A, " including the trailing separator.
        /// </summary>
        public override string ToString()
        {
            var message = new StringBuilder();
            try
            {
                message.AppendFormatSafe("{0}, ", base.ToString());
                // Log renders the contained recipes, and each recipe's own ToString contributes
                // its member list.
                message.AppendFormatSafe("ClusterRecipes: {0}, ", ClusterRecipes.Log());
                message.AppendFormatSafe("Name: {0}, ", Name);
            }
            catch { }
            return message.ToString();
        }
    }
}
