/*
 * Declares the fields and deserialization hook of the PrinterVerificationList proxy, a server
 * object whose data lives behind the IPrinterVerificationList channel. The other partial files
 * fill these fields through LoadData, push changes through the collection event handlers and
 * property setters, and search them when looking up objects.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  using System;
  using System.Runtime.Serialization;
  using System.ServiceModel;

  using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
  using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
  using Cyretix.As.Oib.SiplacePro.Proxy.Types;
  using Cyretix.As.Oib.Common.Proxy.Logging;
  using Cyretix.As.Oib.Common.Utilities;

  /// <summary>
  /// PrinterVerificationList  class
  /// </summary>
  [Serializable()]
  [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
  public sealed partial class PrinterVerificationList : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
  {
    /// <summary>
    /// The three collection proxies stay null until the first LoadData call, which creates them and
    /// attaches their change handlers. Later loads synchronise them in place instead of replacing
    /// them.
    /// </summary>
    private ListProxy<PrinterVerificationItemDefinition> _fieldVerificationItems;
    private DictionaryProxy<int, string> _fieldComments;
    private ListProxy<ExternalLink> _fieldExternalLinks;

    /// <summary>
    /// After deserialization, the object is bound to the session marked for deserialization.
    /// Resource objects are then registered as static objects in that session's cache, keyed by
    /// OID, before the parent links are restored.
    /// </summary>
    void IDeserializationCallback.OnDeserialization(Object sender)
    {
      SetSessionInstance(Session.InitializingSessionForDeserialization);
      if (_session != null && IsResourceObject)
      {
        _session.ObjectCache.AddStaticObject(OID_Long, this);
      }
      SetParentsAfterDeserialization();
    }

    /// <summary>
    /// Starts as an empty string rather than null, because the property setter calls Equals on this
    /// field before comparing.
    /// </summary>
    private string _fieldLastUpdateInDoraVersion = "";
  }
}
