/*
 * Describes one registered display viewer: its identity, its own and its dispatcher's endpoint
 * addresses, host computer and IP addresses, and where its station sits in a line. The obsolete
 * constructor overloads chain down, filling in defaults, to the fifteen-argument constructor,
 * which sets the stored values. The parameterless and two-string constructors instead leave most
 * members unset and default IsStationViewer to true. The int OID properties proxy the long ones,
 * and the nullable members are paired with *Value getters that substitute defaults when no value
 * is stored.
 */
namespace Cyretix.As.Oib.DisplayService.Contracts.Data
{
	using System;
	using System.Collections.Generic;
	using System.Net;
	using System.Runtime.Serialization;
	using System.Text;
	using Cyretix.As.Oib.Common.Utilities;

	[DataContract(Name = "ViewerRegistration", Namespace = "http://www.siplace.com/OIB/2012/05/DisplayService/Contracts/Data"),]
	public class ViewerRegistration
	{
		[DataMember(Order = 1)]
		public bool? IsStationViewer;

		/// <summary>
		/// Passes isStationViewer true and stationType 1 to the thirteen-argument overload, which
		/// then adds the two position arguments.
		/// </summary>
		[System.Obsolete("Please use new constructor instead!")]
		public ViewerRegistration(Guid viewerGUID,
										string viewerAddress,
										string dispatcherAddress,
										string computerName,
										List<string> ipAddresses,
										string siplaceProStationPath,
										string siplaceProLinePath,
										string siplaceProDatabaseId,
										int siplaceProStationOID,
										int siplaceProLineOID,
										int indexInLine)
				: this(viewerGUID, viewerAddress, dispatcherAddress, computerName, ipAddresses,
						siplaceProStationPath, siplaceProLinePath, siplaceProDatabaseId,
						siplaceProStationOID, siplaceProLineOID, indexInLine, true, 1)
		{
		}

		[Obsolete("Please use new constructor instead!")]
		public ViewerRegistration(Guid viewerGUID,
										string viewerAddress,
										string dispatcherAddress,
										string computerName,
										List<string> ipAddresses,
										string siplaceProStationPath,
										string siplaceProLinePath,
										string siplaceProDatabaseId,
										int siplaceProStationOID,
										int siplaceProLineOID,
										int indexInLine,
										bool isStationViewer)
				: this(viewerGUID, viewerAddress, dispatcherAddress, computerName, ipAddresses,
						siplaceProStationPath, siplaceProLinePath, siplaceProDatabaseId,
						siplaceProStationOID, siplaceProLineOID, indexInLine, isStationViewer, 1)
		{
		}

		/// <summary>
		/// Fills DeviceInLinePosition with indexInLine + 1 and the vertical position with 1, the
		/// same values the *Value getters fall back to when these are unset; for example,
		/// indexInLine 2 gives position 3. The int OIDs widen implicitly to the long parameters.
		/// </summary>
		[Obsolete("Please use new constructor instead!")]
		public ViewerRegistration(Guid viewerGUID,
										string viewerAddress,
										string dispatcherAddress,
										string computerName,
										List<string> ipAddresses,
										string siplaceProStationPath,
										string siplaceProLinePath,
										string siplaceProDatabaseId,
										int siplaceProStationOID,
										int siplaceProLineOID,
										int indexInLine,
										bool isStationViewer,
										int? stationType)
				: this(viewerGUID, viewerAddress, dispatcherAddress, computerName, ipAddresses,
						siplaceProStationPath, siplaceProLinePath, siplaceProDatabaseId,
						siplaceProStationOID, siplaceProLineOID, indexInLine, isStationViewer, stationType,
						indexInLine + 1, 1)
		{
		}

		/// <summary>
		/// Starts as an empty list; the fifteen-argument constructor replaces it with the caller's
		/// list reference as given.
		/// </summary>
		[DataMember]
		public List<String> IPAddresses = new List<string>();

