/*
 * Defines the WCF data contracts that line-control calls exchange: requests to continue or stop a
 * line, to query a station's line status or to download a production schedule, plus the results,
 * reports and nested download messages that come back. Every type uses one XML namespace. Each
 * overrides ToString to build a one-line log text through AppendFormatSafe inside a try block, so
 * a failing step cuts the text short instead of throwing. Several requests carry both a numeric
 * OID and a path for the same object, and an OID above zero is preferred over the path.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Utilities;
using System.Text;

namespace Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data
{
	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Data")]
	public class DownloadMessage
	{
		/// <summary>
		/// Stores the arguments as given, with no checks; subMessages may be null, and each item is
		/// itself a DownloadMessage, so messages can nest to any depth.
		/// </summary>
		public DownloadMessage(MessageLevel level, Subsystem subsystem, int id, string strText, 
			List<DownloadMessage> subMessages, DateTime dateTime)
		{
			Level = level;
			Subsystem = subsystem;
			Id = id;
			Text = strText;
			SubMessages = subMessages;
			DateTime = dateTime;
		}

		[DataMember]
		public MessageLevel Level { get; set; }

		[DataMember]
		public Subsystem Subsystem { get; set; }

		[DataMember]
		public int Id { get; set; }

		[DataMember]
		public string Text { get; set; }

		[DataMember]
		public List<DownloadMessage> SubMessages { get; set; }

		[DataMember]
		public DateTime DateTime { get; set; }

		/// <summary>
		/// Any exception raised while appending, for example from SubMessages.Log(), is swallowed
		/// by the empty catch, and the text built up to that point is returned.
		/// </summary>
		public override string ToString()
		{
			StringBuilder bld = new StringBuilder();
			try
			{
				bld.AppendFormatSafe("Level: '{0}',", Level);
				bld.AppendFormatSafe(", Subsystem: '{0}',", Subsystem);
				bld.AppendFormatSafe(", Id: '{0}',", Id);
				bld.AppendFormatSafe(", Text: '{0}',", Text);
				bld.AppendFormatSafe(", DateTime: '{0}',", DateTime);
				bld.AppendFormatSafe(", SubMessages: '{0}'", SubMessages.Log());			
			}
			catch { }
			return bld.ToString();
		}

		#region BSO

		/// <summary>
		/// Casts the same list object to the non-generic IList, so changes made through it change
		/// SubMessages, and it yields null when SubMessages is null.
		/// </summary>
		public IList SubMessagesList
		{
			get { return (IList)SubMessages; }
		}
		/// <summary>
		/// Builds a new array on each read, so writing into that array leaves SubMessages
		/// unchanged.
		/// </summary>
		public DownloadMessage[] SubMessagesArray
		{
			get { return SubMessages.ToArray(); }
		}

		#endregion
	}

	/// <summary>
	/// <b>ContinueLineRequest</b>
	/// * Input:
	/// <list type="">
	/// <item><b>SubLineSelection</b>: 0 for placer, 1 for printer
	/// </item>
	/// <item><b>LineFullPath</b>: Name of Line which is to be continued
	/// </item>
	/// </list>
	/// </summary>
	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Data")]
	public class ContinueLineRequest
	{
		/// <summary>
		/// Zero selects the placer sub-line; ToString labels every other value as printer, so 1 and
		/// 2 both log as "Printer".
		/// </summary>
		[DataMember]
		public int SubLineSelection;
		[DataMember]
		public string LineFullPath;
		/// <summary>
		/// Any value above zero takes precedence over LineFullPath; 0 or a negative value means the
		/// path is used instead.
		/// </summary>
		[DataMember]
		public int LineOID;

		/// <summary>
		/// Decides which identifier ToString logs: with LineOID 42 it writes "LineOID: '42'" and
		/// omits the path, and with LineOID 0 it writes LineFullPath instead.
		/// </summary>
		public bool UsePLineOID
		{
			get { return LineOID > 0; }
		}

		/// <summary>
		/// The Right default applies only to instances created in code; DataContractSerializer does
		/// not run field initializers, so a message without Lanes deserializes with the enum's zero
		/// value.
		/// </summary>
		[DataMember]
		public ConveyorLanes Lanes = ConveyorLanes.Right;

		/// <summary>
		/// Logs exactly one line identifier, chosen by UsePLineOID, followed by the sub-line name
		/// and the lanes.
		/// </summary>
		public override string ToString()
		{
			StringBuilder bld = new StringBuilder();
			try
			{
				if (UsePLineOID)
				{
					bld.AppendFormatSafe("LineOID: '{0}', ", LineOID);
				} else
				{
					bld.AppendFormatSafe("LineFullPath: '{0}', ", LineFullPath);
				}
				bld.AppendFormatSafe(", SubLineSelection: '{0}', ", (SubLineSelection == 0) ? "Placer" : "Printer");
				bld.AppendFormatSafe(", Lanes: '{0}', ", Lanes);
			}
			catch { }
			return bld.ToString();
		}
	}
	
	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Data")]
	public class ContinueLineResult
	{
		[DataMember()]
		public bool Succeeded { get; set; }

		public override string ToString()
		{
			StringBuilder bld = new StringBuilder();
			try
			{
				bld.AppendFormatSafe("Succeeded: '{0}',", Succeeded);
			}
			catch { }
			return bld.ToString();
		}
	}

	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Data")]
	public class StopLineResult
	{
		[DataMember()]
		public bool Succeeded { get; set; }

		public override string ToString()
		{
			StringBuilder bld = new StringBuilder();
			try
			{
				bld.AppendFormatSafe("Succeeded: '{0}',", Succeeded);
			}
			catch { }
			return bld.ToString();
		}
	}

	/// <summary>
	/// <b>StopLineRequest</b>
	/// * Input:
	/// <list type="">
	/// <item><b>SubLineSelection</b>: 0 for placer, 1 for printer
	/// </item>
	/// </list>
	/// </summary>
	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Data")]
	public class StopLineRequest
	{
		[DataMember]
		public int SubLineSelection;
		[DataMember]
		public string LineFullPath;
		/// <summary>
		/// Above zero, this takes precedence over LineFullPath in UsePLineOID and in ToString.
		/// </summary>
		[DataMember]
		public int LineOID;

		public bool UsePLineOID
		{
			get { return LineOID > 0; }
		}

		/// <summary>
		/// As in ContinueLineRequest, this default is not applied by the serializer when the member
		/// is absent from a message.
		/// </summary>
		[DataMember()]
		public ConveyorLanes Lanes = ConveyorLanes.Right;
		public override string ToString()
		{
			StringBuilder bld = new StringBuilder();
			try
			{
				if (UsePLineOID)
				{
					bld.AppendFormatSafe("LineOID: '{0}', ", LineOID);
				} else
				{
					bld.AppendFormatSafe("LineFullPath: '{0}', ", LineFullPath);
				}
				bld.AppendFormatSafe(", SubLineSelection: '{0}', ", (SubLineSelection == 0) ? "Placer" : "Printer");
				bld.AppendFormatSafe(", Lanes: '{0}', ", Lanes);
			}
			catch { }
			return bld.ToString();
		}
	}

	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Data")]
	public class GetLineStatusForStationRequest
	{
		[DataMember()]
		public string LineFullPath;
		[DataMember()]
		public int LineOID;
		[DataMember()]
		public string StationFullPath;
		/// <summary>
		/// Read only when UseStationIndexInLine is true; that flag wins over both StationOID and
		/// StationFullPath.
		/// </summary>
		[DataMember()]
		public int StationIndexInLine;
		[DataMember()]
		public int StationOID;
		[DataMember()]
		public bool UseStationIndexInLine;
		/// <summary>
		/// Order = 1 puts ObjectType after all the unordered members on the wire, which are written
		/// first in alphabetical order.
		/// </summary>
		[DataMember(Order = 1)]
		public string ObjectType;

		public bool UseLineOID
		{
			get { return LineOID > 0; }
		}

		/// <summary>
		/// A StationOID above zero counts only when UseStationIndexInLine is false.
		/// </summary>
		public bool UseStationOID
		{
			get { return StationOID > 0; }
		}

		/// <summary>
		/// Station precedence is the index when the flag is set, else an OID above zero, else the
		/// path, and ObjectType is logged only with the path. For example, flag false, StationOID 0
		/// and path "L1/S2" log StationFullPath and ObjectType.
		/// </summary>
		public override string ToString()
		{
			StringBuilder bld = new StringBuilder();
			try
			{
				if (UseLineOID)
				{
					bld.AppendFormatSafe("LineOID: '{0}', ", LineOID);
				} else
				{
					bld.AppendFormatSafe("LineFullPath: '{0}', ", LineFullPath);
				}

				if (UseStationIndexInLine)
				{
					bld.AppendFormatSafe(", StationIndexInLine: '{0}', ", StationIndexInLine);
				} else
					if (UseStationOID)
					{
						bld.AppendFormatSafe(", StationOID: '{0}', ", StationOID);
					} else
					{
						bld.AppendFormatSafe(", StationFullPath: '{0}', ", StationFullPath);
						bld.AppendFormatSafe(", ObjectType: '{0}', ", ObjectType);
					}
			}
			catch { }
			return bld.ToString();
		}
	}

	/// <summary>
	/// The explicit Name equals the class name, so the contract name on the wire stays the same
	/// even if the class is renamed.
	/// </summary>
	[DataContract(Name="SetupDownloadReport", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Data")]
	public class SetupDownloadReport
	{
		/// <summary>
		/// Path and OID pairs identify the line, the device and the device setup.
		/// </summary>
		[DataMember()]
		public DateTime DownloadTime;
		[DataMember()]
		public string LinePath;
		[DataMember()]
		public int LineOID;
		[DataMember()]
		public string FullyTypedDevicePath;
		[DataMember()]
		public int DeviceOID;
		[DataMember()]
		public string ServiceComputer;
        [DataMember()]
        public string FullyTypedDeviceSetupPath;
        [DataMember()]
        public int DeviceSetupOID;

        /// <summary>
        /// Logs every member in a fixed order, starting with ServiceComputer, and logs both halves
        /// of each path and OID pair without choosing between them.
        /// </summary>
        public override string ToString()
		{
			StringBuilder bld = new StringBuilder();
			try
			{
                bld.AppendFormatSafe("ServiceComputer: '{0}',", ServiceComputer);
                bld.AppendFormatSafe(", DownloadTime: '{0}',", DownloadTime);
                bld.AppendFormatSafe(", LinePath: '{0}',", LinePath);
                bld.AppendFormatSafe(", LineOID: '{0}'", LineOID);
                bld.AppendFormatSafe(", FullyTypedDevicePath: '{0}',", FullyTypedDevicePath);
                bld.AppendFormatSafe(", DeviceOID: '{0}'", DeviceOID);
                bld.AppendFormatSafe(", FullyTypedDeviceSetupPath: '{0}'", FullyTypedDeviceSetupPath);
                bld.AppendFormatSafe(", DeviceSetupOID: '{0}'", DeviceSetupOID);
			}
			catch { }
			return bld.ToString();
		}
	}

	[DataContract(Name="DownloadReport", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Data")]
	public class DownloadReport
	{
		/// <summary>
		/// The wire order follows data contract rules: members without Order come first
		/// alphabetically, then the Order = 1 OIDs, then FullyTypedDevicePath with Order = 2.
		/// </summary>
		[DataMember()]
		public DateTime DownloadTime;
		[DataMember()]
		public string JobName;
		[DataMember(Order = 1)]
		public int JobOID;
		[DataMember()]
		public ConveyorLanes Lanes;
		[DataMember()]
		public string LineName;
		[DataMember(Order = 1)]
		public int LineOID;
		[DataMember()]
		public string ProductionScheduleElementId;
		[DataMember()]
		public string ProductionScheduleName;
		[DataMember(Order = 1)]
		public int ProductionScheduleOID;
		[DataMember()]
		public string RecipeName;
		[DataMember(Order = 1)]
		public int RecipeOID;
		[DataMember()]
		public string ServiceComputer;
		[DataMember()]
		public string StationName;
		[DataMember(Order = 1)]
		public int StationOID;
		[DataMember(Order = 2)]
		public string FullyTypedDevicePath;

		/// <summary>
		/// Logs each name next to its OID; FullyTypedDevicePath is not part of the text.
		/// </summary>
		public override string ToString()
		{
			StringBuilder bld = new StringBuilder();
			try
			{
                bld.AppendFormatSafe("ServiceComputer: '{0}',", ServiceComputer);
                bld.AppendFormatSafe(", DownloadTime: '{0}',", DownloadTime);
                bld.AppendFormatSafe(", LineName: '{0}',", LineName);
                bld.AppendFormatSafe(", LineOID: '{0}'", LineOID);
                bld.AppendFormatSafe(", StationName: '{0}',", StationName);
                bld.AppendFormatSafe(", StationOID: '{0}'", StationOID);
                bld.AppendFormatSafe(", Lanes: '{0}',", Lanes);
                bld.AppendFormatSafe(", JobName: '{0}'", JobName);
                bld.AppendFormatSafe(", JobOID: '{0}'", JobOID);
                bld.AppendFormatSafe(", RecipeName: '{0}'", RecipeName);
                bld.AppendFormatSafe(", RecipeOID: '{0}'", RecipeOID);
                bld.AppendFormatSafe(", ProductionScheduleName: '{0}'", ProductionScheduleName);
                bld.AppendFormatSafe(", ProductionScheduleOID: '{0}'", ProductionScheduleOID);
                bld.AppendFormatSafe(", ProductionScheduleElementId: '{0}'", ProductionScheduleElementId);
			}
			catch { }
			return bld.ToString();
		}
	}

    /// <summary>
    /// DownloadRequest
    /// * Input:
    /// <list type="">
    /// <item><b>ProductionScheduleElementIndex</b>: Production Schedule Element index. 
    /// </item>
    /// <item><b>ProductionScheduleFullPath</b>: Full path name of the Production Schedul
    /// </item>
    /// <item><b>SubLineSelection</b>: Placer or Printer
    /// </item>
    /// </list>
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Data")]
    public class DownloadRequest
    {
        [DataMember()]
        public bool AddMissingComponents;	        // add missing components to download, TRUE = yes
        [DataMember()]
        public DownloadProcessingOptions DownloadOptions;	    
        [DataMember()]
        public IntegrityCheckMode IntegrityCheckMode;	                    
        [DataMember()]
        public UpdateModeComponentLibrary MissingFeedersMode;
        [DataMember()]
        public string ProductionScheduleElementIdLeft;
        [DataMember()]
        public string ProductionScheduleElementIdRight;
        [DataMember()]
        public int ProductionScheduleElementIndexLeft;
        [DataMember()]
        public int ProductionScheduleElementIndexRight;
        [DataMember()]
        public string ProductionScheduleFullPath;
        [DataMember()]
        public int ProductionScheduleOID;
        [DataMember()]
        public bool RestrictDownloadOrder;
        /// <summary>
        /// The Order = 1 and Order = 2 groups follow every unordered member on the wire, each group
        /// sorted alphabetically, so SubLineSelection and LotsizeMode come last.
        /// </summary>
        [DataMember(Order = 1)]
        public bool MachineResourceCheckAlsoDuringDownload;
        [DataMember(Order = 1)]
        public bool MachineResourceCheckHeads;
        [DataMember(Order = 1)]
        public bool MachineResourceCheckNozzles;
        [DataMember(Order = 1)]
        public bool OrderNumberRequiredForDownload;
        [DataMember(Order = 2)]
        public int SubLineSelection; // placer (0) or printer (1)
        [DataMember(Order = 2)]
        public int LotsizeMode;
        /// <summary>
        /// The FindBestResult default here and the Right default below hold only for objects built
        /// in code, not for members missing from a deserialized message.
        /// </summary>
        [DataMember()]
        public IntegrityCheckModeForRepartitioning ICRepMode = IntegrityCheckModeForRepartitioning.FindBestResult;

        [DataMember()]
        public ConveyorLanes Lanes = ConveyorLanes.Right;

        /// <summary>
        /// An OID above zero selects the schedule by OID, and ToString then leaves out
        /// ProductionScheduleFullPath.
        /// </summary>
        public bool UseProductionScheduleOID
        {
            get { return ProductionScheduleOID > 0; }
        }

        /// <summary>
        /// A non-null, non-empty id takes precedence over ProductionScheduleElementIndexLeft; an
        /// empty string counts as absent, so "" falls back to the index.
        /// </summary>
        public bool UseProductionScheduleElementIdLeft
        {
            get { return ( ! string.IsNullOrEmpty(ProductionScheduleElementIdLeft)); }
        }

        public bool UseProductionScheduleElementIdRight
        {
            get { return (!string.IsNullOrEmpty(ProductionScheduleElementIdRight)); }
        }

        /// <summary>
        /// Logs the schedule identifier, then the right element, then the left element, each by id
        /// or index as the Use properties choose, followed by every option. For example, OID 0,
        /// IdRight "E7" and IdLeft null log the full path, ProductionScheduleElementIdRight 'E7'
        /// and the left index.
        /// </summary>
        public override string ToString()
        {
            StringBuilder bld = new StringBuilder();
            try
            {
                if (UseProductionScheduleOID)
                {
                    bld.AppendFormatSafe("ProductionScheduleOID: '{0}', ", ProductionScheduleOID);
                }
                else
                {
                    bld.AppendFormatSafe("ProductionScheduleFullPath: '{0}', ", ProductionScheduleFullPath);
                }
                if (UseProductionScheduleElementIdRight)
                {
                    bld.AppendFormatSafe(", ProductionScheduleElementIdRight: '{0}', ", ProductionScheduleElementIdRight);
                }
                else
                {
                    bld.AppendFormatSafe(", ProductionScheduleElementIndexRight: '{0}', ", ProductionScheduleElementIndexRight);
                }
                if (UseProductionScheduleElementIdLeft)
                {
                    bld.AppendFormatSafe(", ProductionScheduleElementIdLeft: '{0}', ", ProductionScheduleElementIdLeft);
                }
                else
                {
                    bld.AppendFormatSafe(", ProductionScheduleElementIndex: '{0}', ", ProductionScheduleElementIndexLeft);
                }
                bld.AppendFormatSafe(", SubLineSelection: '{0}', ", (SubLineSelection == 0) ? "Placer" : "Printer");
                bld.AppendFormatSafe(", Lanes: '{0}', ", Lanes);
                bld.AppendFormatSafe(", IntegrityCheckMode: '{0}', ", IntegrityCheckMode);
                bld.AppendFormatSafe(", ICRepMode: '{0}', ", ICRepMode);
                bld.AppendFormatSafe(", DownloadOptions: '{0}', ", DownloadOptions);
                bld.AppendFormatSafe(", AddMissingComponents: '{0}', ", AddMissingComponents);
                bld.AppendFormatSafe(", MissingFeedersMode: '{0}', ", MissingFeedersMode);
                bld.AppendFormatSafe(", RestrictDownloadOrder: '{0}', ", RestrictDownloadOrder);
                bld.AppendFormatSafe(", MachineResourceCheckAlsoDuringDownload: '{0}', ", MachineResourceCheckAlsoDuringDownload);
                bld.AppendFormatSafe(", MachineResourceCheckHeads: '{0}', ", MachineResourceCheckHeads);
                bld.AppendFormatSafe(", MachineResourceCheckNozzles: '{0}', ", MachineResourceCheckNozzles);
                bld.AppendFormatSafe(", LotSizeMode: '{0}'", LotsizeMode);
            }
            catch { }
            return bld.ToString();
        }
       
    }
}
