namespace Cyretix.As.Oib.SiplacePro.LineControl.Contracts 
{ 
    using System;
    using System.Runtime.Serialization; 
	
	#region class ConveyorLanes
    // //////////////////////////////////////////////////////////////////////
    //    Name : ConveyorLanes
    //  <summary>
    //   Describes the conveyor lanes.
    //  </summary>
    // //////////////////////////////////////////////////////////////////////
    [DataContract( // Do not change!
            Namespace = @"http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Service" // Do not change!
    )] // Do not change! /////////////////////// Class Header ///////////////////////////////////////////////////
	public enum ConveyorLanes
	{
		/// <summary>
		/// Right is zero, so a ConveyorLanes field that is never set holds Right. The serializer
		/// writes enum members by name. Renaming any member, Reserved ones included, breaks the
		/// wire contract, and a value that matches no member fails to serialize.
		/// </summary>
		[EnumMember] Right,
		[EnumMember] Left,
        /// <summary>
        /// These are plain ordinals, not flags. Both is 2, a member of its own, while Right | Left
        /// is 0 | 1 = 1, which is Left.
        /// </summary>
        [EnumMember] Both,
        [EnumMember] Reserved1,
        [EnumMember] Reserved2,
        [EnumMember] Reserved3,
        [EnumMember] Reserved4,
        [EnumMember] Reserved5
	}
    #endregion // ConveyorLanes

    #region class DownloadProcessingOptions
    // //////////////////////////////////////////////////////////////////////
    //    Name : DownloadProcessingOptions
    //  <summary>
    //   Processing options enumeration.
    //  </summary>
    // //////////////////////////////////////////////////////////////////////
    [DataContract( // Do not change!
            Namespace = @"http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Service" // Do not change!
    )] // Do not change! /////////////////////// Class Header ///////////////////////////////////////////////////
    [FlagsAttribute] 
	public enum DownloadProcessingOptions
	{
        /// <summary>
        /// Each option is one bit, so options combine with bitwise OR. For example, AutoWidthAdjust
        /// | BarcodeMode is 2 + 8 = 10 and goes on the wire as both member names. None is zero and
        /// means no option is set.
        /// </summary>
        [EnumMember] None = 0,
		/// <summary>
		/// Download feeder setups even if the line wasn't cleared first.
		/// </summary>
        [EnumMember] SetupChangeWithoutClearedLine = 1,
		/// <summary>
		/// Automatically adjust the edge rail width according to the minimum conveyor distance of the setup.
		/// </summary>
       [EnumMember] AutoWidthAdjust = 2,
		/// <summary>
		/// Delete manufacturing data of lot size markers and place the lot size counters before the BC-Recipe manufactured
		/// the recent board.
		/// </summary>
        [EnumMember] LotSizeMode = 4,
		/// <summary>
		/// Use barcode information for changing workload recipes.
		/// </summary>
        [EnumMember] BarcodeMode = 8,
		/// <summary>
		/// Just display the setup comparison.
		/// </summary>
   		[EnumMember] DisplaySetupOnly = 16,
		/// <summary>
		/// Launch fiducial check during integrity check before processing data (only if talking to optimizer).
		/// </summary>
    		[EnumMember] CheckFiducials = 32,
		/// <summary>
		/// Download will create a BC Recipe.
		/// </summary>
   		[EnumMember] CreateBcRecipeByLcs = 64,
		/// <summary>
		/// Download will create a BC Recipe for a single Board.
		/// </summary>
    	[EnumMember] CreateBcRecipeWithSingleBoardByLcs = 128,
		/// <summary>
		/// Prepares BC Recipes for line-upstream machines in the background.
		/// </summary>
   		[EnumMember] PrepareBcRecipesInBackground = 256,
		/// <summary>
		/// Overwrites existing feeder settings at line downloads.
		/// </summary>
   		[EnumMember] OverwriteFeederSettings = 512,
		/// <summary>
		/// Information only flag about if the lot size was calculated incomplete in a multi-machine LCS setup.
		/// </summary>
   		[EnumMember] LotSizeContinue = 1024,
		/// <summary>
		/// If this flag is set feeder settings will be upoloaded to the LCS at line download.
		/// </summary>
  		[EnumMember] AllowUploadFeederSettings = 2048,
		/// <summary>
		/// If this flag is set the changeover feasibility will be uploaded during the download even if the LCS 
        /// AUtomaticChangoverFeasibilityUpdate switch is OFF.
		/// </summary>
   		[EnumMember] UpdateActualSetupDuringDownload = 4096,
		/// <summary>
		/// If this flag is set machines will restore their previous optimized setup during setup change.
		/// rather than contain a speculative setup that might have to discarded ( e.g. in case of dry run ).
		/// </summary>
        [EnumMember] RestorePreviousOptimizedSetupAfterSetupChange = 8192,
        /// <summary>
        /// Reserved
        /// </summary>
        [EnumMember] Reserved   = 16384,
        /// <summary>
        /// Reserved through Reserved10 take bits 14 to 21 (16384 to 2097152). A new option needs a
        /// bit not already listed, or combined values can no longer be told apart.
        /// </summary>
        [EnumMember] Reserved4  = 32768,
        [EnumMember] Reserved5  = 65536,
        [EnumMember] Reserved6  = 131072,
        [EnumMember] Reserved7  = 262144,
        [EnumMember] Reserved8  = 524288,
        [EnumMember] Reserved9  = 1048576,
        [EnumMember] Reserved10 = 2097152
	}
    #endregion // DownloadProcessingOptions