		/// <summary>
		/// Sets every stored member except IsSsiStationViewer, LastActive and
		/// MessagesDeliveredSuccessfully, which keep their type defaults unless the caller sets
		/// them later.
		/// </summary>
		public ViewerRegistration(Guid viewerGUID,
										string viewerAddress,
										string dispatcherAddress,
										string computerName,
										List<string> ipAddresses,
										string siplaceProStationPath,
										string siplaceProLinePath,
										string siplaceProDatabaseId,
										long siplaceProStationOID,
										long siplaceProLineOID,
										int indexInLine,
										bool isStationViewer,
										int? stationType,
										int? deviceInLinePosition,
										int? deviceVerticalPositionInLine)
		{
			this.ViewerGUID = viewerGUID.ToString();
			this.EndpointAddress = viewerAddress;
			this.DispatcherEndpointAddress = dispatcherAddress;

			this.ComputerName = computerName;
			this.IPAddresses = ipAddresses;
			this.SIPLACEProStationPath = siplaceProStationPath;
			this.SIPLACEProLinePath = siplaceProLinePath;
			this.SIPLACEProDatabaseId = siplaceProDatabaseId;
			this.SIPLACEProStationOID_Long = siplaceProStationOID;
			this.SIPLACEProLineOID_Long = siplaceProLineOID;
			this.SIPLACEProStationIndexInLine = indexInLine;
			this.IsStationViewer = isStationViewer;
			this.StationType = stationType;
			this.DeviceInLinePosition = deviceInLinePosition;
			this.DeviceVerticalPositionInLine = deviceVerticalPositionInLine;
		}

		/// <summary>
		/// The chained constructor sets all other members first, and the SSI flag is added
		/// afterwards.
		/// </summary>
		public ViewerRegistration(Guid viewerGUID,
								string viewerAddress,
								string dispatcherAddress,
								string computerName,
								List<string> ipAddresses,
								string siplaceProStationPath,
								string siplaceProLinePath,
								string siplaceProDatabaseId,
								long siplaceProStationOID,
								long siplaceProLineOID,
								int indexInLine,
								bool isStationViewer,
								int? stationType,
								int? deviceInLinePosition,
								int? deviceVerticalPositionInLine,
								bool isSsiStationViewer)
				: this(viewerGUID, viewerAddress, dispatcherAddress, computerName, ipAddresses,
						siplaceProStationPath, siplaceProLinePath, siplaceProDatabaseId,
						siplaceProStationOID, siplaceProLineOID, indexInLine, isStationViewer, stationType,
						deviceInLinePosition, deviceVerticalPositionInLine)
		{
			this.IsSsiStationViewer = isSsiStationViewer;
		}

		/// <summary>
		/// ViewerGUID stays null here, so Guid returns Guid.Empty until a value is assigned.
		/// </summary>
		public ViewerRegistration()
		{
			IsStationViewer = true;
		}

		/// <summary>
		/// Stores the GUID text without parsing it; a malformed value only shows up later, when
		/// Guid returns Guid.Empty.
		/// </summary>
		public ViewerRegistration(string viewerGUID,
											string viewerAddress)
		{
			this.ViewerGUID = viewerGUID;
			this.EndpointAddress = viewerAddress;
			IsStationViewer = true;
		}

		[DataMember]
		public String ComputerName { get; set; }

		//wif address of device
		[DataMember]
		public String EndpointAddress { get; set; }

		//wif address of dispatcher
		[DataMember]
		public string DispatcherEndpointAddress { get; set; }

		[DataMember]
		public String ViewerGUID { get; set; }

		[DataMember]
		public String SIPLACEProStationPath { get; set; }

		[DataMember]
		public String SIPLACEProLinePath { get; set; }

		[DataMember]
		public int SIPLACEProStationIndexInLine { get; set; }

