/*
 * Defines the payloads that optimizer events carry as data contracts, one class per kind of
 * report: progress, state, completion, results and session end, each in a plain and a
 * Cluster-prefixed form. Every class derives from OptArgsBase, so each payload names the client
 * instance it belongs to, and DataContractSerializer writes that inherited member before the
 * derived ones. The classes hold no logic, and each public constructor just copies its arguments
 * into public fields. No DataMember sets a Name, so field names are the element names on the wire,
 * and renaming a field changes the contract other endpoints expect.
 */
namespace Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.Events
{
	using Cyretix.As.Oib.Common.Utilities;
	using System.Collections.Generic;
	using System.CodeDom.Compiler;
	using System.Data.SqlTypes;
	using System.Runtime.Serialization;

	/// <summary>
	/// Root of every payload here; it adds only ClientInstanceId, which each derived constructor
	/// passes up.
	/// </summary>
	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Optimizer/Contracts/Data")]
	public class OptArgsBase
	{

        [DataMember]
        public string ClientInstanceId;

        /// <summary>
        /// Internal, so code outside this assembly cannot call it and builds payloads only through
        /// the derived public constructors. The id is stored as given, null or empty included,
        /// since nothing checks it.
        /// </summary>
        internal OptArgsBase(string strClientInstanceId)
        {
            ClientInstanceId = strClientInstanceId;
        }
    }

	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Optimizer/Contracts/Data")]
	public class ClusterOptCompleteArgs : OptArgsBase
	{

        /// <summary>
        /// An int rather than a bool; no value is given a meaning here, so it carries whatever the
        /// caller passed.
        /// </summary>
        [DataMember]
		public int Success;

        public ClusterOptCompleteArgs(int nSuccess, string strClientId) : base(strClientId)
        {
            Success = nSuccess;
        }
    }

	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Optimizer/Contracts/Data")]
	public class ClusterOptProgressArgs : OptArgsBase
	{

        [DataMember]
		public int Percent;

        [DataMember]
		public double RunTime;

        /// <summary>
        /// Parameters run run time, percent, client id; if both numbers are passed as ints,
        /// swapping them still compiles, because an int converts to double implicitly.
        /// </summary>
        public ClusterOptProgressArgs(double dRunTime, int nPercent, string strClientId) : base(strClientId)
        {
            RunTime = dRunTime;
            Percent = nPercent;
        }
    }

	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Optimizer/Contracts/Data")]
	public class ClusterOptStateArgs : OptArgsBase
	{

        [DataMember]
        public string Stringparam;

        [DataMember]
        public ClusterOptState StateCode;

        /// <summary>
        /// Pairs an enumerated state with a free-form string; neither is checked against the other
        /// here.
        /// </summary>
        public ClusterOptStateArgs(ClusterOptState stateCode, string stringparam, string strClientId) : base(strClientId)
        {
            StateCode = stateCode;
            Stringparam = stringparam;
        }
    }

	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Optimizer/Contracts/Data")]
	public class OptResultArgs : OptArgsBase
	{

        [DataMember]
        public double AverageUtilization;

        [DataMember]
        public global::Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.JobDataJob DetailedResults;

        [DataMember]
        public int ErrorCount;

        [DataMember]
        public int InfoCount;

        [DataMember]
        public bool OptimizationSuccessful;

        [DataMember]
        public List<global::Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.OptimizerMessage> OptimizerMessages;

        [DataMember]
        public int PlacementRate;

        [DataMember]
        public double ProductionTime;

        [DataMember]
        public string ResultComment;

        [DataMember]
        public double RunTime;

        [DataMember]
        public int WarningCount;

        /// <summary>
        /// Twelve positional parameters, with four ints in a row (placement rate, errors, warnings,
        /// infos), so a swapped argument compiles unnoticed; the client id sits tenth, not last.
        /// The message list and the detailed results are stored by reference, so changes the caller
        /// makes to that list afterwards show up in this payload.
        /// </summary>
        public OptResultArgs(double dRunTime, double dProductionTime, double dAverageUtilization, int nPlacementRate, int nErrorCount, int nWarningCount, int nInfoCount, string strResultComment, bool optimizationSuccessful, string strClientId, List<global::Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.OptimizerMessage> listOpimizerMessages, global::Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.JobDataJob detailedResults) : base(strClientId)
        {
            RunTime = dRunTime;
            ProductionTime = dProductionTime;
            AverageUtilization = dAverageUtilization;
            PlacementRate = nPlacementRate;
            ErrorCount = nErrorCount;
            WarningCount = nWarningCount;
            InfoCount = nInfoCount;
            ResultComment = strResultComment;
            OptimizationSuccessful = optimizationSuccessful;
            OptimizerMessages = listOpimizerMessages;
            DetailedResults = detailedResults;
        }
    }

	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Optimizer/Contracts/Data")]
	public class OptStateArgs : OptArgsBase
	{

