/*
 * Keeps a client-side copy of a grid board's board-level settings and sends each scalar change to
 * a remote service. Each getter returns its cached field, and each setter skips unchanged values,
 * opens a TransactionScope on the session, and under LockObject retries the remote set call until
 * it succeeds or the session's retry limit ends the loop. Only after the channel call returns does
 * a setter record the old value with RollbackManager and overwrite the cache, so the undo record
 * and the cached field change together. The collection properties expose DictionaryProxy or
 * FiducialList instances with no setter, and all setters share the session's IsServiceAlive flag
 * and retry limit.
 */
using System.Xml.Serialization;
using System;
using System.ComponentModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Bl = Cyretix.As.Oib.SiplacePro.Proxy.Business;
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Newtonsoft.Json;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.Common.Utilities;
using System.ServiceModel.Description;
using System.ServiceModel.Configuration;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// This business class defines the board level settings for a grid board type.
	/// </summary>
	public sealed partial class GridBoard : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
	{
		/// <summary>
		/// Flag for reading the PCB barcode into traceability data; its setter is the template
		/// every other scalar setter in this class repeats, differing only in the channel method,
		/// the PropertyId and the log text.
		/// </summary>
		[System.ComponentModel.DefaultValue(false)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("If the flag is set, the individual PCB barcode is to be read and written to the traceability data at the station. In case the PCB barcode couldn\'t be read the manual PCB barcode dialog is shown at the station")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public bool RequiresPCBBarcodeForTraceability
		{
			get
			{
				// Reads only the local field; no channel call is made, so the value is whatever
				// the last successful setter or other code in the class stored.
				return this._fieldRequiresPCBBarcodeForTraceability;
			}
			set
			{
				// The runtime context scope wraps the whole setter body, including the early
				// return below, and is disposed on every exit path.
				using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_bool RequiresPCBBarcodeForTraceability"))
				{
					// An unchanged value returns before any transaction, lock or remote call, so
					// no rollback entry is created; setting true while the field is already true
					// does nothing at all.
					if (this._fieldRequiresPCBBarcodeForTraceability.Equals(value))
					{
						return;
					}
					// The transaction is opened outside the lock and is committed only if control
					// reaches the end of this block; an exception rethrown from the loop disposes
					// it without Commit.
					using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScopeInstance = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
					{
						// The attempt counter is local to this call and is passed by reference to
						// the helper methods, so any count they add is what bounds the loop below.
						int curAttempts = 0;
						// Holding LockObject for the whole retry loop means two setters on the
						// same object cannot interleave their channel call, rollback record and
						// field update.
						lock (this.LockObject)
						{
							// If MaxNumberOfRetryAttempts is zero or less the body never runs: no
							// remote call, no rollback record, and the field keeps its old value.
							while (curAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									// When the session is marked not alive the set is not
									// attempted this pass; while the session is initializing the
									// call goes through even if IsServiceAlive is false.
									if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
									{
										// Delegates the liveness check to the helper and then
										// loops again, so the set itself is tried on a later pass
										// once the session reports alive or initializing.
										Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref curAttempts);
									}
									else
									{
										// The remote call comes first: if it throws, neither the
										// rollback record nor the cached field has been touched,
										// so local state still matches the last value the server
										// accepted.
										this.GetChannel().set_RequiresPCBBarcodeForTraceability_Long(this.OID_Long, value);
										// Passes the old value, read before the assignment on the
										// next line, so the rollback entry can restore it;
										// swapping these two lines would record the new value
										// instead.
										this.RollbackManager.Set(this._fieldRequiresPCBBarcodeForTraceability, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridBoard_RequiresPCBBarcodeForTraceability, this);
										this._fieldRequiresPCBBarcodeForTraceability = value;
										// A successful call proves the service reachable, so the
										// shared session flag is set and later setters skip the
										// liveness check.
										this.SessionInstance.IsServiceAlive = true;
										// Leaving the loop after one success keeps the value from
										// being sent twice.
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException s)
								{
									// Communication failures are handed to the helper with the
									// attempt counter and the loop continues, so the set is
									// retried rather than surfaced here.
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref curAttempts, s, this.SessionInstance);
								}
								catch (System.Net.Sockets.SocketException s)
								{
									// Socket failures get the same treatment as communication
									// failures: counted through the helper and retried.
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref curAttempts, s, this.SessionInstance);
								}
								catch (System.Exception e)
								{
									// Any other exception is logged with the property name and
									// rethrown unchanged; the lock is released and the transaction
									// is disposed without Commit.
									Logger.DoLog("GridBoard:bool RequiresPCBBarcodeForTraceability: Got exception!", Logger.LogLevel.Error, e);
									throw;
								}
							}
						}
						// Commit runs after the lock is released and after the loop has exited.
						transactionScopeInstance.Commit();
					}
				}
			}
		}
		
		/// <summary>
		/// Object color stored as a System.Drawing.Color and sent to the service as a Color value;
		/// the setter follows the RequiresPCBBarcodeForTraceability pattern.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Changes an object\'s color in SIPLACE Pro Desk.")]
		[System.ComponentModel.DefaultValue(null)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public System.Drawing.Color Color
		{
			get
			{
				return this._fieldColor;
			}
			set
			{
				using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_System.Drawing.Color Color"))
				{
					// Color equality compares more than the ARGB value, so Color.Red and
					// Color.FromArgb(255, 255, 0, 0) differ here and the second still triggers a
					// remote call.
					if (this._fieldColor.Equals(value))
					{
						return;
					}
					using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScopeInstance = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
					{
						int curAttempts = 0;
						lock (this.LockObject)
						{
							while (curAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
									{
										Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref curAttempts);
									}
									else
									{
										// The Color struct is passed to the channel unchanged,
										// with no conversion to an ARGB integer in this code.
										this.GetChannel().set_Color_Long(this.OID_Long, value);
										// Recorded under PropertyId.GridBoard_Color so an undo of
										// this step restores the previous color.
										this.RollbackManager.Set(this._fieldColor, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridBoard_Color, this);
										this._fieldColor = value;
										this.SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException s)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref curAttempts, s, this.SessionInstance);
								}
								catch (System.Net.Sockets.SocketException s)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref curAttempts, s, this.SessionInstance);
								}
								catch (System.Exception e)
								{
									Logger.DoLog("GridBoard:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, e);
									throw;
								}
							}
						}
						transactionScopeInstance.Commit();
					}
				}
			}
		}
		
		/// <summary>
		/// Board-side transparency flag; TransparencyLevel below only matters when this is true,
		/// but each property is set through its own independent transaction.
		/// </summary>
		[System.ComponentModel.DefaultValue(false)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("If a user overlays a bitmap on a board in order to position components on the board, the board side needs to be transparent; otherwise, the bitmap would be obscured.  True if the board side is Transparent. Default = False.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public bool Transparent
		{
			get
			{
				return this._fieldTransparent;
			}
			set
			{
				using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_bool Transparent"))
				{
					// Setting Transparent to its current value returns immediately, so no remote
					// call or rollback entry is produced.
					if (this._fieldTransparent.Equals(value))
					{
						return;
					}
					using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScopeInstance = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
					{
						int curAttempts = 0;
						lock (this.LockObject)
						{
							while (curAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
									{
										Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref curAttempts);
									}
									else
									{
										// Only this flag is sent; TransparencyLevel is not resent
										// or changed when Transparent is switched.
										this.GetChannel().set_Transparent_Long(this.OID_Long, value);
										this.RollbackManager.Set(this._fieldTransparent, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridBoard_Transparent, this);
										this._fieldTransparent = value;
										this.SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException s)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref curAttempts, s, this.SessionInstance);
								}
								catch (System.Net.Sockets.SocketException s)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref curAttempts, s, this.SessionInstance);
								}
								catch (System.Exception e)
								{
									Logger.DoLog("GridBoard:bool Transparent: Got exception!", Logger.LogLevel.Error, e);
									throw;
								}
							}
						}
						transactionScopeInstance.Commit();
					}
				}
			}
		}
		
		/// <summary>
		/// Board orientation held as the BoardOrientation enum, default Value0; the service
		/// receives its integer value.
		/// </summary>
		[System.ComponentModel.DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation.Value0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Dictates how board will oriented during placement operations.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation DefaultBoardOrientation
		{
			get
			{
				return this._fieldDefaultBoardOrientation;
			}
			set
			{
				using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_ProxyBizTypes.BoardOrientation DefaultBoardOrientation"))
				{
					// Enum equality compares the underlying values, so assigning the same member
					// again skips the remote call.
					if (this._fieldDefaultBoardOrientation.Equals(value))
					{
						return;
					}
					using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScopeInstance = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
					{
						int curAttempts = 0;
						lock (this.LockObject)
						{
							while (curAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
									{
										Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref curAttempts);
									}
									else
									{
										// The channel method takes an int, so the enum is cast to
										// its underlying integer; the cached field keeps the enum
										// type.
										this.GetChannel().set_DefaultBoardOrientation_Int_Long(this.OID_Long, (int)value);
										// The rollback entry stores the enum value itself, not the
										// int that was sent.
										this.RollbackManager.Set(this._fieldDefaultBoardOrientation, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridBoard_DefaultBoardOrientation, this);
										this._fieldDefaultBoardOrientation = value;
										this.SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException s)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref curAttempts, s, this.SessionInstance);
								}
								catch (System.Net.Sockets.SocketException s)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref curAttempts, s, this.SessionInstance);
								}
								catch (System.Exception e)
								{
									Logger.DoLog("GridBoard:ProxyBizTypes.BoardOrientation DefaultBoardOrientation: Got exception!", Logger.LogLevel.Error, e);
									throw;
								}
							}
						}
						transactionScopeInstance.Commit();
					}
				}
			}
		}
		
		/// <summary>
		/// Fiducial list at board level; no setter exists, so callers change its contents through
		/// the FiducialList object rather than by replacing it.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Defines the list of fiducials on board level.")]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialList Fiducials
		{
			get
			{
				// Returns the same list instance on every call; it is not fetched from the service
				// here.
				return this._fieldFiducials;
			}
		}
		
		/// <summary>
		/// Grid panel types keyed by string; the two CollectionType attributes give the key as a
		/// string and the value as a GridPanelType object, each with its own PropertyId token.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Defines all grid panel types of the GridBoard")]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("string", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.String, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanelTypeCollection_Token1)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("GridPanelType", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanelTypeCollection_Token2)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<string, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.GridPanelType> GridPanelTypes
		{
			get
			{
				// Returns the shared DictionaryProxy instance; additions and removals go through
				// that proxy, not through this property.
				return this._fieldGridPanelTypes;
			}
		}
		
		/// <summary>
		/// Grid panel instances keyed by string, described by the same two-part CollectionType
		/// metadata as GridPanelTypes but with GridPanel values and GridPanelCollection tokens.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Defines all GridPanel individuals")]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("string", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.String, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanelCollection_Token1)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("GridPanel", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanelCollection_Token2)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<string, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.GridPanel> GridPanels
		{
			get
			{
				// Read-only reference to the proxy dictionary; there is no setter to swap the
				// whole collection.
				return this._fieldGridPanels;
			}
		}
		
		/// <summary>
		/// Transparency level, described by its attributes as ranging 0 to 100 with default 50; the
		/// setter itself sends the value on as given.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 100)]
		[System.ComponentModel.DefaultValue(50)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("The level of transparency. Is evaluated if Transparent property is set to true.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public int TransparencyLevel
		{
			get
			{
				return this._fieldTransparencyLevel;
			}
			set
			{
				using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_int TransparencyLevel"))
				{
					// An int compare, so setting 50 when the field is already 50 returns before
					// any transaction is opened.
					if (this._fieldTransparencyLevel.Equals(value))
					{
						return;
					}
					using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScopeInstance = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
					{
						int curAttempts = 0;
						lock (this.LockObject)
						{
							while (curAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
									{
										Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref curAttempts);
									}
									else
									{
										// The int goes to the service as is; the value stored
										// locally on success is the same int that was sent.
										this.GetChannel().set_TransparencyLevel_Long(this.OID_Long, value);
										this.RollbackManager.Set(this._fieldTransparencyLevel, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridBoard_TransparencyLevel, this);
										this._fieldTransparencyLevel = value;
										this.SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException s)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref curAttempts, s, this.SessionInstance);
								}
								catch (System.Net.Sockets.SocketException s)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref curAttempts, s, this.SessionInstance);
								}
								catch (System.Exception e)
								{
									Logger.DoLog("GridBoard:int TransparencyLevel: Got exception!", Logger.LogLevel.Error, e);
									throw;
								}
							}
						}
						transactionScopeInstance.Commit();
					}
				}
			}
		}
		
		/// <summary>
		/// Position correction method as a PositionCorrectionMethod enum, default Undefined; like
		/// DefaultBoardOrientation it is sent as its integer value.
		/// </summary>
		[System.ComponentModel.DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PositionCorrectionMethod.Undefined)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Determines the position correction method the station will use to correct the component positions while placing.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PositionCorrectionMethod CorrectionMethod
		{
			get
			{
				return this._fieldCorrectionMethod;
			}
			set
			{
				using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_ProxyBizTypes.PositionCorrectionMethod CorrectionMethod"))
				{
					// Reassigning the current correction method, for example Undefined while
					// already Undefined, returns at once with no remote call.
					if (this._fieldCorrectionMethod.Equals(value))
					{
						return;
					}
					using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScopeInstance = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
					{
						int curAttempts = 0;
						lock (this.LockObject)
						{
							while (curAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
									{
										Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref curAttempts);
									}
									else
									{
										// Cast to int for the channel; the cached field and
										// rollback entry keep the enum.
										this.GetChannel().set_CorrectionMethod_Int_Long(this.OID_Long, (int)value);
										this.RollbackManager.Set(this._fieldCorrectionMethod, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridBoard_CorrectionMethod, this);
										this._fieldCorrectionMethod = value;
										this.SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException s)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref curAttempts, s, this.SessionInstance);
								}
								catch (System.Net.Sockets.SocketException s)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref curAttempts, s, this.SessionInstance);
								}
								catch (System.Exception e)
								{
									Logger.DoLog("GridBoard:ProxyBizTypes.PositionCorrectionMethod CorrectionMethod: Got exception!", Logger.LogLevel.Error, e);
									throw;
								}
							}
						}
						transactionScopeInstance.Commit();
					}
				}
			}
		}
		
		/// <summary>
		/// Comments keyed by int with string values; the CollectionType attributes give the key as
		/// Int and the value as String with CommentCollection tokens.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Comments")]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("int", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Int, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CommentCollection_Token1)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("string", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.String, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CommentCollection_Token2)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, string> Comments
		{
			get
			{
				// Returns the shared comments dictionary; its entries are changed through the
				// DictionaryProxy, which has no setter here.
				return this._fieldComments;
			}
		}
		
		/// <summary>
		/// X offset applied to the whole board content, described as ranging -2000 to 2000 with
		/// default 0.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(-2000, 2000)]
		[System.ComponentModel.DefaultValue(0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset of the whole content of the grid board.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public double OffsetZeroPointX
		{
			get
			{
				return this._fieldOffsetZeroPointX;
			}
			set
			{
				using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double OffsetZeroPointX"))
				{
					// double.Equals treats NaN as equal to NaN and -0.0 as equal to 0.0, so
					// setting 0.0 while the field holds -0.0 returns early and -0.0 stays cached.
					if (this._fieldOffsetZeroPointX.Equals(value))
					{
						return;
					}
					using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScopeInstance = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
					{
						int curAttempts = 0;
						lock (this.LockObject)
						{
							while (curAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
									{
										Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref curAttempts);
									}
									else
									{
										// The double is sent unrounded; the value cached on
										// success is exactly the one the channel received.
										this.GetChannel().set_OffsetZeroPointX_Long(this.OID_Long, value);
										// Captures the old X offset before the assignment so an
										// undo restores the prior value, for example 12.5 after a
										// change to 30.
										this.RollbackManager.Set(this._fieldOffsetZeroPointX, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridBoard_OffsetZeroPointX, this);
										this._fieldOffsetZeroPointX = value;
										this.SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException s)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref curAttempts, s, this.SessionInstance);
								}
								catch (System.Net.Sockets.SocketException s)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref curAttempts, s, this.SessionInstance);
								}
								catch (System.Exception e)
								{
									Logger.DoLog("GridBoard:double OffsetZeroPointX: Got exception!", Logger.LogLevel.Error, e);
									throw;
								}
							}
						}
						transactionScopeInstance.Commit();
					}
				}
			}
		}
		
		/// <summary>
		/// Y offset of the whole board content, with the same -2000 to 2000 range and default 0 as
		/// the X offset.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(-2000, 2000)]
		[System.ComponentModel.DefaultValue(0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset of the whole content of the grid board.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public double OffsetZeroPointY
		{
			get
			{
				return this._fieldOffsetZeroPointY;
			}
			set
			{
				using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double OffsetZeroPointY"))
				{
					// Same double comparison as OffsetZeroPointX, including NaN equal to NaN and
					// -0.0 equal to 0.0.
					if (this._fieldOffsetZeroPointY.Equals(value))
					{
						return;
					}
					using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScopeInstance = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
					{
						int curAttempts = 0;
						lock (this.LockObject)
						{
							while (curAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
									{
										Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref curAttempts);
									}
									else
									{
										// X and Y are sent in separate transactions, so changing
										// both offsets takes two remote calls and two rollback
										// entries.
										this.GetChannel().set_OffsetZeroPointY_Long(this.OID_Long, value);
										this.RollbackManager.Set(this._fieldOffsetZeroPointY, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridBoard_OffsetZeroPointY, this);
										this._fieldOffsetZeroPointY = value;
										this.SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException s)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref curAttempts, s, this.SessionInstance);
								}
								catch (System.Net.Sockets.SocketException s)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref curAttempts, s, this.SessionInstance);
								}
								catch (System.Exception e)
								{
									Logger.DoLog("GridBoard:double OffsetZeroPointY: Got exception!", Logger.LogLevel.Error, e);
									throw;
								}
							}
						}
						// Commit runs once the loop has exited and the lock is released; a
						// rethrown exception skips it and leaves the transaction uncommitted.
						transactionScopeInstance.Commit();
					}
				}
			}
		}
	}
}
