/*
 * Defines the data contracts the proxy exchanges for alternative component rules and setup
 * copying. ComponentAndFeederData carries each object id twice, as an int member and as a long
 * member. Calling FillIdentities turns the long ids into Identity objects through the session's
 * identity cache, and its Identity getters return those objects. AlternativeRuleSummary groups
 * such records with an occurrence count, and AlternativeComponentRuleSet groups summaries.
 * CopyMessage and CopySetupContentInfo report the outcome of a copy, holding results and fail
 * reasons as ints that their ToString methods cast to nested enums.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    [DataContract(Name = "ComponentAndFeederData", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/")]
    public class ComponentAndFeederData
    {

        /// <summary>
        /// These three fields have no DataMember attribute, so they are never serialized; they stay
        /// null until FillIdentities assigns them on the receiving side.
        /// </summary>
        internal Identity _identityOfComponent;
        internal Identity _identityOfDefaultFeederType;
        internal Identity _identityOfDefaultReserveType;

        [DataMember(Name = "IdentityOfComponent")]
        public int OIDOfComponent;

        [DataMember(Name = "IdentityOfDefaultFeederType")]
        public int OIDOfDefaultFeederType; // neither used in algorithm nor in CopySetup

        [DataMember(Name = "IdentityOfDefaultReserveType")]
        public int OIDOfDefaultReserveType; // neither used in algorithm nor in CopySetup


        /// <summary>
        /// The _Long members all carry Order 26, so DataContractSerializer writes them after the
        /// unordered int members, and among themselves by data member name.
        /// </summary>
        [DataMember(Name = "IdentityOfComponent_Long", Order = 26)]
        public long OIDOfComponent_Long;

        [DataMember(Name = "IdentityOfDefaultReserveType_Long", Order = 26)]
        public long OIDOfDefaultFeederType_Long; // neither used in algorithm nor in CopySetup

        [DataMember(Name = "IdentityOfDefaultFeederType_Long", Order = 26)]
        public long OIDOfDefaultReserveType_Long; // neither used in algorithm nor in CopySetup


        /// <summary>
        /// Returns null until FillIdentities has run on this instance.
        /// </summary>
        public Identity IdentityOfComponent => _identityOfComponent;

        public Identity IdentityOfDefaultReserveType => _identityOfDefaultReserveType;

        public Identity IdentityOfDefaultFeederType => _identityOfDefaultFeederType;

        /// <summary>
        /// Only the _Long ids are looked up and the int OIDs are ignored, so call this after the
        /// long members are set; otherwise each lookup is made with the default 0.
        /// </summary>
        internal void FillIdentities(Session session)
        {
            _identityOfComponent = session.IdentityCache.GetIdentity(OIDOfComponent_Long,false);
            _identityOfDefaultFeederType = session.IdentityCache.GetIdentity(OIDOfDefaultFeederType_Long, false);
            _identityOfDefaultReserveType = session.IdentityCache.GetIdentity(OIDOfDefaultReserveType_Long, false);                        
        }

        /// <summary>
        /// Any exception raised by the appends is swallowed, so logging this object cannot throw
        /// from here; the result is then the text built up to the failing append.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("OIDOfComponent_Long: '{0}', ", OIDOfComponent_Long);
                sb.AppendFormatSafe(" OIDOfDefaultFeederType_Long: '{0}', ", OIDOfDefaultFeederType_Long);
                sb.AppendFormatSafe(" OIDOfDefaultReserveType_Long: '{0}', ", OIDOfDefaultReserveType_Long);
            }
            catch
            {
            }
            return sb.ToString();
        }
    }

    // ---------------------------
    // Data transferred between l2a the native part
    // ---------------------------
    [DataContract(Name = "AlternativeRuleSummary", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/")]
    public class AlternativeRuleSummary // information correlated over all ComponentAndFeederData sets required to construct a machine rule
    {

        /// <summary>
        /// After deserialization this list is null when the member is absent from the payload,
        /// because DataContractSerializer does not run constructors.
        /// </summary>
        [DataMember]
        public List<ComponentAndFeederData> ComponentAndFeederDataVector;

        [DataMember]
        public long CountOfOccurence;

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                // Log() renders the list for the trace, and any exception it raises is absorbed by
                // the empty catch below.
                sb.AppendFormatSafe("ComponentAndFeederDataVector: '{0}', ", ComponentAndFeederDataVector.Log());
                sb.AppendFormatSafe(" CountOfOccurrence: '{0}', ", CountOfOccurence);
            }
            catch
            {
            }
            return sb.ToString();
        }
    }

    [DataContract(Name = "AlternativeComponentRuleSet", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/")]
    public class AlternativeComponentRuleSet // alternative AltComponentRule required to construct a machine wide setup rule
    {

        [DataMember]
        public List<AlternativeRuleSummary> AlternativeRuleSummaries;

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("AlternativeRuleSummaries: '{0}', ", AlternativeRuleSummaries.Log());
            }
            catch
            {
            }
            return sb.ToString();
        }
    }

    // ---------------------------
    // Copy Setup
    // ---------------------------
    [DataContract(Name = "CopyMessage", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/")]
    public class CopyMessage
    {
        /// <summary>
        /// The fail reason travels as a plain int. FailReasonTyped casts it to the nested enum,
        /// whose members number from 0 in declaration order, so 3 reads as
        /// CopyFeederFailed_NoSpaceOnTable. The cast does no range check, and an unknown value
        /// prints as its number.
        /// </summary>
        [DataMember]
        public int FailReason { get; set; }
        public FailReasonType FailReasonTyped => (FailReasonType)FailReason;

        [DataMember]
        public long StationOID { get; set; }
        [DataMember]
        public int StationLocationNumber { get; set; }
        [DataMember]
        public int Track { get; set; }
        [DataMember]
        public int NozzleChangerRow { get; set; }
        [DataMember]
        public int MagazineSlot { get; set; }
        [DataMember]
        public int PocketNumber { get; set; }
        [DataMember]
        public string NameOfFailingObject { get; set; }
        
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("FailReason: '{0}', ", FailReasonTyped);
                sb.AppendFormatSafe("StationOID: '{0}', ", StationOID);
                sb.AppendFormatSafe("StationLocationNumber: '{0}', ", StationLocationNumber);
                sb.AppendFormatSafe("Track: '{0}', ", Track);
                sb.AppendFormatSafe("NozzleChangerRow: '{0}', ", NozzleChangerRow);
                sb.AppendFormatSafe("MagazineSlot: '{0}', ", MagazineSlot);
                sb.AppendFormatSafe("PocketNumber: '{0}', ", PocketNumber);
                sb.AppendFormatSafe("NameOfFailingObject: '{0}', ", NameOfFailingObject);
            }
            catch
            {
            }
            return sb.ToString();
        }

        /// <summary>
        /// The values are implicit, so inserting or reordering members changes the ints exchanged
        /// through FailReason. Members are grouped by the kind of object whose copy failed: feeder,
        /// nozzle changer, magazine, pocket.
        /// </summary>
        public enum FailReasonType
        {
            CopyFeederFailed_StationMissingInTargetLine,
            CopyFeederFailed_StationLocationMissingInTargetLine,
            CopyFeederFailed_FeederNotSupportedOnTargetTable,
            CopyFeederFailed_NoSpaceOnTable,
            CopyFeederFailed_FailedToPlaceFeeder,  // should not happen

            CopyNozzleChangerFailed_StationMissingInTargetLine,
            CopyNozzleChangerFailed_StationLocationMissingInTargetLine,
            CopyNozzleChangerFailed_NoMatchingTargetNozzleChanger,

            CopyMagazineFailed_NoSpaceInTargetNozzleChanger,
            CopyMagazineFailed_MagazineTypeNotSupportedByTargetNozzleChanger,

            CopyPocketFailed_CustomNozzlesCannotBeUpgraded,
            CopyPocketFailed_UnsupportedNozzleCannotBeUpgraded,
            CopyPocketFailed_NotReachable // movement check failed
        }
    }


    [DataContract(Name = "CopySetupContentInfo", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/")]
    public class CopySetupContentInfo
    {
        [DataMember]
        public int LinesAreCompatible { get; set; } // currently not used
        /// <summary>
        /// This and NozzleCopyResult hold CopyResult values as ints; for example 2 means Partially,
        /// and ToString prints it that way.
        /// </summary>
        [DataMember]
        public int FeederCopyResult { get; set; }
        [DataMember]
        public int NozzleCopyResult { get; set; }

        [DataMember]
        public bool HasFeederChanges { get; set; }
        [DataMember]
        public bool HasFailedFeederChanges { get; set; }

        [DataMember]
        public bool HasNozzleChanges { get; set; }
        [DataMember]
        public bool HasFailedNozzleChanges { get; set; } // currently not used


        [DataMember]
        public bool AreFeedersOverwritten { get; set; }
        [DataMember]
        public bool AreNozzlesOverwritten { get; set; }

        /// <summary>
        /// The initializer gives a newly constructed instance an empty list, but a deserialized
        /// instance keeps null here when the payload has no Messages, since DataContractSerializer
        /// skips initializers.
        /// </summary>
        [DataMember]
        public List<CopyMessage> Messages { get; set; } = new List<CopyMessage>();

        /// <summary>
        /// Numbered 0 to 4 in declaration order; these numbers are what FeederCopyResult and
        /// NozzleCopyResult carry.
        /// </summary>
        public enum CopyResult
        {
            Ok,
            NoItemsInSourceSetup,
            Partially,
            AllItemsFailed,
            Skipped
        }


        /// <summary>
        /// Fields are written grouped as compatibility, then feeder, then nozzle, then messages,
        /// with both result ints shown as CopyResult names.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("LinesAreCompatible: '{0}', ", LinesAreCompatible);

                sb.AppendFormatSafe("FeederCopyResult: '{0}', ", (CopyResult)FeederCopyResult);
                sb.AppendFormatSafe("HasFeederChanges: '{0}', ", HasFeederChanges);
                sb.AppendFormatSafe("HasFailedFeederChanges: '{0}', ", HasFailedFeederChanges);
                sb.AppendFormatSafe("AreFeedersOverwritten: '{0}', ", AreFeedersOverwritten);

                sb.AppendFormatSafe("NozzleCopyResult: '{0}', ", (CopyResult)NozzleCopyResult);
                sb.AppendFormatSafe("HasNozzleChanges: '{0}', ", HasNozzleChanges);
                sb.AppendFormatSafe("HasFailedNozzleChanges: '{0}', ", HasFailedNozzleChanges);
                sb.AppendFormatSafe("AreNozzlesOverwritten: '{0}', ", AreNozzlesOverwritten);

                sb.AppendFormatSafe("Messages: '{0}', ", Messages.Log());
            }
            catch
            {
            }
            return sb.ToString();
        }
    }
}