    #region class DownloadResults
    // //////////////////////////////////////////////////////////////////////
    //    Name : DownloadResults
    //  <summary>
    //   Reports the download results per station
    //  </summary>
    // //////////////////////////////////////////////////////////////////////
    [DataContract( // Do not change!
            Namespace = @"http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Service" // Do not change!
    )] // Do not change! /////////////////////// Class Header ///////////////////////////////////////////////////
    [FlagsAttribute] 
	public enum DownloadResults 
	{
        /// <summary>
        /// Failed is zero and means no stage bit is set, so HasFlag(Failed) is true for every
        /// value. Test for Failed with equality instead.
        /// </summary>
        [EnumMember] Failed      = 0,
        /// <summary>
        /// Stage bits combine. A station that passed integrity check and data preparation reports 1
        /// | 2 = 3.
        /// </summary>
        [EnumMember] IntegrityCheckOk = 1,
        /// <summary>
        /// Data is ok for transmission.
        /// </summary>
		[EnumMember] DataPreparationOk    = 2,
		/// <summary>
		/// Data transmission has been done - whether succeed or not is unknown.
		/// </summary>
		[EnumMember] DataTransmissionOk   = 4,
		[EnumMember] Reserved1  = 5,
		[EnumMember] Reserved2  = 6,
        [EnumMember] Reserved3  = 7,
        [EnumMember] Reserved4  = 8,
        [EnumMember] Reserved5  = 9
 	} 
    #endregion // DownloadResults

    #region class IntegrityCheckMode
    // //////////////////////////////////////////////////////////////////////
    //    Name : IntegrityCheckMode
    //  <summary>
    //   Describes integrity check modes.
    //  </summary>
    // //////////////////////////////////////////////////////////////////////
    [DataContract( // Do not change!
            Namespace = @"http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Service" // Do not change!
    )] // Do not change! /////////////////////// Class Header ///////////////////////////////////////////////////
	public enum IntegrityCheckMode
	{
		/// <summary>
		/// None is zero and is the value of an unset field.
		/// </summary>
		[EnumMember] None,
        /// <summary>
        /// Ordinal modes, not flags: WarnOnly is 1, AllowHeadstepRecalcuation is 2,
        /// ForceHeadstepRecalculation is 3.
        /// </summary>
        [EnumMember] WarnOnly,
        [EnumMember] AllowHeadstepRecalcuation,
        [EnumMember] ForceHeadstepRecalculation,
		/// <summary>
		/// Reserved1 to Reserved5 hold 4 to 8. Their names are on the wire, so they stay as they
		/// are.
		/// </summary>
		[EnumMember] Reserved1,
        [EnumMember] Reserved2,
        [EnumMember] Reserved3,
        [EnumMember] Reserved4,
        [EnumMember] Reserved5
	}
    #endregion // IntegrityCheckMode

