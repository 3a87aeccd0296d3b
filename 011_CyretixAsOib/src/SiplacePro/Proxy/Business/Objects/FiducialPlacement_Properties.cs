/*
 * Exposes the fiducial placement's properties, each backed either by a cached field or by a direct
 * service call. Properties marked Model(true) read their cached field and, on write, skip equal
 * values, call the service, record the old value with RollbackManager and then update the field.
 * Properties marked Model(false) go to the service on every read and write and keep no cache and
 * no rollback entry. Each service call runs in the retry loop governed by the session's liveness
 * flag and MaxNumberOfRetryAttempts, and each write sits in a TransactionScope committed after
 * that loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Events;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyBizObj = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	sealed public partial class FiducialPlacement : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
	{
		/// <summary>
		/// Cached designator; RangeValue(50) is attribute metadata, and the setter performs no
		/// length check of its own.
		/// </summary>
		[DefaultValue("")]
		[Documentation("The reference designator (unique id) of the associated component for local Fiducial Placements. Note: This property is called 'Placement Position Reference' in the Desk's user interface.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[RangeValue(50)]
		public string FiducialDesignator
		{
			get
			{
				// Returns the cached value without contacting the server.
				return _fieldFiducialDesignator;
			}
			set
			{
				// Equal values return before any transaction or server call. The comparison calls
				// Equals on the field, so it relies on the field being non-null.
				if (_fieldFiducialDesignator.Equals(value))
					return; // nothing to do...

				// One transaction per assignment, committed after the loop.
				using (var transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
				{
				    int nRetryAttempts = 0;
				    // The counter is passed by ref to ForceCheckAlive and
				    // HandleCommunicationError; if it reaches the limit without success, the loop
				    // ends, the field keeps its old value and Commit still runs.
				    while( nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts )
				    {
				        try
				        {
                            // While the session is not alive and not initializing, the helper
                            // re-checks the connection and continue re-tests the loop instead of
                            // calling the service.
                            if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                            {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                continue;
                            }
                            // Server first, then the rollback entry with the old value, then the
                            // field: if the call throws, no rollback entry exists for a change
                            // that never happened and the field still matches the server.
                            GetChannel().set_FiducialDesignator(OID, ParentId, ServerObjectId, value);
							// RollbackManager receives the value before the change; IUndo.Undo
							// writes it back under the same property id.
							RollbackManager.Set(_fieldFiducialDesignator, PropertyId.FiducialPlacement_FiducialDesignator, this);
							_fieldFiducialDesignator = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
						}
						catch (System.ServiceModel.CommunicationException ce)
						{
                            // Communication and socket failures are passed to the helper and
                            // retried while the counter allows.
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ce, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException se)
						{
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
                        }
						catch (Exception exception)
						{
							// Other failures are logged and rethrown to the caller of the setter,
							// skipping Commit.
							Logger.DoLog("FiducialPlacement:string FiducialDesignator: Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
					transactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// Cached flag with the same write order as FiducialDesignator; Equals on a bool cannot
		/// fail on null.
		/// </summary>
		[DefaultValue(false)]
		[Documentation("If True, determines if a fiducial placement is assigned to a Panel fiducial.  Default: False.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Boolean PanelFid
		{
			get
			{
				return _fieldPanelFid;
			}
			set
			{
				if (_fieldPanelFid.Equals(value))
					return; // nothing to do...

				using (var transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
				{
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
                            // Sent as a plain bool through set_PanelFid before the rollback entry
                            // and the field change.
                            GetChannel().set_PanelFid(OID, ParentId, ServerObjectId, value);
							RollbackManager.Set(_fieldPanelFid, PropertyId.FiducialPlacement_PanelFid, this);
							_fieldPanelFid = value;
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
							Logger.DoLog("FiducialPlacement:bool PanelFid: Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
					transactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// Cached flag; a write goes to set_Omit before the rollback entry and the field change.
		/// </summary>
		[DefaultValue(false)]
		[Documentation("True if the object will be skipped during placement process.  Default: False.  Note: Using an inkspot means the placement machine makes the decision to place/not place at runtime depending on whether it finds the inkspot or not.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Boolean Omit
		{
			get
			{
				return _fieldOmit;
			}
			set
			{
				if (_fieldOmit.Equals(value))
					return; // nothing to do...

				using (var transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
				{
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
                            // If this call throws a communication error, Omit keeps its old value
                            // while the loop retries.
                            GetChannel().set_Omit(OID, ParentId, ServerObjectId, value);
							RollbackManager.Set(_fieldOmit, PropertyId.FiducialPlacement_Omit, this);
							_fieldOmit = value;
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
							Logger.DoLog("FiducialPlacement:bool Omit: Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
					transactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// Cached flag written through set_LocalFid with the same equality skip and ordering.
		/// </summary>
		[DefaultValue(false)]
		[Documentation("True indicates if a fiducial position is assigned to a local fiducial.  Default: False.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Boolean LocalFid
		{
			get
			{
				return _fieldLocalFid;
			}
			set
			{
				if (_fieldLocalFid.Equals(value))
					return; // nothing to do...

				using (var transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
				{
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
                            // Only a successful call reaches the rollback entry and the field
                            // assignment.
                            GetChannel().set_LocalFid(OID, ParentId, ServerObjectId, value);
							RollbackManager.Set(_fieldLocalFid, PropertyId.FiducialPlacement_LocalFid, this);
							_fieldLocalFid = value;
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
							Logger.DoLog("FiducialPlacement:bool LocalFid: Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
					transactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// Cached angle in radians, which AngleDegrees also reads and writes. Equality is an exact
		/// double comparison, so a value differing only in its last bit still causes a server call.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Angle as expressed in radians for offset purposes. Default: 0.0")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double Angle
		{
			get
			{
				return _fieldAngle;
			}
			set
			{
				if (_fieldAngle.Equals(value))
					return; // nothing to do...

				using (var transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
				{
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
                            // The value is sent as received, without normalising the angle into
                            // any range.
                            GetChannel().set_Angle(OID, ParentId, ServerObjectId, value);
							RollbackManager.Set(_fieldAngle, PropertyId.FiducialPlacement_Angle, this);
							_fieldAngle = value;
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
							Logger.DoLog("FiducialPlacement:double Angle: Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
					transactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// Cached flag written through set_PrintOnly with the same equality skip and ordering.
		/// </summary>
		[DefaultValue(false)]
		[Documentation("True indicates that fiducial is for printing purposes only.  Default: False")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Boolean PrintOnly
		{
			get
			{
				return _fieldPrintOnly;
			}
			set
			{
				if (_fieldPrintOnly.Equals(value))
					return; // nothing to do...

				using (var transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
				{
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
                            // The rollback entry below is recorded only after this call returns.
                            GetChannel().set_PrintOnly(OID, ParentId, ServerObjectId, value);
							RollbackManager.Set(_fieldPrintOnly, PropertyId.FiducialPlacement_PrintOnly, this);
							_fieldPrintOnly = value;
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
							Logger.DoLog("FiducialPlacement:bool PrintOnly: Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
					transactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// Cached tolerance; RangeValue(.1, 5) is metadata only, and the setter sends any value,
		/// for example 7.0, to the server unchanged.
		/// </summary>
		[DefaultValue(1.5)]
		[Documentation("Value will only be evaluated if FiducialPlacement is of type fiducial (not inkspot) and if the ToleranceMode is either Limited or AllowMultipleMeasurement.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[RangeValue(.1, 5)]
		public double PositionTolerance
		{
			get
			{
				return _fieldPositionTolerance;
			}
			set
			{
				if (_fieldPositionTolerance.Equals(value))
					return; // nothing to do...

				using (var transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
				{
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
                            // The server's response to an out-of-range value, if any, arrives as
                            // an exception and follows the catch blocks below.
                            GetChannel().set_PositionTolerance(OID, ParentId, ServerObjectId, value);
							RollbackManager.Set(_fieldPositionTolerance, PropertyId.FiducialPlacement_PositionTolerance, this);
							_fieldPositionTolerance = value;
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
							Logger.DoLog("FiducialPlacement:double PositionTolerance: Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
					transactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// Cached flag written through set_PreselectForInitialPositionRecognition with the same
		/// equality skip and ordering.
		/// </summary>
		[DefaultValue(false)]
		[Documentation("Explicitly limit the set of fiducials on a board, that are measured in the first step, in order to determine the board position in the placement area. This might be necessary in case there are fiducial positions existing on a board, that might be not measurable during the production phase. e.g. Fiducails that are covered by components or panels that are not present in the current PCB (work piece holders).")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Boolean PreselectForInitialPositionRecognition
		{
			get
			{
				return _fieldPreselectForInitialPositionRecognition;
			}
			set
			{
				if (_fieldPreselectForInitialPositionRecognition.Equals(value))
					return; // nothing to do...

				using (var transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
				{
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
                            // The field and rollback entry change only after this call succeeds.
                            GetChannel().set_PreselectForInitialPositionRecognition(OID, ParentId, ServerObjectId, value);
							RollbackManager.Set(_fieldPreselectForInitialPositionRecognition, PropertyId.FiducialPlacement_PreselectForInitialPositionRecognition, this);
							_fieldPreselectForInitialPositionRecognition = value;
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
							Logger.DoLog("FiducialPlacement:bool PreselectForInitialPositionRecognition: Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
					transactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// Not cached: each read asks the server, and each write is sent with no equality check or
		/// rollback entry, so assigning the same value twice makes two calls. The Lookup attribute
		/// names PlacementPositionList as the source of choices.
		/// </summary>
		[Lookup("PlacementPositionList")]
		[Model(false)]
		[SPIEditor("Siemens.SiplacePro.Windows.UI.Editors.LookupEditor", "Siemens.SiplacePro.Framework")]
		public string PlacementPositionReference
		{
			get
			{
				// Stays null if the counter runs out before a successful call.
				String strReturn = null; //Initialize return value for built-in types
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
                        // The object is identified by the same triple as every channel call in
                        // this class: OID, ParentId and ServerObjectId.
                        strReturn = GetChannel().get_PlacementPositionReference(OID, ParentId, ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
                        break;

					}
					catch (System.ServiceModel.CommunicationException ce)
					{
                        // On a communication failure strReturn keeps its value, null on the first
                        // attempt, while the helper decides on the retry.
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ce, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException se)
					{
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
                    }
					catch (Exception exception)
					{
						Logger.DoLog("FiducialPlacement:string PlacementPositionReference: Got exception!", Logger.LogLevel.Error, exception);
						throw;
					}
				}
				return strReturn;
			}
			set
			{
				using (var transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
				{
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
							// No local field changes and no rollback entry is recorded for this
							// property.
							GetChannel().set_PlacementPositionReference(OID, ParentId, ServerObjectId, value);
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
							Logger.DoLog("FiducialPlacement:string PlacementPositionReference: Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
					transactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// Read-only list fetched from the server on every access.
		/// </summary>
		[Model(false)]
		public string[] PlacementPositionList
		{
			get
			{
				String[] strReturn = null; //Initialize return value for built-in types
				String[] varReturn = null;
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
                        // varReturn holds the server's array until it is copied below.
                        varReturn = GetChannel().get_PlacementPositionList(OID, ParentId, ServerObjectId);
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
						Logger.DoLog("FiducialPlacement:string [] PlacementPositionList: Got exception!", Logger.LogLevel.Error, exception);
						throw;
					}
				}
				// A null result, from the server or from an exhausted loop, is returned as null;
				// otherwise the items are copied into a new array.
				if (varReturn != null)
				{
					if (strReturn == null)
					{
						var listStrReturn = new List<string>();
						foreach (string varListItem in varReturn)
						{
							listStrReturn.Add(varListItem);
						}
						strReturn = listStrReturn.ToArray();
					}
				}
				return strReturn;
			}
		}
		/// <summary>
		/// Read-only string computed by the server; the DefaultValue attribute does not feed the
		/// getter, which returns null when no call succeeds.
		/// </summary>
		[DefaultValue("Board")]
		[Documentation("returns the owner of the Fiducial (Board, Panel, -----)")]
		[Model(false)]
		public string Assignment
		{
			get
			{
				String strReturn = null; //Initialize return value for built-in types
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
                        // Fetched anew on each read; nothing is cached between calls.
                        strReturn = GetChannel().get_Assignment(OID, ParentId, ServerObjectId);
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
						Logger.DoLog("FiducialPlacement:string Assignment: Got exception!", Logger.LogLevel.Error, exception);
						throw;
					}
				}
				return strReturn;
			}
		}
		/// <summary>
		/// Server-side value with no cache; a read that runs out of attempts returns 0, which
		/// cannot be told apart from a stored 0.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Specify the fiducial offset Y with respect to the Panel Owner's coordinate.")]
		[Model(false)]
		public double PanelOffsetY
		{
			get
			{
				var doubleReturn = default(double); //Initialize return value for built-in and self-built types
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
                        // The offset comes straight from the server on every read.
                        doubleReturn = GetChannel().get_PanelOffsetY(OID, ParentId, ServerObjectId);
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
						Logger.DoLog("FiducialPlacement:double PanelOffsetY: Got exception!", Logger.LogLevel.Error, exception);
						throw;
					}
				}
				return doubleReturn;
			}
			set
			{
				using (var transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
				{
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
							// No equality skip and no rollback entry: the value is sent even if it
							// equals the current one.
							GetChannel().set_PanelOffsetY(OID, ParentId, ServerObjectId, value);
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
							Logger.DoLog("FiducialPlacement:double PanelOffsetY: Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
					transactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// Server-side value handled exactly like PanelOffsetY, with 0 returned when no read
		/// succeeds.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Specify the fiducial offset X with respect to the Panel Owner's coordinate.")]
		[Model(false)]
		public double PanelOffsetX
		{
			get
			{
				var doubleReturn = default(double); //Initialize return value for built-in and self-built types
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
                        doubleReturn = GetChannel().get_PanelOffsetX(OID, ParentId, ServerObjectId);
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
						Logger.DoLog("FiducialPlacement:double PanelOffsetX: Got exception!", Logger.LogLevel.Error, exception);
						throw;
					}
				}
				return doubleReturn;
			}
			set
			{
				using (var transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
				{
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
							// Sent without a local cache or rollback entry.
							GetChannel().set_PanelOffsetX(OID, ParentId, ServerObjectId, value);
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
							Logger.DoLog("FiducialPlacement:double PanelOffsetX: Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
					transactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// Read-only flag computed by the server; false when the counter runs out before a
		/// successful call.
		/// </summary>
		[Model(false)]
		public bool IsBoardOrPanelInkspot
		{
			get
			{
				var boolReturn = default(bool); //Initialize return value for built-in and self-built types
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
                        // Asked again on every read, so repeated checks cost one call each.
                        boolReturn = GetChannel().get_IsBoardOrPanelInkspot(OID, ParentId, ServerObjectId);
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
						Logger.DoLog("FiducialPlacement:bool IsBoardOrPanelInkspot: Got exception!", Logger.LogLevel.Error, exception);
						throw;
					}
				}
				return boolReturn;
			}
		}
		/// <summary>
		/// Read-only flag computed by the server, read on every access, and false when no call
		/// succeeds.
		/// </summary>
		[Model(false)]
		public bool IsInkspot
		{
			get
			{
				var boolReturn = default(bool); //Initialize return value for built-in and self-built types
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
                        boolReturn = GetChannel().get_IsInkspot(OID, ParentId, ServerObjectId);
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
						Logger.DoLog("FiducialPlacement:bool IsInkspot: Got exception!", Logger.LogLevel.Error, exception);
						throw;
					}
				}
				return boolReturn;
			}
		}
		/// <summary>
		/// Pass-through offset; according to its documentation the server may update related
		/// fiducials, while this setter changes no local state in this or any other proxy.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Specify the fiducial offset X and update all related fiducials if this is an Inkspot on a Panel Matrix")]
		[Model(false)]
		public double OffsetX
		{
			get
			{
				var doubleReturn = default(double); //Initialize return value for built-in and self-built types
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
                        // Fetched from the server on every read.
                        doubleReturn = GetChannel().get_OffsetX(OID, ParentId, ServerObjectId);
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
						Logger.DoLog("FiducialPlacement:double OffsetX: Got exception!", Logger.LogLevel.Error, exception);
						throw;
					}
				}
				return doubleReturn;
			}
			set
			{
				using (var transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
				{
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
							// The change is applied only on the server; no field or rollback entry
							// here reflects it.
							GetChannel().set_OffsetX(OID, ParentId, ServerObjectId, value);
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
							Logger.DoLog("FiducialPlacement:double OffsetX: Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
					transactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// Pass-through offset handled exactly like OffsetX.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Specify the fiducial offset Y and update all related fiducials if this is an Inkspot on a Panel Matrix")]
		[Model(false)]
		public double OffsetY
		{
			get
			{
				var doubleReturn = default(double); //Initialize return value for built-in and self-built types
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
                        doubleReturn = GetChannel().get_OffsetY(OID, ParentId, ServerObjectId);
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
						Logger.DoLog("FiducialPlacement:double OffsetY: Got exception!", Logger.LogLevel.Error, exception);
						throw;
					}
				}
				return doubleReturn;
			}
			set
			{
				using (var transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
				{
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
							// Sent without any local cache or rollback entry.
							GetChannel().set_OffsetY(OID, ParentId, ServerObjectId, value);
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
							Logger.DoLog("FiducialPlacement:double OffsetY: Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
					transactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// Reference to the fiducial type, held both as an object and as an OID in the coupler.
		/// </summary>
		[Model(true)]
		public ProxyBizObj.FiducialType FiducialType
		{
			get
			{
				try
				{
					// Resolves lazily only when no object is cached and the coupler holds an OID;
					// otherwise the cached object or null is returned.
					if (_fieldFiducialType == null)
					{
						if (_fieldFiducialTypeId.IsLoaded)
						{
							_fieldFiducialType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProxyBizObj.FiducialType>(SessionInstance, _fieldFiducialTypeId);
						}
					}
					return _fieldFiducialType;
				}
				catch (Exception exception)
				{
					Logger.DoLog("FiducialPlacement:ProxyBiz.FiducialType FiducialType: Got exception!", Logger.LogLevel.Error, exception);
					throw;
				}
			}
			set
			{
				// Skips when the cached object equals the new value, or when there is no reference
				// and null is assigned. With a loaded coupler but no resolved object, even an
				// equal value goes to the server.
				if ((_fieldFiducialType != null && _fieldFiducialType.Equals(value)) || (!_fieldFiducialTypeId.IsLoaded && value == null))
					return; // nothing to do...

				// Runs before the transaction opens, so a failure here leaves no transaction and
				// no server call.
				ValidateObjectSessionInstances(value);
				using (var transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
				{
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
                            if( value != null )
							{
								// Only the OID of the new type is sent.
								GetChannel().set_FiducialTypeRef(OID , ParentId, ServerObjectId, value.OID);
								// The old value is read through the FiducialType getter, which
								// resolves the reference first, so the entry stores an object, as
								// IUndo.Undo expects.
								RollbackManager.Set(FiducialType, PropertyId.FiducialPlacement_FiducialTypeRef, this);
								// OID and object are updated together so the coupler and the
								// cached object stay consistent.
								_fieldFiducialTypeId.SetOID(value.OID, SessionInstance);
								_fieldFiducialType = value;
								
							}
							else
							{
								// Clearing goes through set_FiducialType with null rather than
								// set_FiducialTypeRef.
								GetChannel().set_FiducialType(OID, ParentId, ServerObjectId, null);
								RollbackManager.Set(FiducialType, PropertyId.FiducialPlacement_FiducialTypeRef, this);
								// The coupler is set to 0, the same value Undo writes when it
								// restores a null reference.
								_fieldFiducialTypeId.SetOID(0, SessionInstance);									
								_fieldFiducialType = null;
							}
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
							Logger.DoLog("FiducialPlacement:ProxyBiz.FiducialType FiducialType: Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
					transactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// Cached flag written through set_TeachPosition with the same equality skip and ordering.
		/// </summary>
		[DefaultValue(false)]
		[Documentation("Determines if the exact position of the fiducial  needs to be taught by the station software.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Boolean TeachPosition
		{
			get
			{
				return _fieldTeachPosition;
			}
			set
			{
				if (_fieldTeachPosition.Equals(value))
					return; // nothing to do...

				using (var transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
				{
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
                            // The rollback entry and the field follow only a successful call.
                            GetChannel().set_TeachPosition(OID, ParentId, ServerObjectId, value);
							RollbackManager.Set(_fieldTeachPosition, PropertyId.FiducialPlacement_TeachPosition, this);
							_fieldTeachPosition = value;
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
							Logger.DoLog("FiducialPlacement:bool TeachPosition: Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
					transactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// Cached string that may be null. After a successful change,
		/// OnBusinessRuleCheckSetRefDesignator reloads the owning FiducialList.
		/// </summary>
		[Model(true)]
		public string RefDesignator
		{
			get
			{
				return _fieldRefDesignator;
			}
			set
			{
				// The static string.Equals handles null on either side, so clearing a null
				// designator to null is skipped.
				if (string.Equals(_fieldRefDesignator, value))
					return; // nothing to do...

				using (var transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
				{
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
                            // The server receives the new value before the rollback entry is
                            // recorded.
                            GetChannel().set_RefDesignator(OID, ParentId, ServerObjectId, value);
							RollbackManager.Set(_fieldRefDesignator, PropertyId.FiducialPlacement_RefDesignator, this);
							_fieldRefDesignator = value;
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
							Logger.DoLog("FiducialPlacement:string RefDesignator: Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
					transactionScope.Commit();
				}

				// Runs after Commit, outside the using block; it is not reached when the setter
				// returned early or an exception left the loop.
				OnBusinessRuleCheckSetRefDesignator();
			}
		}
		/// <summary>
		/// Pass-through offset computed and stored on the server; the getter returns 0 when no call
		/// succeeds.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.")]
		[Model(false)]
		public double CalculatedOffsetY
		{
			get
			{
				var doubleReturn = default(double); //Initialize return value for built-in and self-built types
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
                        // Read anew on every access.
                        doubleReturn = GetChannel().get_CalculatedOffsetY(OID, ParentId, ServerObjectId);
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
						Logger.DoLog("FiducialPlacement:double CalculatedOffsetY: Got exception!", Logger.LogLevel.Error, exception);
						throw;
					}
				}
				return doubleReturn;
			}
			set
			{
				using (var transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
				{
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
							// Sent with no equality check and no rollback entry.
							GetChannel().set_CalculatedOffsetY(OID, ParentId, ServerObjectId, value);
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
							Logger.DoLog("FiducialPlacement:double CalculatedOffsetY: Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
					transactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// Pass-through offset handled exactly like CalculatedOffsetY.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.")]
		[Model(false)]
		public double CalculatedOffsetX
		{
			get
			{
				var doubleReturn = default(double); //Initialize return value for built-in and self-built types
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
                        doubleReturn = GetChannel().get_CalculatedOffsetX(OID, ParentId, ServerObjectId);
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
						Logger.DoLog("FiducialPlacement:double CalculatedOffsetX: Got exception!", Logger.LogLevel.Error, exception);
						throw;
					}
				}
				return doubleReturn;
			}
			set
			{
				using (var transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
				{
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
							// Only the server's value changes; nothing is cached locally.
							GetChannel().set_CalculatedOffsetX(OID, ParentId, ServerObjectId, value);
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
							Logger.DoLog("FiducialPlacement:double CalculatedOffsetX: Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
					transactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// Not cached; the enum travels as int in both directions. When no read succeeds, the
		/// getter returns the enum's zero value, not necessarily the value named in the
		/// DefaultValue attribute.
		/// </summary>
		[DefaultValue(ProxyBizTypes.FiducialPositionToleranceMode.UseFieldOfView)]
		[Documentation("Determines how the station will measure a fiducial: Default 'FieldOfView': the station will perform one measurement and use the field of view of the PCB camera to detect the fiducial. In case there are other interfering structures near to the fiducial on the PCB it is possible to reduce the tolerance by setting the ToleranceMode to 'Limited'. In case position of fiducial is very inaccurate, the mode can be switched to 'Allow multiple measurement'. This will trigger a station running station software version 707 or higher to perform several measurements with the PCB camera to cover a larger area.")]
		[Model(false)]
		public ProxyBizTypes.FiducialPositionToleranceMode ToleranceMode
		{
			get
			{
				var varenum_ProxyBizTypes_FiducialPositionToleranceModeReturn = default(ProxyBizTypes.FiducialPositionToleranceMode); //Initialize return value for built-in and self-built types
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
                        // The cast accepts any int, so a number with no named member comes back as
                        // an unnamed enum value.
                        varenum_ProxyBizTypes_FiducialPositionToleranceModeReturn = (ProxyBizTypes.FiducialPositionToleranceMode)GetChannel().get_ToleranceMode_Int(OID, ParentId, ServerObjectId);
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
						Logger.DoLog("FiducialPlacement:ProxyBizTypes.FiducialPositionToleranceMode ToleranceMode: Got exception!", Logger.LogLevel.Error, exception);
						throw;
					}
				}
				return varenum_ProxyBizTypes_FiducialPositionToleranceModeReturn;
			}
			set
			{
				using (var transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
				{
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
							// The enum is converted to its int value before sending, without
							// checking that it is a defined member.
							GetChannel().set_ToleranceMode_Int(OID, ParentId, ServerObjectId, (int)value);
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
							Logger.DoLog("FiducialPlacement:ProxyBizTypes.FiducialPositionToleranceMode ToleranceMode: Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
					transactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// Extended tolerance as a string, read and written through the service each time, with no
		/// conversion on the client.
		/// </summary>
		[Model(false)]
		public string PositionToleranceExt
		{
			get
			{
				String strReturn = null; //Initialize return value for built-in types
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
                        // Null is returned when no call succeeds.
                        strReturn = GetChannel().get_PositionToleranceExt(OID, ParentId, ServerObjectId);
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
						Logger.DoLog("FiducialPlacement:string PositionToleranceExt: Got exception!", Logger.LogLevel.Error, exception);
						throw;
					}
				}
				return strReturn;
			}
			set
			{
				using (var transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
				{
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
							// The string is sent as given, including null.
							GetChannel().set_PositionToleranceExt(OID, ParentId, ServerObjectId, value);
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
							Logger.DoLog("FiducialPlacement:string PositionToleranceExt: Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
					transactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// Double form of the extended tolerance; the property name ends in lowercase 'double'
		/// while the channel methods end in 'Double'.
		/// </summary>
		[Model(false)]
		public double PositionToleranceExtdouble
		{
			get
			{
				var doubleReturn = default(double); //Initialize return value for built-in and self-built types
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
                        // Read from the server on every access; 0 when no call succeeds.
                        doubleReturn = GetChannel().get_PositionToleranceExtDouble(OID, ParentId, ServerObjectId);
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
						Logger.DoLog("FiducialPlacement:double PositionToleranceExtdouble: Got exception!", Logger.LogLevel.Error, exception);
						throw;
					}
				}
				return doubleReturn;
			}
			set
			{
				using (var transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
				{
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
							// Sent with no equality check and no rollback entry, then committed
							// after the loop.
							GetChannel().set_PositionToleranceExtDouble(OID, ParentId, ServerObjectId, value);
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
							Logger.DoLog("FiducialPlacement:double PositionToleranceExtdouble: Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
					transactionScope.Commit();
				}
			}
		}
	}
}
