/*
 * Keeps a client-side copy of one fiducial record whose size, tolerances, flags, evaluation mode
 * and single attached shape object are stored on a remote service, which is reached through a
 * channel looked up per session. Constructors either create the record remotely or wrap data and
 * notifications that have already arrived, and the data-based paths all pass through LoadData,
 * which copies the contract fields into private fields under a lock and turns the shape into a
 * shared proxy instance. Each setter first sends one value to the service, then records the old
 * value with the rollback manager, and only then changes the local field, all inside a transaction
 * scope with a retry loop. Update, create and delete notifications and local undo change the same
 * private fields without calling the service. The find and child-listing methods check this object
 * and its one shape child before handing over to overridable hooks.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Net.Sockets;


using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ProxyArchInterface = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using ProxyArchAttributes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using ProxyArchTypes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;

using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyTypesHelpers = Cyretix.As.Oib.SiplacePro.Proxy.Types.Helpers;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using DataContractBizTypes = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using ProxyExceptions = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;

using Service = Cyretix.As.Oib.SiplacePro.Contracts.Service;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Contexts;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Data = Cyretix.As.Oib.SiplacePro.Contracts.Data;
using ContractsDataBizObjects = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using ContractsDataArchitNotifications = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Marked serializable and implements IDeserializationCallback, so that once a serialized graph
	/// has been rebuilt the object can attach itself to a session again and set its parents. IUndo
	/// lets the rollback manager restore a single property locally.
	/// </summary>
	[Serializable]
	public sealed class FiducialDIPF : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
	{
		#region Fields

		/// <summary>
		/// Declared as ObjectBase because the shape can be any of the five classes named in the
		/// UnionType attribute on FidShape. It is null when the loaded data carried no shape, or
		/// after a delete notification whose OID matched it.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase _fieldFidShape;
		/// <summary>
		/// These initial values match the DefaultValue attributes on the properties (10, 10, 0.2,
		/// 0.2). They last only until LoadData or an update notification overwrites them. The
		/// constructor that takes only a parent and an association id never overwrites them.
		/// </summary>
		private double _fieldLength = 10;
		private double _fieldWidth = 10;
		private double _fieldSizeTolX = 0.2;
		private double _fieldSizeTolY = 0.2;
		/// <summary>
		/// Has no public setter. It changes only through LoadData, through update notifications, or
		/// on the service side through NewFiducialShapeType followed by a reload.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FidShapeType _fieldFidShapeType = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FidShapeType.Rectangle;
		/// <summary>
		/// Like the other primitive fields, it is filled from the data contract by LoadData and
		/// written back to the service only by its property setter.
		/// </summary>
		private bool _fieldIsComplete = false;
		private bool _fieldPlaceWhenPresent = true;
		/// <summary>
		/// The value crosses the wire as an integer. This field holds the enum after an unchecked
		/// cast, so an integer that names no enum member is kept as it is.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FiducialEvaluationMode _fieldEvaluationMode = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FiducialEvaluationMode.Standard;
		#endregion

		#region Constructors

		/// <summary>
		/// Creates a new FiducialDIPF on the server.
		/// </summary>
		/// <param name="dLength">The initial value of the property Length. <remarks>Optional.</remarks> </param>
		/// <param name="dWidth">The initial value of the property Width. <remarks>Optional.</remarks> </param>
		/// <param name="dSizeTolX">The initial value of the property SizeTolX. <remarks>Optional.</remarks> </param>
		/// <param name="dSizeTolY">The initial value of the property SizeTolY. <remarks>Optional.</remarks> </param>
		/// <param name="bIsComplete">The initial value of the property IsComplete. <remarks>Optional.</remarks> </param>
		/// <param name="bPlaceWhenPresent">The initial value of the property PlaceWhenPresent. <remarks>Optional.</remarks> </param>

		/// <param name="objEvaluationMode">The initial value of the property EvaluationMode. <remarks>Optional.</remarks> </param>

		[Obsolete( "This constructor only works when connecting to one SPI adapter. Please use FiducialDIPF(ProxyArch.Session session) if you are connecting to more than one adapter." ) ]
		public FiducialDIPF( double? dLength , double? dWidth , double? dSizeTolX , double? dSizeTolY , bool? bIsComplete , bool? bPlaceWhenPresent ,ProxyBizTypes.FiducialEvaluationMode? objEvaluationMode ) 			
		{
			if( Logger.IsDebugEnabled ) 
			{
				Logger.DoLog( "Starting FiducialDIPF(dLength,dWidth,dSizeTolX,dSizeTolY,bIsComplete,bPlaceWhenPresent,(DataContractBizTypes.FiducialEvaluationMode)(int)objEvaluationMode)"  );
			}

			// The scope covers the whole remote create. It is committed after the retry loop ends,
			// and the using statement disposes it on every exit, including a rethrow from the
			// catch-all, in which case Commit is never reached.
			using( ProxyArch.TransactionScope scope = new ProxyArch.TransactionScope(SessionInstance) ) 
			{
				// The counter is shared with the reliable-channel helpers by ref. The loop stops
				// either when the work succeeds and breaks, or when the helpers have raised the
				// counter to the session's MaxNumberOfRetryAttempts.
				int nRetryAttempts = 0;
				while( nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts )
				{ 
					try 
					{
                        // When the session has marked the service as dead and is not still
                        // initializing, this pass only asks the helper to probe the connection and
                        // does no work. The next pass then tries the create again. While the
                        // session is initializing, the create is attempted even if the alive flag
                        // is false.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                        }
                        else
                        {
						    // Builds the contract sent to the service. Each nullable argument is
						    // copied only when it has a value, so a null argument leaves that
						    // contract member as the new contract object holds it. Example: (12.5,
						    // null, null, null, null, null, null) sets only Length to 12.5.
						    var objData = new ContractsDataBizObjects.FiducialDIPF();

							if (dLength.HasValue)
							{
								objData.Length = dLength.Value;
							}
							if (dWidth.HasValue)
							{
								objData.Width = dWidth.Value;
							}
							if (dSizeTolX.HasValue)
							{
								objData.SizeTolX = dSizeTolX.Value;
							}
							if (dSizeTolY.HasValue)
							{
								objData.SizeTolY = dSizeTolY.Value;
							}
							if (bIsComplete.HasValue)
							{
								objData.IsComplete = bIsComplete.Value;
							}
							if (bPlaceWhenPresent.HasValue)
							{
								objData.PlaceWhenPresent = bPlaceWhenPresent.Value;
							}

							if( objEvaluationMode.HasValue )
							{ 
								// The enum is sent as its integer value. The cast sits inside the
								// HasValue check, so a null argument never reaches it.
								objData.EvaluationMode_Int = (int) objEvaluationMode;
							}

							// The service returns the created record, and LoadData copies it back.
							// That gives this proxy its OID, and afterwards every field reflects
							// the returned record, not the arguments.
							LoadData( GetChannel().CreateWithInitialData( objData ) );
                            // A call that succeeded shows the service is answering, so the alive
                            // flag is set again before leaving the loop. Later calls on this
                            // session then skip the probe branch.
                            SessionInstance.IsServiceAlive = true;
							break;
                        }
					}
					catch( CommunicationException commEx ) 
					{
                        // Communication failures go to the helper together with the counter, and
                        // the helper decides how the next pass goes. This catch does not rethrow
                        // them itself.
                        ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, commEx, SessionInstance );
					}
					catch( SocketException socketEx ) 
					{
                        ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, socketEx, SessionInstance );
					}
					catch( Exception ex ) 
					{
						// Any other exception is logged with the constructor signature and
						// rethrown unchanged. No further retry happens, and the scope is disposed
						// without Commit.
						Logger.DoLog("FiducialDIPF(double? dLength,double? dWidth,double? dSizeTolX,double? dSizeTolY,bool? bIsComplete,bool? bPlaceWhenPresent,ProxyBizTypes.FiducialEvaluationMode? objEvaluationMode): Got exception!", Logger.LogLevel.Error, ex );
						throw;
					}
				}
				// Commit runs however the loop ended, whether by the break after a successful
				// create or by the counter reaching the attempt limit.
				scope.Commit();
			}
		}

        /// <summary>
        /// Creates a new FiducialDIPF on the server.
        /// </summary>
        /// <param name="dLength">The initial value of the property Length. <remarks>Optional.</remarks> </param>
        /// <param name="dWidth">The initial value of the property Width. <remarks>Optional.</remarks> </param>
        /// <param name="dSizeTolX">The initial value of the property SizeTolX. <remarks>Optional.</remarks> </param>
        /// <param name="dSizeTolY">The initial value of the property SizeTolY. <remarks>Optional.</remarks> </param>
        /// <param name="bIsComplete">The initial value of the property IsComplete. <remarks>Optional.</remarks> </param>
        /// <param name="bPlaceWhenPresent">The initial value of the property PlaceWhenPresent. <remarks>Optional.</remarks> </param>

        /// <param name="objEvaluationMode">The initial value of the property EvaluationMode. <remarks>Optional.</remarks> </param>


        /// <param name="session">The session this object should live in.</param>
        public FiducialDIPF(double? dLength, double? dWidth, double? dSizeTolX, double? dSizeTolY, bool? bIsComplete, bool? bPlaceWhenPresent, ProxyBizTypes.FiducialEvaluationMode? objEvaluationMode, ProxyArch.Session session)
            : base(session)
        {
            // Follows the same steps as the session-less overload, but the base constructor has
            // already been given the session. So SessionInstance, the channel lookup and the retry
            // limit all come from that session instead of the current one. The seven-argument
            // overload without a session passes Session.CurrentSession here.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FiducialDIPF(dLength,dWidth,dSizeTolX,dSizeTolY,bIsComplete,bPlaceWhenPresent,(DataContractBizTypes.FiducialEvaluationMode)(int)objEvaluationMode)");
            }

            using (ProxyArch.TransactionScope scope = new ProxyArch.TransactionScope(SessionInstance))
            {
                int nRetryAttempts = 0;
                while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // The alive check and probe work as in the other constructors. A pass
                        // spent on probing consumes loop iterations but creates nothing.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                        }
                        else
                        {
                            // Only supplied arguments are written into the contract. The overload
                            // without an evaluation mode calls this one with null, so
                            // EvaluationMode_Int is left unset on that path.
                            var objData = new ContractsDataBizObjects.FiducialDIPF();

							if (dLength.HasValue)
							{
								objData.Length = dLength.Value;
							}
							if (dWidth.HasValue)
							{
								objData.Width = dWidth.Value;
							}
							if (dSizeTolX.HasValue)
							{
								objData.SizeTolX = dSizeTolX.Value;
							}
							if (dSizeTolY.HasValue)
							{
								objData.SizeTolY = dSizeTolY.Value;
							}
							if (bIsComplete.HasValue)
							{
								objData.IsComplete = bIsComplete.Value;
							}
							if (bPlaceWhenPresent.HasValue)
							{
								objData.PlaceWhenPresent = bPlaceWhenPresent.Value;
							}

                            if (objEvaluationMode.HasValue)
                            {
                                objData.EvaluationMode_Int = (int)objEvaluationMode;
                            }

							// LoadData runs inside the try. If it throws anything other than the
							// two communication exception types, the catch-all logs it and
							// rethrows instead of retrying.
							LoadData(GetChannel().CreateWithInitialData(objData));
                            SessionInstance.IsServiceAlive = true;
							break;
                        }
                    }
                    catch (CommunicationException commEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, commEx, SessionInstance);
                    }
                    catch (SocketException socketEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
						Logger.DoLog("FiducialDIPF(double? dLength,double? dWidth,double? dSizeTolX,double? dSizeTolY,bool? bIsComplete,bool? bPlaceWhenPresent,ProxyBizTypes.FiducialEvaluationMode? objEvaluationMode, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                // The commit happens after the loop, so a create that failed through the retry
                // limit still reaches it without raising an exception in this constructor.
                scope.Commit();
            }
        }


		/// <summary>
		/// Creates a new ServerObject on the server with the specified initial data.
		/// </summary>
		/// <param name="dLength">The initial value of the property Length. <remarks>Optional.</remarks></param>
		/// <param name="dWidth">The initial value of the property Width. <remarks>Optional.</remarks></param>
		/// <param name="dSizeTolX">The initial value of the property SizeTolX. <remarks>Optional.</remarks></param>
		/// <param name="dSizeTolY">The initial value of the property SizeTolY. <remarks>Optional.</remarks></param>
		/// <param name="bIsComplete">The initial value of the property IsComplete. <remarks>Optional.</remarks></param>
		/// <param name="bPlaceWhenPresent">The initial value of the property PlaceWhenPresent. <remarks>Optional.</remarks></param>
		[Obsolete( "This constructor only works when connecting to one SPI adapter. Please use FiducialDIPF(ProxyArch.Session session) if you are connecting to more than one adapter." ) ]
		public FiducialDIPF( double? dLength , double? dWidth , double? dSizeTolX , double? dSizeTolY , bool? bIsComplete , bool? bPlaceWhenPresent ) : this( dLength, dWidth, dSizeTolX, dSizeTolY, bIsComplete, bPlaceWhenPresent, (ProxyBizTypes.FiducialEvaluationMode?)null, ProxyArch.Session.CurrentSession )
		{
		}

        /// <summary>
		/// Creates a new ServerObject on the server with the specified initial data.
		/// </summary>
		/// <param name="dLength">The initial value of the property Length. <remarks>Optional.</remarks></param>
		/// <param name="dWidth">The initial value of the property Width. <remarks>Optional.</remarks></param>
		/// <param name="dSizeTolX">The initial value of the property SizeTolX. <remarks>Optional.</remarks></param>
		/// <param name="dSizeTolY">The initial value of the property SizeTolY. <remarks>Optional.</remarks></param>
		/// <param name="bIsComplete">The initial value of the property IsComplete. <remarks>Optional.</remarks></param>
		/// <param name="bPlaceWhenPresent">The initial value of the property PlaceWhenPresent. <remarks>Optional.</remarks></param>
		/// <param name="session">The session this object should live in.</param>
        public FiducialDIPF(double? dLength, double? dWidth, double? dSizeTolX, double? dSizeTolY, bool? bIsComplete, bool? bPlaceWhenPresent, ProxyArch.Session session) : this(dLength, dWidth, dSizeTolX, dSizeTolY, bIsComplete, bPlaceWhenPresent, (ProxyBizTypes.FiducialEvaluationMode?)null, session)
        {
        }
		#endregion

		#region BusinessRuleCheckMethods
		#region OnNewFiducialShapeType_IntBusinessRuleCheck
		/// <summary>
		/// Called by NewFiducialShapeType after the scope has committed. It ignores both arguments,
		/// reloads through BusinessRuleReload, and returns the FidShape field as it stands
		/// afterwards. The caller therefore receives the shape this proxy holds after that reload.
		/// </summary>
		private Architecture.BaseClasses.ObjectBase OnNewFiducialShapeType_IntBusinessRuleCheck( Architecture.BaseClasses.ObjectBase proxyReturn , ProxyBizTypes.FidShapeType newVal )
		{			
			this.BusinessRuleReload();
			return FidShape;
		}
		#endregion

		#endregion



	    #region Interface Implementations

	    #region IDeserializationCallback
	    /// <summary>
	    /// Restores the object in a fixed order. The session comes first, because the
	    /// resource-cache registration reads _session. Parents are set last.
	    /// </summary>
	    void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization( object sender)
	    {
            SetSessionInstance( ProxyArch.Session.InitializingSessionForDeserialization );
            // Only resource objects are put back into the static non-server cache, and only when a
            // session was actually obtained for deserialization.
            if (null != _session && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer( OID, this );
            }
            SetParentsAfterDeserialization();
		}
		#endregion IDeserializationCallback

	    #endregion

		
		#region Constructors

		/// <summary>
		/// Creates a new FiducialDIPF on the server.
		/// </summary>
		[Obsolete( "This constructor only works when connecting to one SPI adapter. Please use FiducialDIPF(ProxyArch.Session session) if you are connecting to more than one adapter." ) ]
		public FiducialDIPF()
		{
			if( Logger.IsDebugEnabled ) 
			{
				Logger.DoLog("Starting FiducialDIPF()" );
			}
		
			// This overload calls Create with no initial data and no transaction scope, so all
			// fields, the OID included, come from the record the service returns.
			int nRetryAttempts = 0;
            while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                    }
                    else
                    {
                        // Create returns the new record, and LoadData copies its OID and all its
                        // fields into this proxy before the alive flag is set.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException commEx)
                {
                    // Communication and socket failures do not end the constructor by themselves.
                    // The helper updates the counter, and the loop either retries or reaches its
                    // limit, leaving an object that has not been loaded.
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, commEx, SessionInstance);
                }
                catch (SocketException socketEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketEx, SessionInstance);
                }
                catch (Exception ex)
                {
					Logger.DoLog("FiducialDIPF(): Got exception!", Logger.LogLevel.Error, ex );
					throw;
				}				
			}
		}

        /// <summary>
		/// Creates a new ServerObject on the server.
		/// </summary>
        /// <param name="session">The session this object should live in.</param>
        public FiducialDIPF(ProxyArch.Session session)
            : base(session)
        {
			// Uses the same create path as the parameterless overload, but is bound to the given
			// session through the base constructor. The debug message has the same text as the
			// parameterless one.
			if( Logger.IsDebugEnabled ) 
			{
				Logger.DoLog("Starting FiducialDIPF()" );
			}

            int nRetryAttempts = 0;
            while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                    }
                    else
                    {
                        // The channel is resolved through the session passed in, so objects in
                        // different sessions create their records through their own channels.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException commEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, commEx, SessionInstance);
                }
                catch (SocketException socketEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketEx, SessionInstance);
                }
                catch ( Exception ex ) 
				{
					Logger.DoLog("FiducialDIPF(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex );
					throw;
				}				
			}
		}


        /// <summary>
        /// Creates a new FiducialDIPF based on existing data.
        /// </summary>
        /// <param name="data">The data to use to construct the object.</param>
        /// <param name="parent">The parent object.</param>
        internal FiducialDIPF(Data.Business.Objects.FiducialDIPF data, ProxyArchInterface.IObject parent, ProxyArch.Session session) : base(session)
        {
            // Wraps data that has already arrived, so no service call is made. The parent is set
            // first, LoadData then sets the OID and fields, and the sub-object cache registration
            // comes last, after the OID is known.
            SetParent(parent, true, true);
            
			LoadData( data );
			AddToServerObjectSubObjectCache( parent );
		}

        /// <summary>
        /// Creates a new FiducialDIPF based on existing data.
        /// </summary>
        /// <param name="data">The data to use to construct the object.</param>
        /// <param name="parent">The parent object.</param>
        /// <param name="aid">The AssociationId for this object.</param>
        internal FiducialDIPF(Data.Business.Objects.FiducialDIPF data, ProxyArchInterface.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Session session) : base(session)
        {
            // Differs from the previous constructor in passing false as the second SetParent
            // argument and in keeping the association id. OnUpdatedAssociation later sends that id
            // to the service.
            SetParent(parent, false, true);

			LoadData( data );
			// Stored after LoadData, so the association id is in place before the cache
			// registration that follows.
			_aid = aid;
			AddToServerObjectSubObjectCache( parent );
		}

        /// <summary>
        /// Creates a new FiducialDIPF based on a CreateSubObject notification.
        /// </summary>
        /// <param name="parent">The parent object.</param>
        /// <param name="notificationCreate">The notification containing the initial data.</param>
        internal FiducialDIPF(ProxyArchInterface.IObject parent, ContractsDataArchitNotifications.NotificationCreateSubObject notificationCreate,ProxyArch.Session  session): base( session, notificationCreate )
        {
            // Built from a create notification. The base constructor receives the notification,
            // and the object type is set explicitly because no contract is loaded on this path. If
            // an update is embedded, it fills the property fields; fields it leaves out keep their
            // initializer defaults.
            SetParent( parent, false, true);

		    UpdateObjectType( ProxyTypes.ObjectType.FiducialDIPF );
		    if( notificationCreate.NotificationUpdate != null )
		    {
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
		    }
            // Marked as loaded by hand, because LoadData is not called on this path. For a
            // resource object, any later LoadData therefore returns early without copying data.
            IsLoaded = true;
			AddToServerObjectSubObjectCache( parent );
		}

        /// <summary>
        /// Creates a new FiducialDIPF based on a CreateSubObject notification.
        /// </summary>
        /// <param name="parent">The parent object.</param>
        /// <param name="aid">The AssociationId for this object.</param>
        internal FiducialDIPF(ProxyArchInterface.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Session session): base ( session )
        {
            // Creates a placeholder for an association. Nothing is sent or loaded, and every field
            // keeps its initializer (Length 10, Width 10, tolerances 0.2, PlaceWhenPresent true),
            // yet IsLoaded is set to true.
            SetParent( parent, false, true);

		    UpdateObjectType( ProxyTypes.ObjectType.FiducialDIPF );
			_aid = aid;
            IsLoaded = true;
			AddToServerObjectSubObjectCache( parent );
		}
		#endregion // Constructors



		#region IObject implementation

		// Shallow copy
		internal override void LoadDataFromBase( Data.Architecture.BaseClasses.ObjectBase data )
		{
			// Data of any other contract type fails the as-cast and is ignored without an error,
			// so a mismatched call leaves the proxy unchanged.
			var objBizData = data as ContractsDataBizObjects.FiducialDIPF;
			if( objBizData != null ) 
			{
				LoadData( objBizData );
			}
		}
		#endregion

		#region Methods

		// Shallow copy
		internal void LoadData( ContractsDataBizObjects.FiducialDIPF data )
		{
			// The lock covers the whole copy, so two loads of the same proxy cannot interleave
			// their field writes, including the shape resolution.
			lock( LockObject )
			{
				// Once a resource object is loaded, any further data for it is dropped. That
				// includes data fetched by Reload, so Reload cannot refresh a loaded resource
				// object.
				if( IsLoaded && IsResourceObject )
				{
					//No need to reload resource objects
					return;
				}
				#region Logging
				Logger.DoLog("Loading FiducialDIPF with OID: {0}", data.OID );
				#endregion

				// Cleared during the copy. If anything below throws, IsLoaded stays false after
				// the lock is released.
				IsLoaded = false;

				// replace temporary negative with defintive positive OID
				if( data.OID < 0 ) 
				{
					// Example: a contract with OID -7 and MapOids[-7] = 1042 is rewritten so that
					// both the contract object and this proxy use 1042. A negative OID with no
					// mapping is kept and used as the key as it is. The rewrite changes the
					// caller's contract object in place.
					if( SessionInstance.MapOids.ContainsKey( data.OID ) )
					{
						data.OID= SessionInstance.MapOids[data.OID];
					}
				}
				
				// Set OID first in order to have a valid key
				SetOid( data.OID );
				
				base.LoadData( data );


				// Registers the proxy in the session's cache of newly created non-server objects
				// under the OID set just above, before any shape is resolved.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated( OID, this );

				// Shallow copy

				_fieldLength= data.Length;

				_fieldWidth= data.Width;

				_fieldSizeTolX= data.SizeTolX;

				_fieldSizeTolY= data.SizeTolY;

				// Casting an integer to an enum does no range check, so a code outside
				// FidShapeType is stored unchanged. The same holds for the evaluation mode two
				// lines below.
				_fieldFidShapeType= (ProxyBizTypes.FidShapeType) data.FidShapeType_Int;
				_fieldIsComplete= data.IsComplete;
				_fieldPlaceWhenPresent= data.PlaceWhenPresent;

				_fieldEvaluationMode = (ProxyBizTypes.FiducialEvaluationMode)data.EvaluationMode_Int;
				// Deep copy
				if( data.FidShape != null )
				{
					// The shape is a union. Its numeric type code decides which contract class it
					// is cast to and which proxy class wraps it. If the current proxy already has
					// the same OID, it is refreshed in place, which keeps the existing instance
					// and every reference to it. Otherwise the proxy is obtained from
					// GetOrCreateUnion, with this object passed as its parent.
					if( data.FidShape.ObjectType_Int == 255 )
					{
						if( null != _fieldFidShape  && _fieldFidShape.OID == data.FidShape.OID)
						{
							_fieldFidShape.LoadDataFromBase((ContractsDataBizObjects.FidShapeEllipse)data.FidShape);
						}
						else
						{
							_fieldFidShape = ObjectInstanceHelper.GetOrCreateUnion<ContractsDataBizObjects.FidShapeEllipse, FidShapeEllipse>( SessionInstance, (ContractsDataBizObjects.FidShapeEllipse)data.FidShape , this );
						}
					}
					// Each type code is tested in its own if rather than an else-if chain. At most
					// one matches, because the codes differ, and each branch works the same way as
					// the first.
					if( data.FidShape.ObjectType_Int == 253 )
					{
						if( null != _fieldFidShape  && _fieldFidShape.OID == data.FidShape.OID)
						{
							_fieldFidShape.LoadDataFromBase((ContractsDataBizObjects.FidShapeRectangle)data.FidShape);
						}
						else
						{
							_fieldFidShape = ObjectInstanceHelper.GetOrCreateUnion<ContractsDataBizObjects.FidShapeRectangle, FidShapeRectangle>( SessionInstance, (ContractsDataBizObjects.FidShapeRectangle)data.FidShape , this );
						}
					}
					if( data.FidShape.ObjectType_Int == 254 )
					{
						if( null != _fieldFidShape  && _fieldFidShape.OID == data.FidShape.OID)
						{
							_fieldFidShape.LoadDataFromBase((ContractsDataBizObjects.FidShapeDiamond)data.FidShape);
						}
						else
						{
							_fieldFidShape = ObjectInstanceHelper.GetOrCreateUnion<ContractsDataBizObjects.FidShapeDiamond, FidShapeDiamond>( SessionInstance, (ContractsDataBizObjects.FidShapeDiamond)data.FidShape , this );
						}
					}
					if( data.FidShape.ObjectType_Int == 256 )
					{
						if( null != _fieldFidShape  && _fieldFidShape.OID == data.FidShape.OID)
						{
							_fieldFidShape.LoadDataFromBase((ContractsDataBizObjects.FidShapeCross)data.FidShape);
						}
						else
						{
							_fieldFidShape = ObjectInstanceHelper.GetOrCreateUnion<ContractsDataBizObjects.FidShapeCross, FidShapeCross>( SessionInstance, (ContractsDataBizObjects.FidShapeCross)data.FidShape , this );
						}
					}
					// A shape whose type code matches none of the five branches is neither wrapped
					// nor cleared, so _fieldFidShape keeps whatever it referred to before this
					// load.
					if( data.FidShape.ObjectType_Int == 345 )
					{
						if( null != _fieldFidShape  && _fieldFidShape.OID == data.FidShape.OID)
						{
							_fieldFidShape.LoadDataFromBase((ContractsDataBizObjects.FidShapeBarcode)data.FidShape);
						}
						else
						{
							_fieldFidShape = ObjectInstanceHelper.GetOrCreateUnion<ContractsDataBizObjects.FidShapeBarcode, FidShapeBarcode>( SessionInstance, (ContractsDataBizObjects.FidShapeBarcode)data.FidShape , this );
						}
					}
				}
				else
				{
					// Data without a shape clears the reference, so a shape that was removed on
					// the service is also gone here after the next load.
					_fieldFidShape = null;
				}
				if( IsResourceObject )
				{
					// Resource objects are also put into the static cache. OnDeserialization
					// repeats this registration after deserialization.
					SessionInstance.ObjectCache.AddStaticNonServer( OID, this );
				}
				
				// The object type is set on every load, just as the notification constructors set
				// it without going through LoadData.
				UpdateObjectType( ProxyTypes.ObjectType.FiducialDIPF );

				// The hook receives the contract after all fields and the shape are in place, but
				// while IsLoaded is still false.
				OnLoadDataComplete( data );

				IsLoaded = true;
			}
		}
		#endregion

		#region implements IProxyNonServer

		/// <summary>
		/// Reloads this object from the server.
		/// </summary>
		public override void Reload()
		{
			// Fetches the record by OID, parent id and server object id through the same retry
			// loop, without a transaction scope, and passes it to LoadData.
			if( Logger.IsDebugEnabled ) {
				Logger.DoLog("Starting FiducialDIPF.Reload()" );
			}
			
			int nRetryAttempts = 0;
			while( nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts )
			{ 
				try 
				{
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                    }
                    else
                    {
                        // The result goes straight to LoadData, so fields and shape are replaced
                        // from the service. For a resource object that is already loaded, the
                        // fetched data is discarded.
                        ContractsDataBizObjects.FiducialDIPF objData = GetChannel().Reload(OID, ParentId, ServerObjectId);
                        LoadData(objData);
                        // Setting the alive flag only after LoadData means an exception during
                        // loading leaves the flag as it was.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
				}
				catch( CommunicationException commEx ) 
				{
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, commEx, SessionInstance );
				}
				catch( SocketException socketEx ) 
				{
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketEx, SessionInstance );
				}
				catch( Exception ex  ) 
				{
					Logger.DoLog("FiducialDIPF.Reload(): Got exception!", Logger.LogLevel.Error, ex );
					throw;
				}
			}
		}

		#endregion

		#region Properties

		// The double Length property
		/// <summary>
		/// Length
		/// </summary>
		[ProxyArchAttributes.RangeValue( (double) 0, (double) 300 ) ]
		[System.ComponentModel.DefaultValue((double)10)] 		[ProxyArchAttributes.Documentation( "Length" )]
		[ProxyArchAttributes.Model( true )]
		[ProxyArchAttributes.PropertyStereoType( Architecture.Types.PropertyType.Primitive )]
		public double Length
		{
			get
			{
				return _fieldLength;
			}

			set 
			{
				// double.Equals returns early when the value does not change, which saves a
				// service call and a rollback entry. Unlike ==, Equals treats NaN as equal to NaN,
				// so setting NaN a second time sends nothing.
				if( _fieldLength.Equals( value ) )
				{
					return;
				}

				// Each property write gets its own scope. The rollback entry recorded below
				// belongs to that scope, and the scope is committed after the loop.
				using( ProxyArch.TransactionScope scope = new ProxyArch.TransactionScope(SessionInstance) ) 
				{
					int nRetryAttempts = 0;
					while( nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts )
					{ 
						try
						{
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            }
                            else
                            {
							    // The order matters. The service is updated first, then the old
							    // value goes to the rollback manager, then the local field
							    // changes. If the service call throws, neither the rollback entry
							    // nor the field is touched, so the proxy still holds the last
							    // value it knew from the service.
							    GetChannel().set_Length(OID, ParentId, ServerObjectId , value );
							    // The rollback manager receives the value from before the change,
							    // together with the property id. IUndo.Undo later swaps the field
							    // back by that same id.
							    RollbackManager.Set( _fieldLength , ProxyTypes.PropertyId.FiducialDIPF_Length , this );
							    _fieldLength = value;
                                SessionInstance.IsServiceAlive = true;
							    break;
                            }
						}
						catch(CommunicationException commEx)
						{
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, commEx, SessionInstance );
						}
						catch(SocketException socketEx)
						{
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketEx, SessionInstance );
						}
						catch ( Exception ex ) 
						{
							// Failures other than communication and socket errors end the setter
							// here. The field keeps its old value, and the scope is disposed
							// without Commit.
							Logger.DoLog("FiducialDIPF:double Length: Got exception!", Logger.LogLevel.Error, ex );
							throw;
						}				
					}
					scope.Commit();
				}
			}
		}
		 
		 
		// The double Width property
		/// <summary>
		/// Width
		/// </summary>
		[ProxyArchAttributes.RangeValue( (double) 0, (double) 300 ) ]
		[System.ComponentModel.DefaultValue((double)10)] 		[ProxyArchAttributes.Documentation( "Width" )]
		[ProxyArchAttributes.Model( true )]
		[ProxyArchAttributes.PropertyStereoType( Architecture.Types.PropertyType.Primitive )]
		public double Width
		{
			get
			{
				return _fieldWidth;
			}

			set 
			{
				// Uses the same write sequence as Length, with the Width property id, so undo and
				// update notifications for it are routed to _fieldWidth.
				if( _fieldWidth.Equals( value ) )
				{
					return;
				}

				using( ProxyArch.TransactionScope scope = new ProxyArch.TransactionScope(SessionInstance) ) 
				{
					int nRetryAttempts = 0;
					while( nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts )
					{ 
						try
						{
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            }
                            else
                            {
							    // The call identifies the object to the service by OID, ParentId
							    // and ServerObjectId, as every other property call in this class
							    // does.
							    GetChannel().set_Width(OID, ParentId, ServerObjectId , value );
							    RollbackManager.Set( _fieldWidth , ProxyTypes.PropertyId.FiducialDIPF_Width , this );
							    _fieldWidth = value;
                                SessionInstance.IsServiceAlive = true;
							    break;
                            }
						}
						catch(CommunicationException commEx)
						{
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, commEx, SessionInstance );
						}
						catch(SocketException socketEx)
						{
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketEx, SessionInstance );
						}
						catch ( Exception ex ) 
						{
							Logger.DoLog("FiducialDIPF:double Width: Got exception!", Logger.LogLevel.Error, ex );
							throw;
						}				
					}
					scope.Commit();
				}
			}
		}
		 
		 
		// The double SizeTolX property
		/// <summary>
		/// SizeTolX
		/// </summary>
		[ProxyArchAttributes.RangeValue( (double) 0, (double) 100 ) ]
		[System.ComponentModel.DefaultValue((double)0.2)] 		[ProxyArchAttributes.Documentation( "SizeTolX" )]
		[ProxyArchAttributes.Model( true )]
		[ProxyArchAttributes.PropertyStereoType( Architecture.Types.PropertyType.Primitive )]
		public double SizeTolX
		{
			get
			{
				return _fieldSizeTolX;
			}

			set 
			{
				// RangeValue declares 0 to 100 for both tolerances, narrower than the 0 to 300
				// declared for Length and Width. The comparison and the write order are the same
				// as for Length.
				if( _fieldSizeTolX.Equals( value ) )
				{
					return;
				}

				using( ProxyArch.TransactionScope scope = new ProxyArch.TransactionScope(SessionInstance) ) 
				{
					int nRetryAttempts = 0;
					while( nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts )
					{ 
						try
						{
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            }
                            else
                            {
							    // Only after this call returns does the old tolerance go to the
							    // rollback manager, so a failed write leaves no undo entry behind.
							    GetChannel().set_SizeTolX(OID, ParentId, ServerObjectId , value );
							    RollbackManager.Set( _fieldSizeTolX , ProxyTypes.PropertyId.FiducialDIPF_SizeTolX , this );
							    _fieldSizeTolX = value;
                                SessionInstance.IsServiceAlive = true;
							    break;
                            }
						}
						catch(CommunicationException commEx)
						{
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, commEx, SessionInstance );
						}
						catch(SocketException socketEx)
						{
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketEx, SessionInstance );
						}
						catch ( Exception ex ) 
						{
							Logger.DoLog("FiducialDIPF:double SizeTolX: Got exception!", Logger.LogLevel.Error, ex );
							throw;
						}				
					}
					scope.Commit();
				}
			}
		}
		 
		 
		// The double SizeTolY property
		/// <summary>
		/// SizeTolY
		/// </summary>
		[ProxyArchAttributes.RangeValue( (double) 0, (double) 100 ) ]
		[System.ComponentModel.DefaultValue((double)0.2)] 		[ProxyArchAttributes.Documentation( "SizeTolY" )]
		[ProxyArchAttributes.Model( true )]
		[ProxyArchAttributes.PropertyStereoType( Architecture.Types.PropertyType.Primitive )]
		public double SizeTolY
		{
			get
			{
				return _fieldSizeTolY;
			}

			set 
			{
				// SizeTolY mirrors SizeTolX exactly, differing only in the field, the service
				// method and the property id.
				if( _fieldSizeTolY.Equals( value ) )
				{
					return;
				}

				using( ProxyArch.TransactionScope scope = new ProxyArch.TransactionScope(SessionInstance) ) 
				{
					int nRetryAttempts = 0;
					while( nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts )
					{ 
						try
						{
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            }
                            else
                            {
							    // The new value goes out before the field changes, which keeps the
							    // local copy in step with what the service has accepted.
							    GetChannel().set_SizeTolY(OID, ParentId, ServerObjectId , value );
							    RollbackManager.Set( _fieldSizeTolY , ProxyTypes.PropertyId.FiducialDIPF_SizeTolY , this );
							    _fieldSizeTolY = value;
                                SessionInstance.IsServiceAlive = true;
							    break;
                            }
						}
						catch(CommunicationException commEx)
						{
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, commEx, SessionInstance );
						}
						catch(SocketException socketEx)
						{
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketEx, SessionInstance );
						}
						catch ( Exception ex ) 
						{
							Logger.DoLog("FiducialDIPF:double SizeTolY: Got exception!", Logger.LogLevel.Error, ex );
							throw;
						}				
					}
					scope.Commit();
				}
			}
		}

		 
		 
		/// <summary>
		/// Links to object that defines the geometrical shape of a fiducial
		/// </summary>
        [ProxyArchAttributes.Documentation("Links to object that defines the geometrical shape of a fiducial")]
        [ProxyArchAttributes.UnionType(new Type[] { typeof(FidShapeEllipse), typeof(FidShapeRectangle), typeof(FidShapeDiamond), typeof(FidShapeCross), typeof(FidShapeBarcode) })]
        [ProxyArchAttributes.Model(true)]
        [ProxyArchAttributes.PropertyStereoType(Architecture.Types.PropertyType.Union)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase FidShape
		{
			// There is no setter. The shape changes only through LoadData, create and delete
			// notifications, or a reload after NewFiducialShapeType.
			get
			{
				return _fieldFidShape;
			}
		}
		// FidShapeType
		/// <summary>
		/// Enumeration that defines the geometrical shape of a fiducial.
		/// </summary>
		[System.ComponentModel.DefaultValue( ProxyBizTypes.FidShapeType.Rectangle )]		[ProxyArchAttributes.Documentation( "Enumeration that defines the geometrical shape of a fiducial." )]		[ProxyArchAttributes.Model( true )]
		public Business.Types.FidShapeType FidShapeType
		{
			// Read-only here. Update notifications carrying the FidShapeType property id can still
			// change the value behind this getter.
			get
			{
				return _fieldFidShapeType;
			}
         }

		 
		 
		// The bool IsComplete property
		/// <summary>
		/// If the fiducial/ inkspot has never been taught at a SIPLACE Vision system, this flag is false. Triggers a teach process at the station. Needed since there is no geometrical editor in SIPLACE Pro for fiducials yet.
		/// </summary>
		[System.ComponentModel.DefaultValue((bool)false)] 		[ProxyArchAttributes.Documentation( "If the fiducial/ inkspot has never been taught at a SIPLACE Vision system, this flag is false. Triggers a teach process at the station. Needed since there is no geometrical editor in SIPLACE Pro for fiducials yet." )]
		[ProxyArchAttributes.Model( true )]
		[ProxyArchAttributes.PropertyStereoType( Architecture.Types.PropertyType.Primitive )]
		public bool IsComplete
		{
			get
			{
				return _fieldIsComplete;
			}

			set 
			{
				// Booleans are compared with ==, so setting the same flag again returns before any
				// transaction or service call.
				if( _fieldIsComplete == value )
				{
					return;
				}

				using( ProxyArch.TransactionScope scope = new ProxyArch.TransactionScope(SessionInstance) ) 
				{
					int nRetryAttempts = 0;
					while( nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts )
					{ 
						try
						{
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            }
                            else
                            {
							    // After the service call, the old flag is recorded and then
							    // replaced, the same order the numeric setters use.
							    GetChannel().set_IsComplete(OID, ParentId, ServerObjectId , value );
							    RollbackManager.Set( _fieldIsComplete , ProxyTypes.PropertyId.FiducialDIPF_IsComplete , this );
							    _fieldIsComplete = value;
                                SessionInstance.IsServiceAlive = true;
							    break;
                            }
						}
						catch(CommunicationException commEx)
						{
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, commEx, SessionInstance );
						}
						catch(SocketException socketEx)
						{
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketEx, SessionInstance );
						}
						catch ( Exception ex ) 
						{
							Logger.DoLog("FiducialDIPF:bool IsComplete: Got exception!", Logger.LogLevel.Error, ex );
							throw;
						}				
					}
					scope.Commit();
				}
			}
		}
		 
		 
		// The bool PlaceWhenPresent property
		/// <summary>
		/// Place when present is used to describe an 'inverse' ink spot. It means in case the inkspot is detected a component/Panel will be placed. Supported only in conjuction with SIPLACE Vision 4.1
		/// </summary>
		[System.ComponentModel.DefaultValue((bool)true)] 		[ProxyArchAttributes.Documentation( "Place when present is used to describe an 'inverse' ink spot. It means in case the inkspot is detected a component/Panel will be placed. Supported only in conjuction with SIPLACE Vision 4.1" )]
		[ProxyArchAttributes.Model( true )]
		[ProxyArchAttributes.PropertyStereoType( Architecture.Types.PropertyType.Primitive )]
		public bool PlaceWhenPresent
		{
			get
			{
				return _fieldPlaceWhenPresent;
			}

			set 
			{
				// Setting the same value as before returns early, so no scope is opened and no
				// rollback entry is made.
				if( _fieldPlaceWhenPresent == value )
				{
					return;
				}

				using( ProxyArch.TransactionScope scope = new ProxyArch.TransactionScope(SessionInstance) ) 
				{
					int nRetryAttempts = 0;
					while( nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts )
					{ 
						try
						{
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            }
                            else
                            {
							    // The service is told the new flag first, so a failed call leaves
							    // _fieldPlaceWhenPresent and the rollback manager untouched.
							    GetChannel().set_PlaceWhenPresent(OID, ParentId, ServerObjectId , value );
							    RollbackManager.Set( _fieldPlaceWhenPresent , ProxyTypes.PropertyId.FiducialDIPF_PlaceWhenPresent , this );
							    _fieldPlaceWhenPresent = value;
                                SessionInstance.IsServiceAlive = true;
							    break;
                            }
						}
						catch(CommunicationException commEx)
						{
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, commEx, SessionInstance );
						}
						catch(SocketException socketEx)
						{
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketEx, SessionInstance );
						}
						catch ( Exception ex ) 
						{
							Logger.DoLog("FiducialDIPF:bool PlaceWhenPresent: Got exception!", Logger.LogLevel.Error, ex );
							throw;
						}				
					}
					scope.Commit();
				}
			}
		}
		 
		 
			// EvaluationMode
		/// <summary>
		/// Determines in which way a fiducial type is used for position evaluation.
		/// </summary>
		[System.ComponentModel.DefaultValue( ProxyBizTypes.FiducialEvaluationMode.Standard )]		[ProxyArchAttributes.Documentation( "Determines in which way a fiducial type is used for position evaluation." )]		[ProxyArchAttributes.Model( true )]
		public Business.Types.FiducialEvaluationMode EvaluationMode
		{
			get
			{
				return _fieldEvaluationMode;
			}

			set 
			{
				// Enum values compare with ==. The service receives the integer form, while the
				// rollback entry stores the enum value, which Undo casts back to the enum type.
				if( _fieldEvaluationMode == value )
				{
					return;
				}

				using( ProxyArch.TransactionScope scope = new ProxyArch.TransactionScope(SessionInstance) ) 
				{
					int nRetryAttempts = 0;
					while( nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts )
					{ 
						try
						{
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            }
                            else
                            {
							    // The value is cast to int only for the wire; the local field
							    // keeps the enum.
							    GetChannel().set_EvaluationMode_Int(OID, ParentId, ServerObjectId , (int) value);
							    RollbackManager.Set( _fieldEvaluationMode , ProxyTypes.PropertyId.FiducialDIPF_EvaluationMode , this );
							    _fieldEvaluationMode = value;
                                SessionInstance.IsServiceAlive = true;
							    break;
                            }
						}
						catch(CommunicationException commEx)
						{
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, commEx, SessionInstance );
						}
						catch(SocketException socketEx)
						{
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketEx, SessionInstance );
						}
						catch ( Exception ex ) 
						{
							Logger.DoLog("FiducialDIPF:ProxyBizTypes.FiducialEvaluationMode EvaluationMode: Got exception!", Logger.LogLevel.Error, ex );
							throw;
						}				
					}
					scope.Commit();
				}
			}
		}
		 
		 
		#endregion Properties

		#region Methods

		#region NewFiducialShapeType_IntMethod
		/// <summary>
		/// Asks the service to change the shape type, then reloads, and returns the shape this
		/// proxy holds afterwards. Local state changes only through the reloads.
		/// </summary>
		public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase NewFiducialShapeType( Business.Types.FidShapeType newVal )
		{
			try
			{
				// The service takes the shape type as an integer. Any enum value, whether it names
				// a member or not, is passed through unchanged.
				int tempVal = (int)newVal;
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase proxyReturn = null;
				Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase retVal = null;

				using( ProxyArch.TransactionScope scope = new ProxyArch.TransactionScope(SessionInstance) ) 
				{
					int nRetryAttempts = 0;
					while( nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts )
					{ 
						// Only communication and socket failures loop here. Anything else leaves
						// both the loop and the scope and reaches the outer catch, which logs and
						// rethrows.
						try {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            } else {
							    retVal = GetChannel().NewFiducialShapeType_Int(OID, ParentId, ServerObjectId , tempVal);
                                SessionInstance.IsServiceAlive = true;
							    break;
							}
						}
						catch(CommunicationException commEx) {
							ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, commEx, SessionInstance );
						}
						catch(SocketException socketEx) {
							ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, socketEx, SessionInstance );
						}
					}
					// Since only reload will do here .....
					Reload();
					if( retVal != null )
					{
						// The returned contract object is turned into a proxy with this object as
						// its parent. If the service returned nothing, proxyReturn stays null.
						proxyReturn = ObjectInstanceHelper.GetOrCreateUnionType( SessionInstance, retVal, this, true );
					}
					// The commit comes before the business-rule check, so that check and its
					// second reload run outside the scope.
					scope.Commit();
				}
				// The check reloads again and replaces proxyReturn with the FidShape field, so the
				// caller gets the shape held after that reload, not the proxy built just above.
				proxyReturn = OnNewFiducialShapeType_IntBusinessRuleCheck( proxyReturn,newVal);
				return proxyReturn;
			}
			catch( Exception ex ) 
			{
				Logger.DoLog("FiducialDIPF.NewFiducialShapeType_Int(): Got exception!", Logger.LogLevel.Error, ex );
				throw;
			}
		}
		#endregion
		#endregion

		#region Protected Overrides Methods

		/// <summary>
		/// Informs the system that an association has been updated. Only ever call this method after the assocation has been updated on the server.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if( Logger.IsDebugEnabled ) 
			{
				Logger.DoLog("Starting FiducialDIPF.OnUpdatedAssociation()" );
			}

			int nRetryAttempts = 0;
			// Uses the same retry loop as the setters, but without a transaction scope, because
			// only a notice is sent and no local field changes.
			while( nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts )
			{ 
				try {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                    } else {
					    // Reports the association id stored by the aid constructors to the
					    // service, as an integer.
					    GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId , (int) _aid );
                        SessionInstance.IsServiceAlive = true;
					    break;  
					}
				} 
				catch( CommunicationException commEx ) {
					ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, commEx, SessionInstance);
				}
				catch( SocketException socketEx ) {
					ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketEx, SessionInstance);
				}
				catch( Exception ex ) 
				{
					Logger.DoLog("FiducialDIPF.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex );
					throw;
				}
			}
		}
		#endregion

		#region Service.IFiducialDIPFChannel Implementation
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IFiducialDIPF GetChannel()
		{
			// The channel is looked up from the session manager on every call, by contract name
			// and session. So every service call in this class uses the channel of this object's
			// own session.
			return SessionManager.GetChannel<IFiducialDIPF>("IFiducialDIPF",SessionInstance);
		}
		object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
		{
			// Exposes the same channel through IProxy for callers that only hold the interface.
			return GetChannel();
		}

		#endregion // ServiceIFiducialDIPFChannel

		#region Notification Methods

		internal override void ProcessCreateNotification( ContractsDataArchitNotifications.NotificationCreateSubObject notificationCreate )
		{
			// The association id picks the member a new sub-object belongs to. Only the shape
			// association is handled here; every other id goes to
			// OnCustomProcessCreateNotification.
			var aid = (ProxyTypes.AssociationId) notificationCreate.AID_Int;
			switch( aid )
			{
				#region AID_FiducialDIPF_m_spFidShape
 				case ProxyTypes.AssociationId.FiducialDIPF_m_spFidShape :
					if(notificationCreate.ObjectType_Int == 255)
					{
						// A shape is created only when none is held or the one held has OID 0, so
						// a notification for a shape that is already loaded does not replace it.
						// The type code chooses the proxy class, as it does in LoadData.
						if( _fieldFidShape == null || _fieldFidShape.OID == 0 )
						{
							_fieldFidShape = (FidShapeEllipse)ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<FidShapeEllipse>(SessionInstance, notificationCreate , this );
						}
					}
					if(notificationCreate.ObjectType_Int == 253)
					{
						if( _fieldFidShape == null || _fieldFidShape.OID == 0 )
						{
							_fieldFidShape = (FidShapeRectangle)ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<FidShapeRectangle>(SessionInstance, notificationCreate , this );
						}
					}
					if(notificationCreate.ObjectType_Int == 254)
					{
						if( _fieldFidShape == null || _fieldFidShape.OID == 0 )
						{
							_fieldFidShape = (FidShapeDiamond)ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<FidShapeDiamond>(SessionInstance, notificationCreate , this );
						}
					}
					if(notificationCreate.ObjectType_Int == 256)
					{
						if( _fieldFidShape == null || _fieldFidShape.OID == 0 )
						{
							_fieldFidShape = (FidShapeCross)ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<FidShapeCross>(SessionInstance, notificationCreate , this );
						}
					}
					if(notificationCreate.ObjectType_Int == 345)
					{
						if( _fieldFidShape == null || _fieldFidShape.OID == 0 )
						{
							_fieldFidShape = (FidShapeBarcode)ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<FidShapeBarcode>(SessionInstance, notificationCreate , this );
						}
					}
 					break;
				#endregion				
				default:
					OnCustomProcessCreateNotification(notificationCreate);
					break;
			}
		}

		internal override bool ProcessDeleteSubObjectNotification( int nDeleteSubObjectOid )
		{
			//Shallow compare
			if( _fieldFidShape != null )
			{
				// The shape is compared by OID through IObject. On a match, the shape is first
				// removed from the named parent's sub-objects when there is one, then dropped.
				// Returning true tells the caller the deletion was handled here.
				if( ((IObject)_fieldFidShape).OID == nDeleteSubObjectOid )
				{
					// Remove sub-object from named children on the server model
					if( ServerParentNamed != null )
					{
						ServerParentNamed.RemoveSubObject( _fieldFidShape );
					}				
					_fieldFidShape = null;
					return true;
				}
			}
			// When the shape does not match or is absent, the custom hook decides, and its result
			// is returned as this method's result.
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		internal override void ProcessUpdateNotification( ContractsDataArchitNotifications.NotificationUpdate notificationUpdate )
		{
			// Each packet carries a property id, a version and a new value. Packets are applied in
			// the order received, and each one's version is passed to SetVersionAndUpdate together
			// with the field to change.
			foreach( ContractsDataArchitNotifications.NotificationUpdatePacket packet in notificationUpdate.Packets )
			{
				var nPackageVersion = packet.Version;
				switch( (ProxyTypes.PropertyId) packet.PropertyId_Int )
				{
					#region PropertyId_FiducialDIPF_Length
 					case ProxyTypes.PropertyId.FiducialDIPF_Length:
						// NewValue is unboxed by a cast, which needs a boxed double. A boxed value
						// of another numeric type would throw InvalidCastException and stop the
						// remaining packets from being processed.
						SetVersionAndUpdate(ProxyTypes.PropertyId.FiducialDIPF_Length, nPackageVersion , ref _fieldLength , (double) packet.NewValue );
 						break;
					#endregion
				 
					#region PropertyId_FiducialDIPF_Width
 					case ProxyTypes.PropertyId.FiducialDIPF_Width:
						SetVersionAndUpdate(ProxyTypes.PropertyId.FiducialDIPF_Width, nPackageVersion , ref _fieldWidth , (double) packet.NewValue );
 						break;
					#endregion
				 
					#region PropertyId_FiducialDIPF_SizeTolX
 					case ProxyTypes.PropertyId.FiducialDIPF_SizeTolX:
						SetVersionAndUpdate(ProxyTypes.PropertyId.FiducialDIPF_SizeTolX, nPackageVersion , ref _fieldSizeTolX , (double) packet.NewValue );
 						break;
					#endregion
				 
					#region PropertyId_FiducialDIPF_SizeTolY
 					case ProxyTypes.PropertyId.FiducialDIPF_SizeTolY:
						SetVersionAndUpdate(ProxyTypes.PropertyId.FiducialDIPF_SizeTolY, nPackageVersion , ref _fieldSizeTolY , (double) packet.NewValue );
 						break;
					#endregion
				
					#region PropertyId_FiducialDIPF_FidShapeType
 					case ProxyTypes.PropertyId.FiducialDIPF_FidShapeType:
						// FidShapeType has no setter on the proxy, but its field still changes
						// here when a notification carries its property id.
						SetVersionAndUpdate(ProxyTypes.PropertyId.FiducialDIPF_FidShapeType, nPackageVersion , ref _fieldFidShapeType , (ProxyBizTypes.FidShapeType) packet.NewValue);
 						break;
					#endregion
				 
					#region PropertyId_FiducialDIPF_IsComplete
 					case ProxyTypes.PropertyId.FiducialDIPF_IsComplete:
						SetVersionAndUpdate(ProxyTypes.PropertyId.FiducialDIPF_IsComplete, nPackageVersion , ref _fieldIsComplete , (bool) packet.NewValue );
 						break;
					#endregion
				 
					#region PropertyId_FiducialDIPF_PlaceWhenPresent
 					case ProxyTypes.PropertyId.FiducialDIPF_PlaceWhenPresent:
						SetVersionAndUpdate(ProxyTypes.PropertyId.FiducialDIPF_PlaceWhenPresent, nPackageVersion , ref _fieldPlaceWhenPresent , (bool) packet.NewValue );
 						break;
					#endregion
				
					#region PropertyId_FiducialDIPF_EvaluationMode
 					case ProxyTypes.PropertyId.FiducialDIPF_EvaluationMode:
						SetVersionAndUpdate(ProxyTypes.PropertyId.FiducialDIPF_EvaluationMode, nPackageVersion , ref _fieldEvaluationMode , (ProxyBizTypes.FiducialEvaluationMode) packet.NewValue);
 						break;
					#endregion
				 				
					default:
						// Property ids that this class does not own go to the custom hook rather
						// than being dropped.
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}
		#endregion

		#region Find Methods

		/// <summary>
		/// Finds an Object of specified OID.
		/// </summary>
		/// <param name="nOid">The OID of the object to find.</param>
        /// <returns>The Object or null if not found.</returns>
		public override IObject FindObject(int nOid)
		{
			// The public find methods share one pattern. Each logs the start when debug logging is
			// on, delegates to the matching Internal method, logs the outcome in finally, and logs
			// and rethrows failures. The search logic itself is in the Internal methods.
			IObject proxyReturn = null;

			if( Logger.IsDebugEnabled ) 
			{
				Logger.DoLog( "Starting FiducialDIPF[{1}]:FindObject({0})" , nOid , OID);
			}
		
			try
			{		
				proxyReturn = InternalFindObject(nOid);
			}
			catch( Exception ex ) 
			{
				Logger.DoLog("FiducialDIPF.FindObject(): Got exception!", Logger.LogLevel.Error, ex );
				throw;
			}
			finally
			{
				// The finally block also runs when the Internal call threw. proxyReturn is then
				// still null, so the not-found message is written before the exception leaves.
				if( proxyReturn != null ) 
				{
					Logger.DoLog( "FiducialDIPF[{2}].FindObject({0}) found object type: {1}", nOid , proxyReturn.GetType().Name, OID );
				}
				else
				{
					Logger.DoLog( "FiducialDIPF[{1}].FindObject({0}) did not find Object", nOid , OID);
				}
			}
			return proxyReturn;
		}

		/// <summary>
		/// Finds an Object of specifed OID in the graph below (deep search).
		/// </summary>
		/// <param name="nOid">The OID of the object to find.</param>
        /// <returns>The Object or null if not found.</returns>
		public override IObject FindObjectDeep(int nOid)
		{
			IObject proxyReturn = null;

			if( Logger.IsDebugEnabled ) 
			{
				Logger.DoLog( "Starting FiducialDIPF[{1}]:FindObjectDeep({0})" , nOid , OID);
			}
		
			try
			{		
				// Searches the whole graph below this object; FindObject calls the search one
				// level at a time.
				proxyReturn = InternalFindObjectDeep(nOid);
			}
			catch( Exception ex ) 
			{
				Logger.DoLog("FiducialDIPF.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex );
				throw;
			}
			finally
			{
				if( proxyReturn != null ) 
				{
					Logger.DoLog( "FiducialDIPF[{2}].FindObjectDeep({0}) found object type: {1}", nOid , proxyReturn.GetType().Name, OID );
				}
				else
				{
					Logger.DoLog( "FiducialDIPF[{1}].FindObjectDeep({0}) did not find Object", nOid , OID);
				}
			}
			return proxyReturn;
		}

		/// <summary>
		/// Gets all descendent ServerObjects of this Object.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">Only include loaded objects.</param>
		/// <param name="nHierarchyLevel">The current level of hierarchy of the server object.</param>
		/// <param name="dictServerObjects">Dictionary of all ServerObjects found and their hierarchy level.</param> 
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
		{
			// A null dictionary is rejected before anything is logged. The count logged in finally
			// includes entries the caller passed in as well as those added by this call.
			if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");

			if( Logger.IsDebugEnabled ) 
			{
				Logger.DoLog("Starting FiducialDIPF[{2}]:GetChildServerObjects({0},{1})" , bOnlyIncludeLoaded, nHierarchyLevel, OID );
			}
		
			try
			{		
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch( Exception ex ) 
			{
				Logger.DoLog("FiducialDIPF.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex );
				throw;
			}
			finally
			{
				Logger.DoLog( "FiducialDIPF[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count );
			}
		}
        /// <summary>
        /// Gets all descendent SubObjects of this Object.
        /// </summary>
        /// <param name="childObjects">The list to return the objects in.</param>
		public override void GetChildSubObjects( List<IObject> childObjects )
		{
			// Checked up front because the Internal method adds to the list without a null check
			// of its own.
			if (childObjects == null) throw new ArgumentNullException("childObjects");

			try
			{		
				InternalGetChildSubObjects(childObjects);
			}
			catch( Exception ex ) 
			{
				Logger.DoLog("FiducialDIPF.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex );
				throw;
			}
		}

		/// <summary>
		/// Finds a Server Object of specified OID.
		/// </summary>
		/// <param name="nServerObjectId">The OID of the server object to find.</param>
        /// <returns>The ServerObject or null if not found.</returns>
		public override IObject FindServerObject( int nServerObjectId )
		{
			IObject proxyReturn = null;

			if( Logger.IsDebugEnabled ) 
			{
				Logger.DoLog( "Starting FiducialDIPF[{1}]:FindServerObject({0})" , nServerObjectId, OID);
			}
		
			try
			{		
				// Like the other wrappers, this adds only logging around the Internal search. A
				// miss returns null rather than throwing.
				proxyReturn = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex) 
			{
				Logger.DoLog("FiducialDIPF.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex );
				throw;
			}
			finally
			{
				if( proxyReturn != null ) 
				{
					Logger.DoLog( "FiducialDIPF[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId , proxyReturn.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog( "FiducialDIPF[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
				}
			}
			return proxyReturn;
		}
		
		/// <summary>
		/// Determines if an OID is referenced in this objects hierarchy, i.e. the object is this,
		/// or one of its children, grandchildren,...
		/// </summary>
		/// <param name="nOid">The OID to test.</param>
		/// <returns>True if referenced, otherwise false.</returns>
		public override bool IsReferencedInHierarchy(int nOid)
		{
			bool bProxyReturn = false;

			if( Logger.IsDebugEnabled ) 
			{
				Logger.DoLog( "Starting FiducialDIPF[{1}]:IsReferencedInHierarchy({0})" , nOid, OID);
			}
		
			try
			{	
				// The result starts as false, so a thrown exception is logged in finally as false
				// before it is rethrown.
				bProxyReturn = InternalIsReferencedInHierarchy(nOid);
			}
			catch( Exception ex ) 
			{
				Logger.DoLog("FiducialDIPF.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex );
				throw;
			}
			finally
			{
				Logger.DoLog( "FiducialDIPF[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid , bProxyReturn, OID);
			}
			return bProxyReturn;
		}
		/// <summary>
		/// Used internally to peform undo transaction locally.
		/// </summary>
		/// <param name="operation">The undo operation content created by the rollback manager class.</param>

		void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo( Architecture.Rollback.UndoOperation operation )
		{
			// We can only undo the first property in this operation
			Architecture.Rollback.UndoProperty undoProperty= operation[ 0 ];
			// Each case swaps the field with the stored value: the field takes the original, and
			// oOrigValue takes the value it replaced. Example: Length set from 10 to 12 recorded
			// 10; Undo makes _fieldLength 10 and oOrigValue 12. No service call is made, so only
			// the local copy changes.
			ProxyTypes.PropertyId propertyId = undoProperty.Id;			object oOrigValue = undoProperty.Value;
			switch( propertyId )
			{
				
				#region PropertyId_FiducialDIPF_Length
 				case ProxyTypes.PropertyId.FiducialDIPF_Length:
					Logger.DoLog ("Object [" + ObjectTypeName + "] OID [" + OID +
					"] PropertyId [" + propertyId +
					"] Value ] [" + this._fieldLength +
					"] Orig Value = [" + oOrigValue + "].",
					"Undo");
					
					double oTempLength = _fieldLength;
					// The unboxing cast needs the stored object to be a boxed double, which is
					// what the Length setter handed to RollbackManager.Set.
					_fieldLength = (double) oOrigValue;
					oOrigValue = oTempLength;
 					break;
				#endregion

				#region PropertyId_FiducialDIPF_Width
 				case ProxyTypes.PropertyId.FiducialDIPF_Width:
					Logger.DoLog ("Object [" + ObjectTypeName + "] OID [" + OID +
					"] PropertyId [" + propertyId +
					"] Value ] [" + this._fieldWidth +
					"] Orig Value = [" + oOrigValue + "].",
					"Undo");
					
					double oTempWidth = _fieldWidth;
					_fieldWidth = (double) oOrigValue;
					oOrigValue = oTempWidth;
 					break;
				#endregion

				#region PropertyId_FiducialDIPF_SizeTolX
 				case ProxyTypes.PropertyId.FiducialDIPF_SizeTolX:
					Logger.DoLog ("Object [" + ObjectTypeName + "] OID [" + OID +
					"] PropertyId [" + propertyId +
					"] Value ] [" + this._fieldSizeTolX +
					"] Orig Value = [" + oOrigValue + "].",
					"Undo");
					
					double oTempSizeTolX = _fieldSizeTolX;
					_fieldSizeTolX = (double) oOrigValue;
					oOrigValue = oTempSizeTolX;
 					break;
				#endregion

				#region PropertyId_FiducialDIPF_SizeTolY
 				case ProxyTypes.PropertyId.FiducialDIPF_SizeTolY:
					Logger.DoLog ("Object [" + ObjectTypeName + "] OID [" + OID +
					"] PropertyId [" + propertyId +
					"] Value ] [" + this._fieldSizeTolY +
					"] Orig Value = [" + oOrigValue + "].",
					"Undo");
					
					double oTempSizeTolY = _fieldSizeTolY;
					_fieldSizeTolY = (double) oOrigValue;
					oOrigValue = oTempSizeTolY;
 					break;
				#endregion

				#region PropertyId_FiducialDIPF_IsComplete
 				case ProxyTypes.PropertyId.FiducialDIPF_IsComplete:
					Logger.DoLog ("Object [" + ObjectTypeName + "] OID [" + OID +
					"] PropertyId [" + propertyId +
					"] Value ] [" + this._fieldIsComplete.ToString() +
					"] Orig Value = [" + oOrigValue + "].",
					"Undo");
					
					bool oTempIsComplete = _fieldIsComplete;
					// The IsComplete setter recorded a bool, so this cast unboxes that bool back
					// into the field.
					_fieldIsComplete = (bool) oOrigValue;
					oOrigValue = oTempIsComplete;
 					break;
				#endregion

				#region PropertyId_FiducialDIPF_PlaceWhenPresent
 				case ProxyTypes.PropertyId.FiducialDIPF_PlaceWhenPresent:
					Logger.DoLog ("Object [" + ObjectTypeName + "] OID [" + OID +
					"] PropertyId [" + propertyId +
					"] Value ] [" + this._fieldPlaceWhenPresent.ToString() +
					"] Orig Value = [" + oOrigValue + "].",
					"Undo");
					
					bool oTempPlaceWhenPresent = _fieldPlaceWhenPresent;
					_fieldPlaceWhenPresent = (bool) oOrigValue;
					oOrigValue = oTempPlaceWhenPresent;
 					break;
				#endregion

				#region PropertyId_FiducialDIPF_EvaluationMode
 				case ProxyTypes.PropertyId.FiducialDIPF_EvaluationMode:
					Logger.DoLog ("Object [" + ObjectTypeName + "] OID [" + OID +
					"] PropertyId [" + propertyId +
					"] Value ] [" + this._fieldEvaluationMode +
					"] Orig Value = [" + oOrigValue + "].",
					"Undo");
					
					ProxyBizTypes.FiducialEvaluationMode oTempEvaluationMode = _fieldEvaluationMode;
					// The setter recorded the enum value rather than its integer form, so the cast
					// restores the enum directly.
					_fieldEvaluationMode = (ProxyBizTypes.FiducialEvaluationMode) oOrigValue;
					oOrigValue = oTempEvaluationMode;
 					break;
				#endregion
 				
				default :
					// Property ids that this class does not own go to OnCustomUndo, which returns
					// the value to keep in oOrigValue.
					oOrigValue = OnCustomUndo(propertyId , oOrigValue);
 					break;
 			}
		}
	
		/// <summary>
		/// Finds an Object of specified OID. Helper function only.
		/// </summary>
		/// <param name="nOid">The OID of the object to find.</param>
        /// <returns>The Object or null if not found.</returns>
		public override IObject InternalFindObject(int nOid)
		{
			IObject proxyReturn = null;

			try
			{	
				// The search order is this object, then the shape's own recursive search, then the
				// shape's OID directly, then the OnInternalFindObject hook. Example: with this OID
				// 10 and shape OID 11, a search for 11 returns the shape; a search for 99 falls
				// through to the hook.
				if( this.OID == nOid )
				{
					return this;
				}
				
				IObject temp = null;
				
				if( _fieldFidShape != null )
				{
					temp = ((InternalIObject)_fieldFidShape).InternalFindObject(nOid);
					if( temp != null )
					{
						return temp;
					}

					// This direct check covers a shape whose own search does not report itself.
					if( ((IObject)_fieldFidShape).OID == nOid )
					{
						return _fieldFidShape;
					}

				}
				
				proxyReturn = OnInternalFindObject(nOid);
			}
			catch( Exception ex ) 
			{
				Logger.DoLog("FiducialDIPF.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex );
				throw;
			}
			return proxyReturn;
		}

		/// <summary>
		/// Finds an Object of specifed OID in the graph below (deep search).
		/// </summary>
		/// <param name="nOid">The OID of the object to find.</param>
        /// <returns>The Object or null if not found.</returns>
		public override IObject InternalFindObjectDeep(int nOid)
		{
			try
			{	
				IObject proxyReturn = null;

				// Same order as InternalFindObject, but the shape is asked with its deep search,
				// so the whole graph below it is covered before the hook.
				if( this.OID == nOid )
				{
					return this;
				}
				
				if( _fieldFidShape != null )
				{
					proxyReturn = ((InternalIObject)_fieldFidShape).InternalFindObjectDeep(nOid);
					if( proxyReturn != null )
					{
						return proxyReturn;
					}

					if( ((IObject)_fieldFidShape).OID == nOid )
					{
						return _fieldFidShape;
					}

				}
				
				proxyReturn = OnInternalFindObjectDeep(nOid);
				return proxyReturn;
			}
			catch( Exception ex ) 
			{
				Logger.DoLog("FiducialDIPF.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex );
				throw;
			}
		}

		/// <summary>
		/// Find a Server Object with the speciifed OID. Helper function only.
		/// </summary>
		/// <param name="nServerObjectId">The OID of the server object to find.</param>
        /// <returns>The ServerObject or null if not found.</returns>
		public override IObject InternalFindServerObject( int nServerObjectId )
		{
			try
			{	
				IObject proxyReturn = null;

				// This object's own OID is not compared here; only the shape's subtree and the
				// hook are searched for a server object.
				if( _fieldFidShape != null )
				{
					proxyReturn = ((InternalIObject)_fieldFidShape).InternalFindServerObject(nServerObjectId);
					if( proxyReturn != null )
					{
						return proxyReturn;
					}
				}
				
				proxyReturn = OnInternalFindServerObject(nServerObjectId);
				return proxyReturn;
			}
			catch( Exception ex ) 
			{
				Logger.DoLog("FiducialDIPF.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex );
				throw;
			}
		}
		
		/// <summary>
		/// Gets all descendent ServerObjects of this Object. Helper function only.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">Only include loaded objects.</param>
		/// <param name="nHierarchyLevel">The current level of hierarchy of the server object.</param>
		/// <param name="dictServerObjects">Dictionary of all ServerObjects found and their hierarchy level.</param>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
		{			
			try
			{
				// The level is raised once before descending, so server objects under the shape
				// are recorded one level below the value passed in. Example: called with 2, the
				// shape is searched with 3. A resource shape is skipped.
				nHierarchyLevel++;
				if( _fieldFidShape != null && ! ((IObject)_fieldFidShape).IsResourceObject)
				{
					((InternalIObject)_fieldFidShape).InternalGetChildServerObjects(bOnlyIncludeLoaded , nHierarchyLevel, dictServerObjects);
				}
				
				OnInternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects );
			}
			catch( Exception ex ) 
			{
				Logger.DoLog("FiducialDIPF.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex );
				throw;
			}
		}

        /// <summary>
        /// Gets all descendent SubObjects of this Object. Helper function only.
        /// </summary>
        /// <param name="childObjects">The list to return the objects in.</param>
		public override void InternalGetChildSubObjects( List<IObject> childObjects )
		{

			try
			{
				// This object is added first, then the shape's sub-objects unless the shape is a
				// resource or named object, then whatever the hook adds. The list therefore grows
				// with each parent before its children.
				childObjects.Add(this);
				if( _fieldFidShape != null && ! ((IObject)_fieldFidShape).IsResourceObject && ! ((IObject)_fieldFidShape).IsNamedObject)
				{
					((InternalIObject)_fieldFidShape).InternalGetChildSubObjects(childObjects);
				}

				OnInternalGetChildSubObjects(childObjects);
			}
			catch( Exception ex ) 
			{
				Logger.DoLog("FiducialDIPF.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex );
				throw;
			}
		}

		/// <summary>
		/// Determines if an OID is referenced in this objects hierarchy, i.e. the object is this,
		/// or one of its children, grandchildren,... Helper function only.
		/// </summary>
		/// <param name="nOid">The OID to test.</param>
		/// <returns>True if referenced, otherwise false.</returns>
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			try
			{
				// Returns true if the OID is this object, anything the shape's subtree reports, or
				// the shape itself. Otherwise the hook decides.
				if( OID == nOid )
				{
					return true;
				}
				
				if( _fieldFidShape != null )
				{
					if( ((InternalIObject)_fieldFidShape).InternalIsReferencedInHierarchy(nOid ) )
					{
						return true;
					}
					if( ((IObject)_fieldFidShape).OID == nOid )
					{
						return true;
					}

				}
				
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch( Exception ex ) 
			{
				Logger.DoLog("FiducialDIPF.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex );
				throw;
			}
		}

		#endregion // Methods

	}
}
