/*
 * Defines LCIdentity, which names an object either by OID or by server type plus full path. It
 * also defines StartBarcodeModeRequest, which uses LCIdentity to name a job and the recipes to
 * prepare at once. The request also carries integrity-check modes, download options, machine
 * resource checks, line handling and client details. Members with an Order value serialize after
 * the unordered ones, and members sharing an Order sort alphabetically.
 */
using Cyretix.As.Oib.Common.Utilities;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data
{
    [DataContract(Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/LineControl/Contracts/Data")]
    public class LCIdentity
    {
        /// <summary>
        /// Leaves OID at 0 and both strings null, so ToString takes the type-and-path branch.
        /// </summary>
        public LCIdentity()
        {
        }

        public LCIdentity(string objectServerType, string objectFullPath)
        {
            ObjectServerType = objectServerType;
            FullPath = objectFullPath;
        }

        /// <summary>
        /// Only a positive OID makes ToString show the OID; 0 or a negative value falls back to
        /// type and path, and here the path is null.
        /// </summary>
        public LCIdentity(string objectServerType, long objectOid)
        {
            ObjectServerType = objectServerType;
            OID = objectOid;
        }

        [DataMember]
        public long OID { get; set; }

        [DataMember]
        public string FullPath { get; set; }

        [DataMember]
        public string ObjectServerType { get; set; }


        public override string ToString()
        {

            var builder = new StringBuilder();
            try
            {
                // For example, OID 42 logs OID: '42', while OID 0 with type X and path P logs
                // FullTypePath: 'X:P'.
                if (OID > 0)
                {
                    builder.AppendFormatSafe("OID: '{0}', ", OID);

                }
                else
                {
                    builder.AppendFormatSafe("FullTypePath: '{0}:{1}', ", ObjectServerType, FullPath);
                }

            }
            catch
            {
            }
            return builder.ToString();

        }
    }

    [DataContract(Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/LineControl/Contracts/Data")]
    public class StartBarcodeModeRequest
    {

        /// <summary>
        /// Empty for requests built with new; ToString lists it only when RecipeSpecification is 0.
        /// </summary>
        [DataMember]
        public List<LCIdentity> RecipeIdentitiesForImmediatePreparation { get; set; } = new List <LCIdentity>();

        [DataMember]
        public LCIdentity JobIdentity { get; set; }

        [DataMember]
        public int RecipeSpecification { get; set; }

        [DataMember]
        public DownloadProcessingOptions DownloadOptions { get; set; }

        [DataMember]
        public IntegrityCheckMode IntegrityCheckMode { get; set; }

        /// <summary>
        /// Both repartitioning modes default to FindBestResult for objects built with new.
        /// </summary>
        [DataMember]
        public IntegrityCheckModeForRepartitioning IntegrityCheckModeForRepartitioning { get; set; } = IntegrityCheckModeForRepartitioning.FindBestResult;

        [DataMember]
        public IntegrityCheckModeForRepartitioning IntegrityCheckModeForRepartitioningOnBarcodeRequest { get; set; } = IntegrityCheckModeForRepartitioning.FindBestResult;

        [DataMember]
        public bool MachineResourceCheckAlsoDuringDownload { get; set; }

        [DataMember]
        public bool MachineResourceCheckHeads { get; set; }

        [DataMember]
        public bool MachineResourceCheckNozzles { get; set; }

        [DataMember]
        public bool AllowDownloadToConflictingStations { get; set; }

        [DataMember]
        public bool MachineResourceCheckHardwareConfiguration { get; set; }

        [DataMember(Order = 1)]
        public int LineHandlingOptions { get; set; }

        /// <summary>
        /// Captures the name of the machine that constructs the request. Deserialization does not
        /// rerun the initializer, so the receiver sees the value that arrived in the message.
        /// </summary>
        [DataMember(Order = 28)]
        public string ClientMachine { get; set; } = System.Environment.MachineName;

        [DataMember(Order = 28)]
        public string ClientIdentification { get; set; }

        public override string ToString()
        {
            var builder = new StringBuilder();
            try
            {
                // Formatted through LCIdentity.ToString, so the job shows either its OID or its
                // type and path.
                builder.AppendFormatSafe("JobIdentity: '{0}', ", JobIdentity);
                builder.AppendFormatSafe(", RecipeSpecification: {0}", RecipeSpecification);
                // Recipe identities are logged only for specification 0; any other value logs just
                // the number.
                if (RecipeSpecification == 0)
                {
                    builder.AppendFormatSafe(", RecipeIdentitiesForImmediatePreparation: {0}", RecipeIdentitiesForImmediatePreparation.Log());
                }
                builder.AppendFormatSafe(", IntegrityCheckMode: '{0}', ", IntegrityCheckMode);
                builder.AppendFormatSafe(", IntegrityCheckModeForRepartitioning: '{0}', ", IntegrityCheckModeForRepartitioning);
                builder.AppendFormatSafe(", IntegrityCheckModeForRepartitioningOnBarcodeRequest: '{0}', ", IntegrityCheckModeForRepartitioningOnBarcodeRequest);
                builder.AppendFormatSafe(", DownloadOptions: '{0}', ", DownloadOptions);
                builder.AppendFormatSafe(", MachineResourceCheckAlsoDuringDownload: '{0}', ", MachineResourceCheckAlsoDuringDownload);
                builder.AppendFormatSafe(", MachineResourceCheckHeads: '{0}, ", MachineResourceCheckHeads);
                builder.AppendFormatSafe(", MachineResourceCheckNozzles: '{0}', ", MachineResourceCheckNozzles);
                builder.AppendFormatSafe(", AllowDownloadToConflictingStations: '{0}'", AllowDownloadToConflictingStations);
                builder.AppendFormatSafe(", MachineResourceCheckHardwareConfiguration: '{0}', ", MachineResourceCheckHardwareConfiguration);
                // Only 2 is logged as MovePcbToEndOfLine; 0, 1 and every other value are logged as
                // MovePcbToOutputConveyor.
                builder.AppendFormatSafe(", LineHandlingOptions: '{0}', ", LineHandlingOptions == 2 ? "MovePcbToEndOfLine" : "MovePcbToOutputConveyor");
                builder.AppendFormatSafe(", ClientMachine: '{0}', ", ClientMachine);
                builder.AppendFormatSafe(", ClientIdentification: '{0}', ", ClientIdentification);

            }
            catch
            {
            }
            return builder.ToString();
        }
    }
}
