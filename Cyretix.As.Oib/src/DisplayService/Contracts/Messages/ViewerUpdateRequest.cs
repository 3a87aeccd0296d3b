using System;
using System.Collections.Generic;
using System.Collections;
using System.ServiceModel;
using Cyretix.As.Oib.DisplayService.Contracts.Data;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.DisplayService.Contracts.Messages
{
	[ MessageContract( WrapperNamespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage ) ]
	public class ViewerUpdateRequest
	{
		/// <summary>
		/// Default Constructor (required for Serialisation / Deserialisation)
		/// </summary>
		public ViewerUpdateRequest()
		{
		}

		/// <summary>
		///  Constructor to send a ViewerUpdateRequest with a complete ViewerRegistration
		/// </summary>
		/// <param name="viewerRegistration"></param>
		public ViewerUpdateRequest(ViewerRegistration viewerRegistration)
		{
			// No other member is set, so IsObjectNameChange stays false and StationInLines stays
			// null.
			ViewerRegistration = viewerRegistration;
		}

		/// <summary>
		/// Constructor to send a ViewerUpdateRequest for object name change
		/// </summary>
		/// <param name="isStation">Is object a Station (true => yes; false => no (line))</param>
		/// <param name="objectPath">Path to the Object, which Name has been changed</param>
		/// <param name="OID">OID of the Object in the attached Core Database</param>
		/// <param name="dbID">Value of CoreDB-Attribute, see <see cref="Data.Database"/></param>
		[ Obsolete ]
		public ViewerUpdateRequest( bool isStation, string objectPath, int OID, string dbID )
		{
			// Obsolete int overload: ObjectOID_Long and StationType are left at 0.
			IsObjectNameChange = true;
			IsStation = isStation;
			ObjectPath = objectPath;
			ObjectOID = OID;
			DatabaseId = dbID;
		}

		/// <summary>
		/// Widens the int OID to long and forwards to the long overload, so ObjectOID_Long is
		/// filled as well.
		/// </summary>
		[ Obsolete ]
		public ViewerUpdateRequest( bool isStation, string objectPath, int OID, string dbID , int stationType )
			: this( isStation, objectPath, (long) OID, dbID, stationType )
		{
		}

		/// <summary>
		/// Constructor to send a ViewerUpdateRequest for object name change
		/// </summary>
		/// <param name="isStation">Is object a Station (true => yes; false => no (line))</param>
		/// <param name="objectPath">Path to the Object, which Name has been changed</param>
		/// <param name="oid">OID of the Object in the attached Core Database</param>
		/// <param name="dbID">Value of CoreDB-Attribute, see <see cref="Data.Database"/></param>
		/// <param name="stationType">Station Type, as defined in OIBMESBridgeBase.StationTypeMsg</param>
		public ViewerUpdateRequest( bool isStation, string objectPath, long oid, string dbID , int stationType )
		{
			IsObjectNameChange = true;
			IsStation = isStation;
			ObjectPath = objectPath;
			ObjectOID_Long = oid;
			// The int OID is kept for old consumers and truncates silently above int.MaxValue. For
			// example, 4294967297 becomes 1.
			ObjectOID = (int) oid;
			DatabaseId = dbID;
			StationType = stationType;
		}


		[ Obsolete ]
		public ViewerUpdateRequest( string objectPath,
		                            int OID,
		                            string dbID,
		                            IEnumerable< ArrayList > list )
			: this( objectPath, (long) OID, dbID, list )
		{
		}

		/// <summary>
		/// Constructor to send a ViewerUpdateRequest for adding / removing a station to a line
		/// </summary>
		/// <param name="objectPath">Path to the line, which contains an extended station list</param>
		/// <param name="OID">OID of the line in the attached Core Database</param>
		/// <param name="dbID">Value of CoreDB-Attribute, see <see cref="Data.Database"/></param>
		/// <param name="list">A list of stations with their index and path</param>
		public ViewerUpdateRequest( string objectPath,
									long OID,
									string dbID,
									IEnumerable< ArrayList > list )
		{
			// Each ArrayList must hold, in this order: [0] index (int), [1] path (string), [2] OID
			// (any type convertible to long), [3] station type (int). A wrong type throws
			// InvalidCastException from the unboxing casts. A null list throws as soon as it is
			// enumerated.
			StationInLines = new List< StationInLine >();
			foreach ( ArrayList array in list )
			{
				var stationInLine = new StationInLine
				                    {
										IndexInLine = (int) array[ 0 ],
										StationPath = ( string ) array[ 1 ],
										StationOID_Long = Convert.ToInt64( array[ 2 ] )
				                    };
				// Same truncation as ObjectOID: the obsolete int field holds only the low 32 bits.
				stationInLine.StationOID = (int) stationInLine.StationOID_Long;
				stationInLine.StationType = (int) array[ 3 ];
				StationInLines.Add( stationInLine );
			}
			// Station-list update. IsStation, StationType and ViewerRegistration are left at their
			// defaults.
			IsObjectNameChange = false;
			ObjectPath = objectPath;
			ObjectOID_Long = OID;
			ObjectOID = (int) ObjectOID_Long;
			DatabaseId = dbID;
		}


		/// <summary> Is the update an object name change. </summary>
		[ MessageBodyMember( Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage ) ]
		public bool IsObjectNameChange;

		/// <summary> Is the object a station or a line. </summary>
		[ MessageBodyMember( Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage ) ]
		public bool IsStation;

		/// <summary> Object OID as integer. </summary>
		[ MessageBodyMember( Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage ) ]
		[ Obsolete( "Please use the new ObjectOID_Long property instead." ) ]
		public int ObjectOID;

		/// <summary> Database ID that the station is attached to. </summary>
		[ MessageBodyMember( Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage ) ]
		public string DatabaseId;

		/// <summary> Path to the station. </summary>
		[ MessageBodyMember( Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage ) ]
		public string ObjectPath;

		/// <summary> The type of the station. STATION or LINE as in Oib core. </summary>
		[ MessageBodyMember( Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage ) ]
		public int StationType { get; set; }

		/// <summary> Object OID as long. </summary>
		[ MessageBodyMember( Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage, Order = 26 ) ]
		public long ObjectOID_Long { get; set; }

		/// <summary> If defined by OIB Core the computer name of the core machine that we received this message from. </summary>
		[ MessageBodyMember( Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage, Order = 27 ) ]
		public string HostName { get; set; }

		/// <summary> List of stations inside the line. </summary>
		[ MessageBodyMember( Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage ) ]
		public List< StationInLine > StationInLines;

		/// <summary> Data that has been changed inside the viewer registration </summary>
		[ MessageBodyMember( Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage ) ]
		public ViewerRegistration ViewerRegistration;


		#region override ToString
		/// <summary>
		/// Logs the name-change fields or the line fields depending on IsObjectNameChange.
		/// Formatting errors are swallowed.
		/// </summary>
		public override string ToString()
		{
			var sb = new StringBuilder();
			try
			{
				sb.AppendFormatSafe( "IsObjectNameChange: '{0}', ", IsObjectNameChange.Log() );
				if ( IsObjectNameChange )
				{
					sb.AppendFormatSafe( "IsStation: '{0}', ", IsStation.Log() );
					sb.AppendFormatSafe( "ObjectPath: '{0}', ", ObjectPath.Log() );
					sb.AppendFormatSafe( "ObjectOID: '{0}', ", ObjectOID.Log() );
					sb.AppendFormatSafe( "ObjectOID_Long: '{0}', ", ObjectOID_Long.Log() );
					sb.AppendFormatSafe( "DatabaseId: '{0}', ", DatabaseId.Log() );
					sb.AppendFormatSafe( "StationType: '{0}', ", StationType.Log() );
					sb.AppendFormatSafe( "HostName: '{0}'", HostName );
				}
				else
				{
					sb.AppendFormatSafe( "Line Path: '{0}', ",ObjectPath.Log() );
					// The "Line OID" entry also prints ObjectOID_Long, so both entries show the
					// same value.
					sb.AppendFormatSafe( "Line OID: '{0}', ",ObjectOID_Long.Log() );
					sb.AppendFormatSafe( "Line OID_Long: '{0}', ",ObjectOID_Long.Log() );
					sb.AppendFormatSafe( "DatabaseId: '{0}, '", DatabaseId.Log() );
					sb.AppendFormatSafe( "StationInLines: '{0}'", StationInLines.Log() );
				}
			}
			catch
			{
			}
			return sb.ToString();
		}
		#endregion ToString
	}
}
