/*
 * Carries the outcome of a line download as a serializable data contract: a success flag,
 * exception text, a list of messages, per-lane integrity check results, missing items,
 * repartitioning flags, printer check results and line job guids. The read-only properties derive
 * a busy check, an untyped view and an array copy from the one DownloadMessages list. ToString
 * turns the instance into a single log line, choosing between the placer and printer groups by
 * SubLineSelection, and never throws.
 */
namespace Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;

    using Cyretix.As.Oib.Common.Utilities;



    /// <summary>
    /// No Name is given, so the contract name is the class name; renaming the class changes the
    /// wire contract.
    /// </summary>
    [DataContract(Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/LineControl/Contracts/Data")]
    public class DownloadResult
    {
        /// <summary>
        /// Members without an Order are written first, alphabetically, then ordered ones by
        /// ascending Order, so adding members with a higher Order keeps the existing layout.
        /// </summary>
        [DataMember]
        public bool Succeeded
        {
            get;
            set;
        }

        /// <summary>
        /// Initialized lists are empty for objects constructed in code, but DataContract
        /// deserialization skips initializers, so a received result may carry null here if the
        /// sender sent null.
        /// </summary>
        [DataMember(Order = 1)]
        public List<DownloadMessage> DownloadMessages
        {
            get;
            set;
        }
		= new List<DownloadMessage>();

        [DataMember]
        public string ExceptionMessage
        {
            get;
            set;
        }

        [DataMember]
        public IntegrityCheckResult ICResultRight
        {
            get;
            set;
        }

        [DataMember]
        public IntegrityCheckResult ICResultLeft
        {
            get;
            set;
        }

        [DataMember]
        public DownloadResults DetailedResults
        {
            get;
            set;
        }

        /// <summary>
        /// ToString reads this through Log() only in the placer branch, so a null list here cuts
        /// the summary short only when SubLineSelection is 0.
        /// </summary>
        [DataMember(Order = 2)]
        public List<MissingFeeder> MissingFeeders
        {
            get;
            set;
        }
		= new List<MissingFeeder>();

        [DataMember(Order = 2)]
        public List<string> MissingRecipeNames
        {
            get;
            set;
        }
		= new List<string>();

        /// <summary>
        /// Unlike the lists, this has no initializer and stays null until set.
        /// </summary>
        [DataMember(Order = 2)]
        public MissingComponents MissingComponents
        {
            get;
            set;
        }

        /// <summary>
        /// The four Order 3 members describe repartitioning and setup changes and are logged only
        /// when SubLineSelection is 0.
        /// </summary>
        [DataMember(Order = 3)]
        public bool PlacementPositionsRepartitionedLeft
        {
            get;
            set;
        }

        [DataMember(Order = 3)]
        public bool PlacementPositionsRepartitionedRight
        {
            get;
            set;
        }

        [DataMember(Order = 3)]
        public bool SetupChanged
        {
            get;
            set;
        }

        [DataMember(Order = 3)]
        public int RepartitioningErrorCode
        {
            get;
            set;
        }

        /// <summary>
        /// Plain integers for the printer side, logged instead of ICResultRight and ICResultLeft
        /// when SubLineSelection is nonzero.
        /// </summary>
        [DataMember(Order = 4)]
        public int PrinterIntegrityCheckResultRight
        {
            get;
            set;
        }

        [DataMember(Order = 4)]
        public int PrinterIntegrityCheckResultLeft
        {
            get;
            set;
        }

        /// <summary>
        /// Selects which result group ToString logs; it follows the same 0-for-placer convention as
        /// DownloadRequest.SubLineSelection, but nothing here copies it from the request.
        /// </summary>
        [DataMember(Order = 4)]
        public int SubLineSelection
        {
            get;
            set;
        }

        /// <summary>
        /// Logged before the subline-specific part, so it appears even when a later Log() call
        /// fails.
        /// </summary>
        [DataMember(Order = 26)]
        public OIDInfo MaxOIDInfo { get; set; }

        #region public: new properties

        /// <summary>
        /// Both guids are logged whatever SubLineSelection is; they default to null.
        /// </summary>
        [DataMember(Order = 27)]
        public string LineJobGuidRight { get; set; }

        [DataMember(Order = 27)]
        public string LineJobGuidLeft { get; set; }

        #endregion

        #region public: read only properties

        /// <summary>
        /// True when any message has Id 20115; a null list yields false rather than throwing.
        /// </summary>
        public bool FailedSinceServerIsBusy
        {
            get
            {
                // Reading the property once into a local means the null check and Any inspect the
                // same list.
                List<DownloadMessage> list = this.DownloadMessages;

                return list != null &&
                    list.Any(m => m.Id == 20115);
            }
        }

        /// <summary>
        /// Exposes the same list instance untyped, so changes through it affect DownloadMessages.
        /// </summary>
        public System.Collections.IList DownloadMessagesList
        {
            get
            {
                return this.DownloadMessages;
            }
        }

        /// <summary>
        /// Returns a copy; throws if DownloadMessages is null.
        /// </summary>
        public DownloadMessage[] DownloadMessagesArray
        {
            get
            {
                return this.DownloadMessages.ToArray();
            }
        }
        #endregion

        #region public: Object overrides

        public override string ToString()
        {
            var s = new System.Text.StringBuilder();
            // Any exception from formatting or Log() is swallowed so logging a result cannot fail;
            // whatever was appended before the failure is returned.
            try
            {
                s.AppendFormatSafe("Succeeded: '{0}',", this.Succeeded);
                s.AppendFormatSafe(", ExceptionMessage: '{0}',", this.ExceptionMessage);
                s.AppendFormatSafe(", DetailedResults: '{0}',", this.DetailedResults);
                s.AppendFormatSafe(", MaxOIDInfo: '{0}',", this.MaxOIDInfo);
                // SubLineSelection 0 (placer) logs the placement integrity checks, missing items
                // and repartitioning. Any other value logs only the printer check results.
                if (this.SubLineSelection == 0)
                {
                    s.AppendFormatSafe(", ICResultRight: '{0}',", this.ICResultRight);
                    s.AppendFormatSafe(", ICResultLeft: '{0}',", this.ICResultLeft);
                    s.AppendFormatSafe(", MissingComponents: '{0}'", this.MissingComponents);
                    s.AppendFormatSafe(", MissingFeeders: '{0}'", this.MissingFeeders.Log());
                    s.AppendFormatSafe(", MissingRecipeNames: '{0}'", this.MissingRecipeNames.Log());
                    s.AppendFormatSafe(", PlacementPositionsRepartitionedLeft: '{0}',", this.PlacementPositionsRepartitionedLeft);
                    s.AppendFormatSafe(", PlacementPositionsRepartitionedRight: '{0}',", this.PlacementPositionsRepartitionedRight);
                    s.AppendFormatSafe(", SetupChanged: '{0}',", this.SetupChanged);
                    s.AppendFormatSafe(", RepartitioningErrorCode: '{0}',", this.RepartitioningErrorCode);
                }
                else
                {
                    s.AppendFormatSafe(", PrinterIntegrityCheckResultRight: '{0}',", this.PrinterIntegrityCheckResultRight);
                    s.AppendFormatSafe(", PrinterIntegrityCheckResultLeft: '{0}',", this.PrinterIntegrityCheckResultLeft);
                }
                s.AppendFormatSafe(", LineJobGuidRight: '{0}',", this.LineJobGuidRight);
                s.AppendFormatSafe(", LineJobGuidLeft: '{0}',", this.LineJobGuidLeft);
                // Log() is called on the lists directly; if one is null the exception is swallowed
                // below and the summary ends early.
                s.AppendFormatSafe(", DownloadMessages: '{0}'", this.DownloadMessages.Log());
            }
            catch
            {
            }

            // For example, with SubLineSelection 0 and MissingFeeders null, the text stops after
            // the MissingComponents entry.
            return s.ToString();
        }
        #endregion
    }
}
