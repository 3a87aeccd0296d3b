/*
 * Client-side proxy for one lead ball circle feature that lives on a remote service. It keeps
 * local copies of color, reflectivity, diameter, diameter tolerance, X/Y offset and brightness,
 * and forwards every change to a per-session service channel. Public constructors ask the service
 * to create the object and load the returned transfer object through LoadData. Internal
 * constructors build the proxy from data, an association id or a create notification already
 * received for a parent. Every remote call runs the same retry loop, which revives a dead
 * connection and hands communication and socket failures to ReliableChannelHelper. Setters call
 * the service first, then record the old value with RollbackManager so that IUndo.Undo can restore
 * it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Data;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.ValueObjects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
/// <remarks>
/// <summary>
/// Circler lead ball grid array (BGA) feature used to indicate input/output lead locations.
/// </summary>
/// </remarks>
[Serializable]
public sealed class LeadBallCircle : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
{
    /// <summary>
    /// Local copy of the lead color. It starts as the default System.Drawing.Color struct until
    /// LoadData, a notification, an undo or the setter replaces it.
    /// </summary>
    private System.Drawing.Color _fieldColor;
    /// <summary>
    /// Local reflectivity, starting at -1, the low end of the RangeValue(-1, 100) bounds. This
    /// matches the DefaultValue on the property, so a proxy built without data reports -1.
    /// </summary>
    private int _fieldReflectivity = -1;
    /// <summary>
    /// Local diameter, starting at 0.25 to match the DefaultValue on the property. Proxies created
    /// from a parent and an association id keep this value until a notification or LoadData
    /// overwrites it.
    /// </summary>
    private double _fieldDiameter = 0.25;
    /// <summary>
    /// Local diameter tolerance, starting at 0.005 to match the property's DefaultValue.
    /// </summary>
    private double _fieldDiameterTol = 0.005;
    /// <summary>
    /// Local X offset, starting at zero like the property's DefaultValue.
    /// </summary>
    private double _fieldOffsetX = 0d;
    /// <summary>
    /// Local Y offset, starting at zero like the property's DefaultValue.
    /// </summary>
    private double _fieldOffsetY = 0d;
    /// <summary>
    /// Local brightness flag, starting true to match the property's DefaultValue.
    /// </summary>
    private bool _fieldFeatureIsBright = true;

    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.SecurityException" />
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.CreateOutsideOfTransactionScopeException" />
    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.CommunicationException" />
    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.DomainFailureException" />
    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.TimeoutException" />
    /// <exception cref="System.ArgumentNullException" />
    /// <exception cref="System.ArgumentOutOfRangeException" />
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.OperationNotAllowedDuringEstablishmentException" />
    /// <exception cref="System.ObjectDisposedException" />
    /// <exception cref="System.Threading.ThreadInterruptedException" />
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use " +
      "LeadBallCircle(ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public LeadBallCircle(Nullable<System.Drawing.Color> objColor,
      Nullable<int> nReflectivity, Nullable<double> dDiameter,
      Nullable<double> dDiameterTol, Nullable<double> dOffsetX,
      Nullable<double> dOffsetY, Nullable<bool> bFeatureIsBright) : 
        base()
    {
        // The start message is written only at debug level, so normal logging does not record each
        // construction.
        if (Logger.IsDebugEnabled)
        {
            Logger.DoLog("Starting LeadBallCircle(objColor,nReflectivity,dDiameter,dDiameterTol," +
              "dOffsetX,dOffsetY,bFeatureIsBright)");
        }

        // The scope groups the remote create with any other work on this session. Commit is
        // reached only after the retry loop ends; an exception that leaves the loop skips Commit,
        // and the scope is then disposed without it.
        using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
        {
            // Counts failed attempts for this one create. It is passed by ref to the
            // ReliableChannelHelper calls, which are the only places that change it.
            int nNumberOfRetryAttempts = 0;
            // The loop ends in three ways: the break after a successful create, an exception
            // rethrown from the catch blocks or the helpers, or the counter reaching
            // SessionInstance.MaxNumberOfRetryAttempts.
            while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // Create object
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        // Throws an exception if connection to the machine cannot be re-established
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, 
                          ref nNumberOfRetryAttempts);
                        // Once the check has run, the loop restarts so that the alive test is
                        // evaluated again before any data is sent.
                        continue;
                    }

                    // Create data object for transfer to the server.
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadBallCircle 
                      objLeadBallCircle = new 
                      Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadBallCircle();

                    // Set properties
                    if (objColor.HasValue)
                    {
                        // Each argument is copied only when it has a value. A null argument leaves
                        // that field of the transfer object at its own initial value. For example,
                        // passing only nReflectivity = 50 sends a transfer object whose sole
                        // explicit setting is Reflectivity 50.
                        objLeadBallCircle.Color = objColor.Value;
                    }
                    
                    if (nReflectivity.HasValue)
                    {
                        objLeadBallCircle.Reflectivity = nReflectivity.Value;
                    }
                    
                    if (dDiameter.HasValue)
                    {
                        objLeadBallCircle.Diameter = dDiameter.Value;
                    }
                    
                    if (dDiameterTol.HasValue)
                    {
                        objLeadBallCircle.DiameterTol = dDiameterTol.Value;
                    }
                    
                    if (dOffsetX.HasValue)
                    {
                        objLeadBallCircle.OffsetX = dOffsetX.Value;
                    }
                    
                    if (dOffsetY.HasValue)
                    {
                        objLeadBallCircle.OffsetY = dOffsetY.Value;
                    }
                    
                    if (bFeatureIsBright.HasValue)
                    {
                        objLeadBallCircle.FeatureIsBright = bFeatureIsBright.Value;
                    }
                    
                    // Load the created object.
                    LoadData(GetChannel().CreateWithInitialData(objLeadBallCircle));
                    // A completed create marks the service as alive again. Later calls on the same
                    // session then skip the ForceCheckAlive branch.
                    SessionInstance.IsServiceAlive = true;

                    // The break leaves the retry loop so that control reaches Commit. The local
                    // fields now hold what the service returned through LoadData, not necessarily
                    // the raw arguments.
                    break;
                }
                catch (CommunicationException objException)
                {
                    // A communication failure is not rethrown here. The helper receives the
                    // counter and the exception, and the loop then tries again with a freshly
                    // built transfer object.
                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, 
                      objException, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException objException)
                {
                    // Socket errors are routed to the same helper as communication errors, so both
                    // count against the same retry limit.
                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, 
                      objException, SessionInstance);
                }
                catch (Exception ex)
                {
                    // Any other exception is logged with this constructor's signature and rethrown
                    // unchanged, with no retry. Commit is then skipped.
                    Logger.DoLog("LeadBallCircle(System.Drawing.Color? objColor,int? " + 
                      "nReflectivity,double? dDiameter,double? dDiameterTol,double? dOffsetX," + 
                      "double? dOffsetY,bool? bFeatureIsBright): Got exception!", 
                      Logger.LogLevel.Error, ex);
                    throw;
                }
            }

            // Commit is reached only when the loop ends without an exception escaping it.
            objTransactionScope.Commit();
        }
    }

    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.SecurityException" />
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.CreateOutsideOfTransactionScopeException" />
    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.CommunicationException" />
    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.DomainFailureException" />
    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.TimeoutException" />
    /// <exception cref="System.ArgumentNullException" />
    /// <exception cref="System.ArgumentOutOfRangeException" />
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.OperationNotAllowedDuringEstablishmentException" />
    /// <exception cref="System.ObjectDisposedException" />
    /// <exception cref="System.Threading.ThreadInterruptedException" />
    public LeadBallCircle(Nullable<System.Drawing.Color> objColor,
      Nullable<int> nReflectivity, Nullable<double> dDiameter,
      Nullable<double> dDiameterTol, Nullable<double> dOffsetX,
      Nullable<double> dOffsetY, Nullable<bool> bFeatureIsBright,
      Session session) : 
        base(session)
    {
        // This constructor has the same body as the obsolete one. The difference is that
        // base(session) binds the proxy to the given session, so SessionInstance, the retry limit
        // and the channel all come from that session.
        if (Logger.IsDebugEnabled)
        {
            Logger.DoLog("Starting LeadBallCircle(objColor,nReflectivity,dDiameter,dDiameterTol," +
              "dOffsetX,dOffsetY,bFeatureIsBright)");
        }

        // The scope is opened on the session passed in, so the create joins that session's
        // transaction and not a default one.
        using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
        {
            // Attempts are counted per call, so a new proxy always starts again from zero.
            int nNumberOfRetryAttempts = 0;
            // The retry limit is read from the explicitly supplied session, so different adapters
            // can allow different numbers of attempts.
            while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // Create object
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        // Throws an exception if connection to the machine cannot be re-established
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, 
                          ref nNumberOfRetryAttempts);
                        // The loop restarts after the alive check; no transfer object has been
                        // built yet at this point.
                        continue;
                    }

                    // Create data object for transfer to the server.
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadBallCircle 
                      objLeadBallCircle = new 
                      Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadBallCircle();

                    // Set properties
                    if (objColor.HasValue)
                    {
                        // As in the obsolete constructor, only arguments with a value are copied
                        // into the transfer object.
                        objLeadBallCircle.Color = objColor.Value;
                    }
                    
                    if (nReflectivity.HasValue)
                    {
                        objLeadBallCircle.Reflectivity = nReflectivity.Value;
                    }
                    
                    if (dDiameter.HasValue)
                    {
                        objLeadBallCircle.Diameter = dDiameter.Value;
                    }
                    
                    if (dDiameterTol.HasValue)
                    {
                        objLeadBallCircle.DiameterTol = dDiameterTol.Value;
                    }
                    
                    if (dOffsetX.HasValue)
                    {
                        objLeadBallCircle.OffsetX = dOffsetX.Value;
                    }
                    
                    if (dOffsetY.HasValue)
                    {
                        objLeadBallCircle.OffsetY = dOffsetY.Value;
                    }
                    
                    if (bFeatureIsBright.HasValue)
                    {
                        objLeadBallCircle.FeatureIsBright = bFeatureIsBright.Value;
                    }
                    
                    // Load the created object.
                    LoadData(GetChannel().CreateWithInitialData(objLeadBallCircle));
                    // The success flag is set on the supplied session only.
                    SessionInstance.IsServiceAlive = true;

                    // Leaving the loop here lets the Commit below run for the supplied session.
                    break;
                }
                catch (CommunicationException objException)
                {
                    // Communication failures are retried through the helper, which also receives
                    // the supplied session.
                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, 
                      objException, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException objException)
                {
                    // Socket errors share the retry path and the retry count with communication
                    // errors.
                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, 
                      objException, SessionInstance);
                }
                catch (Exception ex)
                {
                    // The logged signature includes the session parameter, so log lines show which
                    // constructor overload failed.
                    Logger.DoLog("LeadBallCircle(System.Drawing.Color? objColor,int? " +
                      "nReflectivity,double? dDiameter,double? dDiameterTol,double? dOffsetX," +
                      "double? dOffsetY,bool? bFeatureIsBright, ProxyArch.Session session): Got " +
                      "exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }

            // Commits the scope opened on the supplied session.
            objTransactionScope.Commit();
        }
    }
    

	/// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.SecurityException" />
	/// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.CreateOutsideOfTransactionScopeException" />
	/// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.CommunicationException" />
	/// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.DomainFailureException" />
	/// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.TimeoutException" />
	/// <exception cref="System.ArgumentNullException" />
	/// <exception cref="System.ArgumentOutOfRangeException" />
	/// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.OperationNotAllowedDuringEstablishmentException" />
	    /// <exception cref="System.ObjectDisposedException" />
	    /// <exception cref="System.Threading.ThreadInterruptedException" />
	void IDeserializationCallback.OnDeserialization(object sender)
	{
		// Deserialization first binds the object to the session reserved for deserialization. The
		// cache registration below needs a session, so this step must come first.
		SetSessionInstance(Session.InitializingSessionForDeserialization);
		// Only resource objects are cached here, and only when a session was actually set by the
		// previous call.
		if (_session != null && IsResourceObject)
		{
			// The object is registered by OID in the static non-server cache, the same cache
			// LoadData uses for resource objects.
			_session.ObjectCache.AddStaticNonServer(OID, this);
		}
		// Parent links are restored last, after the session and the cache entry are in place.
		SetParentsAfterDeserialization();
	}

    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.SecurityException" />
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.CreateOutsideOfTransactionScopeException" />
    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.CommunicationException" />
    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.DomainFailureException" />
    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.TimeoutException" />
    /// <exception cref="System.ArgumentNullException" />
    /// <exception cref="System.ArgumentOutOfRangeException" />
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.OperationNotAllowedDuringEstablishmentException" />
    /// <exception cref="System.ObjectDisposedException" />
    /// <exception cref="System.Threading.ThreadInterruptedException" />
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use " +
      "LeadBallCircle(ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public LeadBallCircle() : 
        base()
    {
        // The no-argument create logs its start only at debug level.
        if (Logger.IsDebugEnabled)
        {
            Logger.DoLog("Starting LeadBallCircle()");
        }

        // Unlike the constructors that take initial values, this one opens no TransactionScope.
        // The create runs directly on the channel.
        int nNumberOfRetryAttempts = 0;
        while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
        {
            try
            {
                // Create object
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                    // Throws an exception if connection to the machine cannot be re-established
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, 
                      ref nNumberOfRetryAttempts);
                    continue;
                }

                // Load the created object.
                LoadData(GetChannel().Create());
                // Marks the service alive after the create returned and its data was loaded.
                SessionInstance.IsServiceAlive = true;

                // The method returns straight from inside the loop, because there is no scope to
                // commit.
                return;
            }
            catch (CommunicationException objException)
            {
                // Communication errors are retried through the helper, with the counter passed by
                // ref.
                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, 
                  objException, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException objException)
            {
                // Socket errors take the same retry path.
                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, 
                  objException, SessionInstance);
            }
            catch (Exception ex)
            {
                // Other exceptions are logged and rethrown without retry.
                Logger.DoLog("LeadBallCircle(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
    }

    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.SecurityException" />
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.CreateOutsideOfTransactionScopeException" />
    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.CommunicationException" />
    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.DomainFailureException" />
    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.TimeoutException" />
    /// <exception cref="System.ArgumentNullException" />
    /// <exception cref="System.ArgumentOutOfRangeException" />
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.OperationNotAllowedDuringEstablishmentException" />
    /// <exception cref="System.ObjectDisposedException" />
    /// <exception cref="System.Threading.ThreadInterruptedException" />
    public LeadBallCircle(Session session) : 
        base(session)
    {
        // The log text is the same as the no-argument constructor's. Only the error message in the
        // catch block identifies this overload.
        if (Logger.IsDebugEnabled)
        {
            Logger.DoLog("Starting LeadBallCircle()");
        }

        // Attempts are counted against the retry limit of the supplied session.
        int nNumberOfRetryAttempts = 0;
        while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
        {
            try
            {
                // Create object
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                    // Throws an exception if connection to the machine cannot be re-established
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, 
                      ref nNumberOfRetryAttempts);
                    continue;
                }

                // Load the created object.
                LoadData(GetChannel().Create());
                // The supplied session is marked alive after a successful create.
                SessionInstance.IsServiceAlive = true;

                // Returns on success; as in the no-argument version, there is no transaction scope
                // here.
                return;
            }
            catch (CommunicationException objException)
            {
                // Communication errors on the supplied session go to the retry helper.
                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, 
                  objException, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException objException)
            {
                // Socket errors share the same retry budget.
                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, 
                  objException, SessionInstance);
            }
            catch (Exception ex)
            {
                // The log names the session overload before the exception is rethrown.
                Logger.DoLog("LeadBallCircle(ProxyArch.Session session): Got exception!", 
                  Logger.LogLevel.Error, ex);
                throw;
            }
        }
    }

	/// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.SecurityException" />
	/// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.CreateOutsideOfTransactionScopeException" />
	/// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.CommunicationException" />
	/// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.DomainFailureException" />
	/// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.TimeoutException" />
	/// <exception cref="System.ArgumentNullException" />
	/// <exception cref="System.ArgumentOutOfRangeException" />
	/// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.OperationNotAllowedDuringEstablishmentException" />
	/// <exception cref="System.ObjectDisposedException" />
	/// <exception cref="System.Threading.ThreadInterruptedException" />
	internal LeadBallCircle(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadBallCircle data, IObject parent, Session session) : base(session)
	{
		// Set parent without informing the server.
		SetParent(parent, true, true);

		// Initialize with given data.
		LoadData(data);
		// Registers this proxy with the parent's sub-object cache once parent and data are set.
		// This constructor makes no remote call and no retry loop runs.
		AddToServerObjectSubObjectCache(parent);
	}

	/// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.SecurityException" />
	/// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.CreateOutsideOfTransactionScopeException" />
	/// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.CommunicationException" />
	/// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.DomainFailureException" />
	/// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.TimeoutException" />
	/// <exception cref="System.ArgumentNullException" />
	/// <exception cref="System.ArgumentOutOfRangeException" />
	/// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.OperationNotAllowedDuringEstablishmentException" />
	/// <exception cref="System.ObjectDisposedException" />
	/// <exception cref="System.Threading.ThreadInterruptedException" />
	internal LeadBallCircle(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadBallCircle data, IObject parent, AssociationId aid, Session session) : base(session)
	{
		// Set parent without informing the server.
		SetParent(parent, false, true);

		// Initialize with given data.
		LoadData(data);
		// Stores the association id after LoadData. OnUpdatedAssociation later sends this value to
		// the service. The first argument to SetParent also differs from the constructor above.
		_aid = aid;
		AddToServerObjectSubObjectCache(parent);
	}

    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.SecurityException" />
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.CreateOutsideOfTransactionScopeException" />
    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.CommunicationException" />
    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.DomainFailureException" />
    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.TimeoutException" />
    /// <exception cref="System.ArgumentNullException" />
    /// <exception cref="System.ArgumentOutOfRangeException" />
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.OperationNotAllowedDuringEstablishmentException" />
    /// <exception cref="System.ObjectDisposedException" />
    /// <exception cref="System.Threading.ThreadInterruptedException" />
    internal LeadBallCircle(IObject parent,
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate,
        Session session) : base(session, notificationCreate)
    {
        // Set parent without informing the server.
        SetParent(parent, false, true);

        // Update object type
        UpdateObjectType(ObjectType.LeadBallCircle);

        // Apply all update data
        if (notificationCreate.NotificationUpdate != null)
        {
          // Packets are applied only when the notification carries an update. Without one, every
          // field keeps its initializer value, for example Reflectivity -1 and Diameter 0.25.
          ProcessUpdateNotification(notificationCreate.NotificationUpdate);
        }

        // Mark as loaded
        IsLoaded = true;
        // The proxy is marked loaded before it is added to the parent's cache, so code that finds
        // it there sees a loaded object.
        AddToServerObjectSubObjectCache(parent);
    }
	
	/// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.SecurityException" />
	/// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.CreateOutsideOfTransactionScopeException" />
	/// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.CommunicationException" />
	/// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.DomainFailureException" />
	/// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.TimeoutException" />
	/// <exception cref="System.ArgumentNullException" />
	/// <exception cref="System.ArgumentOutOfRangeException" />
	/// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.OperationNotAllowedDuringEstablishmentException" />
	    /// <exception cref="System.ObjectDisposedException" />
	    /// <exception cref="System.Threading.ThreadInterruptedException" />
	internal LeadBallCircle(IObject parent, AssociationId aid, Session session) : base(session)
	{
		// Set parent without informing the server.
		SetParent(parent, false, true);

		// Update object type
		UpdateObjectType(ObjectType.LeadBallCircle);
		// The association id is kept for OnUpdatedAssociation. No data is loaded here, so all
		// fields keep their initializer defaults.
		_aid = aid;

		// Mark as loaded
		IsLoaded = true;
		// Marked loaded and cached under the parent, although none of its values came from the
		// service.
		AddToServerObjectSubObjectCache(parent);
	}
	
    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.SecurityException" />
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.CreateOutsideOfTransactionScopeException" />
    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.CommunicationException" />
    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.DomainFailureException" />
    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.TimeoutException" />
    /// <exception cref="System.ArgumentNullException" />
    /// <exception cref="System.ArgumentOutOfRangeException" />
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.OperationNotAllowedDuringEstablishmentException" />
    /// <exception cref="System.ObjectDisposedException" />
    /// <exception cref="System.Threading.ThreadInterruptedException" />
    internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
    {
      // The as cast yields null both for a null argument and for data of another type.
      var objData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadBallCircle;
      // Data that is not a LeadBallCircle transfer object is ignored without an error.
      if (objData != null)
      {
        LoadData(objData);
      }
    }
    
    /// <returns>None</returns>
    /// <remarks>
    /// <para>
    /// Initialize object wrapper aggregation with server data transfer object aggregation.
    /// </para>
    /// </remarks>
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.SslException" />
    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.DomainFailureException" />
    internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadBallCircle data)
	{
        // Lock this object to cause all other threads using this specific object to wait!
        lock (LockObject)
        {
            // Skip duplicate attempts to load the same resource proxy
		    if (IsLoaded && IsResourceObject)
		    {
			    // A resource object that is already loaded is not loaded again. This also means a
			    // Reload on such an object leaves its fields unchanged.
			    return;
            }

            // This log line is not gated by IsDebugEnabled, so every load writes it.
            Logger.DoLog("Loading LeadBallCircle with OID: {0}", data.OID);

            // Update the load status to aid multi-threaded load recognition
            IsLoaded = false;

            // Handle object transactions
            if (data.OID < 0)
            {
                // A negative OID is only replaced when the session map has an entry for it;
                // otherwise it stays negative.
                if (SessionInstance.MapOids.ContainsKey(data.OID))
                {
                    // Rewrites the OID on the passed transfer object itself. For example, OID -5
                    // with MapOids[-5] = 1200 becomes 1200 both in the data object and, through
                    // SetOid, in this proxy.
                    data.OID = SessionInstance.MapOids[data.OID];
                }
            }

            // Update the OID
            SetOid(data.OID);

            // Load base class content
            base.LoadData(data);

            // First, add new object to cache to handle circur references
            // Notes: Do not request ServerObjectId from Server. For objects without -
            // a notification like ResourceObjects, that causes deadlocks.
            SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

            // Load object members
            _fieldColor = data.Color;
            // Members are copied after the cache add, so an object reached through the cache
            // during loading can still hold the values from before this load.
            _fieldReflectivity = data.Reflectivity;
            _fieldDiameter = data.Diameter;
            _fieldDiameterTol = data.DiameterTol;
            _fieldOffsetX = data.OffsetX;
            _fieldOffsetY = data.OffsetY;
            // Every member is overwritten from the data, including values that match the current
            // ones. Nothing is versioned or compared on this path.
            _fieldFeatureIsBright = data.FeatureIsBright;
            
            // If this is a static resource, cache it in the session. The static object cache -
            // simply has OID and a ref to the object.
            if (IsResourceObject)
            {
                // The static cache entry is added after the members are set, so a lookup there
                // finds a filled object. The deserialization callback uses the same cache.
                SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
            }

            // Update object type
            UpdateObjectType(ObjectType.LeadBallCircle);

            // Finish new object initialization
            OnLoadDataComplete(data);

            // Finally update the load status
            IsLoaded = true;
        }
    }
	
    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.SecurityException" />
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.CreateOutsideOfTransactionScopeException" />
    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.CommunicationException" />
    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.DomainFailureException" />
    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.TimeoutException" />
    /// <exception cref="System.ArgumentNullException" />
    /// <exception cref="System.ArgumentOutOfRangeException" />
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.OperationNotAllowedDuringEstablishmentException" />
    /// <exception cref="System.ObjectDisposedException" />
    /// <exception cref="System.Threading.ThreadInterruptedException" />
    public override void Reload()
    {
        // Reload logs its start only at debug level.
        if (Logger.IsDebugEnabled)
        {
            Logger.DoLog("Starting LeadBallCircle.Reload()");
        }

        // Attempts are counted against the session's retry limit.
        int nNumberOfRetryAttempts = 0;
        while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
        {
            try
            {
                // Load all data for this object.
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                    // Throws an exception if connection to the machine cannot be re-established
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance,
                      ref nNumberOfRetryAttempts);
                    continue;
                }

                // The service is asked for fresh data using the OID, the parent id and the server
                // object id together.
                var data = GetChannel().Reload(OID, ParentId, ServerObjectId);
                // The returned data goes through LoadData, which takes the object lock and may
                // skip loading resource objects that are already loaded.
                LoadData(data);
                // A successful reload marks the service alive again.
                SessionInstance.IsServiceAlive = true;

                // Returns on success; Reload uses no transaction scope.
                return;
            }
            catch (CommunicationException objException)
            {
                // Communication failures are retried through the helper.
                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts,
                  objException, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException objException)
            {
                // Socket failures are retried the same way.
                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts,
                  objException, SessionInstance);
            }
            catch (Exception ex)
            {
                // Other exceptions are logged and rethrown without retry.
                Logger.DoLog("LeadBallCircle.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
    }

	// Accessors for the model property tagged 'Color'
	[Documentation("Color of the lead.")]
	[DefaultValue (null)]
	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
	public System.Drawing.Color Color
	{
		/// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.SslException" />
		/// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.DomainFailureException" />
		get
		{
			// The getter returns only the local copy and never calls the service.
			return this._fieldColor;
		}
	
		/// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.SecurityException" />
		/// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.CreateOutsideOfTransactionScopeException" />
		/// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.CommunicationException" />
		/// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.DomainFailureException" />
		/// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.TimeoutException" />
		/// <exception cref="System.ArgumentNullException" />
		/// <exception cref="System.ArgumentOutOfRangeException" />
		/// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.OperationNotAllowedDuringEstablishmentException" />
		/// <exception cref="System.ObjectDisposedException" />
		/// <exception cref="System.Threading.ThreadInterruptedException" />
		set
		{
			// An unchanged color makes no remote call and adds no rollback entry.
			if (this._fieldColor.Equals(value)) return;

            // Each set runs in its own scope on the session. An exception that leaves the loop
            // skips Commit, and the local field then keeps its old value.
            using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
            {
                int nNumberOfRetryAttempts = 0;
                while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Check the session and connection state before doing any operation on the machine object.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts); // Throws an exception if connection to the machine cannot be re-established
                            continue;
                        }

                        // The service is updated before anything local changes. If this call
                        // throws, RollbackManager gets no entry and the field keeps its old value.
                        GetChannel().set_Color(OID, ParentId, ServerObjectId, (System.Drawing.Color)value);
                        // Records the previous color under its PropertyId. IUndo.Undo later
                        // receives that id and value to restore the field.
                        RollbackManager.Set(this._fieldColor,  PropertyId.LeadBallCircle_Color, this);
                        // The local field changes only after both the remote call and the rollback
                        // record have succeeded.
                        _fieldColor = value;
                        SessionInstance.IsServiceAlive = true;

                        // Leaves the loop so that Commit runs.
                        break;
                    }

                    catch (CommunicationException e)
                    {
                        // Communication errors go to the retry helper and the set is tried again.
                        ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        // Socket errors take the same retry path.
                        ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, e, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Other exceptions are logged with the property name and rethrown,
                        // skipping Commit.
                        Logger.DoLog("LeadBallCircle:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                objTransactionScope.Commit();
            }
		}
	}
	
	// Accessors for the model property tagged 'Reflectivity'
	[RangeValue(-1, 100)]
	[DefaultValue (-1)]
	[Documentation("Illumination values between -1 (dull) and 100 (reflective) to be used with a p" + 
	  "lacement machine vision system.  Default = -1.")]
	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
	public int Reflectivity
	{
		/// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.SslException" />
		/// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.DomainFailureException" />
		get
		{
			// Returns the cached reflectivity; no remote call is made.
			return this._fieldReflectivity;
		}
	
		/// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.SecurityException" />
		/// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.CreateOutsideOfTransactionScopeException" />
		/// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.CommunicationException" />
		/// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.DomainFailureException" />
		/// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.TimeoutException" />
		/// <exception cref="System.ArgumentNullException" />
		/// <exception cref="System.ArgumentOutOfRangeException" />
		/// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.OperationNotAllowedDuringEstablishmentException" />
		/// <exception cref="System.ObjectDisposedException" />
		/// <exception cref="System.Threading.ThreadInterruptedException" />
		set
		{
			// Int equality makes a repeated set a no-op. For example, setting -1 on a new proxy
			// does nothing.
			if (this._fieldReflectivity.Equals(value)) return;

            // A separate scope is opened for every changed value.
            using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
            {
                int nNumberOfRetryAttempts = 0;
                while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Check the session and connection state before doing any operation on the machine object.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts); // Throws an exception if connection to the machine cannot be re-established
                            continue;
                        }

                        // The value goes to the service unchecked: RangeValue(-1, 100) is only
                        // metadata here, and this setter applies no bound of its own.
                        GetChannel().set_Reflectivity(OID, ParentId, ServerObjectId, (int)value);
                        // Records the old reflectivity before the field is overwritten, so undo
                        // gets the value from before this set.
                        RollbackManager.Set(this._fieldReflectivity,  PropertyId.LeadBallCircle_Reflectivity, this);
                        // The local value is updated only after the service accepted it.
                        _fieldReflectivity = value;
                        SessionInstance.IsServiceAlive = true;

                        // Leaves the loop so that Commit runs.
                        break;
                    }

                    catch (CommunicationException e)
                    {
                        // Communication errors are retried.
                        ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        // Socket errors are retried.
                        ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, e, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Other exceptions are logged and rethrown.
                        Logger.DoLog("LeadBallCircle:int Reflectivity: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                objTransactionScope.Commit();
            }
		}
	}
	
	// Accessors for the model property tagged 'Diameter'
	[RangeValue(0, 1000)]
	[DefaultValue (0.25)]
	[Documentation("Object diameter as expressed in mm's.")]
	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
	public double Diameter
	{
		/// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.SslException" />
		/// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.DomainFailureException" />
		get
		{
			// Returns the cached diameter in millimetres.
			return this._fieldDiameter;
		}
	
		/// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.SecurityException" />
		/// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.CreateOutsideOfTransactionScopeException" />
		/// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.CommunicationException" />
		/// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.DomainFailureException" />
		/// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.TimeoutException" />
		/// <exception cref="System.ArgumentNullException" />
		/// <exception cref="System.ArgumentOutOfRangeException" />
		/// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.OperationNotAllowedDuringEstablishmentException" />
		/// <exception cref="System.ObjectDisposedException" />
		/// <exception cref="System.Threading.ThreadInterruptedException" />
		set
		{
			// double.Equals is an exact comparison, so a value that differs only in the last bit
			// still triggers a remote set. Setting 0.25 on a fresh proxy does not.
			if (this._fieldDiameter.Equals(value)) return;

            // Each changed diameter gets its own scope.
            using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
            {
                int nNumberOfRetryAttempts = 0;
                while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Check the session and connection state before doing any operation on the machine object.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts); // Throws an exception if connection to the machine cannot be re-established
                            continue;
                        }

                        // The value goes to the channel unchecked; RangeValue(0, 1000) is only
                        // metadata on this property.
                        GetChannel().set_Diameter(OID, ParentId, ServerObjectId, (double)value);
                        // Records the previous diameter for undo.
                        RollbackManager.Set(this._fieldDiameter,  PropertyId.LeadBallCircle_Diameter, this);
                        // The field is set only after the service call succeeded.
                        _fieldDiameter = value;
                        SessionInstance.IsServiceAlive = true;

                        // Leaves the loop so that Commit runs.
                        break;
                    }

                    catch (CommunicationException e)
                    {
                        // Communication errors are retried.
                        ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        // Socket errors are retried.
                        ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, e, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Other exceptions are logged and rethrown.
                        Logger.DoLog("LeadBallCircle:double Diameter: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                objTransactionScope.Commit();
            }
		}
	}
	
	// Accessors for the model property tagged 'DiameterTol'
	[RangeValue(0, 100)]
	[DefaultValue (0.005)]
    [Documentation("Tolerances affect the vision system search area. Typically you would adjust " +
      "these properties only when dealing with leads of unusual dimensions.  Excessively small " +
      "tolerances result in unusually high rejection rates while larger tolerances can result in " +
      "skewing and/or the placing of less than acceptable components.")]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
	public double DiameterTol
	{
		/// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.SslException" />
		/// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.DomainFailureException" />
		get
		{
			// Returns the cached diameter tolerance.
			return this._fieldDiameterTol;
		}
	
		/// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.SecurityException" />
		/// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.CreateOutsideOfTransactionScopeException" />
		/// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.CommunicationException" />
		/// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.DomainFailureException" />
		/// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.TimeoutException" />
		/// <exception cref="System.ArgumentNullException" />
		/// <exception cref="System.ArgumentOutOfRangeException" />
		/// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.OperationNotAllowedDuringEstablishmentException" />
		/// <exception cref="System.ObjectDisposedException" />
		/// <exception cref="System.Threading.ThreadInterruptedException" />
		set
		{
			// An unchanged tolerance makes no call, for example 0.005 on a fresh proxy.
			if (this._fieldDiameterTol.Equals(value)) return;

            // Each changed tolerance gets its own scope.
            using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
            {
                int nNumberOfRetryAttempts = 0;
                while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Check the session and connection state before doing any operation 
                        // on the machine object.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // Throws an exception if connection to the machine cannot be 
                            // re-established
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, 
                              ref nNumberOfRetryAttempts); 
                            continue;
                        }

                        // The service call comes before the rollback record and the field update,
                        // the same order every setter uses.
                        GetChannel().set_DiameterTol(OID, ParentId, ServerObjectId, (double)value);
                        // Records the old tolerance under PropertyId.LeadBallCircle_DiameterTol
                        // for IUndo.Undo.
                        RollbackManager.Set(this._fieldDiameterTol,  
                          PropertyId.LeadBallCircle_DiameterTol, this);
                        // The local value changes only after the remote set succeeded.
                        _fieldDiameterTol = value;
                        SessionInstance.IsServiceAlive = true;

                        // Leaves the loop so that Commit runs.
                        break;
                    }

                    catch (CommunicationException e)
                    {
                        // Communication errors are retried.
                        ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, 
                          e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        // Socket errors are retried.
                        ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, 
                          e, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Other exceptions are logged and rethrown.
                        Logger.DoLog("LeadBallCircle:double DiameterTol: Got exception!", 
                          Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                objTransactionScope.Commit();
            }
		}
	}
	
	// Accessors for the model property tagged 'OffsetX'
	[RangeValue(-100, 100)]
	[DefaultValue (0)]
	[Documentation("Offset X vector relative to the parent object in mm's.  The x direction is pa" + 
		"rallel to the direction the board moves through the printer/placement machine.")]
	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
	public double OffsetX
	{
		/// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.SslException" />
		/// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.DomainFailureException" />
		get
		{
			// Returns the cached X offset.
			return this._fieldOffsetX;
		}
	
		/// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.SecurityException" />
		/// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.CreateOutsideOfTransactionScopeException" />
		/// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.CommunicationException" />
		/// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.DomainFailureException" />
		/// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.TimeoutException" />
		/// <exception cref="System.ArgumentNullException" />
		/// <exception cref="System.ArgumentOutOfRangeException" />
		/// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.OperationNotAllowedDuringEstablishmentException" />
		/// <exception cref="System.ObjectDisposedException" />
		/// <exception cref="System.Threading.ThreadInterruptedException" />
		set
		{
			// An unchanged offset makes no call.
			if (this._fieldOffsetX.Equals(value)) return;

            // Each changed X offset gets its own scope.
            using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
            {
                int nNumberOfRetryAttempts = 0;
                while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Check the session and connection state before doing any operation on the machine object.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts); // Throws an exception if connection to the machine cannot be re-established
                            continue;
                        }

                        // RangeValue(-100, 100) is not enforced by this setter before the call.
                        GetChannel().set_OffsetX(OID, ParentId, ServerObjectId, (double)value);
                        // Records the previous X offset for undo.
                        RollbackManager.Set(this._fieldOffsetX,  PropertyId.LeadBallCircle_OffsetX, this);
                        // Set locally only after the service call succeeded.
                        _fieldOffsetX = value;
                        SessionInstance.IsServiceAlive = true;

                        // Leaves the loop so that Commit runs.
                        break;
                    }

                    catch (CommunicationException e)
                    {
                        // Communication errors are retried.
                        ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        // Socket errors are retried.
                        ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, e, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Other exceptions are logged and rethrown.
                        Logger.DoLog("LeadBallCircle:double OffsetX: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                objTransactionScope.Commit();
            }
		}
	}
	
	// Accessors for the model property tagged 'OffsetY'
	[RangeValue(-100, 100)]
	[DefaultValue (0)]
	[Documentation("Offset Y vector relative to the parent object in mm's.  The Y direction is pe" + 
	  "rpendicular to the direction the board moves through the printer/placement machine.")]
	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
	public double OffsetY
	{
		/// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.SslException" />
		/// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.DomainFailureException" />
		get
		{
			// Returns the cached Y offset.
			return this._fieldOffsetY;
		}
	
		/// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.SecurityException" />
		/// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.CreateOutsideOfTransactionScopeException" />
		/// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.CommunicationException" />
		/// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.DomainFailureException" />
		/// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.TimeoutException" />
		/// <exception cref="System.ArgumentNullException" />
		/// <exception cref="System.ArgumentOutOfRangeException" />
		/// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.OperationNotAllowedDuringEstablishmentException" />
		/// <exception cref="System.ObjectDisposedException" />
		/// <exception cref="System.Threading.ThreadInterruptedException" />
		set
		{
			// An unchanged offset makes no call.
			if (this._fieldOffsetY.Equals(value)) return;

            // Each changed Y offset gets its own scope.
            using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
            {
                int nNumberOfRetryAttempts = 0;
                while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Check the session and connection state before doing any operation on the machine object.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts); // Throws an exception if connection to the machine cannot be re-established
                            continue;
                        }

                        // The value is sent with the three ids that identify this proxy on the
                        // service.
                        GetChannel().set_OffsetY(OID, ParentId, ServerObjectId, (double)value);
                        // Records the previous Y offset for undo.
                        RollbackManager.Set(this._fieldOffsetY,  PropertyId.LeadBallCircle_OffsetY, this);
                        // Set locally only after the service call succeeded.
                        _fieldOffsetY = value;
                        SessionInstance.IsServiceAlive = true;

                        // Leaves the loop so that Commit runs.
                        break;
                    }

                    catch (CommunicationException e)
                    {
                        // Communication errors are retried.
                        ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        // Socket errors are retried.
                        ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, e, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Other exceptions are logged and rethrown.
                        Logger.DoLog("LeadBallCircle:double OffsetY: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                objTransactionScope.Commit();
            }
		}
	}

	// Accessors for the model property tagged 'FeatureIsBright'
	[DefaultValue (true)]
	[Documentation("Specifies if lead is brighter than background (contrast)")]
	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
	public bool FeatureIsBright
	{
		/// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.SslException" />
		/// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.DomainFailureException" />
		get
		{
			// Returns the cached brightness flag.
			return this._fieldFeatureIsBright;
		}
	
		/// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.SecurityException" />
		/// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.CreateOutsideOfTransactionScopeException" />
		/// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.CommunicationException" />
		/// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.DomainFailureException" />
		/// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.TimeoutException" />
		/// <exception cref="System.ArgumentNullException" />
		/// <exception cref="System.ArgumentOutOfRangeException" />
		/// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.OperationNotAllowedDuringEstablishmentException" />
		/// <exception cref="System.ObjectDisposedException" />
		/// <exception cref="System.Threading.ThreadInterruptedException" />
		set
		{
			// Setting the same flag again is a no-op. For example, true on a fresh proxy makes no
			// call.
			if (this._fieldFeatureIsBright.Equals(value)) return;

            // Each changed flag gets its own scope.
            using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
            {
                int nNumberOfRetryAttempts = 0;
                while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Check the session and connection state before doing any operation on the machine object.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts); // Throws an exception if connection to the machine cannot be re-established
                            continue;
                        }

                        // The flag is sent to the service before the local state changes.
                        GetChannel().set_FeatureIsBright(OID, ParentId, ServerObjectId, (bool)value);
                        // Records the previous flag for undo.
                        RollbackManager.Set(this._fieldFeatureIsBright,  PropertyId.LeadBallCircle_FeatureIsBright, this);
                        // Set locally only after the service call succeeded.
                        _fieldFeatureIsBright = value;
                        SessionInstance.IsServiceAlive = true;

                        // Leaves the loop so that Commit runs.
                        break;
                    }

                    catch (CommunicationException e)
                    {
                        // Communication errors are retried.
                        ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        // Socket errors are retried.
                        ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, e, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Other exceptions are logged and rethrown.
                        Logger.DoLog("LeadBallCircle:bool FeatureIsBright: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                objTransactionScope.Commit();
            }
		}
	}

    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.SecurityException" />
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.CreateOutsideOfTransactionScopeException" />
    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.CommunicationException" />
    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.DomainFailureException" />
    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.TimeoutException" />
    /// <exception cref="System.ArgumentNullException" />
    /// <exception cref="System.ArgumentOutOfRangeException" />
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.OperationNotAllowedDuringEstablishmentException" />
    /// <exception cref="System.ObjectDisposedException" />
    /// <exception cref="System.Threading.ThreadInterruptedException" />
    protected override void OnUpdatedAssociation()
    {
      // Logs the start of the association push at debug level only.
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting LeadBallCircle.OnUpdatedAssociation()");
      }

      // Association updates use the same retry budget as the other remote calls.
      int nNumberOfRetryAttempts = 0;
      while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
      {
        try
        {
          // Check the session and connection state before doing any operation
          // on the machine object.
          if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
          {
            // Throws an exception if connection to the machine cannot be
            // re-established
            ReliableChannelHelper.ForceCheckAlive(SessionInstance, 
              ref nNumberOfRetryAttempts);
            continue;
          }

          // Sends the stored association id, cast to int, to the service. No local field changes,
          // and there is no transaction scope.
          GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId,
            (int)_aid);
          
          SessionInstance.IsServiceAlive = true;

          // Returns on success.
          return;
        }

        catch (CommunicationException e)
        {
          // Communication errors are retried.
          ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts,
            e, SessionInstance);
        }
        catch (System.Net.Sockets.SocketException e)
        {
          // Socket errors are retried.
          ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts,
            e, SessionInstance);
        }
        catch (Exception ex)
        {
          // Other exceptions are logged and rethrown.
          Logger.DoLog("LeadBallCircle.OnUpdatedAssociation(): Got exception!", 
            Logger.LogLevel.Error, ex);
          throw;
        }
      }
    }

    /// <summary>
    /// Every remote call in this class gets its channel here, so all of them use the channel that
    /// SessionManager holds for this proxy's session.
    /// </summary>
    private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ILeadBallCircle GetChannel()
	{
		// The channel is looked up by interface name and session on each call; no reference is
		// kept in a field.
		return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ILeadBallCircle>("ILeadBallCircle", SessionInstance);
	}

	#region IProxy Members
	/// <summary>
	/// IProxy callers receive the raw service channel for this session, not this wrapper object.
	/// </summary>
	object IProxy.GetProxy()
	{
		return GetChannel();
	}
	#endregion

    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.SecurityException" />
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.CreateOutsideOfTransactionScopeException" />
    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.CommunicationException" />
    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.DomainFailureException" />
    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.TimeoutException" />
    /// <exception cref="System.ArgumentNullException" />
    /// <exception cref="System.ArgumentOutOfRangeException" />
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.OperationNotAllowedDuringEstablishmentException" />
    /// <exception cref="System.ObjectDisposedException" />
    /// <exception cref="System.Threading.ThreadInterruptedException" />
    internal override void ProcessCreateNotification(
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
    {
        // Reads the association id from the notification and hands the notification to the custom
        // create hook.
        AssociationId aid = (AssociationId)notificationCreate.AID_Int;
        
        // Process custom create notification data
        OnCustomProcessCreateNotification(notificationCreate);
    }

    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.SecurityException" />
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.CreateOutsideOfTransactionScopeException" />
    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.CommunicationException" />
    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.DomainFailureException" />
    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.TimeoutException" />
    /// <exception cref="System.ArgumentNullException" />
    /// <exception cref="System.ArgumentOutOfRangeException" />
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.OperationNotAllowedDuringEstablishmentException" />
    /// <exception cref="System.ObjectDisposedException" />
    /// <exception cref="System.Threading.ThreadInterruptedException" />
    internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
    {
        // Process custom delete subobject notification
        return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
    }

    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.SecurityException" />
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.CreateOutsideOfTransactionScopeException" />
    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.CommunicationException" />
    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.DomainFailureException" />
    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.TimeoutException" />
    /// <exception cref="System.ArgumentNullException" />
    /// <exception cref="System.ArgumentOutOfRangeException" />
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.OperationNotAllowedDuringEstablishmentException" />
    /// <exception cref="System.ObjectDisposedException" />
    /// <exception cref="System.Threading.ThreadInterruptedException" />
    internal override void ProcessUpdateNotification(
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
    {
        // Packets are applied in the order they arrive. A later packet for the same property is
        // processed after an earlier one.
        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket notificationUpdatePacket in notificationUpdate.Packets)
        {
            // The packet version is passed along with each property update below.
            int nPropertyVersion = notificationUpdatePacket.Version;
            // The numeric id is cast to PropertyId. Ids that are not one of this class's seven
            // properties reach the default branch.
            switch ((PropertyId)notificationUpdatePacket.PropertyId_Int)
            {
                case PropertyId.LeadBallCircle_Color:
                   // Color comes from the packet's ColorValue and not from NewValue, and it is
                   // assigned directly.
                   _fieldColor = (System.Drawing.Color)notificationUpdatePacket.ColorValue;
                   break;

                case PropertyId.LeadBallCircle_Reflectivity:
                  // The remaining properties go through SetVersionAndUpdate with their PropertyId,
                  // the packet version, the field by ref and the unboxed new value.
                  SetVersionAndUpdate(PropertyId.LeadBallCircle_Reflectivity, nPropertyVersion,
                   ref _fieldReflectivity, (int)notificationUpdatePacket.NewValue);
                   break;

                case PropertyId.LeadBallCircle_Diameter:
                  SetVersionAndUpdate(PropertyId.LeadBallCircle_Diameter, nPropertyVersion,
                   ref _fieldDiameter, (double)notificationUpdatePacket.NewValue);
                   break;

                case PropertyId.LeadBallCircle_DiameterTol:
                  SetVersionAndUpdate(PropertyId.LeadBallCircle_DiameterTol, nPropertyVersion,
                   ref _fieldDiameterTol, (double)notificationUpdatePacket.NewValue);
                   break;

                case PropertyId.LeadBallCircle_OffsetX:
                  SetVersionAndUpdate(PropertyId.LeadBallCircle_OffsetX, nPropertyVersion,
                   ref _fieldOffsetX, (double)notificationUpdatePacket.NewValue);
                   break;

                case PropertyId.LeadBallCircle_OffsetY:
                  SetVersionAndUpdate(PropertyId.LeadBallCircle_OffsetY, nPropertyVersion,
                   ref _fieldOffsetY, (double)notificationUpdatePacket.NewValue);
                   break;

                case PropertyId.LeadBallCircle_FeatureIsBright:
                  SetVersionAndUpdate(PropertyId.LeadBallCircle_FeatureIsBright, nPropertyVersion,
                   ref _fieldFeatureIsBright, (bool)notificationUpdatePacket.NewValue);
                   break;

                // Packets for other properties are handed to the custom update hook instead of
                // being dropped.
                default:

                    // Process Custom Update Notification             
                    OnCustomProcessUpdateNotification(notificationUpdatePacket);
                    break;
            }
        }
    }

    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.SecurityException" />
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.CreateOutsideOfTransactionScopeException" />
    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.CommunicationException" />
    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.DomainFailureException" />
    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.TimeoutException" />
    /// <exception cref="System.ArgumentNullException" />
    /// <exception cref="System.ArgumentOutOfRangeException" />
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.OperationNotAllowedDuringEstablishmentException" />
    /// <exception cref="System.ObjectDisposedException" />
    /// <exception cref="System.Threading.ThreadInterruptedException" />
    public override IObject FindObject(int nOid)
    {
      // Stays null if the search throws, so the finally block then logs "did not find".
      IObject objChild = null;

      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting LeadBallCircle[{1}]:FindObject({0})", nOid, OID);
      }

      try
      {
        // All matching logic lives in InternalFindObject; this wrapper only adds logging.
        objChild = InternalFindObject(nOid);
      }
      catch (Exception ex)
      {
        Logger.DoLog("LeadBallCircle.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        // The result is logged in finally, so a lookup is logged whether it succeeds, misses or
        // throws.
        if (objChild != null)
        {
          Logger.DoLog("LeadBallCircle[{2}].FindObject({0}) found object type: {1}", nOid,
            objChild.GetType().Name, OID);
        }
        else
        {
          Logger.DoLog("LeadBallCircle[{1}].FindObject({0}) did not find Object", nOid, OID);
        }
      }

      return objChild;
    }

    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.SecurityException" />
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.CreateOutsideOfTransactionScopeException" />
    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.CommunicationException" />
    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.DomainFailureException" />
    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.TimeoutException" />
    /// <exception cref="System.ArgumentNullException" />
    /// <exception cref="System.ArgumentOutOfRangeException" />
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.OperationNotAllowedDuringEstablishmentException" />
    /// <exception cref="System.ObjectDisposedException" />
    /// <exception cref="System.Threading.ThreadInterruptedException" />
    public override IObject FindObjectDeep(int nOid)
    {
      // Stays null unless the deep search returns an object.
      IObject objChild = null;

      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting LeadBallCircle[{1}]:FindObjectDeep({0})", nOid, OID);
      }

      try
      {
        // Delegates to the deep search, which checks this object and then the deep hook.
        objChild = InternalFindObjectDeep(nOid);
      }
      catch (Exception ex)
      {
        Logger.DoLog("LeadBallCircle.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        if (objChild != null)
        {
          Logger.DoLog("LeadBallCircle[{2}].FindObjectDeep({0}) found object type: {1}", nOid,
            objChild.GetType().Name, OID);
        }
        else
        {
          Logger.DoLog("LeadBallCircle[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
        }
      }

      return objChild;
    }

    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.SslException" />
    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.DomainFailureException" />
    public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel,
      Dictionary<ServerObjectBase, int> dictServerObjects)
    {
      // A null dictionary is rejected before anything is logged, because the finally block reads
      // its Count.
      if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");

      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting LeadBallCircle[{2}]:GetChildServerObjects({0},{1})",
          bOnlyIncludeLoaded, nHierarchyLevel, OID);
      }

      try
      {
        // Results are collected into the caller's dictionary, and its Count is logged afterwards.
        InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
      }
      catch (Exception ex)
      {
        Logger.DoLog("LeadBallCircle.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        // The count includes entries already in the dictionary before this call, not only those
        // added by it.
        Logger.DoLog("LeadBallCircle[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.",
          bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
      }
    }
    
    /// <returns>None</returns>
    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.SecurityException" />
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.CreateOutsideOfTransactionScopeException" />
    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.CommunicationException" />
    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.DomainFailureException" />
    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.TimeoutException" />
    /// <exception cref="System.ArgumentNullException" />
    /// <exception cref="System.ArgumentOutOfRangeException" />
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.OperationNotAllowedDuringEstablishmentException" />
    /// <exception cref="System.ObjectDisposedException" />
    /// <exception cref="System.Threading.ThreadInterruptedException" />
    public override void GetChildSubObjects(List<IObject> childObjects)
    {
      // Rejects a null list, because the internal method adds this object to it straight away.
      if (childObjects == null) throw new ArgumentNullException("childObjects");

      try
      {
        // Appends this object and its sub-objects to the caller's list.
        InternalGetChildSubObjects(childObjects);
      }
      catch (Exception ex)
      {
        Logger.DoLog("LeadBallCircle.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error,
          ex);
        throw;
      }
    }

    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.SecurityException" />
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.CreateOutsideOfTransactionScopeException" />
    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.CommunicationException" />
    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.DomainFailureException" />
    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.TimeoutException" />
    /// <exception cref="System.ArgumentNullException" />
    /// <exception cref="System.ArgumentOutOfRangeException" />
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.OperationNotAllowedDuringEstablishmentException" />
    /// <exception cref="System.ObjectDisposedException" />
    /// <exception cref="System.Threading.ThreadInterruptedException" />
    public override IObject FindServerObject(int nServerObjectId)
    {
      // Stays null unless the hook finds a server object.
      IObject objChild = null;

      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting LeadBallCircle[{1}]:FindServerObject({0})", nServerObjectId,
            OID);
      }

      try
      {
        // Delegates to InternalFindServerObject, which never matches this object itself.
        objChild = InternalFindServerObject(nServerObjectId);
      }
      catch (Exception ex)
      {
        Logger.DoLog("LeadBallCircle.FindServerObject(): Got exception!", Logger.LogLevel.Error,
          ex);
        throw;
      }
      finally
      {
        if (objChild != null)
        {
          Logger.DoLog("LeadBallCircle[{2}].FindServerObject({0}) found object type: {1}",
          nServerObjectId, objChild.GetType().Name, OID);
        }
        else
        {
          Logger.DoLog("LeadBallCircle[{1}].FindServerObject({0}) did not find Object",
           nServerObjectId, OID);
        }
      }

      return objChild;
    }

    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.SecurityException" />
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.CreateOutsideOfTransactionScopeException" />
    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.CommunicationException" />
    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.DomainFailureException" />
    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.TimeoutException" />
    /// <exception cref="System.ArgumentNullException" />
    /// <exception cref="System.ArgumentOutOfRangeException" />
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.OperationNotAllowedDuringEstablishmentException" />
    /// <exception cref="System.ObjectDisposedException" />
    /// <exception cref="System.Threading.ThreadInterruptedException" />
    public override bool IsReferencedInHierarchy(int nOid)
    {
      // Stays false if the check throws.
      bool bReferenced = false;

      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting LeadBallCircle[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
      }

      try
      {
        // True when nOid is this object's OID or the hook reports a reference.
        bReferenced = InternalIsReferencedInHierarchy(nOid);
      }
      catch (Exception ex)
      {
        Logger.DoLog("LeadBallCircle.IsReferencedInHierarchy(): Got exception!",
          Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        // The result is logged in finally, whether the check succeeds or throws.
        Logger.DoLog("LeadBallCircle[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid,
          bReferenced, OID);
      }

      return bReferenced;
    }

	/// <summary>
	/// Undo reads only the first UndoProperty of the operation and puts the stored value back into
	/// the matching local field. No service call is made here.
	/// </summary>
	void IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
	{
		// Only index 0 is read, so each operation is handled as a single-property undo.
		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty up = operation[0];
		PropertyId id = up.Id;
		object value = up.Value;
		// The PropertyId recorded by the setter's RollbackManager.Set call chooses which field to
		// restore.
		switch (id)
		{
			// Undo for the model property tagged 'Color'
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadBallCircle_Color:
				// The log shows both the current value and the value being restored before the
				// swap.
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldColor + "] Orig Value = [" + value + "].", "Undo");
				object undoColor = _fieldColor;
				// The stored object is unboxed to the field's type; Color, int, double and bool
				// each need a matching boxed value.
				_fieldColor = (System.Drawing.Color) value;
				value = undoColor;
				break;
	
			// Undo for the model property tagged 'Reflectivity'
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadBallCircle_Reflectivity:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldReflectivity + "] Orig Value = [" + value + "].", "Undo");
				object undoReflectivity = _fieldReflectivity;
				_fieldReflectivity = (int) value;
				value = undoReflectivity;
				break;
	
			// Undo for the model property tagged 'Diameter'
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadBallCircle_Diameter:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldDiameter + "] Orig Value = [" + value + "].", "Undo");
				object undoDiameter = _fieldDiameter;
				_fieldDiameter = (double) value;
				value = undoDiameter;
				break;
	
			// Undo for the model property tagged 'DiameterTol'
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadBallCircle_DiameterTol:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldDiameterTol + "] Orig Value = [" + value + "].", "Undo");
				object undoDiameterTol = _fieldDiameterTol;
				_fieldDiameterTol = (double) value;
				value = undoDiameterTol;
				break;
	
			// Undo for the model property tagged 'OffsetX'
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadBallCircle_OffsetX:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldOffsetX + "] Orig Value = [" + value + "].", "Undo");
				object undoOffsetX = _fieldOffsetX;
				_fieldOffsetX = (double) value;
				value = undoOffsetX;
				break;
	
			// Undo for the model property tagged 'OffsetY'
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadBallCircle_OffsetY:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldOffsetY + "] Orig Value = [" + value + "].", "Undo");
				object undoOffsetY = _fieldOffsetY;
				_fieldOffsetY = (double) value;
				value = undoOffsetY;
				break;

			// Undo for the model property tagged 'FeatureIsBright'
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadBallCircle_FeatureIsBright:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldFeatureIsBright.ToString() + "] Orig Value = [" + value + "].", "Undo");
				object undoFeatureIsBright = _fieldFeatureIsBright;
				_fieldFeatureIsBright = (bool) value;
				value = undoFeatureIsBright;
				break;
            // Ids that belong to none of the seven properties are passed to the custom undo hook.
            default:

                // Process Custom Undo Notification             
                value = OnCustomUndo(id, value);
                break;
		}
	}

    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.SecurityException" />
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.CreateOutsideOfTransactionScopeException" />
    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.CommunicationException" />
    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.DomainFailureException" />
    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.TimeoutException" />
    /// <exception cref="System.ArgumentNullException" />
    /// <exception cref="System.ArgumentOutOfRangeException" />
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.OperationNotAllowedDuringEstablishmentException" />
    /// <exception cref="System.ObjectDisposedException" />
    /// <exception cref="System.Threading.ThreadInterruptedException" />
    public override IObject InternalFindObject(int nOid)
    {
      // Matches on this object's OID first; any other id is handed to the subclass hook.
      try
      {
        // See if we are looking for this object
        if (OID == nOid)
        {
          // Yep, return
          return this;
        }
        else
        {
          // Null means no match, and that null goes back to FindObject unchanged.
          IObject objChild = null;

          // Let subclass process it
          objChild = OnInternalFindObject(nOid);

          // Return any value not null
          return objChild;
        }
      }
      catch (Exception ex)
      {
        Logger.DoLog("LeadBallCircle.InternalFindObject(): Got exception!",
          Logger.LogLevel.Error, ex);
        throw;
      }
    }

    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.SecurityException" />
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.CreateOutsideOfTransactionScopeException" />
    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.CommunicationException" />
    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.DomainFailureException" />
    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.TimeoutException" />
    /// <exception cref="System.ArgumentNullException" />
    /// <exception cref="System.ArgumentOutOfRangeException" />
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.OperationNotAllowedDuringEstablishmentException" />
    /// <exception cref="System.ObjectDisposedException" />
    /// <exception cref="System.Threading.ThreadInterruptedException" />
    public override IObject InternalFindObjectDeep(int nOid)
    {
      // Same self check as InternalFindObject, but misses go to the deep hook.
      try
      {
        IObject objChild = null;

        // See if we are looking for this object
        if (OID == nOid)
        {
          // Yep, return
          return this;
        }

        // Let subclass process it
        objChild = OnInternalFindObjectDeep(nOid);

        // Return any value not null
        return objChild;
      }
      catch (Exception ex)
      {
        Logger.DoLog("LeadBallCircle.InternalFindObjectDeep(): Got exception!",
          Logger.LogLevel.Error, ex);
        throw;
      }
    }
    
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.SslException" />
    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.DomainFailureException" />
    public override IObject InternalFindServerObject(int nServerObjectId)
    {
      // There is no self check here: only the hook can return a server object.
      try
      {
        IObject objChild = null;

        // Let subclass process it
        objChild = OnInternalFindServerObject(nServerObjectId);

        // Returns the hook's result, which may be null.
        return objChild;
      }
      catch (Exception ex)
      {
        Logger.DoLog("LeadBallCircle.InternalFindServerObject(): Got exception!",
          Logger.LogLevel.Error, ex);
        throw;
      }
    }

    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.SslException" />
    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.DomainFailureException" />
    public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel,
      Dictionary<ServerObjectBase, int> dictServerObjects)
    {
      // The level is increased before the hook sees it. Called with 0, the hook receives 1; the
      // caller's own variable is unchanged because the int is passed by value.
      try
      {
        // Go deeper in the hierarchy for every call through
        nHierarchyLevel++;

        // The hook adds entries to the shared dictionary at the increased level.
        OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
      }
      catch (Exception ex)
      {
        Logger.DoLog("LeadBallCircle.InternalGetChildServerObjects(): Got exception!",
          Logger.LogLevel.Error, ex);
        throw;
      }
    }

    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.SslException" />
    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.DomainFailureException" />
    public override void InternalGetChildSubObjects(List<IObject> childObjects)
    {
      // Adds this object before its children, so the list is in pre-order. Duplicates are not
      // checked.
      try
      {
        // Add this object to the list
        childObjects.Add(this);

        // Call down the hierarchy
        OnInternalGetChildSubObjects(childObjects);
      }
      catch (Exception ex)
      {
        Logger.DoLog("LeadBallCircle.InternalGetChildSubObjects(): Got exception!",
          Logger.LogLevel.Error, ex);
        throw;
      }
    }

    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.SecurityException" />
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.CreateOutsideOfTransactionScopeException" />
    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.CommunicationException" />
    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.DomainFailureException" />
    /// <exception cref="Cyretix.As.Oib.Common.Proxy.Exceptions.TimeoutException" />
    /// <exception cref="System.ArgumentNullException" />
    /// <exception cref="System.ArgumentOutOfRangeException" />
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.OperationNotAllowedDuringEstablishmentException" />
    /// <exception cref="System.ObjectDisposedException" />
    /// <exception cref="System.Threading.ThreadInterruptedException" />
    public override bool InternalIsReferencedInHierarchy(int nOid)
    {
      // True at once when this object's OID matches; otherwise the answer comes from the subclass
      // hook.
      try
      {
        // See if we are looking for this object
        if (OID == nOid)
        {
          // Yep, return
          return true;
        }

        // Call Subclass
        return OnInternalIsReferencedInHierarchy(nOid);
      }
      catch (Exception ex)
      {
        Logger.DoLog("LeadBallCircle.InternalIsReferencedInHierarchy(): Got exception!",
          Logger.LogLevel.Error, ex);
        throw;
      }
    }
}
} // Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
