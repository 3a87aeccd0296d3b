namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types
{
    #region

    using System;
    using System.Runtime.Serialization;

    #endregion

    /// <summary>
    /// The download setting.
    /// </summary>
    [DataContract(Name = "DownloadSetting", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    [Flags]
    [Obsolete]
    public enum DownloadSetting
    {
        /// <summary>
        ///     Undefined setting.
        /// </summary>
        [EnumMember]
        Undefined = 0x00,

        /// <summary>
        ///     Change over show the pcb transport in context to the downloaded recipe. 
        ///     It takes effect comming from nothing/pause and going to produce as well
        ///     as goint from producing to cell cycle.
        /// </summary>
        [EnumMember]
        ChangeOverShow = 0x01,

        /// <summary>
        ///     At least one lot in the recipe file wants to count the
        ///     number of assembled pcbs.
        /// </summary>
        [EnumMember]
        LotwiseCountAssembledPcbs = 0x02,

        /// <summary>
        ///     At least one lot in the recipe file wants to count the
        ///     number of used pcbs.
        /// </summary>
        [EnumMember]
        LotwiseCountUsedPcbs = 0x04,

        /// <summary>
        ///     Transports a pcb, which processing is inhibited, to
        ///     output conveyor instead of end-of-line.
        /// </summary>
        [EnumMember]
        TransportUnidentifiedPcbToOutputConveyor = 0x08,

        /// <summary>
        ///     Transports a pcb, which processing is inhibited, to
        ///     end-of-line conveyor instead of reject conveyor.
        /// </summary>
        [EnumMember]
        TransportUnidentifiedPcbToEndOfLine = 0x10,

        /// <summary>
        ///     This recipe contains stationwise download configuration. That means
        ///     some sections are assigned to some stations and can only downloaded
        ///     if that station is in maintenance mode.
        ///     The download interface exposes a method to get the list of assigned stations.
        /// </summary>
        [EnumMember]
        StationwiseDownloadEnabled = 0x20,

        /// <summary>
        ///     The feeder settings are stored in machine database.
        ///     Feeder settings contained in recipes are to be ignored, when the
        ///     "FeederSettingsIdUsed" flag is set.
        /// </summary>
        [EnumMember]
        AllowUploadFeederSettings = 0x40,

        /// <summary>
        ///     The feeder settings are not stored in machine database.
        ///     An upload of the recipe must contain the feeder settings.
        ///     Tuple (controller, feeder slot) is used to communicate with
        ///     machine database to migrate a feeder json file ("database.json")
        ///     to "recipe.xml" during upload.
        /// </summary>
        [EnumMember]
        DisallowUploadFeederSettings = 0x80
    }
}
