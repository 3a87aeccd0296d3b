/*
 * Keeps a local copy of a cross shape's parameters and passes each change on to a remote service
 * channel. The public constructors ask the service to create the object, either blank or with
 * initial values, and load the answer through LoadData. The internal constructors attach to a
 * parent from data, an association id or a create notification, then register in the parent's
 * sub-object cache. Property setters, update notifications and undo all write the same fifteen
 * backing fields. Setters call the service first, then record the old value for rollback, then
 * store the new value, inside a session transaction and a shared retry loop.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.Diagnostics.CodeAnalysis;

using Cyretix.As.Oib.Common.Proxy.Logging;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Helper;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  /// <summary>
  /// Serializable, so instances can travel in a serialized object tree. The
  /// IDeserializationCallback hook then rebuilds the session link, cache entry and parent links for
  /// each instance. IProxy exposes the service channel. IUndo lets the undo machinery write a
  /// recorded value back into a backing field without a service call.
  /// </summary>
  [Serializable]
  public sealed class FidShapeCross : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
  {
    #region Fields

    /// <summary>
    /// The initializers match each property's DefaultValue attribute. They only last on instances
    /// that skip LoadData, such as those built from a parent and association id, or from a
    /// notification without an update part. LoadData overwrites all fifteen fields with the
    /// received data.
    /// </summary>
    private bool _fieldOpen;
    /// <summary>
    /// No initializer, so until something assigns it this holds the default Color struct value.
    /// </summary>
    private Color _fieldColor;
    private double _fieldOffsetX;
    private double _fieldOffsetY;
    private double _fieldExtension;
    private bool _fieldFeatureIsBright = true;
    private double _fieldWidth = 0.3;
    private double _fieldLength = 1.6;
    private double _fieldSizeTolX = 0.2;
    private double _fieldSizeTolY = 0.05;
    private double _fieldThickness = 0.1;
    private double _fieldThicknessTol = 0.01;
    private double _fieldStrokeWidth = 0.5;
    private double _fieldStrokeWidthTol = 0.05;
    private double _fieldExtensionTol = 0.05;

    #endregion

    #region Methods

    #region DeSerialization

  

    /// <summary>
    /// Will be called from .NET after a successful de-serialization
    /// </summary>
    /// <param name="sender">The sender.</param>
    void IDeserializationCallback.OnDeserialization(object sender)
    {
      // The session is attached first because everything after it uses _session. If no
      // initializing session is available, _session stays null and cache registration is skipped,
      // but parent links are still restored.
      SetSessionInstance(Session.InitializingSessionForDeserialization);

      //Check if the deserialized object is not a server object and add it to the cache
      //Note: Only provided in NonServer Code
      if ((_session != null) && (IsResourceObject == true))
      {
        // Resource objects get a static entry keyed by their long OID. LoadData makes the same
        // call for resource objects, so a deserialized resource object ends up in the same cache
        // slot as one loaded from the service.
        _session.ObjectCache.AddStaticNonServer(OID_Long, this);
      }

      //to structure the object tree scheme we need to re-establish the parent-child connection
      //this is done here after the objects are deserialized
      SetParentsAfterDeserialization();
    }

    #endregion

    /// <summary>
    /// Constructor
    /// </summary>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FidShapeCross(ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public FidShapeCross(bool? bFeatureIsBright,
                      double? dWidth,
                      double? dLength,
                      double? dSizeTolX,
                      double? dSizeTolY,
                      bool? bOpen,
                      double? dThickness,
                      double? dThicknessTol,
                      Color? objColor,
                      double? dOffsetX,
                      double? dOffsetY,
                      double? dStrokeWidth,
                      double? dStrokeWidthTol,
                      double? dExtension,
                      double? dExtensionTol
                      )
    {
      // This overload calls the parameterless base constructor, so SessionInstance is whatever
      // session that base sets up, not one passed in. The debug line is only written when debug
      // logging is enabled.
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting FidShapeCross(bFeatureIsBright,dWidth,dLength,dSizeTolX,dSizeTolY,bOpen,dThickness,dThicknessTol,objColor,dOffsetX,dOffsetY,dStrokeWidth,dStrokeWidthTol,dExtension,dExtensionTol)");
      }

      // The transaction scope wraps the create call and the local load. An exception rethrown from
      // the general catch leaves the using block before Commit, so the scope is disposed
      // uncommitted.
      using (TransactionScope tscope = new TransactionScope(SessionInstance))
      {
        // The counter is passed by reference to ForceCheckAlive and HandleCommunicationError.
        // Those helpers, not this loop body, advance it toward MaxNumberOfRetryAttempts.
        int nCommunicationAttemptCounter = 0;
        while (nCommunicationAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {
            // If the session already marks the service as down and is not initializing, no call is
            // made this pass. The helper checks liveness, and continue goes back to the bound test
            // with whatever counter value the helper left.
            if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false)) 
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCommunicationAttemptCounter);
              continue;
            }

            //Create update instance data object
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeCross oDataOut_ = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeCross();

            // Only non-null arguments are copied onto the new contract object, unwrapped by cast.
            // A null argument leaves that property at the contract object's starting value. For
            // example, dWidth = 0.5 with all other arguments null sends a request in which only
            // Width was set here.
            if (bFeatureIsBright != null)
            { 
              oDataOut_.FeatureIsBright = (bool)bFeatureIsBright;
            }

            if (dWidth != null)
            { 
              oDataOut_.Width = (double)dWidth;
            }

            if (dLength != null)
            { 
              oDataOut_.Length = (double)dLength;
            }

            if (dSizeTolX != null)
            { 
              oDataOut_.SizeTolX = (double)dSizeTolX;
            }

            if (dSizeTolY != null)
            { 
              oDataOut_.SizeTolY = (double)dSizeTolY;
            }

            if (bOpen != null)
            { 
              oDataOut_.Open = (bool)bOpen;
            }

            if (dThickness != null)
            { 
              oDataOut_.Thickness = (double)dThickness;
            }

            if (dThicknessTol != null)
            { 
              oDataOut_.ThicknessTol = (double)dThicknessTol;
            }

            if (objColor != null)
            { 
              oDataOut_.Color = (Color)objColor;
            }

            if (dOffsetX != null)
            { 
              oDataOut_.OffsetX = (double)dOffsetX;
            }

            if (dOffsetY != null)
            { 
              oDataOut_.OffsetY = (double)dOffsetY;
            }

            if (dStrokeWidth != null)
            { 
              oDataOut_.StrokeWidth = (double)dStrokeWidth;
            }

            if (dStrokeWidthTol != null)
            { 
              oDataOut_.StrokeWidthTol = (double)dStrokeWidthTol;
            }

            if (dExtension != null)
            { 
              oDataOut_.Extension = (double)dExtension;
            }

            if (dExtensionTol != null)
            { 
              oDataOut_.ExtensionTol = (double)dExtensionTol;
            }


            //Get data from the soap service
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeCross oDataIn_ = GetChannel().CreateWithInitialData(oDataOut_); //can throw exception

            //If no exception was thrown, everything called below will be called 
            LoadData(oDataIn_);
            // Reached only after CreateWithInitialData returned and LoadData stored the reply, so
            // the alive flag records a completed round trip. The break that follows ends the retry
            // loop.
            SessionInstance.IsServiceAlive = true;
            break;

          }
          catch (CommunicationException cex)
          {
            // Communication failures go to the helper instead of being rethrown here. While the
            // counter stays below the limit, the loop builds a fresh outgoing object and tries
            // again.
            ReliableChannelHelper.HandleCommunicationError(ref nCommunicationAttemptCounter, cex, SessionInstance);
          }
          catch (System.Net.Sockets.SocketException cex)
          {
            // Socket failures take the same path as communication exceptions, with the same
            // counter.
            ReliableChannelHelper.HandleCommunicationError(ref nCommunicationAttemptCounter, cex, SessionInstance);
          }
          catch (Exception oEx)
          {
            // Any other exception is logged with the full constructor signature and rethrown
            // unchanged. This ends the retry loop at once and skips the commit.
            Logger.DoLog(@"FidShapeCross(bool? bFeatureIsBright,double? dWidth,double? dLength,double? dSizeTolX,double? dSizeTolY,bool? bOpen,double? dThickness,double? dThicknessTol,System.Drawing.Color? objColor,double? dOffsetX,double? dOffsetY,double? dStrokeWidth,double? dStrokeWidthTol,double? dExtension,double? dExtensionTol): Got exception!",
              Logger.LogLevel.Error, oEx);
            throw;
          }
        }
        // Commit runs once the loop has exited without an exception, whether through break or
        // through the bound test.
        tscope.Commit();
      }
    }

    /// <summary>
    /// Constructor
    /// </summary>
    public FidShapeCross(bool? bFeatureIsBright,
                      double? dWidth,
                      double? dLength,
                      double? dSizeTolX,
                      double? dSizeTolY,
                      bool? bOpen,
                      double? dThickness,
                      double? dThicknessTol,
                      Color? objColor,
                      double? dOffsetX,
                      double? dOffsetY,
                      double? dStrokeWidth,
                      double? dStrokeWidthTol,
                      double? dExtension,
                      double? dExtensionTol, 
                      Session session) : base(session)
    {
      // This overload passes its session to the base constructor. The transaction scope, retry
      // limit, liveness flag and channel lookup below therefore all belong to that session.
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting FidShapeCross(bFeatureIsBright,dWidth,dLength,dSizeTolX,dSizeTolY,bOpen,dThickness,dThicknessTol,objColor,dOffsetX,dOffsetY,dStrokeWidth,dStrokeWidthTol,dExtension,dExtensionTol)");
      }

      // The scope is opened on the session given to this constructor. The create call and LoadData
      // share its commit or its uncommitted disposal.
      using (TransactionScope tscope = new TransactionScope(SessionInstance))
      {
        int nCommunicationAttemptCounter = 0;
        // The counter starts at zero for each construction. Retries from earlier calls on the same
        // session do not reduce this call's budget.
        while (nCommunicationAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {
            if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false)) 
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCommunicationAttemptCounter);
              continue;
            }

            //Create update instance data object
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeCross oDataOut_ = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeCross();

            // Each nullable argument is checked separately. Any subset of the fifteen values can
            // be supplied, and the rest stay unset on the request.
            if (bFeatureIsBright != null)
            { 
              oDataOut_.FeatureIsBright = (bool)bFeatureIsBright;
            }

            if (dWidth != null)
            { 
              oDataOut_.Width = (double)dWidth;
            }

            if (dLength != null)
            { 
              oDataOut_.Length = (double)dLength;
            }

            if (dSizeTolX != null)
            { 
              oDataOut_.SizeTolX = (double)dSizeTolX;
            }

            if (dSizeTolY != null)
            { 
              oDataOut_.SizeTolY = (double)dSizeTolY;
            }

            if (bOpen != null)
            { 
              oDataOut_.Open = (bool)bOpen;
            }

            if (dThickness != null)
            { 
              oDataOut_.Thickness = (double)dThickness;
            }

            if (dThicknessTol != null)
            { 
              oDataOut_.ThicknessTol = (double)dThicknessTol;
            }

            if (objColor != null)
            { 
              oDataOut_.Color = (Color)objColor;
            }

            if (dOffsetX != null)
            { 
              oDataOut_.OffsetX = (double)dOffsetX;
            }

            if (dOffsetY != null)
            { 
              oDataOut_.OffsetY = (double)dOffsetY;
            }

            if (dStrokeWidth != null)
            { 
              oDataOut_.StrokeWidth = (double)dStrokeWidth;
            }

            if (dStrokeWidthTol != null)
            { 
              oDataOut_.StrokeWidthTol = (double)dStrokeWidthTol;
            }

            if (dExtension != null)
            { 
              oDataOut_.Extension = (double)dExtension;
            }

            if (dExtensionTol != null)
            { 
              oDataOut_.ExtensionTol = (double)dExtensionTol;
            }


            //Get data from the soap service
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeCross oDataIn_ = GetChannel().CreateWithInitialData(oDataOut_); //can throw exception

            //If no exception was thrown, everything called below will be called 
            LoadData(oDataIn_);
            // The service is marked alive only after the reply has been loaded into the fields.
            SessionInstance.IsServiceAlive = true;
            break;

          }
          catch (CommunicationException cex)
          {
            // Communication and socket errors are handed to the helper with the shared counter
            // instead of being rethrown here.
            ReliableChannelHelper.HandleCommunicationError(ref nCommunicationAttemptCounter, cex, SessionInstance);
          }
          catch (System.Net.Sockets.SocketException cex)
          {
            ReliableChannelHelper.HandleCommunicationError(ref nCommunicationAttemptCounter, cex, SessionInstance);
          }
          catch (Exception oEx)
          {
            // The log text names this overload, including the session parameter, so the two
            // value-taking constructors can be told apart in the log.
            Logger.DoLog(@"FidShapeCross(bool? bFeatureIsBright,double? dWidth,double? dLength,double? dSizeTolX,double? dSizeTolY,bool? bOpen,double? dThickness,double? dThicknessTol,System.Drawing.Color? objColor,double? dOffsetX,double? dOffsetY,double? dStrokeWidth,double? dStrokeWidthTol,double? dExtension,double? dExtensionTol, ProxyArch.Session session): Got exception!",
              Logger.LogLevel.Error, oEx);
            throw;
          }
        }
        // Committed only when the loop ends without an exception.
        tscope.Commit();
      }
    }

    /// <summary>
    /// Constructor
    /// </summary>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FidShapeCross(ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public FidShapeCross()
    {
      // This obsolete overload opens no transaction scope, unlike the value-taking ones. The
      // create call and LoadData run without a commit step.
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting FidShapeCross()");
      }

      // Same retry pattern: the helpers own the counter through ref, and the loop ends on success
      // or when the counter reaches the session limit.
      int nCommunicationAttemptCounter = 0;
      while (nCommunicationAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
      {
        try
        {
          // While the service is marked down outside initialization, only the liveness check runs
          // before the next pass.
          if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false)) 
          {
            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCommunicationAttemptCounter);
            continue;
          }

          //Create new instance					
          LoadData(GetChannel().Create());
          // Create takes no arguments, so every field comes from the service reply through
          // LoadData.
          SessionInstance.IsServiceAlive = true;

          break;

        }
        catch (CommunicationException cex)
        {
          // Handed to the helper, which receives the counter by reference.
          ReliableChannelHelper.HandleCommunicationError(ref nCommunicationAttemptCounter, cex, SessionInstance);
        }
        catch (System.Net.Sockets.SocketException cex)
        {
          ReliableChannelHelper.HandleCommunicationError(ref nCommunicationAttemptCounter, cex, SessionInstance);
        }
        catch (Exception oEx)
        {
          // Unexpected exceptions are logged and rethrown, ending construction.
          Logger.DoLog(@"FidShapeCross(): Got exception!",
            Logger.LogLevel.Error, oEx);
          throw;
        }
      }
    }

    /// <summary>
    /// Constructor
    /// </summary>
    public FidShapeCross(Session session) : base(session)
    {
      // The debug text here matches the parameterless constructor's, so that log line alone does
      // not show which of the two ran.
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting FidShapeCross()");
      }

      // The retry limit is read from the session passed to the base constructor.
      int nCommunicationAttemptCounter = 0;
      while (nCommunicationAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
      {
        try
        {
          // Skips the create call while the session marks the service as down outside
          // initialization.
          if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false)) 
          {
            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCommunicationAttemptCounter);
            continue;
          }

          //Create new instance					
          LoadData(GetChannel().Create());
          // Set after LoadData has stored the reply from Create.
          SessionInstance.IsServiceAlive = true;

          break;

        }
        catch (CommunicationException cex)
        {
          // Same error routing as the other constructors: both communication and socket errors go
          // through the helper.
          ReliableChannelHelper.HandleCommunicationError(ref nCommunicationAttemptCounter, cex, SessionInstance);
        }
        catch (System.Net.Sockets.SocketException cex)
        {
          ReliableChannelHelper.HandleCommunicationError(ref nCommunicationAttemptCounter, cex, SessionInstance);
        }
        catch (Exception oEx)
        {
          // The log names the session overload before the exception is rethrown.
          Logger.DoLog(@"FidShapeCross(ProxyArch.Session session): Got exception!",
            Logger.LogLevel.Error, oEx);
          throw;
        }
      }
    }

    /// <summary>
    /// Retrieves unloaded data and properties from data object
    /// </summary>
    internal FidShapeCross(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeCross data, IObject parent, Session session) : base(session)
    {
      // The parent link is set first, with both flags true. The association-id and notification
      // constructors pass false as the first flag. The object is added to the parent's sub-object
      // cache only after LoadData has set its OID.
      SetParent(parent, true, true);
      LoadData(data);
      AddToServerObjectSubObjectCache(parent);
    }


    /// <summary>
    /// Same as the constructor above, but records an association id, and the parent link is set
    /// with the first flag false.
    /// </summary>
    internal FidShapeCross(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeCross data, IObject parent, AssociationId aid, Session session) : base(session)
    {
      // The parent is linked before loading, as in the other internal constructors.
      SetParent(parent, false, true);
      LoadData(data);
      // The association id is kept for OnUpdatedAssociation, which sends it to the service cast to
      // int.
      _aid = aid;
      // Registered last, after the OID and association id are both in place.
      AddToServerObjectSubObjectCache(parent);
    }

    /// <summary>
    /// Creates instance depending on a create notification
    /// </summary>
    internal FidShapeCross(IObject parent, NotificationCreateSubObject notificationCreate, Session session) : base(session, notificationCreate)
    {
      // Built without any service call: the values come only from the notification and the field
      // initializers.
      SetParent(parent, false, true);
      // The object type is set explicitly because no LoadData call runs here to set it.
      UpdateObjectType(ObjectType.FidShapeCross);
      // A create notification may carry no update part. Then every field keeps its initializer
      // value.
      if (notificationCreate.NotificationUpdate != null)
      {
        ProcessUpdateNotification(notificationCreate.NotificationUpdate);
      }
      // Marked loaded even though only notification values were applied. A later LoadData on a
      // resource object will therefore return early and keep these values.
      IsLoaded = true;
      AddToServerObjectSubObjectCache(parent);
    }



    /// <summary>
    /// Default Constructor
    /// </summary>
    internal FidShapeCross(IObject parent, AssociationId aid, Session session) : base(session)
    {
      // Carries no data at all: the fields keep their initializer defaults, the type is set by
      // hand, and the object counts as loaded.
      SetParent(parent, false, true);
      UpdateObjectType(ObjectType.FidShapeCross);
      // Stored for OnUpdatedAssociation, as in the data-and-association constructor.
      _aid = aid;
      IsLoaded = true;
      AddToServerObjectSubObjectCache(parent);
    }

    /// <summary>
    /// Function called to load the specific data object type
    /// </summary>
    internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
    {
      // The base passes the general contract type. The as-cast means a null argument, or data of
      // another contract type, is ignored without an error.
      Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeCross objData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeCross;
      if (objData != null)
      {
        LoadData(objData);
      }
    }

    /// <summary>
    /// Retrieves unloaded data and properties from data object
    /// </summary>
    internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeCross data)
    {
      // The whole load runs under LockObject, so the loaded check and the field writes cannot
      // interleave with another load on the same instance.
      lock (LockObject)
      {
        if (IsLoaded && IsResourceObject) 
        {
          //objects are never reloaded - we just clean the cache to get new ones (i.e. after an apply)
          //for resource objects we do not want to take the data received from the service
          //because they are not changed over the lifetime of the proxy process
          return;
        }

        // This line is logged at every level, not behind IsDebugEnabled. It reads data.OID_Long,
        // so a null data argument fails here.
        Logger.DoLog(@"Loading FidShapeCross with OID: {0}", data.OID_Long);

        // IsLoaded stays false until the last step. If any step below throws, the object is left
        // marked not loaded.
        IsLoaded = false;

        // A negative OID found in the session's MapOids is replaced by its mapped value before
        // use. Example: if data.OID_Long is -5 and MapOids maps -5 to 1200, the data object is
        // rewritten to 1200 and this instance takes OID 1200. A negative OID with no mapping is
        // used as it is.
        if ((data.OID_Long < 0) && (SessionInstance.MapOids.ContainsKey(data.OID_Long) == true))
        {
          data.OID_Long = SessionInstance.MapOids[data.OID_Long];
        }

        // The OID is set before base.LoadData and the cache calls, so all of them see the final,
        // mapped OID.
        SetOid(data.OID_Long);

        //LoadBase Base Class data if available
        base.LoadData(data);

        // Every loaded instance is registered as a newly created non-server object before its
        // fields are filled. Resource objects also get a static entry further down.
        SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
        //Set internal property bindings
        _fieldFeatureIsBright = data.FeatureIsBright;
        _fieldWidth = data.Width;
        _fieldLength = data.Length;
        _fieldSizeTolX = data.SizeTolX;
        _fieldSizeTolY = data.SizeTolY;
        _fieldOpen = data.Open;
        _fieldThickness = data.Thickness;
        _fieldThicknessTol = data.ThicknessTol;
        _fieldColor = data.Color;
        _fieldOffsetX = data.OffsetX;
        _fieldOffsetY = data.OffsetY;
        _fieldStrokeWidth = data.StrokeWidth;
        _fieldStrokeWidthTol = data.StrokeWidthTol;
        _fieldExtension = data.Extension;
        _fieldExtensionTol = data.ExtensionTol;


        // Only resource objects get the static cache entry. The early return above relies on these
        // objects never being refreshed from the service once loaded.
        if (IsResourceObject)
        {
          SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
        }

        // The type is set after the fields and cache entries. OnLoadDataComplete then receives the
        // same data object that was just applied.
        UpdateObjectType(ObjectType.FidShapeCross);
        OnLoadDataComplete(data);

        // Set only after OnLoadDataComplete returns, so code running inside that hook still sees
        // the object as not loaded.
        IsLoaded = true;
      }
    }

    /// <summary>
    /// Function called to reload data from the soap service
    /// </summary>
    public override void Reload()
    {
      // Reload opens no transaction scope. A failure partway leaves no rollback entries, because
      // LoadData writes fields directly.
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting FidShapeCross.Reload()");
      }

      // Same retry pattern as construction: the helpers advance the counter by reference.
      int nCommunicationAttemptCounter = 0;
      while (nCommunicationAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
      {
        try
        {
          if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false)) 
          {
            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCommunicationAttemptCounter);
            continue;
          }

          // The service is asked with this object's OID, its parent's OID and the owning server
          // object id. If this is a resource object that is already loaded, LoadData returns early
          // and the fetched values are discarded.
          Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeCross oData_ = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId); //can throw exception
          //If no exception was thrown, everything called below will be called 
          LoadData(oData_);
          // The service is marked alive only after the reloaded data was handed to LoadData.
          SessionInstance.IsServiceAlive = true;

          break;
        }
        catch (CommunicationException cex)
        {
          // Communication errors are handed to the helper, and the reload is retried while the
          // counter allows.
          ReliableChannelHelper.HandleCommunicationError(ref nCommunicationAttemptCounter, cex, SessionInstance);
        }
        catch (System.Net.Sockets.SocketException cex)
        {
          ReliableChannelHelper.HandleCommunicationError(ref nCommunicationAttemptCounter, cex, SessionInstance);
        }
        catch (Exception oEx)
        {
          // Other exceptions are logged and rethrown, so the object keeps whatever state LoadData
          // left.
          Logger.DoLog(@"FidShapeCross.Reload(): Got exception!",
            Logger.LogLevel.Error, oEx);
          throw;
        }
      }
    }


    #endregion

    #region Properties

    #region Public Properties

    #region Getter/Setter Types

    /// <summary>
    /// Specifies if lead is brighter than background (contrast)
    /// </summary>
    [DefaultValue(true)]
    [Documentation("Specifies if lead is brighter than background (contrast)")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public bool FeatureIsBright
    {
      get
      {
        return _fieldFeatureIsBright;
      }

      // Setting the current value returns before any transaction or service call. Otherwise the
      // service is updated first, then the old value is recorded for rollback, then the field
      // changes.
      set
      {
        // Equals on the backing field decides whether anything happens. For bool this is a plain
        // value comparison.
        if (_fieldFeatureIsBright.Equals(value)) 
        {
          return; 
        }

        // One scope per assignment. Setting several properties in a row produces several separate
        // transactions, unless an outer scope exists on the session.
        using (TransactionScope tscope = new TransactionScope(SessionInstance))
        {
          int nCommunicationAttemptCounter = 0;
          while (nCommunicationAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false)) 
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCommunicationAttemptCounter);
                continue;
              }

              // The remote update comes first. If it throws, neither the rollback entry nor the
              // local field changes, so the proxy still shows the value the service holds.
              GetChannel().set_FeatureIsBright_Long(OID_Long, ParentId_Long, ServerObjectId, value); //can throw exception

              // The old value is handed to RollbackManager before the field is overwritten. An
              // undo for this property id therefore has the prior value to restore.
              RollbackManager.Set(_fieldFeatureIsBright, PropertyId.FidShapeCross_FeatureIsBright, this);

              //Set actual value
              _fieldFeatureIsBright = value;
              // Marked alive only after the remote set succeeded and the local field was updated.
              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (CommunicationException cex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nCommunicationAttemptCounter, cex, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException cex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nCommunicationAttemptCounter, cex, SessionInstance);
            }
            catch (Exception oEx)
            {
              Logger.DoLog(@"FidShapeCross:bool FeatureIsBright: Got exception!",
                Logger.LogLevel.Error, oEx);
              throw;
            }
          }
          // Commit is reached only if the loop ended without an exception from the general catch.
          tscope.Commit();
        }
      }
    }

    /// <summary>
    /// Width
    /// </summary>
    [RangeValue(0, 300)]
    [DefaultValue(0.3)]
    [Documentation("Width")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public double Width
    {
      get
      {
        return _fieldWidth;
      }

      // Same setter flow as FeatureIsBright, with RangeValue(0, 300) declared on the property.
      // This body compares only with the current value and does not read that range.
      set
      {
        // Example: with Width at its default 0.3, assigning 0.3 returns at once. Assigning 0.4
        // sends set_Width_Long with 0.4, records 0.3 for rollback, then stores 0.4.
        if (_fieldWidth.Equals(value)) 
        {
          return; 
        }

        using (TransactionScope tscope = new TransactionScope(SessionInstance))
        {
          int nCommunicationAttemptCounter = 0;
          while (nCommunicationAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false)) 
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCommunicationAttemptCounter);
                continue;
              }

              // The service is addressed by OID, parent OID and server object id. The same three
              // identify the object in every setter.
              GetChannel().set_Width_Long(OID_Long, ParentId_Long, ServerObjectId, value); //can throw exception

              // The rollback record carries the Width property id, which IUndo.Undo later uses to
              // pick the field to restore.
              RollbackManager.Set(_fieldWidth, PropertyId.FidShapeCross_Width, this);

              //Set actual value
              _fieldWidth = value;
              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (CommunicationException cex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nCommunicationAttemptCounter, cex, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException cex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nCommunicationAttemptCounter, cex, SessionInstance);
            }
            catch (Exception oEx)
            {
              Logger.DoLog(@"FidShapeCross:double Width: Got exception!",
                Logger.LogLevel.Error, oEx);
              throw;
            }
          }
          tscope.Commit();
        }
      }
    }

    /// <summary>
    /// Length
    /// </summary>
    [RangeValue(0, 300)]
    [DefaultValue(1.6)]
    [Documentation("Length")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public double Length
    {
      get
      {
        return _fieldLength;
      }

      // Same setter flow, with RangeValue(0, 300) and default 1.6 declared as attributes.
      set
      {
        // Double.Equals also treats NaN as equal to NaN. Assigning NaN to a field that already
        // holds NaN therefore makes no service call.
        if (_fieldLength.Equals(value)) 
        {
          return; 
        }

        using (TransactionScope tscope = new TransactionScope(SessionInstance))
        {
          int nCommunicationAttemptCounter = 0;
          while (nCommunicationAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false)) 
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCommunicationAttemptCounter);
                continue;
              }

              // If this throws a communication error, the helper handles it and the loop retries
              // with the same value. No rollback entry is recorded for the failed attempt.
              GetChannel().set_Length_Long(OID_Long, ParentId_Long, ServerObjectId, value); //can throw exception

              // Records the length held before this assignment, for example 1.6 before a first
              // change.
              RollbackManager.Set(_fieldLength, PropertyId.FidShapeCross_Length, this);

              //Set actual value
              _fieldLength = value;
              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (CommunicationException cex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nCommunicationAttemptCounter, cex, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException cex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nCommunicationAttemptCounter, cex, SessionInstance);
            }
            catch (Exception oEx)
            {
              Logger.DoLog(@"FidShapeCross:double Length: Got exception!",
                Logger.LogLevel.Error, oEx);
              throw;
            }
          }
          tscope.Commit();
        }
      }
    }

    /// <summary>
    /// SizeTolX
    /// </summary>
    [RangeValue(0, 100)]
    [DefaultValue(0.2)]
    [Documentation("SizeTolX")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public double SizeTolX
    {
      get
      {
        return _fieldSizeTolX;
      }

      // Same setter flow for the X size tolerance, declared with RangeValue(0, 100) and default
      // 0.2.
      set
      {
        // Exact comparison: 0.2 and a computed 0.1 + 0.1 are both treated as the same value only
        // if their doubles are identical.
        if (_fieldSizeTolX.Equals(value)) 
        {
          return; 
        }

        using (TransactionScope tscope = new TransactionScope(SessionInstance))
        {
          int nCommunicationAttemptCounter = 0;
          while (nCommunicationAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false)) 
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCommunicationAttemptCounter);
                continue;
              }

              // The value is sent unchanged, so the service receives exactly the double assigned
              // here.
              GetChannel().set_SizeTolX_Long(OID_Long, ParentId_Long, ServerObjectId, value); //can throw exception

              RollbackManager.Set(_fieldSizeTolX, PropertyId.FidShapeCross_SizeTolX, this);

              //Set actual value
              _fieldSizeTolX = value;
              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (CommunicationException cex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nCommunicationAttemptCounter, cex, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException cex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nCommunicationAttemptCounter, cex, SessionInstance);
            }
            catch (Exception oEx)
            {
              Logger.DoLog(@"FidShapeCross:double SizeTolX: Got exception!",
                Logger.LogLevel.Error, oEx);
              throw;
            }
          }
          tscope.Commit();
        }
      }
    }

    /// <summary>
    /// SizeTolY
    /// </summary>
    [RangeValue(0, 100)]
    [DefaultValue(0.05)]
    [Documentation("SizeTolY")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public double SizeTolY
    {
      get
      {
        return _fieldSizeTolY;
      }

      // Same setter flow for the Y size tolerance, declared with default 0.05 and RangeValue(0,
      // 100).
      set
      {
        // Example: assigning 0.05 to a freshly built instance that never loaded data returns at
        // once, because the initializer already holds 0.05.
        if (_fieldSizeTolY.Equals(value)) 
        {
          return; 
        }

        using (TransactionScope tscope = new TransactionScope(SessionInstance))
        {
          int nCommunicationAttemptCounter = 0;
          while (nCommunicationAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false)) 
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCommunicationAttemptCounter);
                continue;
              }

              GetChannel().set_SizeTolY_Long(OID_Long, ParentId_Long, ServerObjectId, value); //can throw exception

              // The rollback entry is recorded only after the remote set returned.
              RollbackManager.Set(_fieldSizeTolY, PropertyId.FidShapeCross_SizeTolY, this);

              //Set actual value
              _fieldSizeTolY = value;
              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (CommunicationException cex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nCommunicationAttemptCounter, cex, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException cex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nCommunicationAttemptCounter, cex, SessionInstance);
            }
            catch (Exception oEx)
            {
              Logger.DoLog(@"FidShapeCross:double SizeTolY: Got exception!",
                Logger.LogLevel.Error, oEx);
              throw;
            }
          }
          tscope.Commit();
        }
      }
    }

    /// <summary>
    /// Open
    /// </summary>
    [DefaultValue(false)]
    [Documentation("Open or closed")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public bool Open
    {
      get
      {
        return _fieldOpen;
      }

      // Boolean setter with the same flow. No RangeValue is declared here, and the default of
      // false matches the field's uninitialized value.
      set
      {
        // Toggling Open from false to true sends set_Open_Long with true and records false for
        // rollback.
        if (_fieldOpen.Equals(value)) 
        {
          return; 
        }

        using (TransactionScope tscope = new TransactionScope(SessionInstance))
        {
          int nCommunicationAttemptCounter = 0;
          while (nCommunicationAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false)) 
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCommunicationAttemptCounter);
                continue;
              }

              GetChannel().set_Open_Long(OID_Long, ParentId_Long, ServerObjectId, value); //can throw exception

              RollbackManager.Set(_fieldOpen, PropertyId.FidShapeCross_Open, this);

              //Set actual value
              _fieldOpen = value;
              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (CommunicationException cex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nCommunicationAttemptCounter, cex, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException cex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nCommunicationAttemptCounter, cex, SessionInstance);
            }
            catch (Exception oEx)
            {
              Logger.DoLog(@"FidShapeCross:bool Open: Got exception!",
                Logger.LogLevel.Error, oEx);
              throw;
            }
          }
          tscope.Commit();
        }
      }
    }

    /// <summary>
    /// Thickness of the feature if once it is open
    /// </summary>
    [RangeValue(0, 100)]
    [DefaultValue(0.1)]
    [Documentation("Thickness of the feature if open")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public double Thickness
    {
      get
      {
        return _fieldThickness;
      }

      // Same setter flow, declared with default 0.1 and RangeValue(0, 100).
      set
      {
        if (_fieldThickness.Equals(value)) 
        {
          return; 
        }

        using (TransactionScope tscope = new TransactionScope(SessionInstance))
        {
          int nCommunicationAttemptCounter = 0;
          while (nCommunicationAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false)) 
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCommunicationAttemptCounter);
                continue;
              }

              // Service call first. A non-communication exception here is rethrown, and the scope
              // is disposed without commit.
              GetChannel().set_Thickness_Long(OID_Long, ParentId_Long, ServerObjectId, value); //can throw exception

              RollbackManager.Set(_fieldThickness, PropertyId.FidShapeCross_Thickness, this);

              //Set actual value
              _fieldThickness = value;
              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (CommunicationException cex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nCommunicationAttemptCounter, cex, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException cex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nCommunicationAttemptCounter, cex, SessionInstance);
            }
            catch (Exception oEx)
            {
              Logger.DoLog(@"FidShapeCross:double Thickness: Got exception!",
                Logger.LogLevel.Error, oEx);
              throw;
            }
          }
          tscope.Commit();
        }
      }
    }

    /// <summary>
    /// Thickness Tolerance
    /// </summary>
    [RangeValue(0, 100)]
    [DefaultValue(0.01)]
    [Documentation("Thickness tolerance")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public double ThicknessTol
    {
      get
      {
        return _fieldThicknessTol;
      }

      // Same setter flow for the thickness tolerance, declared with default 0.01.
      set
      {
        if (_fieldThicknessTol.Equals(value)) 
        {
          return; 
        }

        using (TransactionScope tscope = new TransactionScope(SessionInstance))
        {
          int nCommunicationAttemptCounter = 0;
          while (nCommunicationAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false)) 
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCommunicationAttemptCounter);
                continue;
              }

              GetChannel().set_ThicknessTol_Long(OID_Long, ParentId_Long, ServerObjectId, value); //can throw exception

              // The previous tolerance is recorded under its own property id, separate from
              // Thickness.
              RollbackManager.Set(_fieldThicknessTol, PropertyId.FidShapeCross_ThicknessTol, this);

              //Set actual value
              _fieldThicknessTol = value;
              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (CommunicationException cex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nCommunicationAttemptCounter, cex, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException cex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nCommunicationAttemptCounter, cex, SessionInstance);
            }
            catch (Exception oEx)
            {
              Logger.DoLog(@"FidShapeCross:double ThicknessTol: Got exception!",
                Logger.LogLevel.Error, oEx);
              throw;
            }
          }
          tscope.Commit();
        }
      }
    }

    /// <summary>
    /// Defines the color for an item
    /// </summary>
    [Documentation(@"Changes an object's color")]
    [DefaultValue((string)null)]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public Color Color
    {
      get
      {
        return _fieldColor;
      }

      // Same setter flow for a System.Drawing.Color value.
      set
      {
        // Color.Equals compares more than the ARGB value: a color made from a known color name
        // differs from the same ARGB made by FromArgb. Switching between such equivalent colors
        // still triggers a service call.
        if (_fieldColor.Equals(value)) 
        {
          return; 
        }

        using (TransactionScope tscope = new TransactionScope(SessionInstance))
        {
          int nCommunicationAttemptCounter = 0;
          while (nCommunicationAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false)) 
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCommunicationAttemptCounter);
                continue;
              }

              // The Color struct is passed to the service call as-is.
              GetChannel().set_Color_Long(OID_Long, ParentId_Long, ServerObjectId, value); //can throw exception

              RollbackManager.Set(_fieldColor, PropertyId.FidShapeCross_Color, this);

              //Set actual value
              _fieldColor = value;
              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (CommunicationException cex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nCommunicationAttemptCounter, cex, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException cex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nCommunicationAttemptCounter, cex, SessionInstance);
            }
            catch (Exception oEx)
            {
              Logger.DoLog(@"FidShapeCross:System.Drawing.Color Color: Got exception!",
                Logger.LogLevel.Error, oEx);
              throw;
            }
          }
          tscope.Commit();
        }
      }
    }

    /// <summary>
    /// OffsetX
    /// </summary>
    [RangeValue(-100, 100)]
    [DefaultValue(0)]
    [Documentation("OffsetX")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public double OffsetX
    {
      get
      {
        return _fieldOffsetX;
      }

      // Same setter flow. Offsets are the only properties here declared with a negative lower
      // bound, RangeValue(-100, 100).
      set
      {
        // Example: with OffsetX at 0, assigning -2.5 sends -2.5, records 0 for rollback and stores
        // -2.5.
        if (_fieldOffsetX.Equals(value)) 
        {
          return; 
        }

        using (TransactionScope tscope = new TransactionScope(SessionInstance))
        {
          int nCommunicationAttemptCounter = 0;
          while (nCommunicationAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false)) 
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCommunicationAttemptCounter);
                continue;
              }

              GetChannel().set_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, value); //can throw exception

              RollbackManager.Set(_fieldOffsetX, PropertyId.FidShapeCross_OffsetX, this);

              //Set actual value
              _fieldOffsetX = value;
              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (CommunicationException cex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nCommunicationAttemptCounter, cex, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException cex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nCommunicationAttemptCounter, cex, SessionInstance);
            }
            catch (Exception oEx)
            {
              Logger.DoLog(@"FidShapeCross:double OffsetX: Got exception!",
                Logger.LogLevel.Error, oEx);
              throw;
            }
          }
          tscope.Commit();
        }
      }
    }

    /// <summary>
    /// OffsetY
    /// </summary>
    [RangeValue(-100, 100)]
    [DefaultValue(0)]
    [Documentation("OffsetY")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public double OffsetY
    {
      get
      {
        return _fieldOffsetY;
      }

      // Same setter flow for the Y offset, with the same declared range of -100 to 100 and default
      // 0.
      set
      {
        if (_fieldOffsetY.Equals(value)) 
        {
          return; 
        }

        using (TransactionScope tscope = new TransactionScope(SessionInstance))
        {
          int nCommunicationAttemptCounter = 0;
          while (nCommunicationAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false)) 
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCommunicationAttemptCounter);
                continue;
              }

              // The Y offset is sent independently. Changing both offsets means two service calls,
              // two scopes and two rollback entries.
              GetChannel().set_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, value); //can throw exception

              RollbackManager.Set(_fieldOffsetY, PropertyId.FidShapeCross_OffsetY, this);

              //Set actual value
              _fieldOffsetY = value;
              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (CommunicationException cex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nCommunicationAttemptCounter, cex, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException cex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nCommunicationAttemptCounter, cex, SessionInstance);
            }
            catch (Exception oEx)
            {
              Logger.DoLog(@"FidShapeCross:double OffsetY: Got exception!",
                Logger.LogLevel.Error, oEx);
              throw;
            }
          }
          tscope.Commit();
        }
      }
    }

    /// <summary>
    /// StrokeWidth
    /// </summary>
    [RangeValue(0, 100)]
    [DefaultValue(0.5)]
    [Documentation("StrokeWidth")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public double StrokeWidth
    {
      get
      {
        return _fieldStrokeWidth;
      }

      // Same setter flow, declared with default 0.5 and RangeValue(0, 100).
      set
      {
        if (_fieldStrokeWidth.Equals(value)) 
        {
          return; 
        }

        using (TransactionScope tscope = new TransactionScope(SessionInstance))
        {
          int nCommunicationAttemptCounter = 0;
          while (nCommunicationAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false)) 
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCommunicationAttemptCounter);
                continue;
              }

              GetChannel().set_StrokeWidth_Long(OID_Long, ParentId_Long, ServerObjectId, value); //can throw exception

              // Records the stroke width held before this change.
              RollbackManager.Set(_fieldStrokeWidth, PropertyId.FidShapeCross_StrokeWidth, this);

              //Set actual value
              _fieldStrokeWidth = value;
              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (CommunicationException cex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nCommunicationAttemptCounter, cex, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException cex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nCommunicationAttemptCounter, cex, SessionInstance);
            }
            catch (Exception oEx)
            {
              Logger.DoLog(@"FidShapeCross:double StrokeWidth: Got exception!",
                Logger.LogLevel.Error, oEx);
              throw;
            }
          }
          tscope.Commit();
        }
      }
    }

    /// <summary>
    /// StrokeWidthTol
    /// </summary>
    [RangeValue(0, 100)]
    [DefaultValue(0.05)]
    [Documentation("StrokeWidthTol")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public double StrokeWidthTol
    {
      get
      {
        return _fieldStrokeWidthTol;
      }

      // Same setter flow for the stroke width tolerance, declared with default 0.05.
      set
      {
        if (_fieldStrokeWidthTol.Equals(value)) 
        {
          return; 
        }

        using (TransactionScope tscope = new TransactionScope(SessionInstance))
        {
          int nCommunicationAttemptCounter = 0;
          while (nCommunicationAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false)) 
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCommunicationAttemptCounter);
                continue;
              }

              GetChannel().set_StrokeWidthTol_Long(OID_Long, ParentId_Long, ServerObjectId, value); //can throw exception

              RollbackManager.Set(_fieldStrokeWidthTol, PropertyId.FidShapeCross_StrokeWidthTol, this);

              //Set actual value
              _fieldStrokeWidthTol = value;
              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (CommunicationException cex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nCommunicationAttemptCounter, cex, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException cex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nCommunicationAttemptCounter, cex, SessionInstance);
            }
            catch (Exception oEx)
            {
              Logger.DoLog(@"FidShapeCross:double StrokeWidthTol: Got exception!",
                Logger.LogLevel.Error, oEx);
              throw;
            }
          }
          tscope.Commit();
        }
      }
    }

    /// <summary>
    /// Extension (if 0.0, a single cross is defined, if ) 0.0, a double cross is defined)
    /// </summary>
    [RangeValue(0, 100)]
    [DefaultValue(0)]
    [Documentation("Extension (if 0.0, a single cross is defined, if ) 0.0, a double cross is defined)")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public double Extension
    {
      get
      {
        return _fieldExtension;
      }

      // Same setter flow. Extension starts at 0 in the field and in its DefaultValue attribute.
      set
      {
        // Example: changing Extension from 0 to 0.3 sends 0.3 and records 0. Assigning 0 again
        // while it is already 0 does nothing.
        if (_fieldExtension.Equals(value)) 
        {
          return; 
        }

        using (TransactionScope tscope = new TransactionScope(SessionInstance))
        {
          int nCommunicationAttemptCounter = 0;
          while (nCommunicationAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false)) 
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCommunicationAttemptCounter);
                continue;
              }

              // Sent unchanged. Any meaning attached to zero versus a positive extension is
              // applied by the receiver, not in this setter.
              GetChannel().set_Extension_Long(OID_Long, ParentId_Long, ServerObjectId, value); //can throw exception

              RollbackManager.Set(_fieldExtension, PropertyId.FidShapeCross_Extension, this);

              //Set actual value
              _fieldExtension = value;
              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (CommunicationException cex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nCommunicationAttemptCounter, cex, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException cex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nCommunicationAttemptCounter, cex, SessionInstance);
            }
            catch (Exception oEx)
            {
              Logger.DoLog(@"FidShapeCross:double Extension: Got exception!",
                Logger.LogLevel.Error, oEx);
              throw;
            }
          }
          tscope.Commit();
        }
      }
    }

    /// <summary>
    /// ExtensionTol
    /// </summary>
    [RangeValue(0, 100)]
    [DefaultValue(0.05)]
    [Documentation("ExtensionTol")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public double ExtensionTol
    {
      get
      {
        return _fieldExtensionTol;
      }

      // Same setter flow for the extension tolerance, declared with default 0.05.
      set
      {
        if (_fieldExtensionTol.Equals(value)) 
        {
          return; 
        }

        using (TransactionScope tscope = new TransactionScope(SessionInstance))
        {
          int nCommunicationAttemptCounter = 0;
          while (nCommunicationAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false)) 
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCommunicationAttemptCounter);
                continue;
              }

              GetChannel().set_ExtensionTol_Long(OID_Long, ParentId_Long, ServerObjectId, value); //can throw exception

              // The tolerance's rollback entry is independent of the Extension entry.
              RollbackManager.Set(_fieldExtensionTol, PropertyId.FidShapeCross_ExtensionTol, this);

              //Set actual value
              _fieldExtensionTol = value;
              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (CommunicationException cex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nCommunicationAttemptCounter, cex, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException cex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nCommunicationAttemptCounter, cex, SessionInstance);
            }
            catch (Exception oEx)
            {
              Logger.DoLog(@"FidShapeCross:double ExtensionTol: Got exception!",
                Logger.LogLevel.Error, oEx);
              throw;
            }
          }
          tscope.Commit();
        }
      }
    }


    #endregion

    #endregion

    /// <summary>
    /// Function called on the target object when an association change has taken place
    /// </summary>
    protected override void OnUpdatedAssociation()
    {
      // Tells the service that this object's association changed. No local field changes, no
      // transaction scope is opened and no rollback entry is recorded.
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting FidShapeCross.OnUpdatedAssociation()");
      }

      int nCommunicationAttemptCounter = 0;
      while (nCommunicationAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
      {
        try
        {
          if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false)) 
          {
            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCommunicationAttemptCounter);
            continue;
          }

          // Sends ServerObjectId, the parent OID, ServerObjectId again, and the association id
          // stored by the association constructors as an int.
          GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid); //can throw exception
          SessionInstance.IsServiceAlive = true;

          break;
        }
        catch (CommunicationException cex)
        {
          ReliableChannelHelper.HandleCommunicationError(ref nCommunicationAttemptCounter, cex, SessionInstance);
        }
        catch (System.Net.Sockets.SocketException cex)
        {
          ReliableChannelHelper.HandleCommunicationError(ref nCommunicationAttemptCounter, cex, SessionInstance);
        }
        catch (Exception oEx)
        {
          Logger.DoLog(@"FidShapeCross.OnUpdatedAssociation(): Got exception!",
            Logger.LogLevel.Error, oEx);
          throw;
        }
      }
    }


    private IFidShapeCross GetChannel()
    {
      // The channel is requested by interface name and session on every call rather than held in a
      // field, so each retry pass uses whatever channel SessionManager returns at that moment.
      return SessionManager.GetChannel<IFidShapeCross>(@"IFidShapeCross", SessionInstance);
    }

    object IProxy.GetProxy()
    {
      // Exposes the same channel object that the setters and constructors use.
      return GetChannel();
    }

    /// <summary>
    /// Customize notifications until custom codegeneration support
    /// </summary>
    internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
    {
      // Create notifications are passed entirely to the custom hook. This class adds no handling
      // of its own.
      OnCustomProcessCreateNotification(notificationCreate);
    }

    /// <summary>
    /// Customize notifications until custom codegeneration support
    /// </summary>
    internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
    {
      // The hook's result is returned unchanged to the caller.
      return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
    }


    /// <summary>
    /// Customize notifications until custom codegeneration support
    /// </summary>
    internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
    {
      // Packets are applied in order, each selecting a field by its PropertyId_Int. Unlike the
      // setters, this makes no server call, opens no transaction and records no rollback entry.
      // SetVersionAndUpdate gets the packet version, the field by reference and the unboxed new
      // value.
      foreach (NotificationUpdatePacket oPacket_ in notificationUpdate.Packets)
      {
        int nVersion_ = oPacket_.Version;
        switch ((PropertyId)oPacket_.PropertyId_Int)
        {
          case PropertyId.FidShapeCross_FeatureIsBright:
            // The cast unboxes NewValue, so it must hold a boxed bool. For the double cases below,
            // a boxed int would throw InvalidCastException rather than convert.
            SetVersionAndUpdate(PropertyId.FidShapeCross_FeatureIsBright, nVersion_, ref _fieldFeatureIsBright, (bool)oPacket_.NewValue);
            break;

          case PropertyId.FidShapeCross_Width:
            SetVersionAndUpdate(PropertyId.FidShapeCross_Width, nVersion_, ref _fieldWidth, (double)oPacket_.NewValue);
            break;

          case PropertyId.FidShapeCross_Length:
            SetVersionAndUpdate(PropertyId.FidShapeCross_Length, nVersion_, ref _fieldLength, (double)oPacket_.NewValue);
            break;

          case PropertyId.FidShapeCross_SizeTolX:
            SetVersionAndUpdate(PropertyId.FidShapeCross_SizeTolX, nVersion_, ref _fieldSizeTolX, (double)oPacket_.NewValue);
            break;

          case PropertyId.FidShapeCross_SizeTolY:
            SetVersionAndUpdate(PropertyId.FidShapeCross_SizeTolY, nVersion_, ref _fieldSizeTolY, (double)oPacket_.NewValue);
            break;

          case PropertyId.FidShapeCross_Open:
            SetVersionAndUpdate(PropertyId.FidShapeCross_Open, nVersion_, ref _fieldOpen, (bool)oPacket_.NewValue);
            break;

          case PropertyId.FidShapeCross_Thickness:
            SetVersionAndUpdate(PropertyId.FidShapeCross_Thickness, nVersion_, ref _fieldThickness, (double)oPacket_.NewValue);
            break;

          case PropertyId.FidShapeCross_ThicknessTol:
            SetVersionAndUpdate(PropertyId.FidShapeCross_ThicknessTol, nVersion_, ref _fieldThicknessTol, (double)oPacket_.NewValue);
            break;

          case PropertyId.FidShapeCross_Color:
            // Color is read from ColorValue instead of NewValue, and it is assigned directly. No
            // SetVersionAndUpdate call runs, so the packet's version is not passed on for this
            // property.
            _fieldColor = oPacket_.ColorValue;
            break;

          case PropertyId.FidShapeCross_OffsetX:
            SetVersionAndUpdate(PropertyId.FidShapeCross_OffsetX, nVersion_, ref _fieldOffsetX, (double)oPacket_.NewValue);
            break;

          case PropertyId.FidShapeCross_OffsetY:
            SetVersionAndUpdate(PropertyId.FidShapeCross_OffsetY, nVersion_, ref _fieldOffsetY, (double)oPacket_.NewValue);
            break;

          case PropertyId.FidShapeCross_StrokeWidth:
            SetVersionAndUpdate(PropertyId.FidShapeCross_StrokeWidth, nVersion_, ref _fieldStrokeWidth, (double)oPacket_.NewValue);
            break;

          case PropertyId.FidShapeCross_StrokeWidthTol:
            SetVersionAndUpdate(PropertyId.FidShapeCross_StrokeWidthTol, nVersion_, ref _fieldStrokeWidthTol, (double)oPacket_.NewValue);
            break;

          case PropertyId.FidShapeCross_Extension:
            SetVersionAndUpdate(PropertyId.FidShapeCross_Extension, nVersion_, ref _fieldExtension, (double)oPacket_.NewValue);
            break;

          case PropertyId.FidShapeCross_ExtensionTol:
            SetVersionAndUpdate(PropertyId.FidShapeCross_ExtensionTol, nVersion_, ref _fieldExtensionTol, (double)oPacket_.NewValue);
            break;

          default:
            // Property ids not handled here, including ones from other classes, go to the custom
            // hook packet by packet.
            OnCustomProcessUpdateNotification(oPacket_);
            break;
        } //switch 
      } //foreach
    }

    #region FindObject

    /// <summary>
    /// Finds first object with a given OID in this object or any contained child
    /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindObject(int nOid)
    {
      // The int overload widens to long and forwards, so both overloads give the same result for
      // the same number.
      return FindObject((long)nOid);
    }

    /// <summary>
    /// Finds first object with a given OID in this object or any contained child
    /// </summary>
    public override IObject FindObject(long nOid)
    {
      IObject oIObject_ = null;
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog(@"Starting FidShapeCross[{1}]:FindObject({0})", nOid, OID_Long);
      }
      try
      {
        // Matches this object's own OID first, then asks the base hook to search further.
        oIObject_ = InternalFindObject(nOid);
      }
      catch (Exception oEx)
      {
        Logger.DoLog(@"FidShapeCross.FindObject(): Got exception!",
          Logger.LogLevel.Error, oEx);
        throw;
      }
      finally
      {
        // Runs on success and on exception. After an exception oIObject_ is still null, so the log
        // reports not found before the exception continues upward.
        if (oIObject_ != null)
        {
          Logger.DoLog(@"FidShapeCross[{2}].FindObject({0}) found object type: {1}", nOid, oIObject_.GetType().Name
            , OID_Long);
        }
        else
        {
          Logger.DoLog(@"FidShapeCross[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
        }
      }

      return oIObject_;
    }

    /// <summary>
    /// Finds first object with a given OID in this object or any contained child
    /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindObjectDeep(int nOid)
    {
      // Widening forward to the long overload.
      return FindObjectDeep((long)nOid);
    }

    /// <summary>
    /// Finds first object with a given OID in this object or any contained child
    /// </summary>
    public override IObject FindObjectDeep(long nOid)
    {
      IObject oIObject_ = null;
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog(@"Starting FidShapeCross[{1}]:FindObjectDeep({0})", nOid, OID_Long);
      }
      try
      {
        // Same self-check-then-hook pattern as FindObject, through the deep variant.
        oIObject_ = InternalFindObjectDeep(nOid);
      }
      catch (Exception oEx)
      {
        Logger.DoLog(@"FidShapeCross.FindObjectDeep(): Got exception!",
          Logger.LogLevel.Error, oEx);
        throw;
      }
      finally
      {
        if (oIObject_ != null)
        {
          Logger.DoLog(@"FidShapeCross[{2}].FindObjectDeep({0}) found object type: {1}", nOid, oIObject_.GetType().Name
            , OID_Long);
        }
        else
        {
          Logger.DoLog(@"FidShapeCross[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
        }
      }

      return oIObject_;
    }

    /// <summary>
    /// Returns all Server Objects found in its child tree
    /// </summary>
    public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)

    {
      // Checked before any logging or traversal, so a null dictionary fails immediately with the
      // parameter name.
      if (dictServerObjects == null)
      {
        throw new ArgumentNullException("dictServerObjects");
      }

      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog(@"Starting FidShapeCross[{2}]:GetChildServerObjects({0},{1})",
          bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
      }
      try
      {
        // The caller's nHierarchyLevel is passed by value. The increment inside the internal
        // method does not change the caller's variable.
        InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
      }
      catch (Exception oEx)
      {
        Logger.DoLog(@"FidShapeCross.GetChildServerObjects(): Got exception!",
          Logger.LogLevel.Error, oEx);
        throw;
      }
      finally
      {
        // Reports the dictionary's total count after the call, including entries the caller put in
        // beforehand.
        Logger.DoLog(@"FidShapeCross[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.",
              bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
      }
    }

    /// <summary>
    /// Returns any Subobject instances found in its child tree
    /// </summary>
    public override void GetChildSubObjects(List<IObject> childObjects)

    {
      // A null list is rejected before this object adds itself.
      if (childObjects == null)
      {
        throw new ArgumentNullException("childObjects");
      }

      try
      {
        InternalGetChildSubObjects(childObjects);
      }
      catch (Exception oEx)
      {
        Logger.DoLog(@"FidShapeCross.GetChildSubObjects(): Got exception!",
          Logger.LogLevel.Error, oEx);
        throw;
      }
    }

    /// <summary>
    /// Finds a server object if it is part of instance tree
    /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindServerObject(int nServerObjectId)
    {
      // Widening forward to the long overload.
      return FindServerObject((long)nServerObjectId);
    }

    /// <summary>
    /// Finds a server object if it is part of instance tree
    /// </summary>
    public override IObject FindServerObject(long nServerObjectId)
    {
      IObject oIObject_ = null;
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog(@"Starting FidShapeCross[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
      }
      try
      {
        // This object itself is never returned here. The search is left entirely to the base hook.
        oIObject_ = InternalFindServerObject(nServerObjectId);
      }
      catch (Exception oEx)
      {
        Logger.DoLog(@"FidShapeCross.FindServerObject(): Got exception!",
          Logger.LogLevel.Error, oEx);
        throw;
      }
      finally
      {
        if (oIObject_ != null)
        {
          Logger.DoLog(@"FidShapeCross[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, oIObject_.GetType().Name
            , OID_Long);
        }
        else
        {
          Logger.DoLog(@"FidShapeCross[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
        }
      }

      return oIObject_;
    }

    /// <summary>
    /// Checks if a given object with OID is member of object hierarchy
    /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override bool IsReferencedInHierarchy(int nOid)
    {
      // Widening forward to the long overload.
      return IsReferencedInHierarchy((long)nOid);
    }

    /// <summary>
    /// Checks if a given object with OID is member of object hierarchy
    /// </summary>
    public override bool IsReferencedInHierarchy(long nOid)
    {
      bool bReturn_ = false;
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog(@"Starting FidShapeCross[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
      }
      try
      {
        // True when nOid is this object's OID, or when the base hook finds it further down.
        bReturn_ = InternalIsReferencedInHierarchy(nOid);
      }
      catch (Exception oEx)
      {
        Logger.DoLog(@"FidShapeCross.IsReferencedInHierarchy(): Got exception!",
          Logger.LogLevel.Error, oEx);
        throw;
      }
      finally
      {
        // Logged in finally, so a failed check is still logged, as false, before the exception
        // propagates.
        Logger.DoLog(@"FidShapeCross[{2}].IsReferencedInHierarchy({0}) returning: {1}",
          nOid, bReturn_, OID_Long);
      }
      return bReturn_;
    }

    #endregion

    #region Undo

    /// <summary>
    /// Called during commit to undo operation information for a specific operation
    /// </summary>
    void IUndo.Undo(UndoOperation operation)
    {
      // Only the first entry of the operation is read. Its Id names the property and its Value
      // holds the value to restore.
      UndoProperty undoInfo_ = operation[0];

      //First element is the property id
      PropertyId eProperty_ = (PropertyId)undoInfo_.Id;

      //Second element is the data
      object objData_ = undoInfo_.Value;

      switch ((PropertyId)eProperty_)
      {
        case PropertyId.FidShapeCross_FeatureIsBright:
          // Logs the current value next to the value being restored, under the Undo category.
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + eProperty_ + "] Value ] [" + (_fieldFeatureIsBright) + "] Orig Value = [" + objData_ + "].", "Undo");
          //Set the original value
          object objTempValue1_ = _fieldFeatureIsBright;
          // Restores the field directly, without a service call or transaction. The stored value
          // must unbox as bool.
          _fieldFeatureIsBright = (bool)objData_;

          //Set new Value
          objData_ = objTempValue1_;
          break;
        case PropertyId.FidShapeCross_Width:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + eProperty_ + "] Value ] [" + (_fieldWidth) + "] Orig Value = [" + objData_ + "].", "Undo");
          //Set the original value
          object objTempValue2_ = _fieldWidth;
          // Example: after Width changed from 0.3 to 0.4, an undo carrying 0.3 puts the field back
          // to 0.3. Nothing is sent to the service.
          _fieldWidth = (double)objData_;

          //Set new Value
          objData_ = objTempValue2_;
          break;
        case PropertyId.FidShapeCross_Length:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + eProperty_ + "] Value ] [" + (_fieldLength) + "] Orig Value = [" + objData_ + "].", "Undo");
          //Set the original value
          object objTempValue3_ = _fieldLength;
          _fieldLength = (double)objData_;

          //Set new Value
          objData_ = objTempValue3_;
          break;
        case PropertyId.FidShapeCross_SizeTolX:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + eProperty_ + "] Value ] [" + (_fieldSizeTolX) + "] Orig Value = [" + objData_ + "].", "Undo");
          //Set the original value
          object objTempValue4_ = _fieldSizeTolX;
          _fieldSizeTolX = (double)objData_;

          //Set new Value
          objData_ = objTempValue4_;
          break;
        case PropertyId.FidShapeCross_SizeTolY:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + eProperty_ + "] Value ] [" + (_fieldSizeTolY) + "] Orig Value = [" + objData_ + "].", "Undo");
          //Set the original value
          object objTempValue5_ = _fieldSizeTolY;
          _fieldSizeTolY = (double)objData_;

          //Set new Value
          objData_ = objTempValue5_;
          break;
        case PropertyId.FidShapeCross_Open:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + eProperty_ + "] Value ] [" + (_fieldOpen) + "] Orig Value = [" + objData_ + "].", "Undo");
          //Set the original value
          object objTempValue6_ = _fieldOpen;
          // The stored value must be a boxed bool, matching the type the Open setter recorded.
          _fieldOpen = (bool)objData_;

          //Set new Value
          objData_ = objTempValue6_;
          break;
        case PropertyId.FidShapeCross_Thickness:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + eProperty_ + "] Value ] [" + (_fieldThickness) + "] Orig Value = [" + objData_ + "].", "Undo");
          //Set the original value
          object objTempValue7_ = _fieldThickness;
          _fieldThickness = (double)objData_;

          //Set new Value
          objData_ = objTempValue7_;
          break;
        case PropertyId.FidShapeCross_ThicknessTol:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + eProperty_ + "] Value ] [" + (_fieldThicknessTol) + "] Orig Value = [" + objData_ + "].", "Undo");
          //Set the original value
          object objTempValue8_ = _fieldThicknessTol;
          _fieldThicknessTol = (double)objData_;

          //Set new Value
          objData_ = objTempValue8_;
          break;
        case PropertyId.FidShapeCross_Color:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + eProperty_ + "] Value ] [" + (_fieldColor) + "] Orig Value = [" + objData_ + "].", "Undo");
          //Set the original value
          object objTempValue9_ = _fieldColor;
          // Restores the recorded Color. The unbox needs a boxed Color struct.
          _fieldColor = (Color)objData_;

          //Set new Value
          objData_ = objTempValue9_;
          break;
        case PropertyId.FidShapeCross_OffsetX:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + eProperty_ + "] Value ] [" + (_fieldOffsetX) + "] Orig Value = [" + objData_ + "].", "Undo");
          //Set the original value
          object objTempValue10_ = _fieldOffsetX;
          // Offsets restore negative values the same way as positive ones.
          _fieldOffsetX = (double)objData_;

          //Set new Value
          objData_ = objTempValue10_;
          break;
        case PropertyId.FidShapeCross_OffsetY:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + eProperty_ + "] Value ] [" + (_fieldOffsetY) + "] Orig Value = [" + objData_ + "].", "Undo");
          //Set the original value
          object objTempValue11_ = _fieldOffsetY;
          _fieldOffsetY = (double)objData_;

          //Set new Value
          objData_ = objTempValue11_;
          break;
        case PropertyId.FidShapeCross_StrokeWidth:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + eProperty_ + "] Value ] [" + (_fieldStrokeWidth) + "] Orig Value = [" + objData_ + "].", "Undo");
          //Set the original value
          object objTempValue12_ = _fieldStrokeWidth;
          _fieldStrokeWidth = (double)objData_;

          //Set new Value
          objData_ = objTempValue12_;
          break;
        case PropertyId.FidShapeCross_StrokeWidthTol:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + eProperty_ + "] Value ] [" + (_fieldStrokeWidthTol) + "] Orig Value = [" + objData_ + "].", "Undo");
          //Set the original value
          object objTempValue13_ = _fieldStrokeWidthTol;
          _fieldStrokeWidthTol = (double)objData_;

          //Set new Value
          objData_ = objTempValue13_;
          break;
        case PropertyId.FidShapeCross_Extension:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + eProperty_ + "] Value ] [" + (_fieldExtension) + "] Orig Value = [" + objData_ + "].", "Undo");
          //Set the original value
          object objTempValue14_ = _fieldExtension;
          _fieldExtension = (double)objData_;

          //Set new Value
          objData_ = objTempValue14_;
          break;
        case PropertyId.FidShapeCross_ExtensionTol:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + eProperty_ + "] Value ] [" + (_fieldExtensionTol) + "] Orig Value = [" + objData_ + "].", "Undo");
          //Set the original value
          object objTempValue15_ = _fieldExtensionTol;
          _fieldExtensionTol = (double)objData_;

          //Set new Value
          objData_ = objTempValue15_;
          break;
        default:
          // Unknown property ids go to the custom undo hook, which returns the value used for the
          // swap.
          objData_ = OnCustomUndo(eProperty_, objData_);
          break;
      } //switch
    }

    #endregion
    #region Internal FindObject

    /// <summary>
    /// Implementation for InternalFindObject
    /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindObject(int nOid)
    {
      // Widening forward to the long overload.
      return InternalFindObject((long)nOid);
    }

    /// <summary>
    /// Implementation for InternalFindObject
    /// </summary>
    public override IObject InternalFindObject(long nOid)
    {
      try
      {
        // Direct match on this object's OID. Otherwise the base hook searches further.
        if (this.OID_Long == nOid)
        {
          return this;
        }
        return OnInternalFindObject(nOid);
      }
      catch (Exception oEx)
      {
        Logger.DoLog(@"FidShapeCross.InternalFindObject(): Got exception!",
          Logger.LogLevel.Error, oEx);
        throw;
      }
    }

    /// <summary>
    /// Implementation for InternalFindObjectDeep
    /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindObjectDeep(int nOid)
    {
      // Widening forward to the long overload.
      return InternalFindObjectDeep((long)nOid);
    }

    /// <summary>
    /// Implementation for InternalFindObjectDeep
    /// </summary>
    public override IObject InternalFindObjectDeep(long nOid)
    {
      try
      {
        // Returns this object when its OID matches, before the deep hook is consulted.
        if (this.OID_Long == nOid)
        {
          return this;
        }
        return OnInternalFindObjectDeep(nOid);
      }
      catch (Exception oEx)
      {
        Logger.DoLog(@"FidShapeCross.InternalFindObjectDeep(): Got exception!",
          Logger.LogLevel.Error, oEx);
        throw;
      }
    }

    /// <summary>
    /// Recursively finds a Server Object in the hierarchy
    /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindServerObject(int nServerObjectId)
    {
      // Widening forward to the long overload.
      return InternalFindServerObject((long)nServerObjectId);
    }

    /// <summary>
    /// Recursively finds a Server Object in the hierarchy
    /// </summary>
    public override IObject InternalFindServerObject(long nServerObjectId)
    {
      try
      {
        // There is no self-check here, unlike the OID lookups. The search is handed straight to
        // the base hook.
        return OnInternalFindServerObject(nServerObjectId);
      }
      catch (Exception oEx)
      {
        Logger.DoLog(@"FidShapeCross.InternalFindServerObject(): Got exception!",
          Logger.LogLevel.Error, oEx);
        throw;
      }
    }

    #endregion

    #region Internal GetChildServerObjects/SubObjects

    /// <summary>
    /// Recursively counts all the Server Objects that are instanced in the hierarchy
    /// </summary>
    public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)

    {
      try
      {
        // The level is raised by one before the hook. A call starting at level 0 passes 1 on to
        // the children of this object.
        nHierarchyLevel++;
        OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
      }
      catch (Exception oEx)
      {
        Logger.DoLog(@"FidShapeCross.InternalGetChildServerObjects(): Got exception!",
          Logger.LogLevel.Error, oEx);
        throw;
      }
    }

    /// <summary>
    /// Recursively adds all the Subobjects that are instanced in the hierarchy
    /// </summary>
    public override void InternalGetChildSubObjects(List<IObject> childObjects)

    {
      try
      {
        // This object is added before its children, so the list contains it even when the hook
        // adds nothing.
        childObjects.Add(this);
        OnInternalGetChildSubObjects(childObjects);
      }
      catch (Exception oEx)
      {
        Logger.DoLog(@"FidShapeCross.InternalGetChildSubObjects(): Got exception!",
          Logger.LogLevel.Error, oEx);
        throw;
      }
    }

    #endregion

    #region Internal IsReferencedInHierarchy

    /// <summary>
    /// Implementation for InternalIsReferencedInHierarchy
    /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override bool InternalIsReferencedInHierarchy(int nOid)
    {
      // Widening forward to the long overload.
      return InternalIsReferencedInHierarchy((long)nOid);
    }

    /// <summary>
    /// Implementation for InternalIsReferencedInHierarchy
    /// </summary>
    public override bool InternalIsReferencedInHierarchy(long nOid)
    {
      try
      {
        // A match on this object's own OID answers true without consulting the hook.
        if (this.OID_Long == nOid)
        {
          return true;
        }
        return OnInternalIsReferencedInHierarchy(nOid);
      }
      catch (Exception oEx)
      {
        Logger.DoLog(@"FidShapeCross.InternalIsReferencedInHierarchy(): Got exception!",
          Logger.LogLevel.Error, oEx);
        throw;
      }
    }


    #endregion
    #endregion
  }
}