        [DataMember]
        public bool IsStopPossible;

        [DataMember]
        public OptKernelState StateCode;

        [DataMember]
        public string StateComment;

        /// <summary>
        /// IsStopPossible comes third, between the comment and the client id; named arguments keep
        /// a bare true or false from landing in the wrong place.
        /// </summary>
        public OptStateArgs(OptKernelState stateCode, string strStateComment, bool bIsStopPossible, string strClientId) : base(strClientId)
        {
            StateCode = stateCode;
            StateComment = strStateComment;
            IsStopPossible = bIsStopPossible;
        }
    }

	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Optimizer/Contracts/Data")]
	public class ClusterOptResultErrorCountArgs : OptArgsBase
	{

        [DataMember]
		public int ErrorCount;

        [DataMember]
		public int InfoCount;

        [DataMember]
		public double RunTime;

        [DataMember]
		public int WarningCount;

        [DataMember]
		public bool WriteOK;

        /// <summary>
        /// Three int counts follow the run time in a row, so passing errors and warnings in the
        /// wrong order compiles without complaint.
        /// </summary>
        public ClusterOptResultErrorCountArgs(double dRunTime, int nErrorCount, int nWarningCount, int nInfoCount, bool bWriteOK, string strClientId) : base(strClientId)
        {
            RunTime = dRunTime;
            ErrorCount = nErrorCount;
            WarningCount = nWarningCount;
            InfoCount = nInfoCount;
            WriteOK = bWriteOK;
        }
    }

	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Optimizer/Contracts/Data")]
	public class ClusterOptResultArgs : OptArgsBase
	{

        /// <summary>
        /// Holds XML as a plain string; nothing here parses or validates it, so the text reaches
        /// the receiver exactly as passed.
        /// </summary>
        [DataMember]
        public string XmlCharacteristics;

        public ClusterOptResultArgs(string strXmlCharacteristics, string strClientId) : base(strClientId)
        {
            XmlCharacteristics = strXmlCharacteristics;
        }
    }

	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Optimizer/Contracts/Data")]
	public class ClusterOptSessionTerminatedArgs : OptArgsBase
	{
        /// <summary>
        /// Adds no members, so on the wire it carries only the inherited ClientInstanceId, and the
        /// payload type alone marks the event.
        /// </summary>
        public ClusterOptSessionTerminatedArgs(string strClientId) : base(strClientId)
        {
        }
    }

	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Optimizer/Contracts/Data")]
	public class OptCompleteArgs : OptArgsBase
	{

        [DataMember]
		public bool Complete;

        public OptCompleteArgs(bool bComplete, string strClientId) : base(strClientId)
        {
            Complete = bComplete;
        }
    }

	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Optimizer/Contracts/Data")]
	public class OptProgressArgs : OptArgsBase
	{

        [DataMember]
        public double AverageUtilization;

        [DataMember]
		public int Percent;

        [DataMember]
		public int PlacementRate;

        [DataMember]
		public double ProductionTime;

        [DataMember]
		public double RunTime;

        [DataMember]
        public Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.OptProgressType OptProgressType;

        /// <summary>
        /// Unlike the other constructors, the progress kind is the first argument; the client id
        /// stays last.
        /// </summary>
        public OptProgressArgs(OptProgressType optProgressType, double dRunTime, int nPercent, double dProductionTime, double dAverageUtilization, int nPlacementRate, string strClientId) : base(strClientId)
        {
            this.OptProgressType = optProgressType;
            RunTime = dRunTime;
            Percent = nPercent;
            ProductionTime = dProductionTime;
            AverageUtilization = dAverageUtilization;
            PlacementRate = nPlacementRate;
        }
    }
}
