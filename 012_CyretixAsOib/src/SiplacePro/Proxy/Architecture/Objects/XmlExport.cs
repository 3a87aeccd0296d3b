namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
  using System;
  using System.Collections;
  using System.Collections.Generic;

  using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Enums;
  using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
  using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;

  using Cyretix.As.Oib.Common.Proxy.Logging;

  /// <summary>
  /// XmlExport class for export to sipro xml files.
  /// </summary>
  [Serializable]
  public sealed class XmlExport : IDisposable, IProxy
  {
    /// <summary>
    /// The session is not serialized, so a deserialized copy has a null session and must not be
    /// used for remote calls.
    /// </summary>
    [NonSerialized]
    private readonly Session _session = null;

    /// <summary>
    /// An empty string means no file name is passed to the server on Initialize.
    /// </summary>
    private readonly string _data = string.Empty;

    /// <summary>
    /// Constructor that takes no parameters.
    /// </summary>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use XmlExport(Session session) if you are connecting to more than one adapter.")]
    public XmlExport()
    {
      // Takes the process-wide current session, which is why this constructor is only fit for a
      // single adapter connection.
      _session = Session.CurrentSession;

      // Every constructor opens the remote side right away, so building the object already makes a
      // network call and can throw.
      ReliableChannelHelper.ExecuteDelegateVoid(this, _session, GetChannel().Initialize, _data);
    }

    /// <summary>
    /// Constructor that takes just file path string.
    /// </summary>
    /// <param name="strFileName">File path string.</param>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use XmlExport(string strFileName, Session session) if you are connecting to more than one adapter.")]
    public XmlExport(string strFileName)
    {
      _session = Session.CurrentSession;
      _data = strFileName;

      ReliableChannelHelper.ExecuteDelegateVoid(this, _session, GetChannel().Initialize, strFileName);
    }

    /// <summary>
    /// Constructor that takes just Session.
    /// </summary>
    /// <param name="session">SPI session.</param>
    public XmlExport(Session session)
    {
      this._session = session;

      ReliableChannelHelper.ExecuteDelegateVoid(this, _session, GetChannel().Initialize, _data);
    }

    /// <summary>
    /// Constructor that takes just file path string.
    /// </summary>
    /// <param name="strFileName">File path string.</param>
    /// <param name="session">SPI session.</param>
    public XmlExport(string strFileName, Session session)
    {
      this._session = session;
      _data = strFileName;

      ReliableChannelHelper.ExecuteDelegateVoid(this, _session, GetChannel().Initialize, strFileName);
    }

    /// <summary>
    /// Exports a library.
    /// </summary>
    /// <param name="folder">Folder to export.</param>
    /// <returns>Sipro XML string.</returns>
    public string Export(Folder folder)
    {
      try
      {
        // Only the OID is sent; a null folder throws before any remote call is made.
        return ReliableChannelHelper.ExecuteDelegate(this, _session, GetChannel().Export_Long, folder.OID_Long);
      }
      catch ( Exception ex )
      {
        Logger.DoLog("XmlExport:Export(): Got exception!", Logger.LogLevel.Error, ex);
        // Nothing to clean up, so simply rethrow
        throw;
      }
    }

    /// <summary>
    /// Exports an array of packages and/or components from the library.
    /// </summary>
    /// <param name="identities">Array of identity items.</param>
    /// <returns>Sipro XML string.</returns>
    public string Export(Identity[] identities)
    {
      try
      {
        // Identities are sent as plain OID longs; a null array or a null entry throws inside
        // Convert.
        return ReliableChannelHelper.ExecuteDelegate(this, _session, GetChannel().Export2_Long, Convert(identities));
      }
      catch ( Exception ex )
      {
        Logger.DoLog("XmlExport:Export(): Got exception!", Logger.LogLevel.Error, ex);
        // Nothing to clean up, so simply rethrow
        throw;
      }
    }

    /// <summary>
    /// Exports an ArrayList of packages and/or components from the library.
    /// </summary>
    /// <param name="identities">ArrayList of identity long items.</param>
    /// <returns>Sipro XML string.</returns>
    public string Export(ArrayList identities)
    {
      try
      {
        // This overload uses the ArrayList contract call, which has no _Long suffix; the list is
        // still turned into OIDs first.
        return ReliableChannelHelper.ExecuteDelegate(this, _session, GetChannel().Export3, Convert(identities));
      }
      catch ( Exception ex )
      {
        Logger.DoLog("XmlExport:Export(): Got exception!", Logger.LogLevel.Error, ex);
        // Nothing to clean up, so simply rethrow
        throw;
      }
    }

    /// <summary>
    /// Exports a package or component from the library.
    /// </summary>
    /// <param name="identity">Identity object.</param>
    /// <returns>Sipro XML string.</returns>
    public string Export(Identity identity)
    {
      try
      {
        return ReliableChannelHelper.ExecuteDelegate(this, _session, GetChannel().Export4_Long, identity.OID_Long);
      }
      catch ( Exception ex )
      {
        Logger.DoLog("XmlExport:Export(): Got exception!", Logger.LogLevel.Error, ex);
        // Nothing to clean up, so simply rethrow
        throw;
      }
    }

    /// <summary>
    /// Exports the security settings in XML format.
    /// </summary>
    /// <returns>Sipro XML string.</returns>
    public string ExportSecuritySettings()
    {
      try
      {
        return ReliableChannelHelper.ExecuteDelegate(this, _session, GetChannel().ExportSecuritySettings);
      }
      catch ( Exception ex )
      {
        Logger.DoLog("XmlExport:ExportSecuritySettings(): Got exception!", Logger.LogLevel.Error, ex);
        // Nothing to clean up, so simply rethrow
        throw;
      }
    }

    /// <summary>
    /// Exports a library item with export flags.
    /// </summary>
    /// <param name="identity">Identity object.</param>
    /// <param name="exportFlags">Export flags.</param>
    /// <returns>Sipro XML string.</returns>
    public string Export(Identity identity, ExportFlags exportFlags)
    {
      try
      {
        // The flags go over the wire as an int, so the enum values must match what the server
        // expects.
        return ReliableChannelHelper.ExecuteDelegate(this, _session, GetChannel().Export7_Int_Long, identity.OID_Long, (int)exportFlags);
      }
      catch ( Exception ex )
      {
        Logger.DoLog("XmlExport:Export(): Got exception!", Logger.LogLevel.Error, ex);
        // Nothing to clean up, so simply rethrow
        throw;
      }
    }

    /// <summary>
    /// Exports an array of library items with export flags.
    /// </summary>
    /// <param name="identities">Array of identity items.</param>
    /// <param name="exportFlags">Export flags.</param>
    /// <returns>Sipro XML string.</returns>
    public string Export(Identity[] identities, ExportFlags exportFlags)
    {
      try
      {
        return ReliableChannelHelper.ExecuteDelegate(this, _session, GetChannel().Export8_Int_Long, Convert(identities), (int)exportFlags);
      }
      catch ( Exception ex )
      {
        Logger.DoLog("XmlExport:Export(): Got exception!", Logger.LogLevel.Error, ex);
        // Nothing to clean up, so simply rethrow
        throw;
      }
    }

    /// <summary>
    /// Exports a library as encrypted.
    /// </summary>
    /// <param name="folder">Folder to export.</param>
    /// <returns>Sipro bytes.</returns>
    public byte[] ExportEncrypted(Folder folder)
    {
      try
      {
        // The encrypted overloads mirror the XML ones one for one but return raw bytes for a
        // .sipro file instead of a string.
        return ReliableChannelHelper.ExecuteDelegate(this, _session, GetChannel().ExportEncrypted_Long, folder.OID_Long);
      }
      catch ( Exception ex )
      {
        Logger.DoLog("XmlExport:Export(): Got exception!", Logger.LogLevel.Error, ex);
        // Nothing to clean up, so simply rethrow
        throw;
      }
    }

    /// <summary>
    /// Exports an array of packages and/or components from the library as encrypted.
    /// </summary>
    /// <param name="identities">Array of identity items.</param>
    /// <returns>Sipro bytes.</returns>
    public byte[] ExportEncrypted(Identity[] identities)
    {
      try
      {
        return ReliableChannelHelper.ExecuteDelegate(this, _session, GetChannel().Export2Encrypted_Long, Convert(identities));
      }
      catch ( Exception ex )
      {
        Logger.DoLog("XmlExport:Export(): Got exception!", Logger.LogLevel.Error, ex);
        // Nothing to clean up, so simply rethrow
        throw;
      }
    }

    /// <summary>
    /// Exports an ArrayList of packages and/or components from the library as encrypted.
    /// </summary>
    /// <param name="identities">ArrayList of identity long items.</param>
    /// <returns>Sipro bytes.</returns>
    public byte[] ExportEncrypted(ArrayList identities)
    {
      try
      {
        return ReliableChannelHelper.ExecuteDelegate(this, _session, GetChannel().Export3Encrypted, Convert(identities));
      }
      catch ( Exception ex )
      {
        Logger.DoLog("XmlExport:Export(): Got exception!", Logger.LogLevel.Error, ex);
        // Nothing to clean up, so simply rethrow
        throw;
      }
    }

    /// <summary>
    /// Exports a package or component from the library as encrypted.
    /// </summary>
    /// <param name="identity">Identity object.</param>
    /// <returns>Sipro bytes.</returns>
    public byte[] ExportEncrypted(Identity identity)
    {
      try
      {
        return ReliableChannelHelper.ExecuteDelegate(this, _session, GetChannel().Export4Encrypted_Long, identity.OID_Long);
      }
      catch ( Exception ex )
      {
        Logger.DoLog("XmlExport:Export(): Got exception!", Logger.LogLevel.Error, ex);
        // Nothing to clean up, so simply rethrow
        throw;
      }
    }

    /// <summary>
    /// Exports the security settings in XML format as encrypted.
    /// </summary>
    /// <returns>Sipro bytes.</returns>
    public byte[] ExportSecuritySettingsEncrypted()
    {
      try
      {
        return ReliableChannelHelper.ExecuteDelegate(this, _session, GetChannel().ExportSecuritySettingsEncrypted);
      }
      catch ( Exception ex )
      {
        Logger.DoLog("XmlExport:ExportSecuritySettings(): Got exception!", Logger.LogLevel.Error, ex);
        // Nothing to clean up, so simply rethrow
        throw;
      }
    }

    /// <summary>
    /// Exports a library item with export flags as encrypted.
    /// </summary>
    /// <param name="identity">Identity object.</param>
    /// <param name="exportFlags">Export flags.</param>
    /// <returns>Sipro bytes.</returns>
    public byte[] ExportEncrypted(Identity identity, ExportFlags exportFlags)
    {
      try
      {
        return ReliableChannelHelper.ExecuteDelegate(this, _session, GetChannel().Export7Encrypted_Int_Long, identity.OID_Long, (int)exportFlags);
      }
      catch ( Exception ex )
      {
        Logger.DoLog("XmlExport:Export(): Got exception!", Logger.LogLevel.Error, ex);
        // Nothing to clean up, so simply rethrow
        throw;
      }
    }

    /// <summary>
    /// Exports an array of library items with export flags as encrypted.
    /// </summary>
    /// <param name="identities">Array of identity items.</param>
    /// <param name="exportFlags">Export flags.</param>
    /// <returns>Sipro bytes.</returns>
    public byte[] ExportEncrypted(Identity[] identities, ExportFlags exportFlags)
    {
      try
      {
        return ReliableChannelHelper.ExecuteDelegate(this, _session, GetChannel().Export8Encrypted_Int_Long, Convert(identities), (int)exportFlags);
      }
      catch ( Exception ex )
      {
        Logger.DoLog("XmlExport:Export(): Got exception!", Logger.LogLevel.Error, ex);
        // Nothing to clean up, so simply rethrow
        throw;
      }
    }

    /// <summary>
    /// Saves a Sipro file based on the passed in bytes.
    /// </summary>
    /// <param name="strFilePath">File path string.</param>
    /// <param name="bytes">Sipro bytes.</param>
    public static void SaveSiproFile(string strFilePath, byte[] bytes)
    {
      try
      {
        // The match is case-sensitive, so a path ending in ".SIPRO" still gets ".sipro" added.
        if ( !strFilePath.EndsWith(".sipro") )
        {
          strFilePath = strFilePath + ".sipro";
        }

        // FileMode.Create overwrites an existing file; if Write throws the stream is left open
        // until it is finalized, because there is no using block.
        System.IO.FileStream fs = System.IO.File.Open(strFilePath, System.IO.FileMode.Create);
        fs.Write(bytes, 0, bytes.Length);
        fs.Flush();
        fs.Close();
      }
      catch ( Exception ex )
      {
        // The logged path includes the added extension, so it names the file that was actually
        // opened.
        Logger.DoLog(Logger.LogLevel.Error, "XmlExport:SaveSiproFile({0}): Got exception: {1}", strFilePath, ex);
        // Nothing to clean up, so simply rethrow
        throw;
      }
    }

    internal IXmlExport GetChannel()
    {
      // A channel is fetched on every call instead of being cached, so each operation uses
      // whatever channel the session holds at that moment.
      return SessionManager.GetChannel<IXmlExport>("IXmlExport", this._session);
    }

    #region IDisposable Members

    /// <summary>
    /// IDisposable method.
    /// </summary>
    public void Dispose()
    {
    }

    #endregion

    /// <summary>
    /// Convert a C# array of Identity into an array of longs.
    /// </summary>
    /// <param name="identities">Array of identities.</param>
    /// <returns>Array of longs.</returns>
    private static long[] Convert(Identity[] identities)
    {
      // Order is kept, so the OIDs go out in the same order as the identities given.
      List<long> list = new List<long>();

      foreach ( Identity id in identities )
      {
        list.Add(id.OID_Long);
      }

      return list.ToArray();
    }

    /// <summary>
    /// Convert an ArrayList of Identity into an ArrayList of long.
    /// </summary>
    /// <param name="identities">ArrayList of Identities.</param>
    /// <returns>ArrayList of longs.</returns>
    private static ArrayList Convert(ArrayList identities)
    {
      ArrayList copyList = new ArrayList();

      // Each element is cast to Identity, so an ArrayList that already holds longs throws
      // InvalidCastException here, despite the long items named in the Export docs.
      foreach ( Identity id in identities )
      {
        copyList.Add(id.OID_Long);
      }

      return copyList;
    }
    #region IProxy Members

    object IProxy.GetProxy()
    {
      // Exposes the raw WCF channel through the IProxy interface, bypassing the retry wrapper used
      // by the Export methods.
      return GetChannel();
    }

    #endregion
  }
}
