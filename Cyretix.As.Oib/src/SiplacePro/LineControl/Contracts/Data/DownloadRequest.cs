/*
 * Describes a request to download a production schedule to a line. The schedule is named by object
 * id or by full path, each lane side's schedule element by id or by index, and the flags choose
 * lanes, integrity checks, machine resource checks and component handling. Three read-only
 * properties decide which identifier is in effect, and ToString uses them to log only the chosen
 * identifier for the schedule and for each side, followed by every option.
 */
namespace Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data
{
    using System;
    using System.Runtime.Serialization;

    using Cyretix.As.Oib.Common.Utilities;



    [DataContract(Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/LineControl/Contracts/Data")]
    public class DownloadRequest
    {
        [DataMember]
        public bool AddMissingComponents;

        [DataMember]
        public DownloadProcessingOptions DownloadOptions;

        [DataMember]
        public IntegrityCheckMode IntegrityCheckMode;

        [DataMember]
        public ConveyorLanes Lanes;

        [DataMember]
        public UpdateModeComponentLibrary MissingFeedersMode;

        [DataMember]
        public string ProductionScheduleElementIdLeft;

        [DataMember]
        public string ProductionScheduleElementIdRight;

        /// <summary>
        /// ToString reports the index for a side only when that side's element id string is null or
        /// empty.
        /// </summary>
        [DataMember]
        public int ProductionScheduleElementIndexLeft;

        [DataMember]
        public int ProductionScheduleElementIndexRight;

        [DataMember]
        public string ProductionScheduleFullPath;

        /// <summary>
        /// Read by UseProductionScheduleOID only when ProductionScheduleOID_Long is null.
        /// </summary>
        [DataMember]
        [System.Obsolete("Please use the new ProductionScheduleOID_Long property instead.")]
        public int ProductionScheduleOID;

        [DataMember]
        public bool RestrictDownloadOrder;

        /// <summary>
        /// The initializer runs only for objects created with new; DataContractSerializer does not
        /// run field initializers when deserializing, so a received request holds the value from
        /// the message, or the enum default if the element is absent.
        /// </summary>
        [DataMember]
        public IntegrityCheckModeForRepartitioning ICRepMode
            = IntegrityCheckModeForRepartitioning.FindBestResult;

        [DataMember(Order=1)] 
        public bool MachineResourceCheckAlsoDuringDownload;
        [DataMember(Order=1)] 
        public bool MachineResourceCheckHeads;
        [DataMember(Order=1)] 
        public bool MachineResourceCheckNozzles;
        [DataMember(Order=1)] 
        public bool OrderNumberRequiredForDownload;

        /// <summary>
        /// ToString shows 0 as Placer and any other value, such as 1 or 5, as Printer.
        /// </summary>
        [DataMember(Order = 2)]
        public int SubLineSelection;// SubLineSelection_Placer == 0, SubLineSelection_Printer == 1

        /// <summary>
        /// Nullable so that null can mean not given, in which case UseProductionScheduleOID falls
        /// back to the 32-bit field.
        /// </summary>
        [DataMember(Order=26)]
        public Nullable<Int64> ProductionScheduleOID_Long;

        [DataMember(Order = 2)]
        public int LotsizeMode;

        #region public: new properties

        [DataMember(Order = 28)]
        public string ClientIdentification { get; set; }

        /// <summary>
        /// Set to the constructing machine's name, so a caller that leaves it alone reports its own
        /// host; as with ICRepMode, a deserialized request carries only what the message holds.
        /// </summary>
        [DataMember(Order = 28)]
        public string ClientMachine { get; set; }= System.Environment.MachineName;

        [DataMember(Order = 27)]
        public bool AllowDownloadToConflictingStations;

        [DataMember(Order = 27)]
        public bool MachineResourceCheckHardwareConfiguration;
		
        /// <summary>
        /// True for new instances unless the caller clears it.
        /// </summary>
        [DataMember(Order = 27)]
        public bool ForceSamePrinterPlacerRecipe = true;
        #endregion

        #region public: read only properties

        /// <summary>
        /// Takes the 64-bit id when it has a value, the 32-bit id otherwise, and tests for a
        /// positive number. Example: Long null and int 42 gives 42 &gt; 0, true; Long 0 and int 42
        /// gives 0 &gt; 0, false, because a non-null 64-bit value wins even when zero.
        /// </summary>
        public bool UseProductionScheduleOID
        {
            get
            {
                return ((this.ProductionScheduleOID_Long ?? this.ProductionScheduleOID) > 0);
            }
        }

        /// <summary>
        /// Null and empty both count as absent; a whitespace-only id counts as present.
        /// </summary>
        public bool UseProductionScheduleElementIdLeft
        {
            get
            {
                return !string.IsNullOrEmpty(this.ProductionScheduleElementIdLeft);
            }
        }

        public bool UseProductionScheduleElementIdRight
        {
            get
            {
                return !string.IsNullOrEmpty(this.ProductionScheduleElementIdRight);
            }
        }

        #endregion

        #region public: Object overrides

        /// <summary>
        /// Logs either the schedule id pair or the full path, then the right side before the left,
        /// each as element id or index, then every option. Any exception is swallowed and the text
        /// built so far is returned.
        /// </summary>
        public override string ToString()
        {
            var s = new System.Text.StringBuilder();
            try
            {
                if (this.UseProductionScheduleOID)
                {
                    s.AppendFormatSafe("ProductionScheduleOID: '{0}', ", this.ProductionScheduleOID);
                    s.AppendFormatSafe("ProductionScheduleOID_Long: '{0}', ", this.ProductionScheduleOID_Long);
                }
                else
                {
                    s.AppendFormatSafe("ProductionScheduleFullPath: '{0}', ", this.ProductionScheduleFullPath);
                }

                if (this.UseProductionScheduleElementIdRight)
                {
                    s.AppendFormatSafe(", ProductionScheduleElementIdRight: '{0}', ", this.ProductionScheduleElementIdRight);
                }
                else
                {
                    s.AppendFormatSafe(", ProductionScheduleElementIndexRight: '{0}', ", this.ProductionScheduleElementIndexRight);
                }

                if (this.UseProductionScheduleElementIdLeft)
                {
                    s.AppendFormatSafe(", ProductionScheduleElementIdLeft: '{0}', ", this.ProductionScheduleElementIdLeft);
                }
                else
                {
                    s.AppendFormatSafe(", ProductionScheduleElementIndex: '{0}', ", this.ProductionScheduleElementIndexLeft);
                }

                s.AppendFormatSafe(", SubLineSelection: '{0}', "
                    , this.SubLineSelection == 0 ? "Placer" : "Printer");
                s.AppendFormatSafe(", Lanes: '{0}', ", this.Lanes);
                s.AppendFormatSafe(", IntegrityCheckMode: '{0}', ", this.IntegrityCheckMode);
                s.AppendFormatSafe(", ICRepMode: '{0}', ", this.ICRepMode);
                s.AppendFormatSafe(", DownloadOptions: '{0}', ", this.DownloadOptions);
                s.AppendFormatSafe(", AddMissingComponents: '{0}', ", this.AddMissingComponents);
                s.AppendFormatSafe(", MissingFeedersMode: '{0}', ", this.MissingFeedersMode);
                s.AppendFormatSafe(", RestrictDownloadOrder: '{0}', ", this.RestrictDownloadOrder);
                s.AppendFormatSafe(", MachineResourceCheckAlsoDuringDownload: '{0}', ", this.MachineResourceCheckAlsoDuringDownload);
                s.AppendFormatSafe(", MachineResourceCheckHeads: '{0}, ", this.MachineResourceCheckHeads);
                s.AppendFormatSafe(", MachineResourceCheckNozzles: '{0}', ", this.MachineResourceCheckNozzles);
                s.AppendFormatSafe(", LotSizeMode: '{0}', ", this.LotsizeMode);
                s.AppendFormatSafe(", AllowDownloadToConflictingStations: '{0}', ", this.AllowDownloadToConflictingStations);
                s.AppendFormatSafe(", MachineResourceCheckHardwareConfiguration: '{0}', ", this.MachineResourceCheckHardwareConfiguration);
                s.AppendFormatSafe(", ForceSamePrinterPlacerRecipe: '{0}', ", this.ForceSamePrinterPlacerRecipe);
                s.AppendFormatSafe(", ClientMachine: '{0}', ", this.ClientMachine);
                s.AppendFormatSafe(", ClientIdentification: '{0}', ", this.ClientIdentification);
            }
            catch
            {
            }
            return s.ToString();
        }
        #endregion
    }
}