		/// <summary>
		/// Int view over SIPLACEProStationOID_Long. The getter narrows with a cast, so in an
		/// unchecked context a value above Int32.MaxValue wraps; for example, 2147483648 reads as
		/// -2147483648. Both the int and long members are serialized and share one stored value.
		/// </summary>
		[DataMember]
		[Obsolete("Please use the new SIPLACEProStationOID_Long property instead.")]
		public int SIPLACEProStationOID
		{
			get
			{
				return (int) SIPLACEProStationOID_Long;
			}
			set
			{
				SIPLACEProStationOID_Long = value;
			}
		}

		/// <summary>
		/// Same narrowing int view over SIPLACEProLineOID_Long.
		/// </summary>
		[DataMember]
		[Obsolete("Please use the new SIPLACEProLineOID_Long property instead.")]
		public int SIPLACEProLineOID
		{
			get
			{
				return (int)SIPLACEProLineOID_Long;
			}
			set
			{
				SIPLACEProLineOID_Long = value;
			}
		}

		[DataMember]
		public String SIPLACEProDatabaseId { get; set; }

		//StationType is defined as integer and not as enum because if more types are needed the old framework version of clients can't handle this problem.
		[DataMember(Order=1)]
		public int? StationType { get; set; }

		/// <summary>
		/// The long OIDs hold the real values; the int properties only read and write through them.
		/// </summary>
		[DataMember(Order=26)]
		public long SIPLACEProStationOID_Long { get; set; }

		[DataMember(Order = 26)]
		public long SIPLACEProLineOID_Long { get; set; }

		[DataMember(Order=26)]
		public int? DeviceInLinePosition { get; set; }

		[DataMember(Order = 26)]
		public int? DeviceVerticalPositionInLine { get; set; }

		/// <summary>
		/// Indicates that the message is coming from an ssi reading station viewer.
		/// </summary>
		[DataMember(Order = 27)]
		public bool IsSsiStationViewer { get; set; }

		[DataMember(Order=28)]
		public DateTime LastActive { get; set; }

		/// <summary>
		/// Maps StationTypeValue to a display name. A null StationType gives 0 and falls to
		/// "Station", as does any value other than 1, 2 or 3.
		/// </summary>
		public String StationTypeString
		{
			get
			{
				switch (StationTypeValue)
				{
					case 1:
						return "Printer";
					case 2:
						return "Generic Device";
					case 3:
						return "Inspection System";
					default:
						return "Station";
				}
			}
		}

		/// <summary>
		/// Treats null as true, so only an explicit false marks a viewer that is not a station
		/// viewer.
		/// </summary>
		public bool IsStationViewerValue
		{
			get
			{
				return (!IsStationViewer.HasValue || IsStationViewer.Value);
			}
		}

		public int StationTypeValue
		{
			get
			{
				if (!StationType.HasValue)
				{
					return default(int);
				}
				return StationType.Value;
			}
		}

		/// <summary>
		/// Falls back to the zero-based index in line plus one when no position is stored; for
		/// example, index 0 gives position 1.
		/// </summary>
		public int DeviceInLinePositionValue
		{
			get
			{
				if (!DeviceInLinePosition.HasValue) return SIPLACEProStationIndexInLine + 1;
				return DeviceInLinePosition.Value;
			}
		}

		/// <summary>
		/// Defaults to 1 when no vertical position is stored.
		/// </summary>
		public int DeviceVerticalPositionInLineValue
		{
			get
			{
				if (!DeviceVerticalPositionInLine.HasValue) return 1;
				return DeviceVerticalPositionInLine.Value;
			}
		}

		/// <summary>
		/// Puts '*' between entries but not at the ends: ["a", "b"] gives "a*b", one entry gives
		/// just that entry, and an empty list gives an empty string.
		/// </summary>
		public String IPAddressesString
		{
			get
			{
				StringBuilder sb = new StringBuilder();
				for (int i = 0; i < IPAddresses.Count; i++)
				{
					if (i != 0) sb.Append("*");
					sb.Append(IPAddresses[i]);
				}
				return sb.ToString();
			}
		}

