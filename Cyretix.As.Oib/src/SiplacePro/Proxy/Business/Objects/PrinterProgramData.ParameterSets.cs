/*
 * Exposes a printer program's tooling and verification-list references, its parameter sets and
 * collections, and a data blob with its version text, as a client proxy over a remote service
 * channel. Reference getters resolve a stored object id into a proxy on first read and cache it,
 * while parameter-set and collection getters just return their fields. Each setter opens a
 * TransactionScope, locks LockObject and loops until a call succeeds or attempts run out: it
 * checks the session is alive, calls the server, records rollback data and only then updates local
 * state. OnUpdatedAssociation uses the same retry loop without a transaction, and GetChannel
 * supplies the IPrinterProgramData channel for every server call.
 */
#region Using Directives
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System.Net.Sockets;
using System.ServiceModel;
#endregion

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	///  Production Control
	/// Contains the data which can be sent to the printer.
	/// This can be used despite that the printer does not require this data, the data includes a lot of usefull informations
	/// the mobile device and the user requires.
	/// </summary>
	public sealed partial class PrinterProgramData : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region Properties

		/// <summary>
		/// Gets or sets Tooling.
		/// </summary>
		[Documentation("")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		///////////////////////////////////////////////////////////////////////////////////////////
		// Changes made here will be lost with re-generation of this file
		[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		///////////////////////////////////////////////////////////////////////////////////////////
		[DefaultValue(null)]
		[Model(true)]
		[PropertyStereoType(PropertyType.Coupler)]
		public PrinterTooling Tooling
		{
			// Lazily resolves the tooling reference, so the first read may reach the session's
			// object lookup while later reads return the cached instance.
			get
			{
				using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_ProxyBiz.PrinterTooling Tooling"))
				{
					try
					{
						// Resolution needs both no cached proxy and a loaded id; if the id was
						// never loaded the field stays null and null is returned, with no lookup
						// attempted.
						if (this._fieldTooling == null && this._fieldToolingId.IsLoaded)
						{
							// The helper returns an existing proxy for the coupler id or creates
							// one. Storing it in the field means a repeated read skips this call.
							this._fieldTooling = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterTooling>(this.SessionInstance, this._fieldToolingId);
						}

						return this._fieldTooling;
					}
					catch (Exception ex)
					{
						// The error is logged with the property name and rethrown unchanged, so
						// callers still see the original exception and stack.
						Logger.DoLog("PrinterProgramData:ProxyBiz.PrinterTooling Tooling: Got exception!",
							Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
			set
			{
				using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_ProxyBiz.PrinterTooling Tooling"))
				{
					// Skips all work when the new value equals the cached one, or when clearing a
					// reference whose id was never loaded. If the id is loaded but the proxy was
					// never read, a null value still goes to the server, because the cached field
					// is null and the first test fails.
					if ((this._fieldTooling != null && this._fieldTooling.Equals(value)) || (!this._fieldToolingId.IsLoaded && value == null))
					{
						return;
					}

					// Runs before the transaction opens and before any server call, so anything it
					// raises leaves no server or local change behind.
					this.ValidateObjectSessionInstances(value);

					// All server writes in the retry loop belong to this scope; Commit is only
					// reached once the loop exits, and an exception that escapes skips it.
					using (TransactionScope ts = new TransactionScope(this.SessionInstance))
					{
						// Only the ref calls into ReliableChannelHelper can change this counter,
						// so the loop ends either by break after a successful write or when those
						// calls raise it to MaxNumberOfRetryAttempts.
						int attempt = 0;
						// Holding LockObject for the whole loop keeps the server call, rollback
						// record and field update of one write from interleaving with another
						// write on this object.
						lock (this.LockObject)
						{
							while (attempt < this.SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									// When the session is marked not alive, no server call is made
									// in this pass; the helper checks liveness instead and the
									// loop repeats. During initialization the write goes ahead
									// even if the session is not marked alive.
									if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempt);
									}
									else
									{
										////...Set Proxy.Business.Objects.PrinterProgramData.Tooling on server object do...( via service channel )
										if (value != null)
										{
											// The server is updated before any local state, so a
											// failing call leaves the id, rollback data and cached
											// field untouched for the next attempt.
											GetChannel().set_ToolingRef_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value.OID_Long);
											// The stored id now carries the new object's OID,
											// which is what the getter would use to resolve the
											// proxy again after the cache is cleared.
											this._fieldToolingId.SetOID(value.OID_Long, this.SessionInstance);
											//...End set Proxy.Business.Objects.PrinterProgramData.Tooling on server

											//...Save property rollback data...
											RollbackManager.Set(this._fieldTooling, PropertyId.PrinterProgramData_ToolingRef, this);

											//...Finally, after successfully positively... perform client-side actions...
											this._fieldTooling = value;

										}
										else
										{
											////...Set Proxy.Business.Objects.PrinterProgramData.Tooling on server object null...
											GetChannel().set_Tooling_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, null);
											// Setting the id to 0 marks the reference as cleared
											// on the client, matching the null just sent to the
											// server.
											this._fieldToolingId.SetOID(0, this.SessionInstance);
											//...End set Proxy.Business.Objects.PrinterProgramData.Tooling on server

											//...Save property rollback data...
											RollbackManager.Set(this._fieldTooling, PropertyId.PrinterProgramData_ToolingRef, this);
											//...Finally, after successfully positively...perform client-side actions...
											this._fieldTooling = null;
										}
										// A successful call marks the service alive, so later
										// writes skip the liveness check; break then leaves the
										// retry loop.
										this.SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException ce)
								{
									// Communication and socket failures are handed to the helper
									// with the attempt counter and are not rethrown here, so the
									// loop tries again until attempts run out.
									ReliableChannelHelper.HandleCommunicationError(ref attempt, ce, this.SessionInstance);
								}
								catch (SocketException se)
								{
									ReliableChannelHelper.HandleCommunicationError(ref attempt, se, this.SessionInstance);
								}
								catch (Exception ex)
								{
									// Any other exception is logged and rethrown, leaving the loop
									// and disposing the transaction scope without reaching Commit.
									Logger.DoLog("PrinterProgramData:ProxyBiz.PrinterTooling Tooling: Got exception!",
										Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						// Reached after a successful break and also when attempts are exhausted
						// without one; in that second case no local field was changed.
						ts.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Gets ParameterSetBoardStop.
		/// </summary>
		[Documentation("")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[PropertyStereoType(PropertyType.Composite)]
		public ParameterSetBoardStop ParameterSetBoardStop
		{
			// Composite parameter sets like this one are returned straight from their field, with
			// no lazy lookup, logging scope or server call.
			get
			{
				return this._fieldParameterSetBoardStop;
			}
		}

		/// <summary>
		/// Gets PasteDispenser.
		/// </summary>
		[Documentation("")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[PropertyStereoType(PropertyType.Composite)]
		public ParameterSetPasteDispenser PasteDispenser
		{
			get
			{
				return this._fieldPasteDispenser;
			}
		}

		/// <summary>
		/// Gets PasteRecovery.
		/// </summary>
		[Documentation("")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[PropertyStereoType(PropertyType.Composite)]
		public ParameterSetPasteRecovery PasteRecovery
		{
			get
			{
				return this._fieldPasteRecovery;
			}
		}

		/// <summary>
		/// Gets Squeegee.
		/// </summary>
		[Documentation("")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[PropertyStereoType(PropertyType.Composite)]
		public ParameterSetSqueegee Squeegee
		{
			get
			{
				return this._fieldSqueegee;
			}
		}

		/// <summary>
		/// Gets SPC.
		/// </summary>
		[Documentation("")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[PropertyStereoType(PropertyType.Composite)]
		public ParameterSetSPC SPC
		{
			get
			{
				return this._fieldSPC;
			}
		}

		/// <summary>
		/// Gets ToolingParameters.
		/// </summary>
		[Documentation("")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[PropertyStereoType(PropertyType.Composite)]
		public ParameterSetPrinterTooling ToolingParameters
		{
			get
			{
				return this._fieldToolingParameters;
			}
		}

		/// <summary>
		/// Gets Periodics.
		/// </summary>
		[Documentation("")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[PropertyStereoType(PropertyType.Composite)]
		public ParameterSetPeriodics Periodics
		{
			get
			{
				return this._fieldPeriodics;
			}
		}

		/// <summary>
		/// Gets PrintPass.
		/// </summary>
		[Documentation("")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[PropertyStereoType(PropertyType.Composite)]
		public PrintPass PrintPass
		{
			// Returns the print pass held in the field; there is no setter, so callers change its
			// contents instead of replacing it.
			get
			{
				return this._fieldPrintPass;
			}
		}

		/// <summary>
		/// Gets or sets LastPrinterDataBlobUpdateInDoraVersion.
		/// </summary>

		[RangeValue(255)]
		[DefaultValue("")]
		[Documentation("")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public string LastPrinterDataBlobUpdateInDoraVersion
		{
			// Returns the cached string without contacting the server.
			get
			{
				return this._fieldLastPrinterDataBlobUpdateInDoraVersion;
			}
			set
			{
				using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_string LastPrinterDataBlobUpdateInDoraVersion"))
				{
					// string.Equals is ordinal and case-sensitive, so "A" replacing "a" counts as
					// a change and goes to the server, while an identical string returns before
					// any transaction opens.
					if (this._fieldLastPrinterDataBlobUpdateInDoraVersion.Equals(value))
					{
						return;
					}

					// Same transaction, lock and retry pattern as the reference setters, but with
					// no session validation because the value is a plain string.
					using (TransactionScope ts = new TransactionScope(this.SessionInstance))
					{
						int attempt = 0;
						lock (this.LockObject)
						{
							while (attempt < this.SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempt);
									}
									else
									{
										////...Set Proxy.Business.Objects.PrinterProgramData.LastPrinterDataBlobUpdateInDoraVersion on server
										GetChannel().set_LastPrinterDataBlobUpdateInDoraVersion_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
										//...End set Proxy.Business.Objects.PrinterProgramData.LastPrinterDataBlobUpdateInDoraVersion on server

										//...Save property rollback data...
										RollbackManager.Set(this._fieldLastPrinterDataBlobUpdateInDoraVersion, PropertyId.PrinterProgramData_LastPrinterDataBlobUpdateInDoraVersion, this);

										//...Finally, after successfully positively... perform client-side actions...
										this._fieldLastPrinterDataBlobUpdateInDoraVersion = value;

										// Success marks the service alive and ends the loop; the
										// field was already updated after the server call and
										// rollback record.
										this.SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException ce)
								{
									// Communication errors go to the helper and the loop retries.
									ReliableChannelHelper.HandleCommunicationError(ref attempt, ce, this.SessionInstance);
								}
								catch (SocketException se)
								{
									ReliableChannelHelper.HandleCommunicationError(ref attempt, se, this.SessionInstance);
								}
								catch (Exception ex)
								{
									// Other failures are logged and rethrown without committing
									// the transaction scope.
									Logger.DoLog("PrinterProgramData:string LastPrinterDataBlobUpdateInDoraVersion: Got exception!",
										Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						ts.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets PrinterDataBlob.
		/// </summary>
		[Documentation("")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[PropertyStereoType(PropertyType.Aggregate)]
		public StreamWrapper PrinterDataBlob
		{
			// Returns the cached blob wrapper with no lazy loading or server call.
			get
			{
				return _fieldPrinterDataBlob;
			}
			set
			{
				using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_ProxyBiz.StreamWrapper PrinterDataBlob"))
				{
					// Unlike the reference setters there is no loaded-id check, so assigning null
					// while the field is already null still reaches the server.
					if (this._fieldPrinterDataBlob != null && this._fieldPrinterDataBlob.Equals(value))
					{
						return;
					}

					this.ValidateObjectSessionInstances(value);

					using (TransactionScope ts = new TransactionScope(this.SessionInstance))
					{
						int attempt = 0;
						lock (this.LockObject)
						{
							while (attempt < this.SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempt);
									}
									else
									{
										// A different instance, judged by reference rather than
										// Equals, replaces the old blob, so the old one is removed
										// from the sub-object cache and loses its parent before
										// the server call.
										if ((this._fieldPrinterDataBlob != null) && !ReferenceEquals(this._fieldPrinterDataBlob, value))
										{
											//...Remove value from client object sub-object cache...
											this._fieldPrinterDataBlob.RemoveFromSubObjectCacheAndSetParentNull();
										}

										////...Set Proxy.Business.Objects.PrinterProgramData.PrinterDataBlob on server object do...( via service channel )
										if (value != null)
										{
											// Only the blob's OID is passed to the server here,
											// not the wrapper itself.
											GetChannel().set_PrinterDataBlob_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value.OID_Long);
											//...End set Proxy.Business.Objects.PrinterProgramData.PrinterDataBlob on server

											//...Save property rollback data...
											RollbackManager.Set(this._fieldPrinterDataBlob, PropertyId.PrinterProgramData_PrinterDataBlob, this);

											//...Finally, after successfully positively... perform client-side actions...
											this._fieldPrinterDataBlob = value;
											// The new blob is parented to this object only after
											// it is stored, then registered in this object's
											// sub-object cache, so ownership follows the server
											// assignment.
											this._fieldPrinterDataBlob.SetParent(this, false, true);

											//...Add to client server object sub-object cache...
											this._fieldPrinterDataBlob.AddToServerObjectSubObjectCache(this);
										}
										else
										{
											////...Set Proxy.Business.Objects.PrinterProgramData.PrinterDataBlob on server object null...
											GetChannel().set_PrinterDataBlob_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, null);
											//...End set Proxy.Business.Objects.PrinterProgramData.PrinterDataBlob on server

											//...Save property rollback data...
											RollbackManager.Set(this._fieldPrinterDataBlob, PropertyId.PrinterProgramData_PrinterDataBlob, this);
											//...Finally, after successfully positively...perform client-side actions...
											this._fieldPrinterDataBlob = null;
										}

										// Marks the service alive and leaves the loop after the
										// server write and local updates succeed.
										this.SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException ce)
								{
									// Communication errors are retried through the helper; the old
									// blob may already be detached when the next attempt repeats
									// the cache removal check.
									ReliableChannelHelper.HandleCommunicationError(ref attempt, ce, this.SessionInstance);
								}
								catch (SocketException se)
								{
									ReliableChannelHelper.HandleCommunicationError(ref attempt, se, this.SessionInstance);
								}
								catch (Exception ex)
								{
									// Other exceptions are logged with the property name and
									// rethrown, so the scope is disposed without Commit.
									Logger.DoLog("PrinterProgramData:ProxyBiz.StreamWrapper PrinterDataBlob: Got exception!",
										Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						ts.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets VerificationList.
		/// </summary>
		[Documentation("")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		///////////////////////////////////////////////////////////////////////////////////////////
		// Changes made here will be lost with re-generation of this file
		[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		///////////////////////////////////////////////////////////////////////////////////////////
		[DefaultValue(null)]
		[Model(true)]
		[PropertyStereoType(PropertyType.Coupler)]
		public PrinterVerificationList VerificationList
		{
			// Resolves the verification list lazily from its stored id, following the same pattern
			// as the tooling reference.
			get
			{
				using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_ProxyBiz.PrinterVerificationList VerificationList"))
				{
					try
					{
						// A null field with an unloaded id returns null without any lookup.
						if (this._fieldVerificationList == null && this._fieldVerificationListId.IsLoaded)
						{
							this._fieldVerificationList = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterVerificationList>(this.SessionInstance, this._fieldVerificationListId);
						}

						return this._fieldVerificationList;
					}
					catch (Exception ex)
					{
						Logger.DoLog("PrinterProgramData:ProxyBiz.PrinterVerificationList VerificationList: Got exception!",
							Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
			set
			{
				using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_ProxyBiz.PrinterVerificationList VerificationList"))
				{
					// Equal values, or a null assignment when no id was ever loaded, return before
					// any transaction or server call.
					if ((this._fieldVerificationList != null && this._fieldVerificationList.Equals(value)) || (!this._fieldVerificationListId.IsLoaded && value == null))
					{
						return;
					}

					// Runs before the transaction and the server call.
					this.ValidateObjectSessionInstances(value);

					using (TransactionScope ts = new TransactionScope(this.SessionInstance))
					{
						int attempt = 0;
						lock (this.LockObject)
						{
							// Retries while the helper keeps the attempt count under the session
							// limit.
							while (attempt < this.SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									// An unreachable session triggers a liveness check instead of
									// a write during this pass.
									if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempt);
									}
									else
									{
										////...Set Proxy.Business.Objects.PrinterProgramData.VerificationList on server object do...( via service channel )
										if (value != null)
										{
											// The server reference is set first; the local id
											// follows only if this call returns normally.
											GetChannel().set_VerificationListRef_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value.OID_Long);
											this._fieldVerificationListId.SetOID(value.OID_Long, this.SessionInstance);
											//...End set Proxy.Business.Objects.PrinterProgramData.VerificationList on server

											//...Save property rollback data...
											RollbackManager.Set(this._fieldVerificationList, PropertyId.PrinterProgramData_VerificationListRef, this);

											//...Finally, after successfully positively... perform client-side actions...
											this._fieldVerificationList = value;

										}
										else
										{
											////...Set Proxy.Business.Objects.PrinterProgramData.VerificationList on server object null...
											GetChannel().set_VerificationList_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, null);
											// An id of 0 records that the verification list
											// reference is cleared.
											this._fieldVerificationListId.SetOID(0, this.SessionInstance);
											//...End set Proxy.Business.Objects.PrinterProgramData.VerificationList on server

											//...Save property rollback data...
											RollbackManager.Set(this._fieldVerificationList, PropertyId.PrinterProgramData_VerificationListRef, this);
											//...Finally, after successfully positively...perform client-side actions...
											this._fieldVerificationList = null;
										}
										// Marks success and stops retrying.
										this.SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException ce)
								{
									// Communication failures are handed to the helper and retried.
									ReliableChannelHelper.HandleCommunicationError(ref attempt, ce, this.SessionInstance);
								}
								catch (SocketException se)
								{
									ReliableChannelHelper.HandleCommunicationError(ref attempt, se, this.SessionInstance);
								}
								catch (Exception ex)
								{
									// Unexpected errors are logged and rethrown, ending the setter
									// without Commit.
									Logger.DoLog("PrinterProgramData:ProxyBiz.PrinterVerificationList VerificationList: Got exception!",
										Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						// Commits the scope once the loop ends by success or by running out of
						// attempts.
						ts.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Gets VerificationItems.
		/// </summary>
		[Documentation("")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("VerificationItem", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.VerificationItemCollection_Token1)]
		[PropertyStereoType(PropertyType.Collection)]
		public ListProxy<VerificationItem> VerificationItems
		{
			// Returns the collection proxy itself; items are added or removed through it rather
			// than by replacing the property.
			get
			{
				return this._fieldVerificationItems;
			}
		}

		/// <summary>
		/// Gets Traceability.
		/// </summary>
		[Documentation("")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[PropertyStereoType(PropertyType.Composite)]
		public ParameterSetTraceability Traceability
		{
			get
			{
				return this._fieldTraceability;
			}
		}

		/// <summary>
		/// Gets SmartPinPlacement.
		/// </summary>
		[Documentation("")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[PropertyStereoType(PropertyType.Composite)]
		public ParameterSetSmartPinPlacement SmartPinPlacement
		{
			get
			{
				return this._fieldSmartPinPlacement;
			}
		}

		/// <summary>
		/// Gets PinVerification.
		/// </summary>
		[Documentation("")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[PropertyStereoType(PropertyType.Composite)]
		public ParameterSetPinVerification PinVerification
		{
			get
			{
				return this._fieldPinVerification;
			}
		}

		/// <summary>
		/// Gets Interlocking.
		/// </summary>
		[Documentation("")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[PropertyStereoType(PropertyType.Composite)]
		public ParameterSetInterlocking Interlocking
		{
			get
			{
				return this._fieldInterlocking;
			}
		}

		/// <summary>
		/// Gets HawkEye.
		/// </summary>
		[Documentation("")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[PropertyStereoType(PropertyType.Composite)]
		public ParameterSetHawkEye HawkEye
		{
			get
			{
				return this._fieldHawkEye;
			}
		}

		/// <summary>
		/// Gets Barcodes.
		/// </summary>
		[Documentation("")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("PrinterBarcodePlacement", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.PrinterBarcodePlacementCollection_Token1)]
		[PropertyStereoType(PropertyType.Collection)]
		public ListProxy<PrinterBarcodePlacement> Barcodes
		{
			// Returns the barcode placement collection proxy held in the field, with no server
			// call in this getter.
			get
			{
				return this._fieldBarcodes;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// The on updated association.
		/// </summary>
		/// <!--
		/// <remarks>
		/// Simulates a change in the property "AssociationsChanged" together with an association id. This causes a event call "OnUpdatedAssociation.
		/// </remarks>
		/// -->
		protected override void OnUpdatedAssociation()
		{
			// Sends this object's association id to the server with the retry loop but no
			// TransactionScope, so nothing here is committed or rolled back.
			using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnUpdatedAssociation"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting PrinterProgramData.OnUpdatedAssociation()"); 
				}
			// The counter is raised only by the helper calls; if it reaches the limit the method
			// returns without error and without the event having been sent.
			int attempt = 0;
			lock (this.LockObject)
			{
				while (attempt < this.SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// A dead, non-initializing session gets a liveness check before the next
						// attempt.
						if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempt);
						}
						else
						{
							////...Evaluate Proxy.Business.Objects.PrinterProgramData.AssociationChanged event...
							GetChannel().AssociationChanged_Int_Long(this.ServerObjectId, this.ParentId_Long, this.ServerObjectId, (int)this._aid);

							// Success marks the service alive and returns straight out of the lock
							// and loop.
							this.SessionInstance.IsServiceAlive = true;
							return;
						}
					}
					catch (CommunicationException ce)
					{
						// Communication failures are retried through the helper.
						ReliableChannelHelper.HandleCommunicationError(ref attempt, ce, this.SessionInstance);
					}
					catch (SocketException se)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempt, se, this.SessionInstance);
					}
					catch (Exception ex)
					{
						// Other exceptions are logged and rethrown to the caller.
						Logger.DoLog("PrinterProgramData.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
			}
		}

		/// <summary>
		/// Gets the service channel.
		/// </summary>
		/// <returns>A service channel implementing IPrinterProgramData</returns>
		/// <!--
		/// <remarks>
		/// Returns a service channel implementing the 'IPrinterProgramData' interface.
		/// </remarks>
		/// -->
		private IPrinterProgramData GetChannel()
		{
			// Asks SessionManager for the channel by interface name on every call instead of
			// keeping one in this object, so each retry uses whatever channel the session
			// currently provides.
			return SessionManager.GetChannel<IPrinterProgramData>("IPrinterProgramData", this.SessionInstance); 
		}

		#endregion
		#region IProxy Implementations

		object IProxy.GetProxy()
		{
			// Gives IProxy callers the same service channel that this object's own server calls
			// use.
			return this.GetChannel();
		}

		#endregion
	}
}
