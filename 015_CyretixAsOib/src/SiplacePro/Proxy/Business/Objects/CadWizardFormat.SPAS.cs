/*
 * Keeps a client-side cache of a server object's integer, string and RotationDirection settings
 * and writes every change through to that object, which is identified by OID_Long. Each getter
 * returns its cached field. Each setter skips values equal to the cache. Otherwise, inside a
 * TransactionScope and a lock on LockObject, it calls the matching channel method and retries on
 * communication and socket errors through ReliableChannelHelper. Only after that call returns does
 * it hand the old value to RollbackManager, overwrite the cache and mark the service alive; the
 * scope is committed after the loop.
 */
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Proxy for server biztype CadWizardFormat
	/// </summary>
	public sealed partial class CadWizardFormat : ServerObjectBase, IDeserializationCallback
	{
		#region Properties, Indexers

		/// <summary>
		/// Gets or sets ComponentPos
		/// 
		/// </summary>
		[DefaultValue(0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Column position of component data in CAD file to be imported.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(PropertyType.Primitive)]
		public int ComponentPos
		{
			// The getter makes no server call and returns only the cached field, so reading it
			// cannot fail on a lost connection.
			get
			{
				return _fieldComponentPos;
			}
			// The setter pattern below is repeated for every property in this class, so a change
			// to one usually has to be copied to all of them to keep them behaving alike.
			set
			{
				// The context scope wraps the whole setter, including the early return. The using
				// block disposes it on every exit, whether normal or by exception.
				using (new Log4NetRuntimeContextScope("set_int ComponentPos"))
				{
					// Unchanged values return early. Setting ComponentPos to 4 when the cache
					// already holds 4 makes no server call, opens no transaction and records
					// nothing for rollback.
					if (_fieldComponentPos.Equals(value))
					{
						return;
					}
					// The transaction scope is opened before the lock is taken. It is committed
					// only on the normal path, so an exception rethrown from the loop disposes it
					// uncommitted.
					using (var scope = new TransactionScope(SessionInstance))
					{
						// num is the attempt counter. The ReliableChannelHelper calls receive it
						// by ref, and the loop condition is the only place it is compared to the
						// session's limit.
						var num = 0;
						// Locking LockObject serialises this setter with any other code that locks
						// the same object. Two threads therefore cannot interleave the server
						// call, the rollback record and the field write.
						lock (LockObject)
						{
							// With a limit of 3, the body keeps running only while num stays below
							// 3. Nothing in this loop increments num itself, so the loop ends
							// either by a successful break or by the helpers changing num through
							// ref.
							while (num < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									// When the session reports the service as not alive and it is
									// not initialising, no server call is attempted. The helper is
									// asked to check liveness instead.
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num);
										// continue skips the server call and re-tests num. The
										// next pass then either makes the call, if liveness was
										// restored or initialisation began, or checks again.
										continue;
									}
									// The server call comes first. If it throws, neither the
									// rollback record nor the cached field is touched, so local
									// state keeps the old value.
									GetChannel().set_ComponentPos_Long(OID_Long, value);
									{
										// This runs only after the server accepted the value and
										// before the field is overwritten. RollbackManager
										// therefore receives the old value, together with the
										// property id and this object.
										RollbackManager.Set(_fieldComponentPos, PropertyId.CadWizardFormat_ComponentPos, this);
										}
									_fieldComponentPos = value;
									// A completed call is taken as proof that the service is
									// reachable, which lets later setters skip the liveness check
									// above.
									SessionInstance.IsServiceAlive = true;
									// break leaves the retry loop after exactly one successful
									// server call.
									break;
								}
								catch (System.ServiceModel.CommunicationException cex)
								{
									// Communication failures go to the helper with num by ref, and
									// the loop then re-tests the limit, so the call may be
									// attempted again.
									ReliableChannelHelper.HandleCommunicationError(ref num, cex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException sockEx)
								{
									// Socket failures take the same retry path as communication
									// failures.
									ReliableChannelHelper.HandleCommunicationError(ref num, sockEx, SessionInstance);
								}
								catch (System.Exception e)
								{
									// Any other exception ends the retry loop at once; it is
									// logged under the property's name and rethrown.
									Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat:int ComponentPos: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
									// throw; keeps the original stack trace. Leaving the using
									// blocks releases the lock and disposes the transaction scope
									// without Commit.
									throw;
								}
							}
						}
						// Commit is reached whenever the loop exits without an exception: either
						// through break after a successful call, or because num reached the retry
						// limit.
						scope.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets PackageFormPos
		/// 
		/// </summary>
		[DefaultValue(0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Column position of package form (also called component shape) data in CAD file to be imported.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(PropertyType.Primitive)]
		public int PackageFormPos
		{
			get
			{
				return _fieldPackageFormPos;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_int PackageFormPos"))
				{
					// int.Equals compares by value, so the early return happens exactly when the
					// new number equals the cached one.
					if (_fieldPackageFormPos.Equals(value))
					{
						return;
					}
					using (var scope = new TransactionScope(SessionInstance))
					{
						var num = 0;
						lock (LockObject)
						{
							while (num < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num);
										continue;
									}
									// set_PackageFormPos_Long receives OID_Long and the plain int.
									// The proxy does not range-check the value, so zero or
									// negative positions reach the server unchanged.
									GetChannel().set_PackageFormPos_Long(OID_Long, value);
									{
										// The PropertyId passed here must name this property. A
										// copied setter with the wrong id would file rollback
										// entries under another property.
										RollbackManager.Set(_fieldPackageFormPos, PropertyId.CadWizardFormat_PackageFormPos, this);
										}
									// The cache is updated only after both the server call and the
									// rollback record succeed.
									_fieldPackageFormPos = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (System.ServiceModel.CommunicationException cex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref num, cex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException sockEx)
								{
									ReliableChannelHelper.HandleCommunicationError(ref num, sockEx, SessionInstance);
								}
								catch (System.Exception e)
								{
									Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat:int PackageFormPos: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
									throw;
								}
							}
						}
						scope.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets XPosition
		/// 
		/// </summary>
		[DefaultValue(0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("X coordinates of placement data imported from a CAD file.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(PropertyType.Primitive)]
		public int XPosition
		{
			get
			{
				return _fieldXPosition;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_int XPosition"))
				{
					// Repeating the current X value is a no-op, with no transaction and no lock
					// taken.
					if (_fieldXPosition.Equals(value))
					{
						return;
					}
					using (var scope = new TransactionScope(SessionInstance))
					{
						var num = 0;
						lock (LockObject)
						{
							while (num < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									// The liveness test is repeated on every pass. A service
									// marked not alive by an earlier failure in any setter of this
									// session is therefore checked before this one tries to write.
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num);
										continue;
									}
									GetChannel().set_XPosition_Long(OID_Long, value);
									{
										RollbackManager.Set(_fieldXPosition, PropertyId.CadWizardFormat_XPosition, this);
										}
									// The field is written only on the successful path inside the
									// try. After a rethrown exception, or when the attempts run
									// out, XPosition keeps returning the old value.
									_fieldXPosition = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (System.ServiceModel.CommunicationException cex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref num, cex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException sockEx)
								{
									ReliableChannelHelper.HandleCommunicationError(ref num, sockEx, SessionInstance);
								}
								catch (System.Exception e)
								{
									Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat:int XPosition: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
									throw;
								}
							}
						}
						scope.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets YPosition
		/// 
		/// </summary>
		[DefaultValue(0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Y coordinates of placement data imported from a CAD file.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(PropertyType.Primitive)]
		public int YPosition
		{
			get
			{
				return _fieldYPosition;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_int YPosition"))
				{
					if (_fieldYPosition.Equals(value))
					{
						return;
					}
					// Each set opens and commits its own TransactionScope, so setting XPosition
					// and then YPosition goes through two separate scopes.
					using (var scope = new TransactionScope(SessionInstance))
					{
						var num = 0;
						lock (LockObject)
						{
							while (num < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num);
										continue;
									}
									// The value goes to its own channel method,
									// set_YPosition_Long. Swapping it with the X call would write
									// the coordinate to the wrong server property.
									GetChannel().set_YPosition_Long(OID_Long, value);
									{
										RollbackManager.Set(_fieldYPosition, PropertyId.CadWizardFormat_YPosition, this);
										}
									// Only this field changes here; XPosition's cache is not
									// touched when Y is set.
									_fieldYPosition = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (System.ServiceModel.CommunicationException cex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref num, cex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException sockEx)
								{
									ReliableChannelHelper.HandleCommunicationError(ref num, sockEx, SessionInstance);
								}
								catch (System.Exception e)
								{
									Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat:int YPosition: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
									throw;
								}
							}
						}
						scope.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets AnglePosition
		/// 
		/// </summary>
		[DefaultValue(0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Angle of placement data imported from a CAD file.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(PropertyType.Primitive)]
		public int AnglePosition
		{
			get
			{
				return _fieldAnglePosition;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_int AnglePosition"))
				{
					if (_fieldAnglePosition.Equals(value))
					{
						return;
					}
					using (var scope = new TransactionScope(SessionInstance))
					{
						var num = 0;
						lock (LockObject)
						{
							while (num < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num);
										continue;
									}
									// The angle is sent as the same int type as the column
									// positions. The proxy applies no unit conversion or
									// normalisation, so 370 is sent as 370.
									GetChannel().set_AnglePosition_Long(OID_Long, value);
									{
										// The old angle is recorded under the AnglePosition
										// property id, after the server has accepted the new one.
										RollbackManager.Set(_fieldAnglePosition, PropertyId.CadWizardFormat_AnglePosition, this);
										}
									_fieldAnglePosition = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (System.ServiceModel.CommunicationException cex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref num, cex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException sockEx)
								{
									ReliableChannelHelper.HandleCommunicationError(ref num, sockEx, SessionInstance);
								}
								catch (System.Exception e)
								{
									Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat:int AnglePosition: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
									// Rethrowing here means a non-communication failure is not
									// retried even if attempts remain, e.g. when num is still 0.
									throw;
								}
							}
						}
						scope.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets SidePos
		/// 
		/// </summary>
		[DefaultValue(0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Column position of BoardSide data in CAD file to be imported.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(PropertyType.Primitive)]
		public int SidePos
		{
			get
			{
				return _fieldSidePos;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_int SidePos"))
				{
					if (_fieldSidePos.Equals(value))
					{
						return;
					}
					using (var scope = new TransactionScope(SessionInstance))
					{
						var num = 0;
						lock (LockObject)
						{
							while (num < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num);
										// When the liveness check does not restore the service,
										// this path repeats without ever calling set_SidePos_Long.
										continue;
									}
									GetChannel().set_SidePos_Long(OID_Long, value);
									{
										// The rollback entry uses the cached SidePos from before
										// this set, because the field is still unchanged at this
										// point.
										RollbackManager.Set(_fieldSidePos, PropertyId.CadWizardFormat_SidePos, this);
										}
									_fieldSidePos = value;
									// Setting IsServiceAlive here affects the whole session, not
									// just this object, since it is a session property.
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (System.ServiceModel.CommunicationException cex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref num, cex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException sockEx)
								{
									ReliableChannelHelper.HandleCommunicationError(ref num, sockEx, SessionInstance);
								}
								catch (System.Exception e)
								{
									Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat:int SidePos: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
									throw;
								}
							}
						}
						scope.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets CommentPos
		/// 
		/// </summary>
		[DefaultValue(0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Column position of user comments in CAD file to be imported.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(PropertyType.Primitive)]
		public int CommentPos
		{
			get
			{
				return _fieldCommentPos;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_int CommentPos"))
				{
					if (_fieldCommentPos.Equals(value))
					{
						// A value equal to the cached CommentPos leaves both the server and
						// RollbackManager untouched.
						return;
					}
					using (var scope = new TransactionScope(SessionInstance))
					{
						var num = 0;
						lock (LockObject)
						{
							while (num < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num);
										continue;
									}
									// The lock is still held during this remote call, so other
									// code locking LockObject waits for the round trip and any
									// retries.
									GetChannel().set_CommentPos_Long(OID_Long, value);
									{
										RollbackManager.Set(_fieldCommentPos, PropertyId.CadWizardFormat_CommentPos, this);
										}
									_fieldCommentPos = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (System.ServiceModel.CommunicationException cex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref num, cex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException sockEx)
								{
									ReliableChannelHelper.HandleCommunicationError(ref num, sockEx, SessionInstance);
								}
								catch (System.Exception e)
								{
									Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat:int CommentPos: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
									throw;
								}
							}
						}
						// This commit covers only the CommentPos change made in this call.
						scope.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets TopName
		/// 
		/// </summary>
		[RangeValue(50)]
		[DefaultValue("")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Name of a placement list associated with the topside of a board from an imported CAD file.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(PropertyType.Primitive)]
		public string TopName
		{
			get
			{
				return _fieldTopName;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_string TopName"))
				{
					// string.Equals with a string argument compares ordinally and
					// case-sensitively. Changing "Top" to "top" therefore counts as a change and
					// goes to the server.
					if (_fieldTopName.Equals(value))
					{
						return;
					}
					using (var scope = new TransactionScope(SessionInstance))
					{
						var num = 0;
						lock (LockObject)
						{
							while (num < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num);
										continue;
									}
									// The name is passed exactly as given. The proxy does not trim
									// it, and it does not check its length itself.
									GetChannel().set_TopName_Long(OID_Long, value);
									{
										RollbackManager.Set(_fieldTopName, PropertyId.CadWizardFormat_TopName, this);
										}
									// Replacing the cached reference with the caller's string
									// happens only after the server call and rollback record
									// succeed.
									_fieldTopName = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (System.ServiceModel.CommunicationException cex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref num, cex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException sockEx)
								{
									ReliableChannelHelper.HandleCommunicationError(ref num, sockEx, SessionInstance);
								}
								catch (System.Exception e)
								{
									Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat:string TopName: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
									// The log text names the property and its string type, which
									// ties an error entry to this setter.
									throw;
								}
							}
						}
						scope.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets BottomName
		/// 
		/// </summary>
		[RangeValue(50)]
		[DefaultValue("")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Name of a placement list associated with the bottom side of a Board from an imported CAD file (not all Boards have bottom sides).")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(PropertyType.Primitive)]
		public string BottomName
		{
			get
			{
				return _fieldBottomName;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_string BottomName"))
				{
					// The early return uses the same ordinal, case-sensitive comparison as
					// TopName.
					if (_fieldBottomName.Equals(value))
					{
						return;
					}
					using (var scope = new TransactionScope(SessionInstance))
					{
						var num = 0;
						lock (LockObject)
						{
							while (num < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num);
										continue;
									}
									// The bottom-side name has its own channel method and
									// PropertyId, so top and bottom names are rolled back
									// independently.
									GetChannel().set_BottomName_Long(OID_Long, value);
									{
										RollbackManager.Set(_fieldBottomName, PropertyId.CadWizardFormat_BottomName, this);
										}
									_fieldBottomName = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (System.ServiceModel.CommunicationException cex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref num, cex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException sockEx)
								{
									ReliableChannelHelper.HandleCommunicationError(ref num, sockEx, SessionInstance);
								}
								catch (System.Exception e)
								{
									Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat:string BottomName: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
									throw;
								}
							}
						}
						// Setting both names means two commits, one for each setter call.
						scope.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets TopRotateDirection
		/// 
		/// </summary>
		[DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.RotationDirection.Counterclockwise)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Corrective rotation required to translate placement list rotation values for the topside of a board imported via CAD file to SIPLACE Pro.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(PropertyType.Primitive)]
		public RotationDirection TopRotateDirection
		{
			get
			{
				return _fieldTopRotateDirection;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.RotationDirection TopRotateDirection"))
				{
					// Enum Equals compares the underlying values, so assigning the current
					// direction again returns early, just as for the numeric properties.
					if (_fieldTopRotateDirection.Equals(value))
					{
						return;
					}
					using (var scope = new TransactionScope(SessionInstance))
					{
						var num = 0;
						lock (LockObject)
						{
							while (num < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num);
										continue;
									}
									// The channel takes the enum as its underlying int, hence the
									// _Int_ method and the explicit cast. Any value of the enum
									// type is sent as its number, whether or not it has a name.
									GetChannel().set_TopRotateDirection_Int_Long(OID_Long, (int) value);
									{
										// RollbackManager receives the enum value itself, not the
										// int sent to the server.
										RollbackManager.Set(_fieldTopRotateDirection, PropertyId.CadWizardFormat_TopRotateDirection, this);
										}
									// The cache keeps the typed enum, so the getter returns a
									// RotationDirection without converting from int.
									_fieldTopRotateDirection = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (System.ServiceModel.CommunicationException cex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref num, cex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException sockEx)
								{
									ReliableChannelHelper.HandleCommunicationError(ref num, sockEx, SessionInstance);
								}
								catch (System.Exception e)
								{
									Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat:ProxyBizTypes.RotationDirection TopRotateDirection: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
									throw;
								}
							}
						}
						scope.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets BottomRotateDirection
		/// 
		/// </summary>
		[DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.RotationDirection.Clockwise)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Corrective rotation required to translate placement list rotation values for the bottom side of a Board imported via CAD file to SIPLACE Pro (not all Boards have bottom sides).")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(PropertyType.Primitive)]
		public RotationDirection BottomRotateDirection
		{
			get
			{
				return _fieldBottomRotateDirection;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.RotationDirection BottomRotateDirection"))
				{
					// Assigning the direction already cached skips the whole write path.
					if (_fieldBottomRotateDirection.Equals(value))
					{
						return;
					}
					using (var scope = new TransactionScope(SessionInstance))
					{
						var num = 0;
						lock (LockObject)
						{
							while (num < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num);
										continue;
									}
									// This is the same int conversion as for the top side, sent
									// through the bottom-side channel method.
									GetChannel().set_BottomRotateDirection_Int_Long(OID_Long, (int) value);
									{
										RollbackManager.Set(_fieldBottomRotateDirection, PropertyId.CadWizardFormat_BottomRotateDirection, this);
										}
									// A failed or exhausted write leaves the previous bottom
									// direction cached.
									_fieldBottomRotateDirection = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (System.ServiceModel.CommunicationException cex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref num, cex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException sockEx)
								{
									ReliableChannelHelper.HandleCommunicationError(ref num, sockEx, SessionInstance);
								}
								catch (System.Exception e)
								{
									Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat:ProxyBizTypes.RotationDirection BottomRotateDirection: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
									throw;
								}
							}
						}
						// The bottom direction is committed separately from the top direction,
						// even when both are set one after the other.
						scope.Commit();
					}
				}
			}
		}

		#endregion

	}
}
