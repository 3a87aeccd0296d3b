using System;
using System.Text;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.DisplayService.Contracts.Data
{
	/// <summary>
	/// Some administration settings for the OIB display service. Normally this class is used between Viewer and Display Service
	/// </summary>
	[ DataContract( Name = "DisplayServiceAdminSettings", Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriData ) ]
    public class DisplayServiceAdminSettings
    {
        /// <summary>
        ///     Default Constructor( required for serialisation/deserialisation)
        /// </summary>
        public DisplayServiceAdminSettings()
        {
        }

        /// <summary>
        /// The database and host fields stay null.
        /// </summary>
        public DisplayServiceAdminSettings(UInt16 maxClientExpiry)
        {
            MaxClientExpiry = maxClientExpiry;
        }

        public DisplayServiceAdminSettings(UInt16 maxClientExpiry, String databaseName, String databaseInstance, String coreHostName)
        {
            MaxClientExpiry = maxClientExpiry;
            DatabaseInstance = databaseInstance;
            DatabaseName = databaseName;
            OIBCoreHostName = coreHostName;
        }

		/// <summary>
		/// Maximum expiry time for a client, which won't be set via client registration. 
		/// </summary>
        [DataMember]
        public UInt16 MaxClientExpiry { get; set; }

		/// <summary>
		/// Name of the database instance of the attached OIB Core
		/// </summary>
        [DataMember]
        public String DatabaseName { get; set; }

		/// <summary>
		/// DB Instance of the attached OIB Core
		/// </summary>
        [DataMember]
        public String DatabaseInstance { get; set; }

		/// <summary>
		/// Hostname of the OIB Core Machine
		/// </summary>
        [DataMember]
        public String OIBCoreHostName { get; set; }


		#region override ToString

		/// <summary>
		/// Log text only. Formatting errors are swallowed.
		/// </summary>
		public override string ToString()
		{
			var sb = new StringBuilder();
			try
			{
				sb.AppendFormatSafe( "MaxClientExpiry: {0}, ", MaxClientExpiry );
				sb.AppendFormatSafe( "DatabaseName: {0}, ", DatabaseName );
				sb.AppendFormatSafe( "DatabaseInstance: {0}, ", DatabaseInstance );
				sb.AppendFormatSafe( "OIBCoreHostName: {0}, ", OIBCoreHostName );
			}
			catch
			{
			}
			return sb.ToString();
		}

		#endregion
	}
}