    #region class IntegrityCheckModeForRepartitioning
    // //////////////////////////////////////////////////////////////////////
    //    Name : IntegrityCheckModeForRepartitioning
    // //////////////////////////////////////////////////////////////////////
    [DataContract( // Do not change!
            Namespace = @"http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Service" // Do not change!
    )] // Do not change! /////////////////////// Class Header ///////////////////////////////////////////////////
	public enum IntegrityCheckModeForRepartitioning
	{
		/// <summary>
		/// Numbering starts at 1, so AvoidRepartitioning is 2, AvoidRepartitioningAndKeepSequence
		/// is 3 and FindBestResult is 4. Zero has no member, and a zero value cannot be serialized.
		/// </summary>
		[EnumMember] AllowRepartitioning = 1,
        [EnumMember] AvoidRepartitioning,
        [EnumMember] AvoidRepartitioningAndKeepSequence,
        [EnumMember] FindBestResult,
        /// <summary>
        /// Because numbering starts at 1, Reserved1 to Reserved5 hold 5 to 9.
        /// </summary>
        [EnumMember] Reserved1,
        [EnumMember] Reserved2,
        [EnumMember] Reserved3,
        [EnumMember] Reserved4,
        [EnumMember] Reserved5
	}
    #endregion // IntegrityCheckModeForRepartitioning

    #region class IntegrityCheckResult
    // //////////////////////////////////////////////////////////////////////
    //    Name : IntegrityCheckResult
    // //////////////////////////////////////////////////////////////////////
    [DataContract( // Do not change!
            Namespace = @"http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Service" // Do not change!
    )] // Do not change! /////////////////////// Class Header ///////////////////////////////////////////////////
	public enum IntegrityCheckResult
	{
		/// <summary>
		/// SwitchedOff is zero, so an unset result reads as the check being switched off rather
		/// than as any verdict on the data.
		/// </summary>
		[EnumMember] SwitchedOff,
        [EnumMember] DataOk,
		/// <summary>
		/// Headsteps have been recalculated.
		/// </summary>
        [EnumMember] DataOkHeadstepsRecalculated,
		/// <summary>
		/// Error, headsteps produce problems and cannot be recalculated.
		/// </summary>
        [EnumMember] DataNotOk,
		/// <summary>
		/// Headsteps produce problems and should be recalculated.
		/// </summary>
        [EnumMember] DataNotOkHeadstepRecalculationRecommended,
        /// <summary>
        /// Reserved1 to Reserved5 follow DataNotOkHeadstepRecalculationRecommended (4) as 5 to 9.
        /// Since names go on the wire, they keep their names once clients use them.
        /// </summary>
        [EnumMember] Reserved1,
        [EnumMember] Reserved2,
        [EnumMember] Reserved3,
        [EnumMember] Reserved4,
        [EnumMember] Reserved5
	}
    #endregion // IntegrityCheckResult

    #region class MessageLevel
    // //////////////////////////////////////////////////////////////////////
    //    Name : MessageLevel
    //  <summary>
    //   Log/message levels
    //  </summary>
    // //////////////////////////////////////////////////////////////////////
    [DataContract( // Do not change!
            Namespace = @"http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Service" // Do not change!
    )] // Do not change! /////////////////////// Class Header ///////////////////////////////////////////////////
	public enum MessageLevel
	{
		/// <summary>
		/// No messages, no logging
		/// </summary>
		[EnumMember] None,

		/// <summary>
		/// Debugging, log nearly everything, detailed messages
		/// </summary>
   		[EnumMember] Debug,

		/// <summary>
		/// Information, brief messages
		/// </summary>
    		[EnumMember] Info,

		/// <summary>
		/// Warning, check this
		/// </summary>
   		[EnumMember] Warning,

		/// <summary>
		/// Error, check it immediately
		/// </summary>
   		[EnumMember] Error,

		/// <summary>
		/// Something is going wrong, check it immediately
		/// </summary>
   		[EnumMember] FatalError,
        /// <summary>
		/// RESERVED
		/// </summary>
        [EnumMember] Reserved1,
        /// <summary>
		/// RESERVED
		/// </summary>
        [EnumMember] Reserved2,
        /// <summary>
		/// RESERVED
		/// </summary>
        [EnumMember] Reserved3,
        /// <summary>
		/// RESERVED
		/// </summary>
        [EnumMember] Reserved4,
        /// <summary>
		/// RESERVED
		/// </summary>
        [EnumMember] Reserved5
	}
    #endregion // MessageLevel

