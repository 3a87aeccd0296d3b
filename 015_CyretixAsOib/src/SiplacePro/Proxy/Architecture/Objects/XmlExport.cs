using System;
using System.IO;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using IXmlExport = Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects.IXmlExport;
using System.Collections;
using System.Collections.Generic;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    /// <summary>
    /// 	<para>Class to export part of the SIPLACE Pro application configuration as XML file.</para>
    /// </summary>
    /// <example>
    /// 	<para><code>XmlExport export = new XmlExport();</code></para>
    /// </example>
    [Serializable]
    public sealed class XmlExport : IDisposable, IProxy
    {
        #region Variables

        /// <summary>
        /// Sent to the service in Initialize. It stays empty when no file name was given, and the
        /// export methods then return the XML as a string instead.
        /// </summary>
        readonly String _data = string.Empty;
        /// <summary>
        /// The session is not serialized with this object, so it is null after deserialization and
        /// every call that locks on it would throw.
        /// </summary>
        [NonSerialized]
        private readonly Session _session;

        #endregion

        #region Init

        /// <summary>
        /// Initializes a new instance of the <see cref="XmlExport"/> class.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use XmlExport(Session session) if you are connecting to more than one adapter.")]
        public XmlExport()
        {
            using (new Log4NetRuntimeContextScope("XmlExport"))
            {
                // This takes the process-wide current session, which is only correct when there is
                // a single adapter connection.
                _session = Session.CurrentSession;
                // Every channel call is made under the session lock so calls that share this
                // session's channel are serialized.
                lock (_session.LockObject)
                {
                    // Initialize must reach the service before any export call, because it tells
                    // the service which target file name to use.
                    ReliableChannelHelper.ExecuteDelegateVoid(this, _session, GetChannel().Initialize, _data);
                }
            }
        }

        /// <summary>
        /// 	<para>Initializes a new instance of the <see cref="XmlExport"/> class.</para>
        /// </summary>
        /// <exception cref="PathTooLongException">
        /// 	<para><paramref name="strFileName"/> is too long.</para>
        /// </exception>
        /// <exception cref="UnauthorizedAccessException">
        /// 	<para>We don't have the necessary file system permissions.</para>
        /// </exception>
        /// <exception cref="FileNotFoundException">
        /// 	<para>The specified file doesn't exist. Only thrown when loading.</para>
        /// </exception>
        /// <exception cref="ArgumentNullException">
        /// 	<para><paramref name="strFileName"/> is <see langword="null"/>.</para>
        /// </exception>
        /// <param name="strFileName">
        /// 	<para>Full path to the export file to create when exporting.</para>
        /// </param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use XmlExport(string strFileName, Session session) if you are connecting to more than one adapter.")]
        public XmlExport(string strFileName)
        {
            using (new Log4NetRuntimeContextScope("XmlExport"))
            {
                _session = Session.CurrentSession;
                // The file name is stored before Initialize so that _data matches what the service
                // was given.
                _data = strFileName;

                lock (_session.LockObject)
                {
                    ReliableChannelHelper.ExecuteDelegateVoid(this, _session, GetChannel().Initialize, strFileName);
                }
            }
        }

        /// <summary>
        /// 	<para>Initializes a new instance of the <see cref="XmlExport"/> class.</para>
        /// </summary>
        /// <param name="session">Multi-SDK session to use.</param>
        public XmlExport(Session session)
        {
            using (new Log4NetRuntimeContextScope("XmlExport"))
            {
                // A null session throws at the lock below, before anything is sent.
                _session = session;
                lock (_session.LockObject)
                {
                    ReliableChannelHelper.ExecuteDelegateVoid(this, _session, GetChannel().Initialize, _data);
                }
            }
        }

        /// <summary>
        /// 	<para>Initializes a new instance of the <see cref="XmlExport"/> class.</para>
        /// </summary>
        /// <param name="strFileName">
        /// 	<para>Full path to the export file to create when exporting.</para>
        /// </param>
        /// <param name="session">Multi-SDK session to use.</param>
        public XmlExport(string strFileName, Session session)
        {
            using (new Log4NetRuntimeContextScope("XmlExport"))
            {
                _session = session;
                _data = strFileName;

                lock (_session.LockObject)
                {
                    ReliableChannelHelper.ExecuteDelegateVoid(this, _session, GetChannel().Initialize, strFileName);
                }
            }
        }

        #endregion

        #region Methods - Public

        /// <summary>
        /// 	<para>Exports unencrypted the designated Folder to <see cref="XmlExport"/> given in constructor. If no name given in constructor
        /// the data is returned as <see cref="String"/> type.</para>
        /// </summary>
        /// <param name="folder">
        /// 	<para><see cref="Folder"/> to export.</para>
        /// </param>
        /// <returns>
        /// 	<para><see cref="String"/> containing XML data.</para>
        /// </returns>
        public string Export(Folder folder)
        {
            using (new Log4NetRuntimeContextScope("Export"))
            {
                try
                {
                    // The folder must not be null, because its OID is read before the call is
                    // made.
                    lock (_session.LockObject)
                    {
                        // Only the object id crosses the channel, not the folder object itself.
                        return ReliableChannelHelper.ExecuteDelegate(this, _session, GetChannel().Export_Long, folder.OID_Long);
                    }
                }
                catch (Exception ex)
                {
                    Logger.DoLog("XmlExport:Export(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// 	<para>Exports unencrypted the designated Folder to <see cref="XmlExport"/> given in constructor. If no name given in constructor
        /// the data is returned as <see cref="String"/> type.</para>
        /// </summary>
        /// <param name="identities">
        /// 	<para><see cref="Identity"/>.</para>
        /// </param>
        /// <returns>
        /// 	<para><see cref="String"/> containing XML data.</para>
        /// </returns>
        public string Export(Identity[] identities)
        {
            using (new Log4NetRuntimeContextScope("Export"))
            {
                try
                {
                    lock (_session.LockObject)
                    {
                        // The array is converted to ids before the call. A null array, or a null
                        // element in it, throws inside Convert; an empty array sends an empty id
                        // list.
                        return ReliableChannelHelper.ExecuteDelegate(this, _session, GetChannel().Export2_Long, Convert(identities));
                    }
                }
                catch (Exception ex)
                {
                    Logger.DoLog("XmlExport:Export(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// 	<para>Exports unencrypted the designated Folder to <see cref="XmlExport"/> given in constructor. If no name given in constructor
        /// the data is returned as <see cref="String"/> type.</para>
        /// </summary>
        /// <returns>
        /// 	<para><see cref="String"/> containing XML data.</para>
        /// </returns>
        public string Export(ArrayList identities)
        {
            using (new Log4NetRuntimeContextScope("Export"))
            {
                try
                {
                    lock (_session.LockObject)
                    {
                        // Export3 takes an ArrayList of ids; every element of the input must be an
                        // Identity, or the cast in Convert throws.
                        return ReliableChannelHelper.ExecuteDelegate(this, _session, GetChannel().Export3, Convert(identities));
                    }
                }
                catch (Exception ex)
                {
                    Logger.DoLog("XmlExport:Export(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// 	<para>Exports unencrypted the designated Folder to <see cref="XmlExport"/> given in constructor. If no name given in constructor
        /// the data is returned as <see cref="String"/> type.</para>
        /// </summary>
        /// <param name="identity">
        /// 	<para><see cref="Identity"/> to export.</para>
        /// </param>
        /// <returns>
        /// 	<para><see cref="String"/> containing XML data.</para>
        /// </returns>
        public string Export(Identity identity)
        {
            using (new Log4NetRuntimeContextScope("Export"))
            {
                try
                {
                    lock (_session.LockObject)
                    {
                        return ReliableChannelHelper.ExecuteDelegate(this, _session, GetChannel().Export4_Long, identity.OID_Long);
                    }
                }
                catch (Exception ex)
                {
                    Logger.DoLog("XmlExport:Export(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// 	<para>Exports unencrypted the designated <see cref="Identity"/> to <see cref="XmlExport"/> given in constructor. If no name given in constructor
        /// the data is returned as <see cref="System.String"/> type.</para>
        /// </summary>
        /// <param name="identity">
        /// 	<para><see cref="Identity"/> to export.</para>
        /// </param>
        /// <param name="exportFlags"><see cref="ExportFlags"/></param>
        /// <returns>
        /// 	<para><see cref="System.String"/> containing XML data.</para>
        /// </returns>
        public string Export(Identity identity, ExportFlags exportFlags)
        {
            using (new Log4NetRuntimeContextScope("Export"))
            {
                try
                {
                    lock (_session.LockObject)
                    {
                        // The flags are passed as an int, with their bit values sent unchanged;
                        // the argument order is id then flags.
                        return ReliableChannelHelper.ExecuteDelegate(this, _session, GetChannel().Export7_Int_Long, identity.OID_Long, (int)exportFlags);
                    }
                }
                catch (Exception ex)
                {
                    Logger.DoLog("XmlExport:Export(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// 	<para>Exports unencrypted the designated <see cref="Identity"/> to <see cref="XmlExport"/> given in constructor. If no name given in constructor
        /// the data is returned as <see cref="String"/> type.</para>
        /// </summary>
        /// <param name="identities">
        /// 	<para><see cref="Identity"/> to export.</para>
        /// </param>
        /// <param name="exportFlags"><see cref="ExportFlags"/></param>
        /// <returns>
        /// 	<para><see cref="System.String"/> containing XML data.</para>
        /// </returns>
        public string Export(Identity[] identities, ExportFlags exportFlags)
        {
            using (new Log4NetRuntimeContextScope("Export"))
            {
                try
                {
                    lock (_session.LockObject)
                    {
                        return ReliableChannelHelper.ExecuteDelegate(this, _session, GetChannel().Export8_Int_Long, Convert(identities), (int)exportFlags);
                    }
                }
                catch (Exception ex)
                {
                    Logger.DoLog("XmlExport:Export(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Export security settings.
        /// </summary>
        /// <returns>Security settings as string.</returns>
        public string ExportSecuritySettings()
        {
            using (new Log4NetRuntimeContextScope("ExportSecuritySettings"))
            {
                try
                {
                    lock (_session.LockObject)
                    {
                        // Takes no target object; the service exports its security settings for
                        // this session.
                        return ReliableChannelHelper.ExecuteDelegate(this, _session, GetChannel().ExportSecuritySettings);
                    }
                }
                catch (Exception ex)
                {
                    Logger.DoLog("XmlExport:ExportSecuritySettings(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// 	<para>Exports encrypted the designated Folder to <see cref="System.Byte"/> array.</para>
        /// </summary>
        /// <param name="folder">
        /// 	<para><see cref="Folder"/> to export.</para>
        /// </param>
        /// <returns>
        /// 	<para><see cref="System.Byte"/> array.</para>
        /// </returns>
        public byte[] ExportEncrypted(Folder folder)
        {
            using (new Log4NetRuntimeContextScope("ExportEncrypted"))
            {
                try
                {
                    lock (_session.LockObject)
                    {
                        // The encrypted variants return raw bytes, which SaveSiproFile can write
                        // to disk.
                        return ReliableChannelHelper.ExecuteDelegate(this, _session, GetChannel().ExportEncrypted_Long, folder.OID_Long);
                    }
                }
                catch (Exception ex)
                {
                    Logger.DoLog("XmlExport:ExportEncrypted(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// 	<para>Exports encrypted the designated Folder to <see cref="System.Byte"/> array.</para>
        /// </summary>
        /// <param name="identities">
        /// 	<para><see cref="Identity"/>.</para>
        /// </param>
        /// <returns>
        /// 	<para><see cref="System.Byte"/> array.</para>
        /// </returns>
        public byte[] ExportEncrypted(Identity[] identities)
        {
            using (new Log4NetRuntimeContextScope("ExportEncrypted"))
            {
                try
                {
                    lock (_session.LockObject)
                    {
                        return ReliableChannelHelper.ExecuteDelegate(this, _session, GetChannel().Export2Encrypted_Long, Convert(identities));
                    }
                }
                catch (Exception ex)
                {
                    Logger.DoLog("XmlExport:ExportEncrypted(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// 	<para>Exports encrypted the designated Folder to <see cref="System.Byte"/> array.</para>
        /// </summary>
        /// <returns>
        /// 	<para><see cref="System.Byte"/> array containing XML data.</para>
        /// </returns>
        public byte[] ExportEncrypted(ArrayList identities)
        {
            using (new Log4NetRuntimeContextScope("ExportEncrypted"))
            {
                try
                {
                    lock (_session.LockObject)
                    {
                        return ReliableChannelHelper.ExecuteDelegate(this, _session, GetChannel().Export3Encrypted, Convert(identities));
                    }
                }
                catch (Exception ex)
                {
                    Logger.DoLog("XmlExport:ExportEncrypted(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// 	<para>Exports encrypted the designated Folder to <see cref="System.Byte"/> array.</para>
        /// </summary>
        /// <param name="identity">
        /// 	<para><see cref="Identity"/> to export.</para>
        /// </param>
        /// <returns>
        /// 	<para><see cref="System.Byte"/> array.</para>
        /// </returns>
        public byte[] ExportEncrypted(Identity identity)
        {
            using (new Log4NetRuntimeContextScope("ExportEncrypted"))
            {
                try
                {
                    lock (_session.LockObject)
                    {
                        return ReliableChannelHelper.ExecuteDelegate(this, _session, GetChannel().Export4Encrypted_Long, identity.OID_Long);
                    }
                }
                catch (Exception ex)
                {
                    Logger.DoLog("XmlExport:ExportEncrypted(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Export security settings.
        /// </summary>
        /// <returns>Encrypted <see cref="Byte"/> array.</returns>
        public byte[] ExportSecuritySettingsEncrypted()
        {
            using (new Log4NetRuntimeContextScope("ExportSecuritySettingsEncrypted"))
            {
                try
                {
                    lock (_session.LockObject)
                    {
                        return ReliableChannelHelper.ExecuteDelegate(this, _session, GetChannel().ExportSecuritySettingsEncrypted);
                    }
                }
                catch (Exception ex)
                {
                    Logger.DoLog("XmlExport:ExportSecuritySettingsEncrypted(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// 	<para>Exports encrypted the designated Folder to <see cref="System.Byte"/> array.</para>
        /// </summary>
        /// <param name="identity">
        /// 	<para><see cref="Identity"/> to export.</para>
        /// </param>
        /// <param name="exportFlags"><see cref="ExportFlags"/></param>
        /// <returns>
        /// 	<para><see cref="System.Byte"/> array.</para>
        /// </returns>
        public byte[] ExportEncrypted(Identity identity, ExportFlags exportFlags)
        {
            using (new Log4NetRuntimeContextScope("ExportEncrypted"))
            {
                try
                {
                    lock (_session.LockObject)
                    {
                        return ReliableChannelHelper.ExecuteDelegate(this, _session, GetChannel().Export7Encrypted_Int_Long, identity.OID_Long, (int)exportFlags);
                    }
                }
                catch (Exception ex)
                {
                    Logger.DoLog("XmlExport:ExportEncrypted(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// 	<para>Exports encrypted the designated Folder to <see cref="System.Byte"/> array.</para>
        /// </summary>
        /// <param name="identities">
        /// 	<para><see cref="Identity"/> to export.</para>
        /// </param>
        /// <param name="exportFlags"><see cref="ExportFlags"/></param>
        /// <returns>
        /// 	<para><see cref="System.Byte"/> array.</para>
        /// </returns>
        public byte[] ExportEncrypted(Identity[] identities, ExportFlags exportFlags)
        {
            using (new Log4NetRuntimeContextScope("ExportEncrypted"))
            {
                try
                {
                    lock (_session.LockObject)
                    {
                        // Apart from the return type, this matches the plain Export overload with
                        // id array and flags.
                        return ReliableChannelHelper.ExecuteDelegate(this, _session, GetChannel().
                            Export8Encrypted_Int_Long, Convert(identities), (int)exportFlags);
                    }
                }
                catch (Exception ex)
                {
                    Logger.DoLog("XmlExport:ExportEncrypted(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// 	<para>Save file designated by <paramref name="strFilePath"/> to disk containing <paramref name="bytes"/>.</para>
        /// </summary>
        /// <exception cref="ArgumentException">
        /// 	<para><paramref name="strFilePath"/> contains invalid characters such as ", &lt;, &gt;, or |.</para>
        /// </exception>
        /// <exception cref="System.IO.PathTooLongException">
        /// 	<para><paramref name="strFilePath"/> is too long.</para>
        /// </exception>
        /// <exception cref="ArgumentNullException">
        /// 	<para><paramref name="strFilePath"/> is <see langword="null"/>.</para>
        /// 	<para>-or-</para>
        /// 	<para><paramref name="bytes"/> is <see langword="null"/>.</para>
        /// </exception>
        /// <exception cref="DirectoryNotFoundException">
        /// 	<para>The specified path in <paramref name="strFilePath"/> is invalid (for example, it is on an unmapped drive).</para>
        /// </exception>
        /// <exception cref="NotSupportedException">
        /// 	<para><paramref name="strFilePath"/> is in an invalid format.</para>
        /// </exception>
        /// <exception cref="UnauthorizedAccessException">
        /// 	<para>Caller don't have the required permission.</para>
        /// </exception>
        /// <exception cref="System.IO.IOException">
        /// 	<para>I/O error, such as specifying FileMode.CreateNew when the file specified by path already exists, occurred.
        /// -or-The stream is closed.</para>
        /// </exception>
        /// <param name="strFilePath"><para>Exact path to file, including file name, to be saved. .sipro is added to path if user not have done it.</para></param>
        /// <param name="bytes"><para>Data to be saved.</para></param>
        public static void SaveSiproFile(string strFilePath, byte[] bytes)
        {
            // Any failure is logged together with the path and then rethrown, so callers still see
            // the original exception.
            try
            {
                // The check is case-sensitive, so a path ending in ".SIPRO" gets a second
                // extension appended. A null path throws here.
                if (!strFilePath.EndsWith(".sipro"))
                {
                    strFilePath = strFilePath + ".sipro";
                }
                // FileMode.Create overwrites an existing file without warning.
                FileStream fs = File.Open(strFilePath, FileMode.Create);
                fs.Write(bytes, 0, bytes.Length);
                fs.Flush();
                // If Write throws, Close is never reached and the file handle stays open until the
                // stream is finalized.
                fs.Close();
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "XmlExport:SaveSiproFile({0}): Got exception: {1}", strFilePath, ex);
                throw;
            }
        }

        #endregion

        /// <summary>
        /// A channel is fetched from the session manager on every call instead of being cached, so
        /// each call uses whatever channel the session currently holds.
        /// </summary>
        internal IXmlExport GetChannel()
        {
            return SessionManager.GetChannel<IXmlExport>("IXmlExport", _session);
        }

        #region IDisposable Members

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion
        /// <summary>
        /// Projects identities to their OIDs in input order, and keeps any duplicates.
        /// </summary>
        private static long[] Convert(Identity[] identities)
        {
            List<long> list = new List<long>();
            foreach (Identity t in identities)
            {
                list.Add(t.OID_Long);
            }

            return list.ToArray();
        }

        /// <summary>
        /// The foreach casts every element to Identity, so an element of any other type throws
        /// InvalidCastException. The result holds boxed long ids.
        /// </summary>
        private static ArrayList Convert(ArrayList identities)
        {
            ArrayList list = new ArrayList();
            foreach (Identity t in identities)
            {
                list.Add(t.OID_Long);
            }

            return list;
        }

        #region IProxy Members
        /// <summary>
        /// Exposes the underlying service channel instead of this wrapper.
        /// </summary>
        object IProxy.GetProxy()
        {
            return this.GetChannel();
        }
        #endregion
    }
}
