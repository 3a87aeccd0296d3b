/*
 * Creates, loads and refreshes the client-side proxy for one fiducial placement whose data is held
 * by a remote service reached through GetChannel. Public constructors ask the service to create
 * the object, either empty through Create or seeded only with the non-null arguments through
 * CreateWithInitialData, and hand the returned data contract to LoadData. Internal constructors
 * instead wrap data or a create notification that already arrived for a parent object. LoadData
 * copies a contract into the cached fields under a lock and registers the object in the session
 * caches. Every remote call here runs in a retry loop driven by the session's liveness flag and
 * retry limit.
 */
using System;
using System.ComponentModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	[Serializable]
	public sealed partial class FiducialPlacement : Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback
	{
		/// <summary>
		/// Assign the angle of rotation (degrees)
		/// </summary>
		[DefaultValue(0d)]
		[Documentation("Assign the angle of rotation (degrees)")]
		public double AngleDegrees
		{
			// Reads the cached radian value through Angle and scales it with Globals.RADTODEG, so
			// a read makes no server call.
			get { return Globals.RADTODEG * Angle; }
			// Converts to radians and assigns through the Angle setter, so a degree change gets
			// the same equality skip, server call, rollback entry and transaction as setting Angle
			// directly.
			set { Angle = value * Globals.DEGTORAD; }
		}

		/// <summary>
		/// Creates a new placement on the server without an explicit session, using whatever
		/// SessionInstance the parameterless base constructor provides. Each nullable argument left
		/// null is not written to the contract, so the contract keeps its own default for that
		/// field; objFiducialType is sent only as its OID. UseMaxFieldOfView is not a parameter of
		/// this variant.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use FiducialPlacement(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public FiducialPlacement(string strFiducialDesignator, bool? bPanelFid, bool? bOmit, bool? bLocalFid, double? dAngle, bool? bPrintOnly, double? dPositionTolerance, bool? bPreselectForInitialPositionRecognition, Business.Objects.FiducialType objFiducialType, bool? bTeachPosition, string strRefDesignator)
		{
			// Only the start message depends on debug logging; the error message in the catch
			// below is written at error level regardless.
			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Common.Proxy.Logging.Logger.DoLog("Starting FiducialPlacement(strFiducialDesignator,bPanelFid,bOmit,bLocalFid,dAngle,bPrintOnly,dPositionTolerance,bPreselectForInitialPositionRecognition,objFiducialType==null?0:objFiducialType.OID,bTeachPosition,strRefDesignator)");
			}
			// The scope wraps the whole retry loop, so the creation is committed once after the
			// loop; an exception escaping the loop leaves the using block through Dispose without
			// reaching Commit.
			using (var transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
			{
			    // The counter is passed by ref to the helper calls below, so they can change it;
			    // the loop stops once it reaches MaxNumberOfRetryAttempts, and if that happens
			    // before a successful call, LoadData is never called and execution still reaches
			    // Commit.
			    int nRetryAttempts = 0;
			    while( nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts )
			    {
			        try
			        {
                        // While the session is flagged as not alive and is not initializing, the
                        // helper re-checks the connection instead of calling the service, and
                        // continue re-tests the loop condition with the possibly changed counter.
                        // During initialization the call is attempted whatever the flag says.
                        if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                        {
                            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            continue;
                        }
                        // A fresh contract is built on every attempt, so a retry after a
                        // communication error sends exactly the same arguments again.
                        var dataObject = new Contracts.Data.Business.Objects.FiducialPlacement();
						// Only supplied values are copied. Example: bPanelFid = true and bOmit =
						// null set PanelFid to true and leave Omit at whatever the new contract
						// holds.
						if (strFiducialDesignator != null) dataObject.FiducialDesignator = strFiducialDesignator;
						if (bPanelFid.HasValue) dataObject.PanelFid = bPanelFid.Value;
						if (bOmit.HasValue) dataObject.Omit = bOmit.Value;
						if (bLocalFid.HasValue) dataObject.LocalFid = bLocalFid.Value;
						if (dAngle.HasValue) dataObject.Angle = dAngle.Value;
						if (bPrintOnly.HasValue) dataObject.PrintOnly = bPrintOnly.Value;
						if (dPositionTolerance.HasValue) dataObject.PositionTolerance = dPositionTolerance.Value;
						if (bPreselectForInitialPositionRecognition.HasValue) dataObject.PreselectForInitialPositionRecognition = bPreselectForInitialPositionRecognition.Value;
						// The reference travels as the type's OID, not as the object; a null type
						// leaves the contract field as created.
						if (objFiducialType != null) dataObject.FiducialType = objFiducialType.OID;
						if (bTeachPosition.HasValue) dataObject.TeachPosition = bTeachPosition.Value;
						if (strRefDesignator != null) dataObject.RefDesignator = strRefDesignator;
						// The service returns the stored data, including the OID it assigned, and
						// LoadData applies it to this proxy.
						LoadData(GetChannel().CreateWithInitialData(dataObject));
                        // Reached only after a successful call, so the session is marked alive for
                        // the calls that follow before leaving the loop.
                        SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException ce)
					{
                        // Communication failures are not rethrown; the helper gets the counter by
                        // ref and the exception, and the loop tries again while the counter stays
                        // below the limit.
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ce, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException se)
					{
                        // Socket failures take the same path as communication failures.
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
                    }
					catch (Exception exception)
					{
						// Any other exception is logged with the full signature and rethrown
						// unchanged, which ends the loop and skips Commit.
						Common.Proxy.Logging.Logger.DoLog("FiducialPlacement(string strFiducialDesignator,bool? bPanelFid,bool? bOmit,bool? bLocalFid,double? dAngle,bool? bPrintOnly,double? dPositionTolerance,bool? bPreselectForInitialPositionRecognition,ProxyBiz.FiducialType objFiducialType,bool? bTeachPosition,string strRefDesignator): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exception);
						throw;
					}
				}
				// Reached after a successful break and also when the counter ran out without one.
				transactionScope.Commit();
			}
		}

		/// <summary>
		/// Same flow as the session-less variant above, but the proxy is bound to the given session
		/// through the base constructor before the body runs, so the transaction, retry limit,
		/// liveness flag and channel all come from that session.
		/// </summary>
		public FiducialPlacement(string strFiducialDesignator, bool? bPanelFid, bool? bOmit, bool? bLocalFid, double? dAngle, bool? bPrintOnly, double? dPositionTolerance, bool? bPreselectForInitialPositionRecognition, Business.Objects.FiducialType objFiducialType, bool? bTeachPosition, string strRefDesignator, Architecture.Objects.Session session)
			: base(session)
		{
			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Common.Proxy.Logging.Logger.DoLog("Starting FiducialPlacement(strFiducialDesignator,bPanelFid,bOmit,bLocalFid,dAngle,bPrintOnly,dPositionTolerance,bPreselectForInitialPositionRecognition,objFiducialType==null?0:objFiducialType.OID,bTeachPosition,strRefDesignator)");
			}
			// The scope is opened on SessionInstance only after base(session) has run, so it
			// belongs to the session passed in.
			using (var transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
			{
			    int nRetryAttempts = 0;
			    while( nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts )
			    {
			        try
			        {
                        // As above, the liveness check is bypassed while the session is
                        // initializing.
                        if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                        {
                            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            continue;
                        }
                        var dataObject = new Contracts.Data.Business.Objects.FiducialPlacement();
						if (strFiducialDesignator != null) dataObject.FiducialDesignator = strFiducialDesignator;
						if (bPanelFid.HasValue) dataObject.PanelFid = bPanelFid.Value;
						if (bOmit.HasValue) dataObject.Omit = bOmit.Value;
						if (bLocalFid.HasValue) dataObject.LocalFid = bLocalFid.Value;
						if (dAngle.HasValue) dataObject.Angle = dAngle.Value;
						if (bPrintOnly.HasValue) dataObject.PrintOnly = bPrintOnly.Value;
						if (dPositionTolerance.HasValue) dataObject.PositionTolerance = dPositionTolerance.Value;
						if (bPreselectForInitialPositionRecognition.HasValue) dataObject.PreselectForInitialPositionRecognition = bPreselectForInitialPositionRecognition.Value;
						if (objFiducialType != null) dataObject.FiducialType = objFiducialType.OID;
						if (bTeachPosition.HasValue) dataObject.TeachPosition = bTeachPosition.Value;
						if (strRefDesignator != null) dataObject.RefDesignator = strRefDesignator;
						// The returned contract replaces the proxy's defaults through LoadData,
						// including the server-assigned OID.
						LoadData(GetChannel().CreateWithInitialData(dataObject));
                        SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException ce)
					{
                        // The helper receives the counter by ref and decides how the retry
                        // continues.
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ce, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException se)
					{
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
                    }
					catch (Exception exception)
					{
						// The logged signature includes the session parameter, which tells this
						// overload apart from the session-less one in the log.
						Common.Proxy.Logging.Logger.DoLog("FiducialPlacement(string strFiducialDesignator,bool? bPanelFid,bool? bOmit,bool? bLocalFid,double? dAngle,bool? bPrintOnly,double? dPositionTolerance,bool? bPreselectForInitialPositionRecognition,ProxyBiz.FiducialType objFiducialType,bool? bTeachPosition,string strRefDesignator, ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exception);
						throw;
					}
				}
				// Committed after success or after the counter reached the limit.
				transactionScope.Commit();
			}
		}

		/// <summary>
		/// Variant that writes UseMaxFieldOfView in place of TeachPosition; since TeachPosition is
		/// not a parameter, the contract keeps its default for it.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use FiducialPlacement(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public FiducialPlacement(string strFiducialDesignator, bool? bPanelFid, bool? bOmit, bool? bLocalFid, double? dAngle, bool? bPrintOnly, double? dPositionTolerance, bool? bPreselectForInitialPositionRecognition, Business.Objects.FiducialType objFiducialType, string strRefDesignator, bool? bUseMaxFieldOfView)
		{
			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Common.Proxy.Logging.Logger.DoLog("Starting FiducialPlacement(strFiducialDesignator,bPanelFid,bOmit,bLocalFid,dAngle,bPrintOnly,dPositionTolerance,bPreselectForInitialPositionRecognition,objFiducialType==null?0:objFiducialType.OID,strRefDesignator,bUseMaxFieldOfView)");
			}
			using (var transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
			{
			    int nRetryAttempts = 0;
			    while( nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts )
			    {
			        try
			        {
                        // This check does not look at IsInitializing, so while the alive flag is
                        // false the helper is called even during initialization.
                        if( !SessionInstance.IsServiceAlive )
                        {
                            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            continue;
                        }
                        var dataObject = new Contracts.Data.Business.Objects.FiducialPlacement();
						if (strFiducialDesignator != null) dataObject.FiducialDesignator = strFiducialDesignator;
						if (bPanelFid.HasValue) dataObject.PanelFid = bPanelFid.Value;
						if (bOmit.HasValue) dataObject.Omit = bOmit.Value;
						if (bLocalFid.HasValue) dataObject.LocalFid = bLocalFid.Value;
						if (dAngle.HasValue) dataObject.Angle = dAngle.Value;
						if (bPrintOnly.HasValue) dataObject.PrintOnly = bPrintOnly.Value;
						if (dPositionTolerance.HasValue) dataObject.PositionTolerance = dPositionTolerance.Value;
						if (bPreselectForInitialPositionRecognition.HasValue) dataObject.PreselectForInitialPositionRecognition = bPreselectForInitialPositionRecognition.Value;
						if (objFiducialType != null) dataObject.FiducialType = objFiducialType.OID;
						if (strRefDesignator != null) dataObject.RefDesignator = strRefDesignator;
						// UseMaxFieldOfView is copied only when supplied, like the other nullable
						// arguments.
						if (bUseMaxFieldOfView.HasValue) dataObject.UseMaxFieldOfView = bUseMaxFieldOfView.Value;
						LoadData(GetChannel().CreateWithInitialData(dataObject));
						// On success the loop breaks without touching the session's alive flag.
						break;
					}
					catch (System.ServiceModel.CommunicationException ce)
					{
                        // Communication failures go to the helper, and the loop retries while the
                        // counter allows.
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ce, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException se)
					{
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
                    }
					catch (Exception exception)
					{
						Common.Proxy.Logging.Logger.DoLog("FiducialPlacement(string strFiducialDesignator,bool? bPanelFid,bool? bOmit,bool? bLocalFid,double? dAngle,bool? bPrintOnly,double? dPositionTolerance,bool? bPreselectForInitialPositionRecognition,ProxyBiz.FiducialType objFiducialType,string strRefDesignator,bool? bUseMaxFieldOfView): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exception);
						throw;
					}
				}
				// Committed after the loop ends, whether by success or by running out of attempts.
				transactionScope.Commit();
			}
		}

		/// <summary>
		/// Supplies neither TeachPosition nor UseMaxFieldOfView: a null TeachPosition is passed to
		/// the reordering overload below, which forwards into the first constructor, so the
		/// contract keeps its defaults for both.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use FiducialPlacement(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public FiducialPlacement(string strFiducialDesignator, bool? bPanelFid, bool? bOmit, bool? bLocalFid, double? dAngle, bool? bPrintOnly, double? dPositionTolerance, bool? bPreselectForInitialPositionRecognition, Business.Objects.FiducialType objFiducialType, string strRefDesignator)
            :this(strFiducialDesignator, bPanelFid, bOmit, bLocalFid, dAngle, bPrintOnly, dPositionTolerance, bPreselectForInitialPositionRecognition, default(bool?), objFiducialType, strRefDesignator)
        {
        }

		/// <summary>
		/// Only reorders its arguments, moving bTeachPosition after objFiducialType, and forwards
		/// to the first constructor, which does all the work.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use FiducialPlacement(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public FiducialPlacement(string strFiducialDesignator, bool? bPanelFid, bool? bOmit, bool? bLocalFid, double? dAngle, bool? bPrintOnly, double? dPositionTolerance, bool? bPreselectForInitialPositionRecognition, bool? bTeachPosition, Business.Objects.FiducialType objFiducialType, string strRefDesignator)
			:this(strFiducialDesignator, bPanelFid, bOmit, bLocalFid, dAngle, bPrintOnly, dPositionTolerance, bPreselectForInitialPositionRecognition, objFiducialType, bTeachPosition, strRefDesignator)
		{
		}

		/// <summary>
		/// Session-bound form with a null TeachPosition, forwarded through the reordering overload
		/// below into the session constructor, so neither TeachPosition nor UseMaxFieldOfView is
		/// written to the contract.
		/// </summary>
		public FiducialPlacement(string strFiducialDesignator, bool? bPanelFid, bool? bOmit, bool? bLocalFid, double? dAngle, bool? bPrintOnly, double? dPositionTolerance, bool? bPreselectForInitialPositionRecognition, Business.Objects.FiducialType objFiducialType, string strRefDesignator, Architecture.Objects.Session session)
            :this(strFiducialDesignator, bPanelFid, bOmit, bLocalFid, dAngle, bPrintOnly, dPositionTolerance, bPreselectForInitialPositionRecognition, default(bool?), objFiducialType, strRefDesignator, session)
        {
        }

		/// <summary>
		/// Reorders the arguments into the session-bound constructor that takes objFiducialType
		/// before bTeachPosition.
		/// </summary>
		public FiducialPlacement(string strFiducialDesignator, bool? bPanelFid, bool? bOmit, bool? bLocalFid, double? dAngle, bool? bPrintOnly, double? dPositionTolerance, bool? bPreselectForInitialPositionRecognition, bool? bTeachPosition, Business.Objects.FiducialType objFiducialType, string strRefDesignator, Architecture.Objects.Session session)
			:this(strFiducialDesignator, bPanelFid, bOmit, bLocalFid, dAngle, bPrintOnly, dPositionTolerance, bPreselectForInitialPositionRecognition, objFiducialType, bTeachPosition, strRefDesignator, session)
		{
		}

		/// <summary>
		/// Session-bound form of the UseMaxFieldOfView variant; like its session-less counterpart,
		/// its liveness check ignores IsInitializing and its success path leaves the alive flag
		/// unchanged.
		/// </summary>
		public FiducialPlacement(string strFiducialDesignator, bool? bPanelFid, bool? bOmit, bool? bLocalFid, double? dAngle, bool? bPrintOnly, double? dPositionTolerance, bool? bPreselectForInitialPositionRecognition, Business.Objects.FiducialType objFiducialType, string strRefDesignator, bool? bUseMaxFieldOfView, Architecture.Objects.Session session)
			: base(session)
		{
			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Common.Proxy.Logging.Logger.DoLog("Starting FiducialPlacement(strFiducialDesignator,bPanelFid,bOmit,bLocalFid,dAngle,bPrintOnly,dPositionTolerance,bPreselectForInitialPositionRecognition,objFiducialType==null?0:objFiducialType.OID,strRefDesignator,bUseMaxFieldOfView)");
			}
			using (var transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
			{
			    int nRetryAttempts = 0;
			    while( nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts )
			    {
			        try
			        {
                        // While the alive flag is false, even an initializing session goes through
                        // the helper here.
                        if( !SessionInstance.IsServiceAlive )
                        {
                            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            continue;
                        }
                        var dataObject = new Contracts.Data.Business.Objects.FiducialPlacement();
						if (strFiducialDesignator != null) dataObject.FiducialDesignator = strFiducialDesignator;
						if (bPanelFid.HasValue) dataObject.PanelFid = bPanelFid.Value;
						if (bOmit.HasValue) dataObject.Omit = bOmit.Value;
						if (bLocalFid.HasValue) dataObject.LocalFid = bLocalFid.Value;
						if (dAngle.HasValue) dataObject.Angle = dAngle.Value;
						if (bPrintOnly.HasValue) dataObject.PrintOnly = bPrintOnly.Value;
						if (dPositionTolerance.HasValue) dataObject.PositionTolerance = dPositionTolerance.Value;
						if (bPreselectForInitialPositionRecognition.HasValue) dataObject.PreselectForInitialPositionRecognition = bPreselectForInitialPositionRecognition.Value;
						if (objFiducialType != null) dataObject.FiducialType = objFiducialType.OID;
						if (strRefDesignator != null) dataObject.RefDesignator = strRefDesignator;
						if (bUseMaxFieldOfView.HasValue) dataObject.UseMaxFieldOfView = bUseMaxFieldOfView.Value;
						// The server's returned contract, not the arguments, is what ends up in
						// the cached fields.
						LoadData(GetChannel().CreateWithInitialData(dataObject));
						break;
					}
					catch (System.ServiceModel.CommunicationException ce)
					{
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ce, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException se)
					{
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
                    }
					catch (Exception exception)
					{
						Common.Proxy.Logging.Logger.DoLog("FiducialPlacement(string strFiducialDesignator,bool? bPanelFid,bool? bOmit,bool? bLocalFid,double? dAngle,bool? bPrintOnly,double? dPositionTolerance,bool? bPreselectForInitialPositionRecognition,ProxyBiz.FiducialType objFiducialType,string strRefDesignator,bool? bUseMaxFieldOfView, ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exception);
						throw;
					}
				}
				// Committed after success or after the counter reached the limit.
				transactionScope.Commit();
			}
		}

		/// <summary>
		/// Asks the server for a placement with all server-side defaults through Create. Unlike the
		/// argument-taking constructors, no TransactionScope is opened, so the creation is not
		/// wrapped in a commit.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use FiducialPlacement(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public FiducialPlacement()
		{
			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Common.Proxy.Logging.Logger.DoLog("Starting FiducialPlacement()");
			}
		    // With no transaction, the loop alone decides the outcome: if the counter runs out,
		    // the constructor returns a proxy on which LoadData never ran, holding only
		    // field-initializer values.
		    int nRetryAttempts = 0;
		    while( nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts )
		    {
		        try
                {
                    if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                    {
                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                        continue;
                    }
                    // Create takes no arguments; the returned contract carries the server defaults
                    // and the new OID, which LoadData copies in.
                    LoadData(GetChannel().Create());
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
				catch (System.ServiceModel.CommunicationException ce)
				{
                    // Communication failures go to the helper with the counter by ref.
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ce, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException se)
				{
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
                }
				catch (Exception exception)
				{
					// Logged and rethrown, so construction fails with the original exception.
					Common.Proxy.Logging.Logger.DoLog("FiducialPlacement(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exception);
					throw;
				}
			}
		}

		/// <summary>
		/// Same as the parameterless constructor but bound to the given session, again without a
		/// TransactionScope.
		/// </summary>
		public FiducialPlacement(Architecture.Objects.Session session)
			: base(session)
		{
			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Common.Proxy.Logging.Logger.DoLog("Starting FiducialPlacement()");
			}
		    int nRetryAttempts = 0;
		    while( nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts )
		    {
		        try
                {
                    if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                    {
                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                        continue;
                    }
                    // The server creates the object and LoadData fills this proxy from the
                    // returned contract.
                    LoadData(GetChannel().Create());
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
				catch (System.ServiceModel.CommunicationException ce)
				{
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ce, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException se)
				{
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
                }
				catch (Exception exception)
				{
					// The error log names the session overload.
					Common.Proxy.Logging.Logger.DoLog("FiducialPlacement(ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exception);
					throw;
				}
			}
        }

		/// <summary>
		/// Wraps data already fetched for a parent, so no server call is made. The parent is set
		/// first, LoadData then assigns the OID and registers the object, and only then is it added
		/// to the parent's sub-object cache, so that entry is made for an object that already has
		/// its OID and parent.
		/// </summary>
		internal FiducialPlacement(Contracts.Data.Business.Objects.FiducialPlacement data, Architecture.Interfaces.IObject parent, Architecture.Objects.Session session)
			: base(session)
		{
			SetParent(parent);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Like the constructor above, but passes false as the second argument of SetParent and
		/// stores the association id that OnUpdatedAssociation later sends to the server.
		/// </summary>
		internal FiducialPlacement(Contracts.Data.Business.Objects.FiducialPlacement data, Architecture.Interfaces.IObject parent, Proxy.Types.AssociationId aid, Architecture.Objects.Session session)
			: base(session)
		{
			SetParent(parent, false);
			LoadData(data);

			// Assigned after LoadData, so the loaded data does not affect the stored association
			// id.
			_aid = aid;

			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Builds the proxy from a create notification instead of a data contract. The object type
		/// is set explicitly, any update packets bundled in the notification are applied through
		/// ProcessUpdateNotification, and the object is then marked loaded, so fields not named in
		/// those packets keep their field-initializer values.
		/// </summary>
		internal FiducialPlacement(Architecture.Interfaces.IObject parent, Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Architecture.Objects.Session session)
			: base(session, notificationCreate)
		{
			SetParent(parent, false);
			UpdateObjectType(Proxy.Types.ObjectType.FiducialPlacement);
			// A create notification may come without an update part, in which case no field
			// changes.
			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Builds an association proxy with no data at all: every field keeps its initializer
		/// value, for example PositionTolerance 1.5 and UseMaxFieldOfView true, yet IsLoaded is set
		/// to true.
		/// </summary>
		internal FiducialPlacement(Architecture.Interfaces.IObject parent, Proxy.Types.AssociationId aid, Architecture.Objects.Session session)
			: base(session)
		{
			SetParent(parent, false);
			UpdateObjectType(Proxy.Types.ObjectType.FiducialPlacement);
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Entry point for callers holding only the base contract type; a contract of any other
		/// type is ignored without an error.
		/// </summary>
		internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			var subData = data as Contracts.Data.Business.Objects.FiducialPlacement;
			if (subData != null)
			{
				LoadData(subData);
			}
		}

		/// <summary>
		/// Copies a contract into this proxy under LockObject, so two loads on the same object
		/// cannot interleave their field writes.
		/// </summary>
		internal void LoadData(Contracts.Data.Business.Objects.FiducialPlacement data)
		{
			lock (LockObject)
			{
				// Resource objects are loaded once: after IsLoaded becomes true for one, later
				// loads, including those from Reload, return without changing any field.
				if (IsLoaded && IsResourceObject)
					return;

				Common.Proxy.Logging.Logger.DoLog("Loading FiducialPlacement with OID: {0}", data.OID);
				// IsLoaded stays false during the copy and returns to true only at the end; if a
				// step throws, the object is left marked as not loaded.
				IsLoaded = false;
				// Negative OIDs are looked up in the session's MapOids. Example: data.OID -3 with
				// MapOids[-3] = 812 gives SetOid(812); an unmapped -3 is kept as it is.
				if (data.OID < 0)
				{
					if (SessionInstance.MapOids.ContainsKey(data.OID))
					{
						// The contract itself is rewritten, so base.LoadData and
						// OnLoadDataComplete below also see the mapped id.
						data.OID = SessionInstance.MapOids[data.OID];
					}
				}
				SetOid(data.OID);
				base.LoadData(data);

                // Registration uses OID after SetOid, so the cache keys are the mapped id rather
                // than the negative one.
                SessionInstance.ObjectCache.AddNonServerReference(OID, this);
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

				// UseMaxFieldOfView is not among the fields copied in this block.
				_fieldFiducialDesignator = data.FiducialDesignator;
				_fieldPanelFid = data.PanelFid;
				_fieldOmit = data.Omit;
				_fieldLocalFid = data.LocalFid;
				_fieldAngle = data.Angle;
				_fieldPrintOnly = data.PrintOnly;
				_fieldPositionTolerance = data.PositionTolerance;
				_fieldPreselectForInitialPositionRecognition = data.PreselectForInitialPositionRecognition;
				_fieldTeachPosition = data.TeachPosition;
				_fieldRefDesignator = data.RefDesignator;
				// The fiducial type is kept only as an OID in the coupler, and the cached object
				// is cleared, so the next access through FiducialType or the search methods
				// resolves it again for the new OID.
				_fieldFiducialTypeId.SetOID( data.FiducialType, SessionInstance);
				_fieldFiducialType = null;

				// Resource objects are also placed in the session's static cache, keyed by OID.
				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
				}
				UpdateObjectType(Proxy.Types.ObjectType.FiducialPlacement);
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}

		/// <summary>
		/// Fetches the current data from the server by OID, ParentId and ServerObjectId and applies
		/// it with LoadData; no TransactionScope is opened. Because LoadData returns early for a
		/// loaded resource object, reloading such an object leaves its fields unchanged.
		/// </summary>
		public override void Reload()
		{
			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Common.Proxy.Logging.Logger.DoLog("Starting FiducialPlacement.Reload()");
			}
		    int nRetryAttempts = 0;
		    while( nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts )
		    {
		        try
                {
                    if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                    {
                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                        continue;
                    }
                    // The contract comes back typed for this class and goes straight into
                    // LoadData.
                    Contracts.Data.Business.Objects.FiducialPlacement data = GetChannel().Reload(OID, ParentId, ServerObjectId);
					LoadData(data);
                    // Marked alive only after both the fetch and the load succeeded.
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
				catch (System.ServiceModel.CommunicationException ce)
				{
                    // The helper receives the counter by ref; if the limit is reached, Reload
                    // returns with the fields unchanged.
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ce, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException se)
				{
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
                }
				catch (Exception exception)
				{
					Common.Proxy.Logging.Logger.DoLog("FiducialPlacement.Reload(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exception);
					throw;
				}
			}
		}

		/// <summary>
		/// Tells the server that this object's association changed. ServerObjectId is passed as
		/// both the first and the third argument, with ParentId between them and the stored
		/// association id converted to its int value last.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Common.Proxy.Logging.Logger.DoLog("Starting FiducialPlacement.OnUpdatedAssociation()");
			}
		    int nRetryAttempts = 0;
		    while( nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts )
		    {
		        try
                {
                    if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                    {
                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                        continue;
                    }
                    // The association id comes from _aid, set only by the constructors that take
                    // an AssociationId.
                    GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
				catch (System.ServiceModel.CommunicationException ce)
				{
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ce, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException se)
				{
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
                }
				catch (Exception exception)
				{
					Common.Proxy.Logging.Logger.DoLog("FiducialPlacement.OnUpdatedAssociation(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exception);
					throw;
				}
			}
		}
	}
}
