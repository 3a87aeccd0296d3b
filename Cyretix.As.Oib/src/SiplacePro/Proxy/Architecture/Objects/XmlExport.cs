using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;

using Logging = Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
	/// <summary>
	/// This class provides export and import functionality for Folders, Devices and Libraries
	/// </summary>
	[Serializable]
	public sealed class XmlExport : IDisposable, IProxy
	{
		/// <summary>
		/// The session is not serialized, so after deserialization _session is null and every
		/// method that locks on it fails.
		/// </summary>
		[NonSerialized]
		private readonly Session _session;

		/// <summary>
		/// Stays empty unless a file name constructor sets it; Initialize is always called with
		/// this value or the file name.
		/// </summary>
		private readonly string _data = String.Empty;

		/// <summary>
		/// Initializes a new instance of the XmlExport class.
		/// Please note that this method only works when connecting to one SPI adapter.
		/// Please use XmlExport(Session session) if you are connecting to more than one adapter.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use XmlExport(Session session) if you are connecting to more than one adapter.")]
		public XmlExport()
		{
			// Binds to whatever session is current at construction time, which is why this form is
			// limited to a single adapter.
			this._session = Session.CurrentSession;

			lock (this._session.LockObject)
			{
				// Every channel call is made under the session lock, so calls through one session
				// never overlap.
				ReliableChannelHelper.ExecuteDelegateVoid(this, this._session, GetChannel().Initialize, _data);
			}
		}

		/// <summary>
		/// Initializes a new instance of the XmlExport class passing in the file.
		/// Please note that this method only works when connecting to one SPI adapter.
		/// Please use XmlExport(Session session) if you are connecting to more than one adapter.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use XmlExport(string strFileName, Session session) if you are connecting to more than one adapter.")]
		public XmlExport(string strFileName)
		{
			this._session = Session.CurrentSession;
			this._data = strFileName;

			lock (this._session.LockObject)
			{
				ReliableChannelHelper.ExecuteDelegateVoid(this, this._session, GetChannel().Initialize, strFileName);
			}
		}

		/// <summary>
		/// Initializes a new instance of the XmlExport class.
		/// </summary>
		/// <param name="session">SiPlace CtApp session</param>
		public XmlExport(Session session)
		{
			this._session = session;

			lock (this._session.LockObject)
			{
				ReliableChannelHelper.ExecuteDelegateVoid(this, this._session, GetChannel().Initialize, _data);
			}
		}

		/// <summary>
		/// Initializes a new instance of the XmlExport class passing in the file.
		/// </summary>
		/// <param name="strFileName">File location</param>
		/// <param name="session">SiPlace CtApp session</param>
		public XmlExport(string strFileName, Session session)
		{
			this._session = session;
			this._data = strFileName;

			lock (this._session.LockObject)
			{
				ReliableChannelHelper.ExecuteDelegateVoid(this, this._session, GetChannel().Initialize, strFileName);
			}
		}

		/// <summary>
		/// Exports the contents of a single folder into an XML format string.
		/// </summary>
		/// <param name="folder">Folder that should be exported</param>
		/// <returns>String containing contents of a single folder in XML format</returns>
		public string Export(Folder folder)
		{
			// Each export logs the failure and rethrows it unchanged, so callers still see the
			// original exception and stack.
			try
			{
				lock (this._session.LockObject)
				{
					// A null folder throws inside the lock before any service call, and that
					// exception is logged and rethrown like any other.
					return ReliableChannelHelper.ExecuteDelegate(this, this._session, GetChannel().Export_Long, folder.OID_Long);
				}
			}
			catch (Exception ex)
			{
				Logging.Logger.DoLog("XmlExport:Export(): Got exception!", Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Exports the contents of multiple folders and/or devices into an XML format string.
		/// </summary>
		/// <param name="identities">Array of objects that should be exported</param>
		/// <returns>String containing contents objects passed in in XML format</returns>
		public string Export(Identity[] identities)
		{
			try
			{
				lock (this._session.LockObject)
				{
					// The identities are reduced to their OIDs before the call; a null array or a
					// null element throws during that conversion.
					return ReliableChannelHelper.ExecuteDelegate(this, this._session, GetChannel().Export2_Long, Convert(identities));
				}
			}
			catch (Exception ex)
			{
				Logging.Logger.DoLog("XmlExport:Export(): Got exception!", Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Exports the contents of multiple folders and/or devices into an XML format string.
		/// </summary>
		/// <param name="identities">Array of objects that should be exported</param>
		/// <returns>String containing contents objects passed in in XML format</returns>
		public string Export(ArrayList identities)
		{
			try
			{
				lock (this._session.LockObject)
				{
					// This overload sends an untyped ArrayList of boxed long OIDs rather than a
					// long array.
					return ReliableChannelHelper.ExecuteDelegate(this, this._session, GetChannel().Export3, Convert(identities));
				}
			}
			catch (Exception ex)
			{
				Logging.Logger.DoLog("XmlExport:Export(): Got exception!", Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Exports the contents of an object into an XML format string.
		/// </summary>
		/// <param name="identity">Object to export</param>
		/// <returns>String containing contents of the object in XML format</returns>
		public string Export(Identity identity)
		{
			try
			{
				lock (this._session.LockObject)
				{
					return ReliableChannelHelper.ExecuteDelegate(this, this._session, GetChannel().Export4_Long, identity.OID_Long);
				}
			}
			catch (Exception ex)
			{
				Logging.Logger.DoLog("XmlExport:Export(): Got exception!", Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Exports the complete NETT project into an XML format string.
		/// </summary>
		/// <returns>Returns NETT project</returns>
		public string ExportSecuritySettings()
		{
			try
			{
				lock (this._session.LockObject)
				{
					return ReliableChannelHelper.ExecuteDelegate(this, this._session, GetChannel().ExportSecuritySettings);
				}
			}
			catch (Exception ex)
			{
				Logging.Logger.DoLog("XmlExport:ExportSecuritySettings(): Got exception!", Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Exports the contents of an object into an XML format string.
		/// </summary>
		/// <param name="identity">Object to export</param>
		/// <param name="exportFlags">Export Setup</param>
		/// <returns>String containing contents of the object in XML format</returns>
		public string Export(Identity identity, ExportFlags exportFlags)
		{
			try
			{
				lock (this._session.LockObject)
				{
					// The flags enum is sent as its int value, so the numbering of ExportFlags
					// must match what the service expects.
					return ReliableChannelHelper.ExecuteDelegate(this, this._session, GetChannel().Export7_Int_Long, identity.OID_Long, (int)exportFlags);
				}
			}
			catch (Exception ex)
			{
				Logging.Logger.DoLog("XmlExport:Export(): Got exception!", Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Exports the contents of an object into an XML format string.
		/// </summary>
		/// <param name="identities">Array of objects that should be exported</param>
		/// <param name="exportFlags">Export Setup</param>
		/// <returns>String containing contents of the object in XML format</returns>
		public string Export(Identity[] identities, ExportFlags exportFlags)
		{
			try
			{
				lock (this._session.LockObject)
				{
					return ReliableChannelHelper.ExecuteDelegate(this, this._session, GetChannel().Export8_Int_Long, Convert(identities), (int)exportFlags);
				}
			}
			catch (Exception ex)
			{
				Logging.Logger.DoLog("XmlExport:Export(): Got exception!", Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Exports the contents of a single folder into a byte array containing encrypted xml
		/// </summary>
		/// <param name="folder">Folder that should be exported</param>
		/// <returns>Byte array containing contents of a single folder</returns>
		public byte[] ExportEncrypted(Folder folder)
		{
			try
			{
				lock (this._session.LockObject)
				{
					// The encrypted variants mirror the XML ones one to one, but return the
					// service's byte array instead of a string.
					return ReliableChannelHelper.ExecuteDelegate(this, this._session, GetChannel().ExportEncrypted_Long, folder.OID_Long);
				}
			}
			catch (Exception ex)
			{
				Logging.Logger.DoLog("XmlExport:Export(): Got exception!", Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Exports the contents of multiple folders and/or devices into a byte array containing encrypted xml
		/// </summary>
		/// <param name="identities">Array of objects that should be exported</param>
		/// <returns>Byte array containing contents objects passed in</returns>
		public byte[] ExportEncrypted(Identity[] identities)
		{
			try
			{
				lock (this._session.LockObject)
				{
					return ReliableChannelHelper.ExecuteDelegate(this, this._session, GetChannel().Export2Encrypted_Long, Convert(identities));
				}
			}
			catch (Exception ex)
			{
				Logging.Logger.DoLog("XmlExport:Export(): Got exception!", Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Exports the contents of multiple folders and/or devices into a byte array containing encrypted xml
		/// </summary>
		/// <param name="identities">Array of objects that should be exported</param>
		/// <returns>Byte array containing contents objects passed in</returns>
		public byte[] ExportEncrypted(ArrayList identities)
		{
			try
			{
				lock (this._session.LockObject)
				{
					return ReliableChannelHelper.ExecuteDelegate(this, this._session, GetChannel().Export3Encrypted, Convert(identities));
				}
			}
			catch (Exception ex)
			{
				Logging.Logger.DoLog("XmlExport:Export(): Got exception!", Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Exports the contents of an object into a byte array containing encrypted xml
		/// </summary>
		/// <param name="identity">Object to export</param>
		/// <returns>Byte array containing contents of the object</returns>
		public byte[] ExportEncrypted(Identity identity)
		{
			try
			{
				lock (this._session.LockObject)
				{
					return ReliableChannelHelper.ExecuteDelegate(this, this._session, GetChannel().Export4Encrypted_Long, identity.OID_Long);
				}
			}
			catch (Exception ex)
			{
				Logging.Logger.DoLog("XmlExport:Export(): Got exception!", Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Exports the complete NETT project into a byte array containing encrypted xml
		/// </summary>
		/// <returns>Byte array containing NETT project</returns>
		public byte[] ExportSecuritySettingsEncrypted()
		{
			try
			{
				lock (this._session.LockObject)
				{
					return ReliableChannelHelper.ExecuteDelegate(this, this._session, GetChannel().ExportSecuritySettingsEncrypted);
				}
			}
			catch (Exception ex)
			{
				Logging.Logger.DoLog("XmlExport:ExportSecuritySettings(): Got exception!", Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Exports the contents of an object into a byte array containing encrypted xml
		/// </summary>
		/// <param name="identity">Object to export</param>
		/// <param name="exportFlags">Export Setup</param>
		/// <returns>Byte array containing contents of the object</returns>
		public byte[] ExportEncrypted(Identity identity, ExportFlags exportFlags)
		{
			try
			{
				lock (this._session.LockObject)
				{
					return ReliableChannelHelper.ExecuteDelegate(this, this._session, GetChannel().Export7Encrypted_Int_Long, identity.OID_Long, (int)exportFlags);
				}
			}
			catch (Exception ex)
			{
				Logging.Logger.DoLog("XmlExport:Export(): Got exception!", Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Exports the contents of an object into a byte array containing encrypted xml
		/// </summary>
		/// <param name="identities">Array of objects that should be exported</param>
		/// <param name="exportFlags">Export Setup</param>
		/// <returns>Byte array containing contents of the object</returns>
		public byte[] ExportEncrypted(Identity[] identities, ExportFlags exportFlags)
		{
			try
			{
				lock (this._session.LockObject)
				{
					return ReliableChannelHelper.ExecuteDelegate(this, this._session, GetChannel().Export8Encrypted_Int_Long, Convert(identities), (int)exportFlags);
				}
			}
			catch (Exception ex)
			{
				Logging.Logger.DoLog("XmlExport:Export(): Got exception!", Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Saves data to a .sipro file in the specified location.
		/// </summary>
		/// <param name="strFilePath">File path / location</param>
		/// <param name="bytes">data</param>
		public static void SaveSiproFile(string strFilePath, byte[] bytes)
		{
			try
			{
				// The extension check is case sensitive, so a name ending in ".SIPRO" still gets
				// ".sipro" appended; a null path throws here.
				if (!strFilePath.EndsWith(".sipro"))
				{
					strFilePath += ".sipro";
				}

				// FileMode.Create overwrites an existing file. If Write throws, Close is never
				// reached and the handle stays open until finalization.
				FileStream fileStream = File.Open(strFilePath, FileMode.Create);

				fileStream.Write(bytes, 0, bytes.Length);

				fileStream.Flush();
				fileStream.Close();
			}
			catch (Exception ex)
			{
				Logging.Logger.DoLog(Logging.Logger.LogLevel.Error, "XmlExport:SaveSiproFile({0}): Got exception: {1}", strFilePath, ex);
				throw;
			}
		}

		/// <summary>
		/// Gets channel
		/// </summary>
		/// <returns>Wcf channel</returns>
		internal Contracts.Service.Architecture.Objects.IXmlExport GetChannel()
		{
			// Each call looks up the channel again for this session rather than caching it on the
			// instance.
			return SessionManager.GetChannel<Contracts.Service.Architecture.Objects.IXmlExport>("IXmlExport", this._session);
		}

		#region IDisposable Members

		/// <summary>
		/// Releases the resources used
		/// </summary>
		public void Dispose()
		{
		}

		#endregion

		/// <summary>
		/// Converts from Identity[] to long[]
		/// </summary>
		/// <param name="identities">Array of identities</param>
		/// <returns>OIDS of identities</returns>
		private static long[] Convert(Identity[] identities)
		{
			List<long> returnList = new List<long>();
			foreach (Identity identity in identities)
			{
				returnList.Add(identity.OID_Long);
			}

			return returnList.ToArray();
		}

		/// <summary>
		/// Converts from a list of identities to a list of their OIDs
		/// </summary>
		/// <param name="identities">List of identities</param>
		/// <returns>OIDS of identities</returns>
		private static ArrayList Convert(ArrayList identities)
		{
			ArrayList returnList = new ArrayList();
			// Every element must be an Identity; any other type makes the foreach cast throw
			// InvalidCastException.
			foreach (Identity identity in identities)
			{
				returnList.Add(identity.OID_Long);
			}

			return returnList;
		}

		/// <summary>
		/// Exposes the underlying service channel to code that works through the IProxy interface.
		/// </summary>
		object IProxy.GetProxy()
		{
			return this.GetChannel();
		}
	}
}
