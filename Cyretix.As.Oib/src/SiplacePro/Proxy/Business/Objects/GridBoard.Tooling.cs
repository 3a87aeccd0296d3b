/*
 * Keeps a set of board settings in local fields and writes each change through to a remote
 * service, and asks that service to count representative panels. Every setter follows the same
 * path: an unchanged value returns at once; otherwise it opens a TransactionScope on the session,
 * takes LockObject, and runs a retry loop that calls the channel, records the old value with
 * RollbackManager, and only then stores the new value. Communication and socket failures go to
 * ReliableChannelHelper and the call is tried again; any other exception is logged and rethrown.
 * Two reference properties keep both a cached object and an ID, and the getter resolves the object
 * lazily from that ID.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Net.Sockets;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	public sealed partial class GridBoard: ServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region Persistence PropertyGetSets for GridBoard

#region Persistence Property UsePlacementsAsFiducials

		/// <summary>
		/// Reads come only from the local field, with no channel call, so the value shown is the
		/// one this proxy last stored or loaded.
		/// </summary>
		[Model(true)]
		[DefaultValue(false)]
		[Documentation("True in the special case when placements should be used as fiducials. Default is false.")]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool UsePlacementsAsFiducials
		{
            get
            {
                return _fieldUsePlacementsAsFiducials;
            }
            set
            {
				// The logging scope also covers the early return for an unchanged value, so every
				// call to the setter runs inside it.
				using (new Log4NetRuntimeContextScope("set_bool UsePlacementsAsFiducials"))
				{
					// An equal value opens no transaction, makes no channel call and adds no
					// rollback entry. For example, setting false while the field is already false
					// returns here.
					if (_fieldUsePlacementsAsFiducials.Equals(value) == true)
					{
						return;
					}

					// The scope is opened before the lock is taken. If an exception escapes the
					// loop, Commit is skipped and the scope is disposed uncommitted.
					using (TransactionScope transactionScopeInstance = new TransactionScope(SessionInstance))
					{
						// The loop body never increments this counter itself. Only the
						// ReliableChannelHelper calls receive it, by reference. So the loop ends
						// on break, on a rethrown exception, or once those calls have raised it to
						// MaxNumberOfRetryAttempts.
						int numberOfRetryAttempts = 0;
						// The lock serialises the channel call and the field update with other
						// locked work on this object. The equality check above runs before the
						// lock is taken.
						lock (LockObject)
						{
							while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
		                            // When the session is marked dead and is not initializing, the
		                            // call is skipped and `continue` re-tests the loop bound with
		                            // whatever counter the helper left. While initializing, the
		                            // call is tried even if the service is marked dead.
		                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
        		                    {
                		                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                        		        continue;
	                            	}

									// The remote write comes first. If it throws, the rollback and
									// assignment below do not run, so the local field keeps its
									// old value.
									GetChannel().set_UsePlacementsAsFiducials_Long(OID_Long, value);
									// The field still holds the old value at this point, so the
									// old value is what gets recorded. Assigning the field first
									// would record the new value instead.
									RollbackManager.Set(_fieldUsePlacementsAsFiducials, PropertyId.GridBoard_UsePlacementsAsFiducials, this);
									_fieldUsePlacementsAsFiducials = value;
	                                // A successful call sets the session-wide alive flag, which
	                                // the check at the top of every loop on this session reads.
	                                SessionInstance.IsServiceAlive = true;
	                                break;
								}
								catch (CommunicationException exception)
		                        {
		                            // No rethrow here, so the while condition decides whether
		                            // another attempt follows.
		                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
		                        }
		                        catch (SocketException exception)
		                        {
		                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
		                        }
		                        catch(Exception e)
		                        {
									// Any other exception is logged and rethrown at once. It
									// leaves the loop and the lock without a retry and skips
									// Commit.
									Logger.DoLog("GridBoard:bool UsePlacementsAsFiducials: Got exception!",
		                                 Logger.LogLevel.Error, e);
		                            throw;
		                        }
							}
						}
						// Reached when the loop exits by break, or when the counter reaches the
						// limit without an exception escaping.
						transactionScopeInstance.Commit();
					}
				}
			}
		}

#endregion Persistence Property UsePlacementsAsFiducials

#region Persistence Property UseCustomWarpage

		/// <summary>
		/// Same write-through pattern as UsePlacementsAsFiducials. This setter touches only this
		/// flag and never reads or changes WarpageMaximum.
		/// </summary>
		[Model(true)]
		[DefaultValue(false)]
		[Documentation("When true, the optimizer will use the custom warpage maximum value instead of a default, when calculating the height limits of the placement head..")]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool UseCustomWarpage
		{
            get
            {
                return _fieldUseCustomWarpage;
            }
            set
            {
				using (new Log4NetRuntimeContextScope("set_bool UseCustomWarpage"))
				{
					if (_fieldUseCustomWarpage.Equals(value) == true)
					{
						return;
					}

					using (TransactionScope transactionScopeInstance = new TransactionScope(SessionInstance))
					{
						int numberOfRetryAttempts = 0;
						lock (LockObject)
						{
							while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
		                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
        		                    {
                		                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                        		        continue;
	                            	}

									// The bool goes to the channel together with this object's
									// OID_Long, which identifies the board on the remote side.
									GetChannel().set_UseCustomWarpage_Long(OID_Long, value);
									RollbackManager.Set(_fieldUseCustomWarpage, PropertyId.GridBoard_UseCustomWarpage, this);
									_fieldUseCustomWarpage = value;
	                                SessionInstance.IsServiceAlive = true;
	                                break;
								}
								catch (CommunicationException exception)
		                        {
		                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
		                        }
		                        catch (SocketException exception)
		                        {
		                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
		                        }
		                        catch(Exception e)
		                        {
									Logger.DoLog("GridBoard:bool UseCustomWarpage: Got exception!",
		                                 Logger.LogLevel.Error, e);
		                            throw;
		                        }
							}
						}
						// The local field changes before this Commit, so a reader holding no lock
						// can see the new value while the scope is still open.
						transactionScopeInstance.Commit();
					}
				}
			}
		}

#endregion Persistence Property UseCustomWarpage

#region Persistence Property WarpageMaximum

		/// <summary>
		/// RangeValue(0,100) and DefaultValue(2) are attributes only. The setter does no range
		/// check and sends any double to the channel as given.
		/// </summary>
		[Model(true)]
		[RangeValue(0,100)]
		[DefaultValue(2)]
		[Documentation("Defines a maximum value of the board warpage.")]
		[PropertyStereoType(PropertyType.Primitive)]
		public double WarpageMaximum
		{
            get
            {
                return _fieldWarpageMaximum;
            }
            set
            {
				using (new Log4NetRuntimeContextScope("set_double WarpageMaximum"))
				{
					// double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0. So
					// setting NaN over NaN, or -0.0 over 0.0, returns without a remote call.
					if (_fieldWarpageMaximum.Equals(value) == true)
					{
						return;
					}

					using (TransactionScope transactionScopeInstance = new TransactionScope(SessionInstance))
					{
						int numberOfRetryAttempts = 0;
						lock (LockObject)
						{
							while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
		                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
        		                    {
                		                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                        		        continue;
	                            	}

									// The double is sent unchanged. For example, setting 2.5 while
									// the field holds 2 sends 2.5, records 2 for rollback, then
									// stores 2.5.
									GetChannel().set_WarpageMaximum_Long(OID_Long, value);
									RollbackManager.Set(_fieldWarpageMaximum, PropertyId.GridBoard_WarpageMaximum, this);
									_fieldWarpageMaximum = value;
	                                SessionInstance.IsServiceAlive = true;
	                                break;
								}
								catch (CommunicationException exception)
		                        {
		                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
		                        }
		                        catch (SocketException exception)
		                        {
		                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
		                        }
		                        catch(Exception e)
		                        {
									Logger.DoLog("GridBoard:double WarpageMaximum: Got exception!",
		                                 Logger.LogLevel.Error, e);
		                            throw;
		                        }
							}
						}
						transactionScopeInstance.Commit();
					}
				}
			}
		}

#endregion Persistence Property WarpageMaximum

#region Persistence Property UseCustomVacuumToolingDelayTime

		/// <summary>
		/// This flag is stored on its own. Setting it neither reads nor writes
		/// CustomVacuumToolingDelayTime, and that property's setter does not check this flag.
		/// </summary>
		[Model(true)]
		[DefaultValue(false)]
		[Documentation("Activates the custom vacuum tooling delay time.")]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool UseCustomVacuumToolingDelayTime
		{
            get
            {
                return _fieldUseCustomVacuumToolingDelayTime;
            }
            set
            {
				using (new Log4NetRuntimeContextScope("set_bool UseCustomVacuumToolingDelayTime"))
				{
					if (_fieldUseCustomVacuumToolingDelayTime.Equals(value) == true)
					{
						return;
					}

					using (TransactionScope transactionScopeInstance = new TransactionScope(SessionInstance))
					{
						int numberOfRetryAttempts = 0;
						lock (LockObject)
						{
							while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
		                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
        		                    {
                		                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                        		        continue;
	                            	}

									// Failures here leave _fieldUseCustomVacuumToolingDelayTime
									// unchanged, as with the other primitive setters.
									GetChannel().set_UseCustomVacuumToolingDelayTime_Long(OID_Long, value);
									RollbackManager.Set(_fieldUseCustomVacuumToolingDelayTime, PropertyId.GridBoard_UseCustomVacuumToolingDelayTime, this);
									_fieldUseCustomVacuumToolingDelayTime = value;
	                                SessionInstance.IsServiceAlive = true;
	                                break;
								}
								catch (CommunicationException exception)
		                        {
		                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
		                        }
		                        catch (SocketException exception)
		                        {
		                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
		                        }
		                        catch(Exception e)
		                        {
									Logger.DoLog("GridBoard:bool UseCustomVacuumToolingDelayTime: Got exception!",
		                                 Logger.LogLevel.Error, e);
		                            throw;
		                        }
							}
						}
						transactionScopeInstance.Commit();
					}
				}
			}
		}

#endregion Persistence Property UseCustomVacuumToolingDelayTime

#region Persistence Property CustomVacuumToolingDelayTime

		/// <summary>
		/// Whole seconds as an int. RangeValue(0,15) and DefaultValue(8) are not enforced in the
		/// setter, so a value such as 20 is sent to the channel as is.
		/// </summary>
		[Model(true)]
		[RangeValue(0,15)]
		[DefaultValue(8)]
		[Documentation("Custom delay time of the vacuum tooling [sec].")]
		[PropertyStereoType(PropertyType.Primitive)]
		public int CustomVacuumToolingDelayTime
		{
            get
            {
                return _fieldCustomVacuumToolingDelayTime;
            }
            set
            {
				using (new Log4NetRuntimeContextScope("set_int CustomVacuumToolingDelayTime"))
				{
					// This is a plain int comparison. Changing 8 to 8 returns here, and 8 to 9
					// goes through the full transaction.
					if (_fieldCustomVacuumToolingDelayTime.Equals(value) == true)
					{
						return;
					}

					using (TransactionScope transactionScopeInstance = new TransactionScope(SessionInstance))
					{
						int numberOfRetryAttempts = 0;
						lock (LockObject)
						{
							while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
		                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
        		                    {
                		                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                        		        continue;
	                            	}

									GetChannel().set_CustomVacuumToolingDelayTime_Long(OID_Long, value);
									RollbackManager.Set(_fieldCustomVacuumToolingDelayTime, PropertyId.GridBoard_CustomVacuumToolingDelayTime, this);
									_fieldCustomVacuumToolingDelayTime = value;
	                                SessionInstance.IsServiceAlive = true;
	                                break;
								}
								catch (CommunicationException exception)
		                        {
		                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
		                        }
		                        catch (SocketException exception)
		                        {
		                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
		                        }
		                        catch(Exception e)
		                        {
									Logger.DoLog("GridBoard:int CustomVacuumToolingDelayTime: Got exception!",
		                                 Logger.LogLevel.Error, e);
		                            throw;
		                        }
							}
						}
						transactionScopeInstance.Commit();
					}
				}
			}
		}

#endregion Persistence Property CustomVacuumToolingDelayTime

#region Persistence Property VariantSpecificStencilImage

		/// <summary>
		/// Backed by two fields: a cached StencilImage object and an ID. The object can be null
		/// while the ID is loaded, until the getter resolves it.
		/// </summary>
		[Model(true)][DefaultValue(null)]
		[Documentation("To be used in case the grid board needs another stencil than the default stencil, which is defined in the printer board. In case this not set, the StencilImage of the PrinterBoard is used.")]
		[PropertyStereoType(PropertyType.Coupler)]
		[SPIEditorAttribute("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")][System.ComponentModel.TypeConverterAttribute( typeof(ExpandableObjectConverter))]
		public StencilImage VariantSpecificStencilImage
		{
            get
            {
				using (new Log4NetRuntimeContextScope("get_ProxyBiz.StencilImage VariantSpecificStencilImage"))
				{
                	try
                	{
		                // Lazy resolution runs only when nothing is cached and an ID is loaded.
		                // The result is cached, so later reads return the same instance without
		                // another lookup.
		                if ((_fieldVariantSpecificStencilImage == null) && (_fieldVariantSpecificStencilImageId.IsLoaded == true))
        		        {
							_fieldVariantSpecificStencilImage = ObjectInstanceHelper.GetOrCreateServerFromCoupler<StencilImage>(SessionInstance,_fieldVariantSpecificStencilImageId);
						}
                    	// Returns null when no ID is loaded, which is how an unset reference
                    	// reads.
                    	return _fieldVariantSpecificStencilImage;
	                }
    	            catch(Exception e)
        	        {  // if we cannot get OID: we will throw an exception
						// The getter logs and rethrows resolution failures, so a caller sees the
						// exception rather than a null.
						Logger.DoLog("GridBoard:ProxyBiz.StencilImage VariantSpecificStencilImage: Got exception!",
		                     Logger.LogLevel.Error, e);
	                    throw;
	                }
				}
            }
            set
            {
				using (new Log4NetRuntimeContextScope("set_ProxyBiz.StencilImage VariantSpecificStencilImage"))
				{
					// Two cases skip the write. The first is when the cached object equals the new
					// value. The second is when no ID is loaded and null is being assigned, i.e.
					// clearing an unset reference. If the ID is loaded but not yet resolved,
					// assigning the same object still goes through the full write.
					if (((_fieldVariantSpecificStencilImage != null) && (_fieldVariantSpecificStencilImage.Equals(value) == true)) ||
						((_fieldVariantSpecificStencilImageId.IsLoaded == false) && (value == null)))
					{
						return;
					}

					// Runs before the transaction is opened, so anything it throws leaves before
					// any channel call or rollback entry.
					ValidateObjectSessionInstances(value);

					using (TransactionScope transactionScopeInstance = new TransactionScope(SessionInstance))
					{
						int numberOfRetryAttempts = 0;
						lock (LockObject)
						{
							while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
		                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
        		                    {
                		                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                        		        continue;
	                            	}

									// Assigning an object and clearing use different channel
									// methods: the Ref variant takes the target's OID, and the
									// other takes null.
									if (value != null)
									{
										// The target's OID_Long is passed as a nullable long to
										// the Ref method, with this board's own OID identifying
										// which board to change.
										GetChannel().set_VariantSpecificStencilImageRef_Long(OID_Long, (long?)value.OID_Long);
										// The local ID is updated to the target's OID before the
										// rollback entry is made, so the ID already points at the
										// new object when the old one is recorded.
										_fieldVariantSpecificStencilImageId.SetOID(value.OID_Long, SessionInstance);
										// The cached object is recorded, not the ID. If the getter
										// has never resolved the reference, the recorded old value
										// here is null.
										RollbackManager.Set(_fieldVariantSpecificStencilImage, PropertyId.GridBoard_VariantSpecificStencilImageRef, this);
										_fieldVariantSpecificStencilImage = value;
									}
									else
									{
										// Clearing sends null through the non-Ref channel method.
										GetChannel().set_VariantSpecificStencilImage_Long(OID_Long, null);
										// An OID of 0 is what this setter stores in the ID field
										// for a cleared reference.
										_fieldVariantSpecificStencilImageId.SetOID(0, SessionInstance);
										RollbackManager.Set(_fieldVariantSpecificStencilImage, PropertyId.GridBoard_VariantSpecificStencilImageRef, this);
										_fieldVariantSpecificStencilImage = null;
									}
	                                // Reached by both branches, so success on either path marks
	                                // the session alive.
	                                SessionInstance.IsServiceAlive = true;
	                                break;
								}
								catch (CommunicationException exception)
		                        {
		                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
		                        }
		                        catch (SocketException exception)
		                        {
		                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
		                        }
		                        catch(Exception e)
		                        {
									Logger.DoLog("GridBoard:ProxyBiz.StencilImage VariantSpecificStencilImage: Got exception!",
		                                 Logger.LogLevel.Error, e);
		                            throw;
		                        }
							}
						}
						transactionScopeInstance.Commit();
					}
				}
			}
		}

#endregion Persistence Property VariantSpecificStencilImage

#region Persistence Property ConveyorSupportTool

		/// <summary>
		/// Same two-field reference pattern as VariantSpecificStencilImage, holding a
		/// ConveyorSupportToolType.
		/// </summary>
		[Model(true)][DefaultValue(null)]
		[Documentation("A conveyor support tool which can be used to produce this GridBoard.")]
		[PropertyStereoType(PropertyType.Coupler)]
		[SPIEditorAttribute("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")][System.ComponentModel.TypeConverterAttribute( typeof(ExpandableObjectConverter))]
		public ConveyorSupportToolType ConveyorSupportTool
		{
            get
            {
				using (new Log4NetRuntimeContextScope("get_ProxyBiz.ConveyorSupportToolType ConveyorSupportTool"))
				{
                	try
                	{
		                // As with the stencil image, the lookup runs only for an unresolved,
		                // loaded ID, and the resolved object is kept for later reads.
		                if ((_fieldConveyorSupportTool == null) && (_fieldConveyorSupportToolId.IsLoaded == true))
        		        {
							_fieldConveyorSupportTool = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ConveyorSupportToolType>(SessionInstance,_fieldConveyorSupportToolId);
						}
                    	return _fieldConveyorSupportTool;
	                }
    	            catch(Exception e)
        	        {  // if we cannot get OID: we will throw an exception
						Logger.DoLog("GridBoard:ProxyBiz.ConveyorSupportToolType ConveyorSupportTool: Got exception!",
		                     Logger.LogLevel.Error, e);
	                    throw;
	                }
				}
            }
            set
            {
				using (new Log4NetRuntimeContextScope("set_ProxyBiz.ConveyorSupportToolType ConveyorSupportTool"))
				{
					// Clearing an already unset tool returns here, as does assigning an object
					// equal to the cached one.
					if (((_fieldConveyorSupportTool != null) && (_fieldConveyorSupportTool.Equals(value) == true)) ||
						((_fieldConveyorSupportToolId.IsLoaded == false) && (value == null)))
					{
						return;
					}

					// Called on null as well, because the null-clearing path also reaches this
					// line.
					ValidateObjectSessionInstances(value);

					using (TransactionScope transactionScopeInstance = new TransactionScope(SessionInstance))
					{
						int numberOfRetryAttempts = 0;
						lock (LockObject)
						{
							while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
		                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
        		                    {
                		                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                        		        continue;
	                            	}

									if (value != null)
									{
										// Only the object's OID crosses the channel; the object
										// itself is then cached locally below.
										GetChannel().set_ConveyorSupportToolRef_Long(OID_Long, (long?)value.OID_Long);
										_fieldConveyorSupportToolId.SetOID(value.OID_Long, SessionInstance);
										RollbackManager.Set(_fieldConveyorSupportTool, PropertyId.GridBoard_ConveyorSupportToolRef, this);
										_fieldConveyorSupportTool = value;
									}
									else
									{
										// Clearing goes through the non-Ref channel method with
										// null, followed by an ID of 0 and a null cache.
										GetChannel().set_ConveyorSupportTool_Long(OID_Long, null);
										_fieldConveyorSupportToolId.SetOID(0, SessionInstance);
										RollbackManager.Set(_fieldConveyorSupportTool, PropertyId.GridBoard_ConveyorSupportToolRef, this);
										_fieldConveyorSupportTool = null;
									}
	                                SessionInstance.IsServiceAlive = true;
	                                break;
								}
								catch (CommunicationException exception)
		                        {
		                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
		                        }
		                        catch (SocketException exception)
		                        {
		                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
		                        }
		                        catch(Exception e)
		                        {
									Logger.DoLog("GridBoard:ProxyBiz.ConveyorSupportToolType ConveyorSupportTool: Got exception!",
		                                 Logger.LogLevel.Error, e);
		                            throw;
		                        }
							}
						}
						transactionScopeInstance.Commit();
					}
				}
			}
		}

#endregion Persistence Property ConveyorSupportTool

#region Persistence Property ConveyorSupportToolMode

		/// <summary>
		/// A bitset held as one int. Equality is checked on the whole int, so changing any single
		/// bit, for example 1 to 3, counts as a change and is written through.
		/// </summary>
		[Model(true)]
		[DefaultValue(1)]
		[Documentation("Bitset of the modes in which a conveyor support tool should be used.")]
		[PropertyStereoType(PropertyType.Primitive)]
		public int ConveyorSupportToolMode
		{
            get
            {
                return _fieldConveyorSupportToolMode;
            }
            set
            {
				using (new Log4NetRuntimeContextScope("set_int ConveyorSupportToolMode"))
				{
					if (_fieldConveyorSupportToolMode.Equals(value) == true)
					{
						return;
					}

					using (TransactionScope transactionScopeInstance = new TransactionScope(SessionInstance))
					{
						int numberOfRetryAttempts = 0;
						lock (LockObject)
						{
							while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
		                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
        		                    {
                		                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                        		        continue;
	                            	}

									// The whole int is sent in one call. There is no per-bit
									// update, so callers must combine bits themselves before
									// assigning.
									GetChannel().set_ConveyorSupportToolMode_Long(OID_Long, value);
									RollbackManager.Set(_fieldConveyorSupportToolMode, PropertyId.GridBoard_ConveyorSupportToolMode, this);
									_fieldConveyorSupportToolMode = value;
	                                SessionInstance.IsServiceAlive = true;
	                                break;
								}
								catch (CommunicationException exception)
		                        {
		                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
		                        }
		                        catch (SocketException exception)
		                        {
		                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
		                        }
		                        catch(Exception e)
		                        {
									Logger.DoLog("GridBoard:int ConveyorSupportToolMode: Got exception!",
		                                 Logger.LogLevel.Error, e);
		                            throw;
		                        }
							}
						}
						transactionScopeInstance.Commit();
					}
				}
			}
		}

#endregion Persistence Property ConveyorSupportToolMode

#region Persistence Property BoardHoles

		/// <summary>
		/// Read-only, so the collection instance itself cannot be replaced through this property.
		/// The getter makes no channel call and takes no lock. Adding or removing holes goes
		/// through the returned ListProxy, not through code here.
		/// </summary>
		[Model(true)]
		[Documentation("List of holes in the board.")]
		[CollectionType("BoardHole", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.BoardHoleCollection_Token1)]
		[PropertyStereoType(PropertyType.Collection)]
		[System.ComponentModel.TypeConverterAttribute( typeof(ExpandableObjectConverter))]
		public ListProxy<BoardHole> BoardHoles
		{
            get
            {
                return _fieldBoardHoles;
            }
		}

#endregion Persistence Property BoardHoles

#region Persistence Property SpecialBoardHandlingData

		/// <summary>
		/// Returns the same composite instance on every read. Its own members carry any changes,
		/// since this property has no setter.
		/// </summary>
		[Model(true)]
		[Documentation("Contains parameters of special processes concerning the board (side).")]
		[PropertyStereoType(PropertyType.Composite)]
		[System.ComponentModel.TypeConverterAttribute( typeof(ExpandableObjectConverter))]
		public SpecialBoardHandlingData SpecialBoardHandlingData
		{
            get
            {
                return _fieldSpecialBoardHandlingData;
            }
		}

#endregion Persistence Property SpecialBoardHandlingData

		#endregion // Persistence PropertyGetSets for GridBoard


#region Methods
		/// <summary>
		/// Asks the remote side for the count and returns it. Nothing local is written, so there is
		/// no TransactionScope and no rollback entry, unlike the setters.
		/// </summary>
		public int CalculateCountOfRepresentativePanels()
        {
			using (new Log4NetRuntimeContextScope("CalculateCountOfRepresentativePanels_Long"))
			{
                try
                {
                    // Starts at 0 and changes only on a successful call. If the loop ends because
                    // the attempts run out, 0 is returned, the same as a genuine count of zero.
                    int returnValue = 0;
	                int numberOfRetryAttempts = 0;
        	        // The whole retry loop runs under the lock, so a setter on this object cannot
        	        // interleave with the count request.
        	        lock (LockObject)
                	{
                	    while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
	                    {
        	                try
							{
	                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
        	                    {
                	                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                        	        continue;
                            	}

								// A successful call sets the result and marks the session alive
								// before the break.
								returnValue = GetChannel().CalculateCountOfRepresentativePanels_Long(OID_Long);
	                            SessionInstance.IsServiceAlive = true;
        	                    break;
							}			
							catch (CommunicationException exception)
			                {
			                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
			                }
        	                catch (SocketException exception)
			                {
                        	    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
                        	}
						}
					}
					// Returned after the lock is released, whether the loop ended by break or by
					// reaching the retry limit.
					return returnValue;
	            }
    	        catch(Exception e)
        	    {
					// This catch wraps the lock and the loop, so it also logs anything thrown by
					// the ReliableChannelHelper calls before rethrowing.
					Logger.DoLog("GridBoard.CalculateCountOfRepresentativePanels(): Got exception!",
		                 Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }
#endregion Methods
	} // partial class GridBoard
} // namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
