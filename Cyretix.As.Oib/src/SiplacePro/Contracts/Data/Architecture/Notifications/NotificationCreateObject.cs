/*
 * Carries a create notification as a WCF data contract that pairs 64-bit identifier properties
 * with int-typed shims, so the older int wire members stay present. Each int shim reads through to
 * its _Long counterpart and ignores anything assigned to it. That leaves the _Long properties as
 * the only store for identifiers. Type and state values travel twice: once as obsolete enum
 * properties and once as _Int integers, and nothing here copies one into the other. ToString
 * builds one log line, choosing the _Long or the int view by whether OID_Long is set, and reads
 * type and state from the _Int members.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications {
    using System;
    using System.Runtime.Serialization;
    using System.Text;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;

    using Types;

    [DataContract(Name = "NotificationCreateObject", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Notifications/")]
    public class NotificationCreateObject {
        #region Properties

        // Obsolete Property, only to get serialization working.
        [DataMember]
        [Obsolete("Please use the new SymbolicID_Long property instead.")]
        public int SymbolicID {
            // Narrows SymbolicID_Long to int. In an unchecked context a value beyond the int range
            // keeps only its low 32 bits, so 4294967301 reads as 5.
            get {
                return (int)this.SymbolicID_Long;

            }
            // The empty setter lets the serializer assign this member on read but discards the
            // value, so an incoming int SymbolicID never reaches SymbolicID_Long.
            set { }
        }

        // Obsolete Property, only to get serialization working.
        [DataMember]
        [Obsolete("Please use the new OID_Long property instead.")]
        public int OID {
            get {
                return (int)this.OID_Long;
            }
            set { }
        }

        /// <summary>
        /// Please don't use this property, we will delete it in next release!
        /// </summary>
        [DataMember]
        [Obsolete]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.ObjectType ObjectType { get; set; }

        /// <summary>
        /// Please don't use this property, we will delete it in next release!
        /// </summary>
        [DataMember]
        [Obsolete]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.FolderType FolderType { get; set; }

        [DataMember]
        public string UserText { get; set; }

        // Obsolete Property, only to get serialization working.
        [DataMember]
        [Obsolete("Please use the new AliasID_Long property instead.")]
        public int AliasID {
            get {
                return (int)this.AliasID_Long;
            }
            set { }
        }

        [DataMember]
        public string AliasName { get; set; }

        // Obsolete Property, only to get serialization working.
        [DataMember]
        [Obsolete("Please use the new FolderID_Long property instead.")]
        public int FolderID {
            get {
                return (int)this.FolderID_Long;
            }
            set { }
        }

        [DataMember]
        public bool IsDefault { get; set; }

        /// <summary>
        /// Please don't use this property, we will delete it in next release!
        /// </summary>
        [DataMember(Order = 2)]
        [Obsolete]
        public RevisionState RevisionState { get; set; }

        /// <summary>
        /// Starts as an empty string for instances built in code. The data contract serializer does
        /// not run initializers when it deserializes, so a payload without Revision leaves it null.
        /// </summary>
        [DataMember(Order = 2)]
        public string Revision { get; set; } = String.Empty;

        [DataMember(Order = 2)]
        public bool IsXMLOverwrite { get; set; }

        /// <summary>
        /// Members with an Order are written after the unordered ones, in ascending Order and
        /// alphabetically within one Order value. These numbers therefore fix the element sequence
        /// of the contract, and changing them changes what peers read.
        /// </summary>
        [DataMember(Order = 16)]
        public int ObjectType_Int { get; set; }

        [DataMember(Order = 16)]
        public int FolderType_Int { get; set; }

        [DataMember(Order = 16)]
        public int RevisionState_Int { get; set; }

        [DataMember(Order = 17)]
        public bool Remodeled { get; set; }

        [DataMember(Order = 19)]
        public double ServerVersion { get; set; }

        [DataMember(Order = 19)]
        public DateTime LastUpdated { get; set; }

        [DataMember(Order = 19)]
        public DateTime ObjectCreated { get; set; }

        /// <summary>
        /// These four longs back the OID, SymbolicID, FolderID and AliasID shims declared above.
        /// </summary>
        [DataMember(Order = 26)]
        public long SymbolicID_Long { get; set; }

        [DataMember(Order = 26)]
        public long OID_Long { get; set; }

        [DataMember(Order = 26)]
        public long FolderID_Long { get; set; }

        [DataMember(Order = 26)]
        public long AliasID_Long { get; set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// Any exception raised while appending is swallowed and the text built so far is returned,
        /// so a formatting failure does not escape to the logging caller.
        /// </summary>
        public override string ToString() {
            StringBuilder output = new StringBuilder();
            try {

                // OID_Long is the switch. A nonzero value prints the long identifiers, and zero
                // prints the int shims, which are the same values cast down. For example, OID_Long
                // 0 with AliasID_Long 7 gives " OID: '0', ... AliasID: '7',".
                if (this.OID_Long != 0) {
                    output.AppendFormatSafe("OID_Long: '{0}',", OID_Long);
                    output.AppendFormatSafe(" SymbolicID_Long: '{0}',", SymbolicID_Long);
                    output.AppendFormatSafe(" AliasID_Long: '{0}',", AliasID_Long);
                    output.AppendFormatSafe(" FolderID_Long: '{0}',", FolderID_Long);
                }
                else {
                    output.AppendFormatSafe(" OID: '{0}',", OID);
                    output.AppendFormatSafe(" SymbolicID: '{0}',", SymbolicID);
                    output.AppendFormatSafe(" AliasID: '{0}',", AliasID);
                    output.AppendFormatSafe(" FolderID: '{0}',", FolderID);
                }

                // The labels come from the _Int members cast to their enums, not from the obsolete
                // enum properties. An integer with no matching enum member prints as the bare
                // number.
                output.AppendFormatSafe(" ObjectType: '{0}',", (Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.ObjectType)this.ObjectType_Int);
                output.AppendFormatSafe(" FolderType: '{0}',", (Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.FolderType)this.FolderType_Int);
                output.AppendFormatSafe(" UserText: '{0}',", UserText);
                output.AppendFormatSafe(" AliasName: '{0}',", AliasName);
                output.AppendFormatSafe(" IsDefault: '{0}',", IsDefault);
                output.AppendFormatSafe(" Revision: '{0}',", Revision);
                output.AppendFormatSafe(" RevisionState: '{0}',", (RevisionState)this.RevisionState_Int);
                output.AppendFormatSafe(" Remodeled: '{0}',", this.Remodeled);
                output.AppendFormatSafe(" ServerVersion: '{0}',", ServerVersion);
                output.AppendFormatSafe(" LastUpdated: '{0}',", LastUpdated);
                output.AppendFormatSafe(" ObjectCreated: '{0}',", ObjectCreated);
            }
            catch {
            }
            return output.ToString();
        }
        #endregion
    }
}