    #region class StationwiseDownloadState
    // //////////////////////////////////////////////////////////////////////
    //    Name : StationwiseDownloadState
    /// <summary>
    /// Describes the StationwiseDownloadState IDU enumeration.
    /// </summary>
    // //////////////////////////////////////////////////////////////////////
    [DataContract( // Do not change!
            Namespace = @"http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Service" // Do not change!
    )] // Do not change! /////////////////////// Class Header ///////////////////////////////////////////////////
    public enum StationwiseDownloadState
    {
        /// <summary>
        /// No download ongoing -> first idu
        /// </summary>
        [EnumMember] Inactive = 0,
        /// <summary>
        /// Download status received
        /// </summary>
        [EnumMember] Requested = 1,
        /// <summary>
        /// Next station Download started.
        /// </summary>
        [EnumMember] Started = 2,
        /// <summary>
        /// Station DL successfully finished
        /// </summary>
        [EnumMember] Finished = 3,
        /// <summary>
        /// Station idu aborted.
        /// </summary>
        [EnumMember] Aborted = 4,
        /// <summary>
        /// Values are explicit, so inserting a state above does not shift existing numbers.
        /// Reserved1 to Reserved5 hold 5 to 9.
        /// </summary>
        [EnumMember] Reserved1 = 5,
        [EnumMember] Reserved2 = 6,
        [EnumMember] Reserved3 = 7,
        [EnumMember] Reserved4 = 8,
        [EnumMember] Reserved5 = 9
    }
    #endregion // StationwiseDownloadState

    #region class Subsystem
    // //////////////////////////////////////////////////////////////////////
    //    Name : Subsystem
    //  <summary>
    //   Subsystem enumeration
    //  </summary>
    // //////////////////////////////////////////////////////////////////////
    [DataContract( // Do not change!
            Namespace = @"http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Service" // Do not change!
    )] // Do not change! /////////////////////// Class Header ///////////////////////////////////////////////////
	public enum Subsystem
	{
		/// <summary>
		/// General LCS
		/// </summary>
		[EnumMember] LineControlServer,

		/// <summary>
		/// Integrity Check Subsystem
		/// </summary>
		[EnumMember] IntegrityCheck,

		/// <summary>
		/// Next manufactured data cache
		/// </summary>
		[EnumMember] NextManufacturedDataCache,

        /// <summary>
		/// RESERVED
		/// </summary>
        [EnumMember] Reserved1,
        /// <summary>
		/// RESERVED
		/// </summary>
        [EnumMember] Reserved2,
        /// <summary>
		/// RESERVED
		/// </summary>
        [EnumMember] Reserved3,
        /// <summary>
		/// RESERVED
		/// </summary>
        [EnumMember] Reserved4,
        /// <summary>
		/// RESERVED
		/// </summary>
        [EnumMember] Reserved5
	}
    #endregion // Subsystem

    #region class UpdateModeComponentLibrary
    // //////////////////////////////////////////////////////////////////////
    //    Name : UpdateModeComponentLibrary
    // //////////////////////////////////////////////////////////////////////
    [DataContract( // Do not change!
            Namespace = @"http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Service" // Do not change!
    )] // Do not change! /////////////////////// Class Header ///////////////////////////////////////////////////
    public enum UpdateModeComponentLibrary
    {
        /// <summary>
        /// DontUpdateLibrary is zero, so an unset field means no library update.
        /// </summary>
        [EnumMember] DontUpdateLibrary,
        /// <summary>
        /// UpdateComponentShapeLibrary is 2. The modes are exclusive choices, not bits to combine.
        /// </summary>
        [EnumMember] UpdateComponentLibrary,
        [EnumMember] UpdateComponentShapeLibrary,
        [EnumMember] Reserved1,
        [EnumMember] Reserved2,
        [EnumMember] Reserved3,
        [EnumMember] Reserved4,
        [EnumMember] Reserved5,
    }
    #endregion // UpdateModeComponentLibrary
}