		/// <summary>
		/// Builds a new list on each read and keeps only the entries that IPAddress.TryParse
		/// accepts; host names and malformed strings are skipped without error.
		/// </summary>
		public List<IPAddress> RealIPAddresses
		{
			get
			{
				List<IPAddress> ipAddrList = new List<IPAddress>();
				foreach (String ipString in IPAddresses)
				{
					IPAddress ipAddr;
					if (IPAddress.TryParse(ipString, out ipAddr)) ipAddrList.Add(ipAddr);
				}
				return ipAddrList;
			}
		}

		/// <summary>
		/// Read-only here and parsed from ViewerGUID on each read. Null, empty or unparsable text
		/// yields Guid.Empty instead of an exception.
		/// </summary>
		public Guid Guid
		{
			get
			{
				if (!String.IsNullOrEmpty(ViewerGUID))
				{
					try
					{
						return new Guid(ViewerGUID);
					}
					catch
					{ }
				}

				//Couldn't convert to guid --> return empty guid
				return Guid.Empty;
			}
		}

		/// <summary>
		/// Not a data member, so it is not part of the serialized contract and stays on the local
		/// object.
		/// </summary>
		public bool MessagesDeliveredSuccessfully { get; set; }

		/// <summary>
		/// Runs once deserialization finishes. Incoming data that lacks IsStationViewer would leave
		/// it null, so null is normalized to true, matching the constructors.
		/// </summary>
		[OnDeserialized]
		private void OnDeserialized(StreamingContext c)
		{
			IsStationViewer = IsStationViewer ?? true;
		}

		/// <summary>
		/// Any exception while formatting is swallowed, and the text appended up to that point is
		/// returned.
		/// </summary>
		public override string ToString()
		{
			var sb = new StringBuilder();
			try
			{
				sb.AppendFormatSafe("ComputerName: {0}, ", ComputerName);
				sb.AppendFormatSafe("IPAddress: {0}, ", IPAddresses.Log());
				sb.AppendFormatSafe("EndpointAddress: {0}, ", EndpointAddress);
				sb.AppendFormatSafe("DispatcherEndpointAddress: {0}, ", DispatcherEndpointAddress);
				sb.AppendFormatSafe("ViewerGUID: {0}, ", ViewerGUID);
				sb.AppendFormatSafe("SIPLACEProStationPath: {0}, ", SIPLACEProStationPath);
				sb.AppendFormatSafe("SIPLACEProLinePath: {0}, ", SIPLACEProLinePath);
				sb.AppendFormatSafe("SIPLACEProStationIndexInLine: {0}, ", SIPLACEProStationIndexInLine);
				sb.AppendFormatSafe("SIPLACEProStationOID_Long: {0}, ", SIPLACEProStationOID_Long);
				sb.AppendFormatSafe("SIPLACEProLineOID_Long: {0}, ", SIPLACEProLineOID_Long);
				sb.AppendFormatSafe("SIPLACEProDatabaseId: {0}, ", SIPLACEProDatabaseId);
				sb.AppendFormatSafe("IsStationViewer: {0}, ", IsStationViewer);

				// Station type and the SSI flag are logged only for station viewers, including
				// those with IsStationViewer null.
				if (IsStationViewerValue)
				{
					sb.AppendFormatSafe("StationType: {0}, ", StationTypeString);
					sb.AppendFormatSafe("IsSsiStationViewer: {0}, ", IsSsiStationViewer);
				}

				// Uses the defaulting getters, so both positions print as numbers even when
				// nothing is stored.
				sb.AppendFormatSafe("DeviceInLinePositionValue: {0}, ", DeviceInLinePositionValue);
				sb.AppendFormatSafe("DeviceVerticalPositionInLineValue: {0}, ", DeviceVerticalPositionInLineValue);
			}
			catch { }

			return sb.ToString();
		}
	}
}
