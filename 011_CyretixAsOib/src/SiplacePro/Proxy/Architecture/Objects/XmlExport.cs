using System;
using System.Collections.Generic;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Asa = Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
	/// <summary>
	/// Interface to the XmlExport class in the SiplacePro Adapter.
	/// </summary>
	[Serializable]
	public sealed class XmlExport : IDisposable, IProxy
	{
		#region private members

		/// <summary>
		/// The class is marked Serializable, but this field is NonSerialized, so a deserialized
		/// copy has a null session until it is rebuilt through a constructor.
		/// </summary>
		[NonSerialized]
		private readonly Session _session = null;
		/// <summary>
		/// Empty unless a file-name constructor sets it; that empty string is then what Initialize
		/// receives.
		/// </summary>
		private readonly string _data = string.Empty;
		#endregion

		#region Constructors
		/// <summary>
		/// Constructor - DO NOT USE IT - IT WORKS ONLY OLD SINGLE ADAPTER !
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use XmlExport(Session session) if you are connecting to more than one adapter.")]  
		public XmlExport()
		{
			// The session must be assigned before GetChannel runs, because GetChannel resolves the
			// channel from _session.
			_session = Session.CurrentSession;
			ReliableChannelHelper.ExecuteDelegateVoid(this, _session, GetChannel().Initialize, _data);
		}

		/// <summary>
		/// Constructor - DO NOT USE IT - IT WORKS ONLY OLD SINGLE ADAPTER !
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use XmlExport(string strFileName, Session session) if you are connecting to more than one adapter.")]  
		public XmlExport(string strFileName)
		{
			_session = Session.CurrentSession;
			// Stored before Initialize so the field holds the same file name the service was
			// initialized with.
			_data = strFileName;
			ReliableChannelHelper.ExecuteDelegateVoid(this, _session, GetChannel().Initialize, strFileName);
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="session">Session under which this exporter will work</param>
		public XmlExport(Session session)
		{
			// Assigned first because GetChannel below reads _session.
			_session = session;
			ReliableChannelHelper.ExecuteDelegateVoid(this, _session, GetChannel().Initialize, _data);
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="strFileName">        Name (and full or relative path) of the given XML "export"-file.</param>
		/// <param name="session">Session under which this exporter will work</param>
		public XmlExport(string strFileName, Session session)
		{
			_session = session;
			_data = strFileName;
			ReliableChannelHelper.ExecuteDelegateVoid(this, _session, GetChannel().Initialize, strFileName);
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Exports a given folder tree to xml data defined by the middle layer's hierarchie.
		/// </summary>
		/// <param name="folder">The folder.</param>
		public string Export(Business.Objects.Folder folder)
		{
			try
			{	
				// A null folder fails here, inside the try, so it is logged and rethrown like a
				// service error.
				return ReliableChannelHelper.ExecuteDelegate(this, _session, GetChannel().Export, folder.OID);
			}
			catch (System.Exception ex)
			{
				Logger.DoLog("XmlExport:Export(): Got exception!", Logger.LogLevel.Error, ex);
				// A bare throw keeps the original stack trace for callers.
				throw;
			}
		}

		/// <summary>
		/// #Export(Identity[])
		/// </summary>
		/// <param name="identities">The list of identities</param>
		public string Export(Identity[] identities)
		{
			try
			{	
				// Identities go to the service as OIDs in array order; an empty array sends an
				// empty list, and a null array fails inside Convert.
				return ReliableChannelHelper.ExecuteDelegate(this, _session, GetChannel().Export2, Convert(identities));
			}
			catch (System.Exception ex)
			{
				Logger.DoLog("XmlExport:Export(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// #Export(ArrayList)
		/// </summary>
		/// <param name="identities">The list of identities</param>
		public string Export(System.Collections.ArrayList identities)
		{
			try
			{	
				// Every element must be an Identity; any other type throws InvalidCastException in
				// Convert before the service is called.
				return ReliableChannelHelper.ExecuteDelegate(this, _session, GetChannel().Export3, Convert(identities));
			}
			catch (System.Exception ex)
			{
				Logger.DoLog("XmlExport:Export(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// #Export(Identity)
		/// </summary>
		/// <param name="identity">The identity</param>
		public string Export(Identity identity)
		{
			try
			{	
				return ReliableChannelHelper.ExecuteDelegate(this, _session, GetChannel().Export4, identity.OID);
			}
			catch (System.Exception ex)
			{
				Logger.DoLog("XmlExport:Export(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Exports the security settings.
		/// </summary>
		public string ExportSecuritySettings()
		{
			try
			{	
				return ReliableChannelHelper.ExecuteDelegate(this, _session, GetChannel().ExportSecuritySettings);
			}
			catch (System.Exception ex)
			{
				Logger.DoLog("XmlExport:ExportSecuritySettings(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// #Export(Identity, int/Export4Data)
		/// </summary>
		/// <param name="identity">The identity</param>
		/// <param name="exportFlags">The expected data </param>
		public string Export(Identity identity, ExportFlags exportFlags)
		{
			try
			{
				// The service takes the flags as a plain int, so the enum's numeric values must
				// match what the service expects.
				return ReliableChannelHelper.ExecuteDelegate(this, _session, GetChannel().Export7_Int, identity.OID, (int) exportFlags);
			}
			catch (System.Exception ex)
			{
				Logger.DoLog("XmlExport:Export(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// #Export(Identity[], int/Export4Data)
		/// </summary>
		/// <param name="identities">The list of identities</param>
		/// <param name="exportFlags">The expected data </param>
		public string Export(Identity[] identities, ExportFlags exportFlags)
		{
			try
			{	
				return ReliableChannelHelper.ExecuteDelegate(this, _session, GetChannel().Export8_Int, Convert(identities), (int) exportFlags);
			}
			catch (System.Exception ex)
			{
				Logger.DoLog("XmlExport:Export(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// #Export(Folder) returns .Sipro-File content
		/// </summary>
		/// <param name="folder">The folder</param>
		public byte[] ExportEncrypted(Business.Objects.Folder folder)
		{
			try
			{
				// Returns the encrypted file content as bytes; SaveSiproFile can write it to disk.
				return ReliableChannelHelper.ExecuteDelegate(this, _session, GetChannel().ExportEncrypted, folder.OID);
			}
			catch (System.Exception ex)
			{
				Logger.DoLog("XmlExport:Export(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// #Export(Folder[]) returns .Sipro-File content
		/// </summary>
		/// <param name="identities">The list of identities</param>
		public byte[] ExportEncrypted(Identity[] identities)
		{
			try
			{	
				return ReliableChannelHelper.ExecuteDelegate(this, _session, GetChannel().Export2Encrypted, Convert(identities));
			}
			catch (System.Exception ex)
			{
				Logger.DoLog("XmlExport:Export(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// #Export(ArrayList) returns .Sipro-File content
		/// </summary>
		/// <param name="identities">The list of identities</param>
		public byte[] ExportEncrypted(System.Collections.ArrayList identities)
		{
			try
			{	
				return ReliableChannelHelper.ExecuteDelegate(this, _session, GetChannel().Export3Encrypted, Convert(identities));
			}
			catch (System.Exception ex)
			{
				Logger.DoLog("XmlExport:Export(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// #Export(Folder) returns .Sipro-File content
		/// </summary>
		/// <param name="identity">The identity</param>
		public byte[] ExportEncrypted(Identity identity)
		{
			try
			{	
				return ReliableChannelHelper.ExecuteDelegate(this, _session, GetChannel().Export4Encrypted, identity.OID);
			}
			catch (System.Exception ex)
			{
				Logger.DoLog("XmlExport:Export(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// #ExportSecuritySettings returns .Sipro-File content
		/// </summary>
		public byte[] ExportSecuritySettingsEncrypted()
		{
			try
			{	
				return ReliableChannelHelper.ExecuteDelegate(this, _session, GetChannel().ExportSecuritySettingsEncrypted);
			}
			catch (System.Exception ex)
			{
				Logger.DoLog("XmlExport:ExportSecuritySettings(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// #Export(Folder, int) returns .Sipro-File content
		/// </summary>
		/// <param name="identity">The identity</param>
		/// <param name="exportFlags">The expected data </param>
		public byte[] ExportEncrypted(Identity identity, ExportFlags exportFlags)
		{
			try
			{
				return ReliableChannelHelper.ExecuteDelegate(this, _session, GetChannel().Export7Encrypted_Int, identity.OID, (int) exportFlags);
			}
			catch (System.Exception ex)
			{
				Logger.DoLog("XmlExport:Export(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// #Export(Folder[], int) returns .Sipro-File content
		/// </summary>
		/// <param name="identities">The list of identities</param>
		/// <param name="exportFlags">The expected data </param>
		public byte[] ExportEncrypted(Identity[] identities, ExportFlags exportFlags)
		{
			try
			{	
				return ReliableChannelHelper.ExecuteDelegate(this, _session, GetChannel().Export8Encrypted_Int, Convert(identities), (int) exportFlags);
			}
			catch (System.Exception ex)
			{
				Logger.DoLog("XmlExport:Export(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Save the Sipro file to the file Path
		/// </summary>
		/// <param name="strFilePath"> Path of the file with file name. If the file extension is sipro, it does not add this extension and just save to the file else it adds sipro to the end of the file</param>
		/// <param name="bytes"> Secure settings in bytes</param>
		public static void SaveSiproFile(string strFilePath, byte[] bytes)
		{
			try
			{
				// The check is case-sensitive, so "plan.SIPRO" becomes "plan.SIPRO.sipro".
				if (!strFilePath.EndsWith(".sipro"))
				  strFilePath += ".sipro";
				// FileMode.Create overwrites an existing file of the same name, replacing its
				// whole content.
				System.IO.FileStream fs = System.IO.File.Open(strFilePath, System.IO.FileMode.Create);
				fs.Write(bytes, 0, bytes.Length);
				fs.Flush();
				fs.Close();
			}
			catch (System.Exception ex)
			{
				// The logged path already includes any appended extension, so it shows the file
				// that was actually opened.
				Logger.DoLog( Logger.LogLevel.Error, "XmlExport:SaveSiproFile({0}): Got exception: {1}", strFilePath, ex );
				throw;
			}
		}
		#endregion

		#region Internals
		internal Asa.IXmlExport GetChannel()
		{
			// The channel is requested again on every call, always for the current _session under
			// the "IXmlExport" key.
			return SessionManager.GetChannel<Asa.IXmlExport>("IXmlExport", _session);
		}
		#endregion

		#region IDisposable Members
		/// <summary>
		/// Implements IDisposable; there is nothing to release.
		/// </summary>
	    public void Dispose()
		{
		}


		#endregion

		/// <summary>
		/// Keeps input order, so OID positions line up with the caller's identities.
		/// </summary>
		static int[] Convert(Identity[] identities)
		{
			List<int> list = new List<int>();

			foreach (Identity ptr in identities)
			{
				list.Add(ptr.OID);
			}

			return list.ToArray();
		}

		/// <summary>
		/// Returns an ArrayList of boxed int OIDs, not Identity objects, because the service call
		/// takes the OIDs.
		/// </summary>
		static System.Collections.ArrayList Convert(System.Collections.ArrayList identities)
		{
			System.Collections.ArrayList result = new System.Collections.ArrayList();
			// The foreach casts each element to Identity; a null element throws
			// NullReferenceException when its OID is read.
			foreach (Identity identity in identities)
			{
				result.Add(identity.OID);
			}
			return result;
		}

		#region IProxy Members

		object IProxy.GetProxy()
		{
			// Gives IProxy callers the raw service channel for this session, not this wrapper.
			return GetChannel();
		}

		#endregion
	}
}
