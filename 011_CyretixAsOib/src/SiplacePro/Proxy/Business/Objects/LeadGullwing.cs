/*
 * Client-side proxy for a gull-wing lead record held by a remote service. It caches nine lead
 * properties in private fields, creates, reloads or wraps the server object, and copies returned
 * contract data into those fields through LoadData under a lock. Every remote call sits in the
 * same retry loop: it checks that the service is alive, calls the typed channel from GetChannel,
 * and hands communication and socket errors to ReliableChannelHelper with a shared try counter.
 * Setters write to the server first, then record the old value with RollbackManager, then update
 * the field, all inside a TransactionScope. Server notifications and IUndo.Undo change the fields
 * directly, and the lookup and traversal methods first compare this object's own OID, then pass
 * the search on to OnInternal hooks.
 */
#pragma warning disable 1591
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.ServiceModel;
  using System.Net.Sockets;
  using System.Runtime.Serialization;

  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
  using Cyretix.As.Oib.SiplacePro.Proxy.Types;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
  using Cyretix.As.Oib.Common.Proxy.Logging;

  [Serializable]
  public sealed partial class LeadGullwing : NonServerObjectBase, IDeserializationCallback, IUndo, IProxy
  {
    /// <summary>
    /// Cached Reflectivity. It starts at -1, which is both the property's DefaultValue and the
    /// lower bound of its RangeValue, and stays there until LoadData, a setter, a notification or
    /// an undo replaces it.
    /// </summary>
    private int _fieldReflectivity = -1;
    /// <summary>
    /// The double fields start at the same numbers as their properties' DefaultValue attributes
    /// (SizeTolX 0.2, SizeTolY 0.05, Length 2, Width 0.5, ContactY 0.5, ContactX 1, NotchWidth 0).
    /// A proxy built without data, such as by the AssociationId constructor, therefore reports the
    /// declared defaults.
    /// </summary>
    private double _fieldSizeTolX = 0.2;
    private double _fieldSizeTolY = 0.05;
    private double _fieldLength = 2.0;
    private double _fieldWidth = 0.5;
    private double _fieldContactY = 0.5;
    private double _fieldContactX = 1.0;
    /// <summary>
    /// No initializer, so this holds default(Color), which is Color.Empty, until data or a
    /// notification supplies a color; the property declares DefaultValue(null).
    /// </summary>
    private Color _fieldColor;
    private double _fieldNotchWidth = 0;

    #region Constructors

    /// <summary>
    /// Do not use.  Used internally only to create objects using the Proxy Infrastructure.
    /// </summary>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use LeadGullwing(ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public LeadGullwing(int? nReflectivity, double? dSizeTolX, double? dSizeTolY, double? dLength, double? dWidth, double? dContactY, double? dContactX, Color? objColor, double? dNotchWidth)
    {
      // Only the start message is guarded by the debug check; the error entry in the catch below
      // is always written.
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting LeadGullwing(nReflectivity,dSizeTolX,dSizeTolY,dLength,dWidth,dContactY,dContactX,objColor,dNotchWidth)", new object[] {});
      }

      // The whole creation runs in a session-bound TransactionScope. Commit is reached only after
      // the loop ends, so a rethrown exception leaves the using block without committing.
      using (var transaction = new TransactionScope(SessionInstance))
      {
        // The counter is passed by ref to ReliableChannelHelper, and only those calls change it
        // here. The loop ends on the break after a successful create, when an exception is
        // rethrown, or when the counter reaches MaxNumberOfRetryAttempts.
        var nNumberOfTries = 0;
        while (nNumberOfTries < (int)SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {
            // While the service is flagged as not alive and the session is not initializing, no
            // create is attempted. The helper re-checks liveness, can advance the counter, and
            // continue starts the next round of the loop.
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfTries);
              continue;
            }

            // Only arguments that have a value overwrite the contract object; null ones leave the
            // contract type's own initial values. For example, passing only dLength = 3.0 sends
            // Length 3.0 and leaves the eight other members as the contract object has them.
            var data = new Contracts.Data.Business.Objects.LeadGullwing();
            if (nReflectivity.HasValue)
            {
              data.Reflectivity = nReflectivity.Value;
            }
            if (dSizeTolX.HasValue)
            {
              data.SizeTolX = dSizeTolX.Value;
            }
            if (dSizeTolY.HasValue)
            {
              data.SizeTolY = dSizeTolY.Value;
            }
            if (dLength.HasValue)
            {
              data.Length = dLength.Value;
            }
            if (dWidth.HasValue)
            {
              data.Width = dWidth.Value;
            }
            if (dContactY.HasValue)
            {
              data.ContactY = dContactY.Value;
            }
            if (dContactX.HasValue)
            {
              data.ContactX = dContactX.Value;
            }
            if (objColor.HasValue)
            {
              data.Color = objColor.Value;
            }
            if (dNotchWidth.HasValue)
            {
              data.NotchWidth = dNotchWidth.Value;
            }
            // The server creates the object from the initial data and returns its stored state.
            // LoadData copies that into this proxy, including the OID that later calls send back.
            LoadData(GetChannel().CreateWithInitialData(data));
            // A successful round trip marks the service alive, so the next remote call skips the
            // ForceCheckAlive branch.
            SessionInstance.IsServiceAlive = true;
            break;
          }
          catch (CommunicationException e)
          {
            // Communication failures are counted and retried through the helper instead of being
            // thrown here.
            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfTries, e, SessionInstance);
          }
          catch (SocketException e)
          {
            // Socket errors get the same counted retry as communication errors.
            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfTries, e, SessionInstance);
          }
          catch (Exception e)
          {
            // Any other exception is logged and rethrown at once, with no retry, and the
            // transaction is left uncommitted.
            Logger.DoLog("LeadGullwing(int? nReflectivity,double? dSizeTolX,double? dSizeTolY,double? dLength,double? dWidth,double? dContactY,double? dContactX,System.Drawing.Color? objColor,double? dNotchWidth): Got exception!", Logger.LogLevel.Error, e, new object[] {});
            throw;
          }
        }

        // Commit runs after the loop, whether it ended by break or because the counter reached the
        // limit.
        transaction.Commit();
      }
    }

    /// <summary>
    /// Do not use.  Used internally only to create objects using the Proxy Infrastructure.
    /// </summary>
    public LeadGullwing(int? nReflectivity, double? dSizeTolX, double? dSizeTolY, double? dLength, double? dWidth, double? dContactY, double? dContactX, Color? objColor, double? dNotchWidth, Session session)
    : base(session)
    {
      // This constructor takes the same steps as the obsolete one above. Because base(session)
      // runs first, SessionInstance is the session passed in, so the retry limit, the alive flag,
      // the channel and the transaction all belong to that session.
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting LeadGullwing(nReflectivity,dSizeTolX,dSizeTolY,dLength,dWidth,dContactY,dContactX,objColor,dNotchWidth)", new object[] {});
      }

      using (var transaction = new TransactionScope(SessionInstance))
      {
        var nNumberOfTries = 0;
        while (nNumberOfTries < (int)SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfTries);
              continue;
            }

            // Null arguments are skipped here exactly as in the obsolete overload, so unspecified
            // members keep the contract object's values.
            var data = new Contracts.Data.Business.Objects.LeadGullwing();
            if (nReflectivity.HasValue)
            {
              data.Reflectivity = nReflectivity.Value;
            }
            if (dSizeTolX.HasValue)
            {
              data.SizeTolX = dSizeTolX.Value;
            }
            if (dSizeTolY.HasValue)
            {
              data.SizeTolY = dSizeTolY.Value;
            }
            if (dLength.HasValue)
            {
              data.Length = dLength.Value;
            }
            if (dWidth.HasValue)
            {
              data.Width = dWidth.Value;
            }
            if (dContactY.HasValue)
            {
              data.ContactY = dContactY.Value;
            }
            if (dContactX.HasValue)
            {
              data.ContactX = dContactX.Value;
            }
            if (objColor.HasValue)
            {
              data.Color = objColor.Value;
            }
            if (dNotchWidth.HasValue)
            {
              data.NotchWidth = dNotchWidth.Value;
            }
            // The create-and-load step and the alive flag behave as in the overload above, but
            // against the explicitly supplied session.
            LoadData(GetChannel().CreateWithInitialData(data));
            SessionInstance.IsServiceAlive = true;
            break;
          }
          catch (CommunicationException e)
          {
            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfTries, e, SessionInstance);
          }
          catch (SocketException e)
          {
            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfTries, e, SessionInstance);
          }
          catch (Exception e)
          {
            // The logged signature names the session parameter, which tells these entries apart
            // from the obsolete overload's.
            Logger.DoLog("LeadGullwing(int? nReflectivity,double? dSizeTolX,double? dSizeTolY,double? dLength,double? dWidth,double? dContactY,double? dContactX,System.Drawing.Color? objColor,double? dNotchWidth, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e, new object[] {});
            throw;
          }
        }

        transaction.Commit();
      }
    }

    #endregion Constructors

    /// <summary>
    /// Discrete accesss to the <see cref="AngleDegrees"/> property.
    /// </summary>
    [DefaultValue(90.0)]
    [Documentation("Assign the angle of rotation (degrees)")]
    public double AngleDegrees
    {
      get
      {
        // A fixed value with no setter and no backing field; reading it never contacts the server.
        return 90.0;
      }
    }

    /// <summary>
    /// Discrete accesss to the <see cref="Angle"/> property.
    /// </summary>
    [DefaultValue(1.570796326795)]
    [Documentation("Assign the angle of rotation (degrees)")]
    public double Angle
    {
      get
      {
        // A constant paired with AngleDegrees; it is not stored, loaded or sent, and it cannot be
        // changed.
        return 1.570796326795;
      }
    }

    #region Internal Functions

    /// <summary>
    /// Gets invoked when an object is deserialized.
    /// </summary>
    /// <param name="sender">The System.Object where the serialization event originated. </param>
    void IDeserializationCallback.OnDeserialization(object sender)
    {
      // A deserialized instance is first bound to Session.InitializingSessionForDeserialization,
      // so the cache registration below has a session to use.
      this.SetSessionInstance(Session.InitializingSessionForDeserialization);
      // If no session is bound, nothing is cached. With a session, only resource objects go into
      // the static non-server cache, keyed by their OID.
      if ((_session != null) && (this.IsResourceObject))
      {
        _session.ObjectCache.AddStaticNonServer(this.OID, this);
      }
      // Parent links are restored last, after the session and cache entry are in place.
      this.SetParentsAfterDeserialization();
    }

    #endregion // Internal Functions

    #region Constructors

    /// <summary>
    /// Do not use.  Used internally only to create objects using the Proxy Infrastructure.
    /// </summary>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use LeadGullwing(ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public LeadGullwing()
    {
      if (Logger.IsDebugEnabled)
      {
        // Unlike the overloads that take initial data, the parameterless constructors open no
        // TransactionScope, so nothing is committed here.
        Logger.DoLog("Starting LeadGullwing()", new object[] {});
      }

      var nNumberOfTries = 0;
      while (nNumberOfTries < (int)SessionInstance.MaxNumberOfRetryAttempts)
      {
        try
        {
          if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
          {
            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfTries);
            continue;
          }

          // Create takes no arguments; the server chooses every property value, and LoadData
          // copies them into the fields.
          LoadData(GetChannel().Create());
          SessionInstance.IsServiceAlive = true;
          break;
        }
        catch (CommunicationException e)
        {
          ReliableChannelHelper.HandleCommunicationError(ref nNumberOfTries, e, SessionInstance);
        }
        catch (SocketException e)
        {
          ReliableChannelHelper.HandleCommunicationError(ref nNumberOfTries, e, SessionInstance);
        }
        catch (Exception e)
        {
          Logger.DoLog("LeadGullwing(): Got exception!", Logger.LogLevel.Error, e, new object[] {});
          throw;
        }
      }
    }

    /// <summary>
    /// Do not use.  Used internally only to create objects using the Proxy Infrastructure.
    /// </summary>
    public LeadGullwing(Session session)
    : base(session)
    {
      if (Logger.IsDebugEnabled)
      {
        // The start message is the same as the obsolete parameterless constructor's, so the log
        // does not show which of the two ran.
        Logger.DoLog("Starting LeadGullwing()", new object[] {});
      }

      var nNumberOfTries = 0;
      while (nNumberOfTries < (int)SessionInstance.MaxNumberOfRetryAttempts)
      {
        try
        {
          if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
          {
            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfTries);
            continue;
          }

          // Same create-and-load as the obsolete constructor, but on the channel of the supplied
          // session.
          LoadData(GetChannel().Create());
          SessionInstance.IsServiceAlive = true;
          break;
        }
        catch (CommunicationException e)
        {
          ReliableChannelHelper.HandleCommunicationError(ref nNumberOfTries, e, SessionInstance);
        }
        catch (SocketException e)
        {
          ReliableChannelHelper.HandleCommunicationError(ref nNumberOfTries, e, SessionInstance);
        }
        catch (Exception e)
        {
          // Non-communication errors end construction at once, with no further retries.
          Logger.DoLog("LeadGullwing(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e, new object[] {});
          throw;
        }
      }
    }

    #endregion // Constructors

    #region User Constructors

    /// <summary>
    /// Wraps data that the server already returned for a child of parent; no remote call is made.
    /// This overload passes true as the second SetParent argument, while all other wrapping
    /// constructors pass false. It is added to the parent's sub-object cache only after LoadData
    /// has filled it.
    /// </summary>
    internal LeadGullwing(Contracts.Data.Business.Objects.LeadGullwing data, IObject parent, Session session)
      : base(session)
    {
      this.SetParent(parent, true, true);
      this.LoadData(data);
      this.AddToServerObjectSubObjectCache(parent);
    }

    /// <summary>
    /// Same as the previous constructor, but it also stores the association id that
    /// OnUpdatedAssociation later sends to the server as an int.
    /// </summary>
    internal LeadGullwing(Contracts.Data.Business.Objects.LeadGullwing data, IObject parent, AssociationId aid, Session session)
      : base(session)
    {
      this.SetParent(parent, false, true);
      this.LoadData(data);
      _aid = aid;
      this.AddToServerObjectSubObjectCache(parent);
    }

    /// <summary>
    /// Built from a create notification instead of a data object, so the object type is set
    /// explicitly. If the notification carries an embedded update, its packets are applied through
    /// ProcessUpdateNotification; fields with no packet keep their initializer defaults.
    /// </summary>
    internal LeadGullwing(IObject parent, Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session)
      : base(session, notificationCreate)
    {
      this.SetParent(parent, false, true);
      this.UpdateObjectType(ObjectType.LeadGullwing);
      if (notificationCreate.NotificationUpdate != null)
      {
        this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
      }
      // The object is marked loaded even though only notification data was applied, so LoadData's
      // resource-object check treats it as complete.
      this.IsLoaded = true;
      this.AddToServerObjectSubObjectCache(parent);
    }

    /// <summary>
    /// No data is given, so every field keeps its initializer default, such as Reflectivity -1 and
    /// Length 2.0. The object is still marked loaded and cached under the parent.
    /// </summary>
    internal LeadGullwing(IObject parent, AssociationId aid, Session session)
      : base(session)
    {
      this.SetParent(parent, false, true);
      this.UpdateObjectType(ObjectType.LeadGullwing);
      _aid = aid;
      this.IsLoaded = true;
      this.AddToServerObjectSubObjectCache(parent);
    }

    #endregion // User Constructors

    #region Load and Reload Methods

    internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
    {
      // Only LeadGullwing contract data is loaded. Data of any other contract type is ignored
      // without an error, and the fields stay as they were.
      if (data as Contracts.Data.Business.Objects.LeadGullwing != null)
      {
        this.LoadData((Contracts.Data.Business.Objects.LeadGullwing)data);
      }
    }

    internal void LoadData(Contracts.Data.Business.Objects.LeadGullwing data)
    {
      // All field copying runs while holding the monitor on LockObject. The finally block releases
      // it even if base.LoadData or a cache call throws.
      var lockToken = LockObject;
      System.Threading.Monitor.Enter(lockToken);
      try
      {
        // A resource object that is already loaded is never overwritten. For such objects, Reload
        // and repeated LoadData calls return here and leave the fields unchanged.
        if (this.IsLoaded && this.IsResourceObject)
        {
          return;
        }

        Logger.DoLog("Loading LeadGullwing with OID: {0}", new object[] { data.OID });
        // IsLoaded stays false for the whole copy and becomes true only at the end. If anything
        // below throws, the object remains marked unloaded.
        this.IsLoaded = false;
        // A negative OID is remapped only when SessionInstance.MapOids has an entry for it. For
        // example, data.OID = -5 with MapOids[-5] = 1234 sets OID 1234, while -5 with no entry is
        // kept as -5. The contract object itself is changed too.
        if (data.OID < 0)
        {
          if (SessionInstance.MapOids.ContainsKey(data.OID))
          {
            data.OID = SessionInstance.MapOids[data.OID];
          }
        }
        // The OID is set before base.LoadData and before the cache registrations, which are keyed
        // by OID.
        this.SetOid(data.OID);
        base.LoadData(data);
        // The object is registered as newly created before its own fields are copied. Another
        // thread that finds it in the cache cannot call LoadData on it until this lock is
        // released.
        SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
        // Every field is replaced from the data unconditionally; no version check applies here,
        // unlike notification updates.
        _fieldReflectivity = data.Reflectivity;
        _fieldSizeTolX = data.SizeTolX;
        _fieldSizeTolY = data.SizeTolY;
        _fieldLength = data.Length;
        _fieldWidth = data.Width;
        _fieldContactY = data.ContactY;
        _fieldContactX = data.ContactX;
        _fieldColor = data.Color;
        _fieldNotchWidth = data.NotchWidth;
        // Resource objects are also placed in the static non-server cache, which is what the early
        // return above later relies on.
        if (this.IsResourceObject)
        {
          SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
        }
        this.UpdateObjectType(ObjectType.LeadGullwing);
        // OnLoadDataComplete receives the same data after all fields are set and before IsLoaded
        // turns true.
        OnLoadDataComplete(data);
        this.IsLoaded = true;
      }
      finally
      {
        System.Threading.Monitor.Exit(lockToken);
      }
    }

    /// <summary>
    /// This method populates the object with new information from the server.
    /// </summary>
    public override void Reload()
    {
      if (Logger.IsDebugEnabled)
      {
        // Reload identifies the object to the server by OID, ParentId and ServerObjectId, and
        // passes the result to LoadData, so an already loaded resource object keeps its current
        // fields.
        Logger.DoLog("Starting LeadGullwing.Reload()", new object[] {});
      }

      var nNumberOfTries = 0;
      while (nNumberOfTries < (int)SessionInstance.MaxNumberOfRetryAttempts)
      {
        try
        {
          if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
          {
            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfTries);
            continue;
          }

          // Reload opens no TransactionScope and writes no rollback entries; it only replaces the
          // local fields with the server's data.
          var data = GetChannel().Reload(OID, ParentId, ServerObjectId);
          this.LoadData(data);
          SessionInstance.IsServiceAlive = true;
          break;
        }
        catch (CommunicationException e)
        {
          ReliableChannelHelper.HandleCommunicationError(ref nNumberOfTries, e, SessionInstance);
        }
        catch (SocketException e)
        {
          ReliableChannelHelper.HandleCommunicationError(ref nNumberOfTries, e, SessionInstance);
        }
        catch (Exception e)
        {
          Logger.DoLog("LeadGullwing.Reload(): Got exception!", Logger.LogLevel.Error, e, new object[] {});
          throw;
        }
      }
    }

    #endregion // Load and Reload Methods

    #region Public Properties

    /// <summary>
    /// get and set the component's Reflectivity
    /// </summary>
    [Documentation("Illumination values between -1 (dull) and 100 (reflective) to be used with a placement machine vision system.  Default = -1.")]
    [RangeValue(-1, 100)]
    [DefaultValue(-1)]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public int Reflectivity
    {
      get
      {
            return _fieldReflectivity;
      }
      set
      {
        // Assigning the current value returns at once, with no server call, transaction or
        // rollback entry.
        if (_fieldReflectivity.Equals(value))
        {
          return;
        }

        // Each property change is its own transaction on the session, committed after the retry
        // loop.
        using (var transaction = new TransactionScope(SessionInstance))
        {
          var nNumberOfTries = 0;
          while (nNumberOfTries < (int)SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfTries);
                continue;
              }

              // The server is updated first. If this call throws, no rollback entry is written and
              // the field keeps its old value.
              GetChannel().set_Reflectivity(OID, ParentId, ServerObjectId, value);
              // The old value is recorded before the field is overwritten. For example, changing
              // -1 to 50 records -1 for LeadGullwing_Reflectivity, and the field then becomes 50.
              RollbackManager.Set(_fieldReflectivity, PropertyId.LeadGullwing_Reflectivity, this);
              // The setter applies no RangeValue check itself; whatever int is assigned is what
              // the server receives.
              _fieldReflectivity = value;
              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (CommunicationException e)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nNumberOfTries, e, SessionInstance);
            }
            catch (SocketException e)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nNumberOfTries, e, SessionInstance);
            }
            catch (Exception e)
            {
              // Non-communication errors are logged and rethrown, so the field and the rollback
              // record stay unchanged and Commit is skipped.
              Logger.DoLog("LeadGullwing:int Reflectivity: Got exception!", Logger.LogLevel.Error, e, new object[] {});
              throw;
            }
          }

          transaction.Commit();
        }
      }
    }

    /// <summary>
    /// get and set the component's SizeTolX
    /// </summary>
    [Documentation("Permissible length tolerance of a component's leads permitted by the vision system (in mm's).  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing.")]
    [RangeValue(0, 100)]
    [DefaultValue(0.2)]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public double SizeTolX
    {
      get
      {
            return _fieldSizeTolX;
      }
      set
      {
        // double.Equals compares exactly, except that it treats NaN as equal to NaN. So 0.2 versus
        // 0.2000001 counts as a change and causes a round trip, while assigning NaN when the field
        // is already NaN does not.
        if (_fieldSizeTolX.Equals(value))
        {
          return;
        }

        using (var transaction = new TransactionScope(SessionInstance))
        {
          var nNumberOfTries = 0;
          while (nNumberOfTries < (int)SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfTries);
                continue;
              }

              // The server gets the new tolerance first. A failure here leaves _fieldSizeTolX and
              // the rollback history as they were.
              GetChannel().set_SizeTolX(OID, ParentId, ServerObjectId, value);
              // RollbackManager receives the pre-change tolerance keyed by LeadGullwing_SizeTolX;
              // IUndo.Undo later swaps such a value back in.
              RollbackManager.Set(_fieldSizeTolX, PropertyId.LeadGullwing_SizeTolX, this);
              _fieldSizeTolX = value;
              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (CommunicationException e)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nNumberOfTries, e, SessionInstance);
            }
            catch (SocketException e)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nNumberOfTries, e, SessionInstance);
            }
            catch (Exception e)
            {
              Logger.DoLog("LeadGullwing:double SizeTolX: Got exception!", Logger.LogLevel.Error, e, new object[] {});
              throw;
            }
          }

          transaction.Commit();
        }
      }
    }

    /// <summary>
    /// get and set the component's SizeTolY
    /// </summary>
    [Documentation("Permissible width tolerance of a component's leads permitted by the vision system (in mm's).  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing.")]
    [RangeValue(0, 100)]
    [DefaultValue(0.05)]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public double SizeTolY
    {
      get
      {
            return _fieldSizeTolY;
      }
      set
      {
        // Assigning the same width tolerance returns without opening a transaction.
        if (_fieldSizeTolY.Equals(value))
        {
          return;
        }

        using (var transaction = new TransactionScope(SessionInstance))
        {
          var nNumberOfTries = 0;
          while (nNumberOfTries < (int)SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfTries);
                continue;
              }

              // Same order as the other setters: server call, then rollback record, then the local
              // field.
              GetChannel().set_SizeTolY(OID, ParentId, ServerObjectId, value);
              // The rollback entry holds the old tolerance. For example, 0.05 to 0.1 records 0.05.
              RollbackManager.Set(_fieldSizeTolY, PropertyId.LeadGullwing_SizeTolY, this);
              _fieldSizeTolY = value;
              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (CommunicationException e)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nNumberOfTries, e, SessionInstance);
            }
            catch (SocketException e)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nNumberOfTries, e, SessionInstance);
            }
            catch (Exception e)
            {
              Logger.DoLog("LeadGullwing:double SizeTolY: Got exception!", Logger.LogLevel.Error, e, new object[] {});
              throw;
            }
          }

          transaction.Commit();
        }
      }
    }

    /// <summary>
    /// get and set the component's Length
    /// </summary>
    [Documentation("Overall length of a lead in mm's.")]
    [RangeValue(0, 300)]
    [DefaultValue(2)]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public double Length
    {
      get
      {
            return _fieldLength;
      }
      set
      {
        // An equal length returns early; 0.0 and -0.0 are equal under double.Equals, so switching
        // between them does nothing.
        if (_fieldLength.Equals(value))
        {
          return;
        }

        using (var transaction = new TransactionScope(SessionInstance))
        {
          var nNumberOfTries = 0;
          while (nNumberOfTries < (int)SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfTries);
                continue;
              }

              // Only after the server accepts the new length is the old one recorded and the field
              // replaced.
              GetChannel().set_Length(OID, ParentId, ServerObjectId, value);
              // For example, a change from 2.0 to 3.5 records 2.0 under LeadGullwing_Length before
              // _fieldLength becomes 3.5.
              RollbackManager.Set(_fieldLength, PropertyId.LeadGullwing_Length, this);
              _fieldLength = value;
              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (CommunicationException e)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nNumberOfTries, e, SessionInstance);
            }
            catch (SocketException e)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nNumberOfTries, e, SessionInstance);
            }
            catch (Exception e)
            {
              Logger.DoLog("LeadGullwing:double Length: Got exception!", Logger.LogLevel.Error, e, new object[] {});
              throw;
            }
          }

          transaction.Commit();
        }
      }
    }

    /// <summary>
    /// get and set the component's Width
    /// </summary>
    [Documentation("Overall width of a lead, which connects a component to a pad, in mm's.")]
    [RangeValue(0, 300)]
    [DefaultValue(0.5)]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public double Width
    {
      get
      {
            return _fieldWidth;
      }
      set
      {
        // An unchanged width returns without any server or rollback activity.
        if (_fieldWidth.Equals(value))
        {
          return;
        }

        using (var transaction = new TransactionScope(SessionInstance))
        {
          var nNumberOfTries = 0;
          while (nNumberOfTries < (int)SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfTries);
                continue;
              }

              // The new width is sent with OID, ParentId and ServerObjectId, the same identifiers
              // that Reload uses.
              GetChannel().set_Width(OID, ParentId, ServerObjectId, value);
              // The rollback record is written only when the server call succeeds, because an
              // exception skips the rest of the try block.
              RollbackManager.Set(_fieldWidth, PropertyId.LeadGullwing_Width, this);
              _fieldWidth = value;
              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (CommunicationException e)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nNumberOfTries, e, SessionInstance);
            }
            catch (SocketException e)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nNumberOfTries, e, SessionInstance);
            }
            catch (Exception e)
            {
              Logger.DoLog("LeadGullwing:double Width: Got exception!", Logger.LogLevel.Error, e, new object[] {});
              throw;
            }
          }

          transaction.Commit();
        }
      }
    }

    /// <summary>
    /// get and set the component's ContactY
    /// </summary>
    [Documentation("Lead width in mm's that contacts the circuit board when placed.  This value will typically be equal to lead width.")]
    [RangeValue(0, 100)]
    [DefaultValue(0.5)]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public double ContactY
    {
      get
      {
            return _fieldContactY;
      }
      set
      {
        // No transaction is opened when the contact width is unchanged.
        if (_fieldContactY.Equals(value))
        {
          return;
        }

        using (var transaction = new TransactionScope(SessionInstance))
        {
          var nNumberOfTries = 0;
          while (nNumberOfTries < (int)SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfTries);
                continue;
              }

              // The server-first order means a retried attempt writes no rollback entry until the
              // call finally succeeds, so one accepted change leaves exactly one entry.
              GetChannel().set_ContactY(OID, ParentId, ServerObjectId, value);
              // The old contact width goes to RollbackManager before _fieldContactY is
              // overwritten.
              RollbackManager.Set(_fieldContactY, PropertyId.LeadGullwing_ContactY, this);
              _fieldContactY = value;
              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (CommunicationException e)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nNumberOfTries, e, SessionInstance);
            }
            catch (SocketException e)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nNumberOfTries, e, SessionInstance);
            }
            catch (Exception e)
            {
              Logger.DoLog("LeadGullwing:double ContactY: Got exception!", Logger.LogLevel.Error, e, new object[] {});
              throw;
            }
          }

          transaction.Commit();
        }
      }
    }

    /// <summary>
    /// get and set the component's ContactX
    /// </summary>
    [Documentation("Lead length in mm's that contacts the circuit board when placed.  This value will always be less than total lead length.")]
    [RangeValue(0, 100)]
    [DefaultValue(1)]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public double ContactX
    {
      get
      {
            return _fieldContactX;
      }
      set
      {
        // No transaction is opened when the contact length is unchanged.
        if (_fieldContactX.Equals(value))
        {
          return;
        }

        using (var transaction = new TransactionScope(SessionInstance))
        {
          var nNumberOfTries = 0;
          while (nNumberOfTries < (int)SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfTries);
                continue;
              }

              // ContactX is sent as given, with no comparison against Length in this setter.
              GetChannel().set_ContactX(OID, ParentId, ServerObjectId, value);
              // The previous contact length is recorded under LeadGullwing_ContactX before the
              // field changes.
              RollbackManager.Set(_fieldContactX, PropertyId.LeadGullwing_ContactX, this);
              _fieldContactX = value;
              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (CommunicationException e)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nNumberOfTries, e, SessionInstance);
            }
            catch (SocketException e)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nNumberOfTries, e, SessionInstance);
            }
            catch (Exception e)
            {
              Logger.DoLog("LeadGullwing:double ContactX: Got exception!", Logger.LogLevel.Error, e, new object[] {});
              throw;
            }
          }

          transaction.Commit();
        }
      }
    }

    /// <summary>
    /// get and set the component's Color
    /// </summary>
    [Documentation("Color of the lead.")]
    [DefaultValue(null)]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public Color Color
    {
      get
      {
            return _fieldColor;
      }
      set
      {
        // Color.Equals compares the ARGB value and also whether the color is named. Color.Red and
        // Color.FromArgb(255, 0, 0) are therefore not equal, and assigning one over the other
        // still triggers a server call.
        if (_fieldColor.Equals(value))
        {
          return;
        }

        using (var transaction = new TransactionScope(SessionInstance))
        {
          var nNumberOfTries = 0;
          while (nNumberOfTries < (int)SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfTries);
                continue;
              }

              // The color struct is sent in full, and the old struct is then recorded for
              // rollback.
              GetChannel().set_Color(OID, ParentId, ServerObjectId, value);
              // The rollback value is the previous Color struct; Undo casts it back with (Color).
              RollbackManager.Set(_fieldColor, PropertyId.LeadGullwing_Color, this);
              _fieldColor = value;
              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (CommunicationException e)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nNumberOfTries, e, SessionInstance);
            }
            catch (SocketException e)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nNumberOfTries, e, SessionInstance);
            }
            catch (Exception e)
            {
              Logger.DoLog("LeadGullwing:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, e, new object[] {});
              throw;
            }
          }

          transaction.Commit();
        }
      }
    }

    /// <summary>
    /// get and set the component's NotchWidth
    /// </summary>
    [Documentation("LeadGullwing and LeadWrapAround may have a notch or a hole that should be considered by image processing. In this case, the 'Notch Width' attribute can be used to specify the approximate width of the notch.")]
    [RangeValue(0, 100)]
    [DefaultValue(0)]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public double NotchWidth
    {
      get
      {
            return _fieldNotchWidth;
      }
      set
      {
        // A notch width of 0 is the declared default; assigning 0 again returns early.
        if (_fieldNotchWidth.Equals(value))
        {
          return;
        }

        using (var transaction = new TransactionScope(SessionInstance))
        {
          var nNumberOfTries = 0;
          while (nNumberOfTries < (int)SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfTries);
                continue;
              }

              // The server is updated before the old notch width is recorded and the field is
              // replaced.
              GetChannel().set_NotchWidth(OID, ParentId, ServerObjectId, value);
              // The old notch width goes to RollbackManager under LeadGullwing_NotchWidth.
              RollbackManager.Set(_fieldNotchWidth, PropertyId.LeadGullwing_NotchWidth, this);
              _fieldNotchWidth = value;
              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (CommunicationException e)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nNumberOfTries, e, SessionInstance);
            }
            catch (SocketException e)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nNumberOfTries, e, SessionInstance);
            }
            catch (Exception e)
            {
              Logger.DoLog("LeadGullwing:double NotchWidth: Got exception!", Logger.LogLevel.Error, e, new object[] {});
              throw;
            }
          }

          transaction.Commit();
        }
      }
    }

    #endregion Public Properties

    #region On Updated Association

    /// <summary>
    /// This method gets invoked after the association has been successfully set on the server.
    /// </summary>
    protected override void OnUpdatedAssociation()
    {
      // Runs after an association change. It tells the server the stored association id through
      // the same retry loop, without a transaction or rollback entry.
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting LeadGullwing.OnUpdatedAssociation()", new object[] {});
      }

      var nNumberOfTries = 0;
      while (nNumberOfTries < (int)SessionInstance.MaxNumberOfRetryAttempts)
      {
        try
        {
          if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
          {
            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfTries);
            continue;
          }

          // _aid is sent as its int value; it is set only by the constructors that take an
          // AssociationId.
          GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
          SessionInstance.IsServiceAlive = true;
          break;
        }
        catch (CommunicationException e)
        {
          ReliableChannelHelper.HandleCommunicationError(ref nNumberOfTries, e, SessionInstance);
        }
        catch (SocketException e)
        {
          ReliableChannelHelper.HandleCommunicationError(ref nNumberOfTries, e, SessionInstance);
        }
        catch (Exception e)
        {
          Logger.DoLog("LeadGullwing.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e, new object[] {});
          throw;
        }
      }
    }

    #endregion // On Updated Association

    #region Service Proxy

    /// <summary>
    /// This method gets the proxy object associated to the type
    /// </summary>
    /// <returns> The the service proxy object. </returns>
    private Contracts.Service.Business.Objects.ILeadGullwing GetChannel()
    {
      // The channel is requested from SessionManager on every call, by contract name and this
      // object's session. No channel is stored in the object, so each session gets its own
      // channel.
      return SessionManager.GetChannel<Contracts.Service.Business.Objects.ILeadGullwing>("ILeadGullwing", SessionInstance);
    }

    #endregion // Service Proxy

    #region IProxy Implementation

    /// <summary>
    /// This method gets the service proxy object with a type of 'object'
    /// and needs to be caste to the correct proxy type.
    /// </summary>
    /// <returns> The LeadGullwing service proxy object. </returns>
    object IProxy.GetProxy()
    {
      // Returns the same typed channel as GetChannel, typed as object; callers must cast it to the
      // lead contract to use it.
      return GetChannel();
    }

    #endregion // IProxy Implementation

    #region Internal Methods

    internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
    {
      // Creation notifications are handled entirely by the custom hook; this class adds no
      // handling of its own.
      OnCustomProcessCreateNotification(notificationCreate);
    }

    internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
    {
      // Whether a deleted sub-object is handled is decided only by the custom hook's return value.
      return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
    }

    internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
    {
      // Packets are applied in order, so when two packets target the same property, the later one
      // is processed last.
      foreach (var packet in notificationUpdate.Packets)
      {
        var version = packet.Version;
        // The packet's integer property id is cast to PropertyId and compared against this class's
        // nine ids. Any other id goes to the custom hook.
        switch ((PropertyId) packet.PropertyId_Int)
        {
          case PropertyId.LeadGullwing_Reflectivity:
            // SetVersionAndUpdate receives the packet version and the field by ref, so it writes
            // the field directly. The cast to Int32 is an unboxing cast, so a packet whose
            // NewValue is boxed as any other type throws InvalidCastException.
            this.SetVersionAndUpdate(PropertyId.LeadGullwing_Reflectivity, version,
                                 ref _fieldReflectivity, (System.Int32) packet.NewValue);
            break;
          case PropertyId.LeadGullwing_SizeTolX:
            // The double casts are unboxing casts as well; NewValue must be a boxed Double, and a
            // boxed float or int throws.
            this.SetVersionAndUpdate(PropertyId.LeadGullwing_SizeTolX, version,
                                 ref _fieldSizeTolX, (System.Double) packet.NewValue);
            break;
          case PropertyId.LeadGullwing_SizeTolY:
            this.SetVersionAndUpdate(PropertyId.LeadGullwing_SizeTolY, version,
                                 ref _fieldSizeTolY, (System.Double) packet.NewValue);
            break;
          case PropertyId.LeadGullwing_Length:
            this.SetVersionAndUpdate(PropertyId.LeadGullwing_Length, version,
                                 ref _fieldLength, (System.Double) packet.NewValue);
            break;
          case PropertyId.LeadGullwing_Width:
            this.SetVersionAndUpdate(PropertyId.LeadGullwing_Width, version,
                                 ref _fieldWidth, (System.Double) packet.NewValue);
            break;
          case PropertyId.LeadGullwing_ContactY:
            this.SetVersionAndUpdate(PropertyId.LeadGullwing_ContactY, version,
                                 ref _fieldContactY, (System.Double) packet.NewValue);
            break;
          case PropertyId.LeadGullwing_ContactX:
            this.SetVersionAndUpdate(PropertyId.LeadGullwing_ContactX, version,
                                 ref _fieldContactX, (System.Double) packet.NewValue);
            break;
          case PropertyId.LeadGullwing_Color:
            // Color is taken from packet.ColorValue rather than NewValue and is assigned straight
            // to the field, without passing the packet version to SetVersionAndUpdate.
            _fieldColor = packet.ColorValue;
            break;
          case PropertyId.LeadGullwing_NotchWidth:
            this.SetVersionAndUpdate(PropertyId.LeadGullwing_NotchWidth, version,
                                 ref _fieldNotchWidth, (System.Double) packet.NewValue);
            break;
          default:
            // Property ids that do not belong to this class are passed on to
            // OnCustomProcessUpdateNotification.
            OnCustomProcessUpdateNotification(packet);
            break;
        }
      }
    }

    #endregion // Internal Methods

    #region Public Methods

    /// <summary>
    /// This method finds the object with the specified oid.
    /// </summary>
    /// <param name="nOid"> The oid to search for. </param>
    /// <returns> The object that was found otherwise null if an object with the specified oid was not found. </returns>
    public override IObject FindObject(int nOid)
    {
      // The finally block logs even when the search throws. In that case result is still null, so
      // a "did not find" entry follows the error entry.
      IObject result = null;
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting LeadGullwing[{1}]:FindObject({0})", new object[] {nOid, OID});
      }

      try
      {
          // The actual search is InternalFindObject; this wrapper only adds logging.
          result = InternalFindObject(nOid);
      }
      catch (Exception e)
      {
        Logger.DoLog("LeadGullwing.FindObject(): Got exception!", Logger.LogLevel.Error, e, new object[] {});
        throw;
      }
      finally
      {
        if (result != null)
        {
          Logger.DoLog("LeadGullwing[{2}].FindObject({0}) found object type: {1}", new object[] {nOid, result.GetType().Name, OID});
        }
        else
        {
          Logger.DoLog("LeadGullwing[{1}].FindObject({0}) did not find Object", new object[] {nOid, OID});
        }
      }

      return result;
    }

    /// <summary>
    /// This method finds the object with the specified oid and will search all objects regardless of whether they are loaded or not.
    /// </summary>
    /// <param name="nOid"> The oid to search for. </param>
    /// <returns> The object that was found otherwise null if an object with the specified oid was not found. </returns>
    public override IObject FindObjectDeep(int nOid)
    {
      // Same logging wrapper as FindObject, around the deep search.
      IObject result = null;
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting LeadGullwing[{1}]:FindObjectDeep({0})", new object[] {nOid, OID});
      }

      try
      {
          result = InternalFindObjectDeep(nOid);
      }
      catch (Exception e)
      {
        Logger.DoLog("LeadGullwing.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e, new object[] {});
        throw;
      }
      finally
      {
        if (result != null)
        {
          Logger.DoLog("LeadGullwing[{2}].FindObjectDeep({0}) found object type: {1}", new object[] {nOid, result.GetType().Name, OID});
        }
        else
        {
          Logger.DoLog("LeadGullwing[{1}].FindObjectDeep({0}) did not find Object", new object[] {nOid, OID});
        }
      }

      return result;
    }

    /// <summary>
    /// This method gets all child server objects of this object.
    /// </summary>
    /// <param name="bOnlyIncludeLoaded"> If true then it excludes the server objects that are not loaded. </param>
    /// <param name="nHierarchyLevel"> The lowest hierarchy level of the child server objects found. </param>
    /// <param name="dictServerObjects"> The collection that stores the child server objects. </param>
    public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
    {
      // The null check comes before logging and the try block, so the finally block's Count read
      // always has a dictionary.
      if (dictServerObjects == null)
      {
        throw new ArgumentNullException("dictServerObjects");
      }

      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting LeadGullwing[{2}]:GetChildServerObjects({0},{1})", new object[] {bOnlyIncludeLoaded, nHierarchyLevel, OID});
      }

      try
      {
          // The caller's hierarchy level is passed unchanged; InternalGetChildServerObjects adds
          // one before descending.
          InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
      }
      catch (Exception e)
      {
        Logger.DoLog("LeadGullwing.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e, new object[] {});
        throw;
      }
      finally
      {
        // The logged count is the dictionary's total size, including any entries it held before
        // this call.
        Logger.DoLog("LeadGullwing[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", new object[] {bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count});
      }
    }

    /// <summary>
    /// This method gets all the child subobjects of this object.
    /// </summary>
    /// <param name="childObjects"> The collection that stores the child objects. </param>
    public override void GetChildSubObjects(List<IObject> childObjects)
    {
      if (childObjects == null)
      {
        throw new ArgumentNullException("childObjects");
      }

      try
      {
        // Because InternalGetChildSubObjects adds this object first, the list always grows by at
        // least this instance unless an exception occurs.
        InternalGetChildSubObjects(childObjects);
      }
      catch (Exception e)
      {
        Logger.DoLog("LeadGullwing.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e, new object[] {});
        throw;
      }
    }

    /// <summary>
    /// This method finds top level server object with the specified ServerObjectId.
    /// </summary>
    /// <param name="nServerObjectId"> The ServerObjectId to search for. </param>
    /// <returns> The server object that was found otherwise null if a server object with the specified ServerObjectId was not found. </returns>
    public override IObject FindServerObject(int nServerObjectId)
    {
      // Logging wrapper around InternalFindServerObject; like FindObject, a failed search logs
      // "did not find" after the error entry.
      IObject result = null;
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting LeadGullwing[{1}]:FindServerObject({0})", new object[] {nServerObjectId, OID});
      }

      try
      {
          result = InternalFindServerObject(nServerObjectId);
      }
      catch (Exception e)
      {
        Logger.DoLog("LeadGullwing.FindServerObject(): Got exception!", Logger.LogLevel.Error, e, new object[] {});
        throw;
      }
      finally
      {
        if (result != null)
        {
          Logger.DoLog("LeadGullwing[{2}].FindServerObject({0}) found object type: {1}", new object[] {nServerObjectId, result.GetType().Name, OID});
        }
        else
        {
          Logger.DoLog("LeadGullwing[{1}].FindServerObject({0}) did not find Object", new object[] {nServerObjectId, OID});
        }
      }

      return result;
    }

    /// <summary>
    /// Searches the object hierarchy to see if an object is referenced by the one of the children.
    /// This method will search all objects regardless of whether they are loaded or not.
    /// If the object is not referenced then it will attempt to remove it from the cache if it is not dirty.
    /// </summary>
    /// <param name="nOid"> The oid to search for. </param>
    /// <returns> True if the object is referenced in the hierarchy otherwise false and it will never return a false negative. </returns>
    public override bool IsReferencedInHierarchy(int nOid)
    {
      // result stays false if the internal check throws, so the finally block logs false before
      // the exception propagates.
      var result = false;
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting LeadGullwing[{1}]:IsReferencedInHierarchy({0})", new object[] {nOid, OID});
      }

      try
      {
          result = InternalIsReferencedInHierarchy(nOid);
      }
      catch (Exception e)
      {
        Logger.DoLog("LeadGullwing.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e, new object[] {});
        throw;
      }
      finally
      {
        Logger.DoLog("LeadGullwing[{2}].IsReferencedInHierarchy({0}) returning: {1}", new object[] {nOid, result, OID});
      }

      return result;
    }

    #endregion // Public Methods

    #region Undo Methods

    /// <summary>
    /// Undo the specified operation.
    /// </summary>
    /// <param name="operation"> The operation to undo. </param>
    void IUndo.Undo(UndoOperation operation)
    {
      // Only the first property of the operation is read, so each undo operation changes at most
      // one field of this object.
      var property = operation[0];
      var id = property.Id;
      var val = property.Value;

      switch (id)
      {
        case PropertyId.LeadGullwing_Reflectivity:
          // The log shows the current field value before the swap and the value being restored.
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldReflectivity + "] Orig Value = [" + val + "].", new object[] { "Undo" });
          // The current value and the stored value are swapped. For example, with Length at 3.5
          // and a stored 2.0, the field becomes 2.0 and val ends up holding 3.5.
          var orig_fieldReflectivity = _fieldReflectivity;
          // The stored value must be a boxed int, or the unboxing cast throws.
          _fieldReflectivity = (int) val;
          val = orig_fieldReflectivity;
          break;
        case PropertyId.LeadGullwing_SizeTolX:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldSizeTolX + "] Orig Value = [" + val + "].", new object[] { "Undo" });
          var orig_fieldSizeTolX = _fieldSizeTolX;
          // The stored value must be a boxed double, as RollbackManager.Set received it from the
          // setter.
          _fieldSizeTolX = (double) val;
          val = orig_fieldSizeTolX;
          break;
        case PropertyId.LeadGullwing_SizeTolY:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldSizeTolY + "] Orig Value = [" + val + "].", new object[] { "Undo" });
          var orig_fieldSizeTolY = _fieldSizeTolY;
          _fieldSizeTolY = (double) val;
          val = orig_fieldSizeTolY;
          break;
        case PropertyId.LeadGullwing_Length:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldLength + "] Orig Value = [" + val + "].", new object[] { "Undo" });
          var orig_fieldLength = _fieldLength;
          _fieldLength = (double) val;
          val = orig_fieldLength;
          break;
        case PropertyId.LeadGullwing_Width:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldWidth + "] Orig Value = [" + val + "].", new object[] { "Undo" });
          var orig_fieldWidth = _fieldWidth;
          _fieldWidth = (double) val;
          val = orig_fieldWidth;
          break;
        case PropertyId.LeadGullwing_ContactY:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldContactY + "] Orig Value = [" + val + "].", new object[] { "Undo" });
          var orig_fieldContactY = _fieldContactY;
          _fieldContactY = (double) val;
          val = orig_fieldContactY;
          break;
        case PropertyId.LeadGullwing_ContactX:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldContactX + "] Orig Value = [" + val + "].", new object[] { "Undo" });
          var orig_fieldContactX = _fieldContactX;
          _fieldContactX = (double) val;
          val = orig_fieldContactX;
          break;
        case PropertyId.LeadGullwing_Color:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldColor + "] Orig Value = [" + val + "].", new object[] { "Undo" });
          var orig_fieldColor = _fieldColor;
          // The stored value is unboxed back to a Color struct, as the Color setter recorded it.
          _fieldColor = (Color) val;
          val = orig_fieldColor;
          break;
        case PropertyId.LeadGullwing_NotchWidth:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldNotchWidth + "] Orig Value = [" + val + "].", new object[] { "Undo" });
          var orig_fieldNotchWidth = _fieldNotchWidth;
          _fieldNotchWidth = (double) val;
          val = orig_fieldNotchWidth;
          break;
        default:
          // Ids this class does not know are passed to OnCustomUndo, and val takes whatever that
          // hook returns.
          val = OnCustomUndo(id, val);
          break;
      }
    }

    #endregion Undo Methods

    #region Cache Methods

    /// <summary>
    /// This method finds the object with the specified oid.
    /// </summary>
    /// <param name="nOid"> The oid to search for. </param>
    /// <returns> The object that was found otherwise null if an object with the specified oid was not found. </returns>
    public override IObject InternalFindObject(int nOid)
    {
      try
      {
        // A match on this object's own OID ends the search; otherwise the hook decides, and it can
        // return null.
        if (OID == nOid)
        {
          return this;
        }

        IObject foundIObject = null;
        foundIObject = OnInternalFindObject(nOid);

        return foundIObject;
      }
      catch (Exception e)
      {
        Logger.DoLog("LeadGullwing.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e, new object[] {});
        throw;
      }
    }

    /// <summary>
    /// This method finds the object with the specified oid.  The search goes deeper so that it will search all objects regardless of whether they are loaded or not.
    /// </summary>
    /// <param name="nOid"> The oid to search for. </param>
    /// <returns> The object that was found otherwise null if an object with the specified oid was not found. </returns>
    public override IObject InternalFindObjectDeep(int nOid)
    {
      try
      {
        IObject foundIObject = null;
        // This object is checked before any deeper objects are searched, so its own OID always
        // wins over a descendant with the same OID.
        if (OID == nOid)
        {
          return this;
        }

        foundIObject = OnInternalFindObjectDeep(nOid);

        return foundIObject;
      }
      catch (Exception e)
      {
        Logger.DoLog("LeadGullwing.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e, new object[] {});
        throw;
      }
    }

    /// <summary>
    /// This method finds top level server object with the specified ServerObjectId.
    /// </summary>
    /// <param name="nServerObjectId"> The ServerObjectId to search for. </param>
    /// <returns> The server object that was found otherwise null if a server object with the specified ServerObjectId was not found. </returns>
    public override IObject InternalFindServerObject(int nServerObjectId)
    {
      try
      {
        IObject foundIObject = null;
        // Unlike the other lookups, this one does not compare any of its own ids; the result comes
        // only from OnInternalFindServerObject.
        foundIObject = OnInternalFindServerObject(nServerObjectId);

        return foundIObject;
      }
      catch (Exception e)
      {
        Logger.DoLog("LeadGullwing.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e, new object[] {});
        throw;
      }
    }

    /// <summary>
    /// This method gets all child server objects of this object.
    /// </summary>
    /// <param name="bOnlyIncludeLoaded"> If true then it excludes the server objects that are not loaded. </param>
    /// <param name="nHierarchyLevel"> The lowest hierarchy level of the child server objects found. </param>
    /// <param name="dictServerObjects"> The collection that stores the child server objects. </param>
    public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
    {
      try
      {
        // The level is raised by one before the hook sees it. Since the parameter is an int passed
        // by value, a call with 2 gives the hook 3 and leaves the caller's value at 2.
        nHierarchyLevel++;
        OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
      }
      catch (Exception e)
      {
        Logger.DoLog("LeadGullwing.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e, new object[] {});
        throw;
      }
    }

    /// <summary>
    /// This method gets all the child subobjects of this object.
    /// </summary>
    /// <param name="childObjects"> The collection that stores the child objects. </param>
    public override void InternalGetChildSubObjects(List<IObject> childObjects)
    {
      try
      {
        // This object is added before its children, so the list holds parents ahead of their
        // sub-objects.
        childObjects.Add(this);
        OnInternalGetChildSubObjects(childObjects);
      }
      catch (Exception e)
      {
        Logger.DoLog("LeadGullwing.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e, new object[] {});
        throw;
      }
    }

    /// <summary>
    /// Searches the object hierarchy to see if an object is referenced by the one of the children.
    /// This method will search all objects regardless of whether they are loaded or not.
    /// If the object is not referenced then it will attempt to remove it from the cache if it is not dirty.
    /// </summary>
    /// <param name="nOid"> The oid to search for. </param>
    /// <returns> True if the object is referenced in the hierarchy otherwise false and it will never return a false negative. </returns>
    public override bool InternalIsReferencedInHierarchy(int nOid)
    {
      try
      {
        // An OID equal to this object's own counts as referenced; only other OIDs are passed to
        // the hierarchy hook.
        if (OID == nOid)
        {
          return true;
        }

        return OnInternalIsReferencedInHierarchy(nOid);
      }
      catch (Exception e)
      {
        Logger.DoLog("LeadGullwing.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e, new object[] {});
        throw;
      }
    }

    #endregion // Cache Methods

  } // End of class
} // End of namespace

#pragma warning restore 1591
