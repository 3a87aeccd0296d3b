/*
 * Exposes one part of the Recipe proxy's production settings. Read-only properties return locally
 * held fields without contacting the server. Each writable setting follows the same sequence:
 * return early if the value is unchanged, open a TransactionScope on SessionInstance, lock
 * LockObject, and retry the channel call keyed by OID_Long. Only after a successful call does it
 * record the old value with RollbackManager, update the field and commit. QuantityUnlimited and
 * ConveyorLane2 have no backing field, so every access goes through the channel using the same
 * retry loop.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Windows.Forms;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Description of Recipe
	///  Recipes are used to describe what boards of which configuration need to be manufactured.
	/// </summary>
	public sealed partial class Recipe : ServerObjectBase,
		 IReferableNamedObject,
		IObject,
		IDeserializationCallback,
		IProxy,
		IUndo
	{
		#region Field members

		/// <summary>
		/// LotSizeCountUnit Property
		/// </summary>
		[Documentation("Defines the unit, which is used to count the lot size. Default is counting boards")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		[DefaultValue(LotSizeCountUnit.CountBoards)]
		[Model(true)]
		public
			Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.LotSizeCountUnit LotSizeCountUnit
		{
			// Returns the held field with no server call; there is no setter here, so this
			// property cannot change the value.
			get
			{
				return _fieldLotSizeCountUnit;
			}
		}

		
		/// <summary>
		/// AdditionalOperationInformation Property
		/// </summary>
		[Documentation("Contains general operation information for the station software.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
		[Model(true)]
		public AdditionalOperationInformation AdditionalOperationInformation
		{
			get
			{
				// Returns the composite object stored in the field; without a setter, the
				// reference itself cannot be replaced through this property.
				return _fieldAdditionalOperationInformation;
			}
		}
		/// <summary>
		/// WaferLevelPackageBoardElements Property
		/// </summary>
		[Documentation("A collection of boards that have to be produced by the Fan Out Wafer Level Process.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("WaferLevelPackageBoardElement", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.WaferLevelPackageBoardElementCollection_Token1)]
		[Model(true)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<WaferLevelPackageBoardElement> WaferLevelPackageBoardElements
		{
			get
			{
				// Callers receive the ListProxy held in the field, with no server round-trip in
				// this getter.
				return _fieldWaferLevelPackageBoardElements;
			}
		}
		/// <summary>
		/// ExternalLinks property
		/// </summary>
		[Documentation("Collection which contains references to external documents.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("ExternalLink", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ExternalLinkCollection_Token1)]
		[Model(true)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<ExternalLink> ExternalLinks
		{
			get
			{
				// Like WaferLevelPackageBoardElements, this returns the stored ListProxy and
				// offers no way to swap it for another.
				return _fieldExternalLinks;
			}
		}
		/// <summary>
		/// SplitTableModeSetting Property
		/// This property indicates the desired setting for the split table mode
		/// </summary>
		[Documentation("Controls the Split Table Mode of the optimizer.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		[DefaultValue(SplitTableMode.IgnoreSplitLevel)]
		[Model(true)]
		public
			Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SplitTableMode SplitTableModeSetting
		{
			// The getter reads only the local field; the setter keeps that field in step with the
			// server by assigning it only after a remote call succeeds.
			get
			{
				return _fieldSplitTableModeSetting;
			}
			set
			{
				// Wraps the whole setter so log entries made inside carry this context name; the
				// using block disposes it on every exit, including the early return.
				using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_ProxyBizTypes.SplitTableMode SplitTableModeSetting"))
				{
					// An unchanged value returns before any transaction, lock or remote call, so
					// assigning the current mode again costs nothing and adds no rollback entry.
					if (_fieldSplitTableModeSetting.Equals(value))
					{
						return;
					}
					
					// The transaction is opened before the lock is taken; Commit at the end is
					// reached only if no exception escapes the retry loop.
					using (TransactionScope scope = new TransactionScope(SessionInstance))
					{

						// retries is passed by ref to ReliableChannelHelper, so the helpers can
						// advance it; the loop ends once it reaches
						// SessionInstance.MaxNumberOfRetryAttempts.
						Int32 retries = 0;
						// Holding LockObject across the remote call and the field update keeps
						// another thread from interleaving its own set between those two steps on
						// this object.
						lock (LockObject) 
						{
							while (retries < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									// While the session is flagged as not alive and not
									// initializing, no call is made; ForceCheckAlive runs and
									// continue re-tests the loop condition with the possibly
									// updated counter.
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{ 
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
										continue;
									}
									
									// The enum goes over the channel as its underlying int,
									// together with OID_Long.
									GetChannel().set_SplitTableModeSetting_Int_Long(OID_Long, ((int)value)
);

									// The order matters: the rollback entry stores the old field
									// value under the property id only after the server has
									// accepted the new one. If the call throws, neither the
									// rollback record nor the field changes.
									RollbackManager.Set(_fieldSplitTableModeSetting, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_SplitTableModeSetting, this);
									_fieldSplitTableModeSetting = value;
									// Marks the session alive after success, so later accesses
									// skip the ForceCheckAlive branch; break then leaves the loop.
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (CommunicationException clientEx) { ReliableChannelHelper.HandleCommunicationError(ref retries, clientEx, SessionInstance); }
								catch (System.Net.Sockets.SocketException socketException) { ReliableChannelHelper.HandleCommunicationError(ref retries, socketException, SessionInstance); }
								catch (Exception e)
								{
									// Anything other than a communication or socket error is
									// logged and rethrown with throw, which keeps the stack trace.
									// It leaves the loop, the lock and the scope without reaching
									// Commit.
									Logger.DoLog("Recipe:ProxyBizTypes.SplitTableMode SplitTableModeSetting: Got exception!", Logger.LogLevel.Error, e);
									throw;
								}
								
							} 
						}
						
						// Reached after break, or when the counter hits the limit without a
						// successful call; in that second case the field and the rollback state
						// still hold the old value.
						scope.Commit();
					}
				}
			}
		}
		/// <summary>
		/// SpecialHandling Property
		/// active handling states for the recipe
		/// </summary>
		[Documentation("Special handling attributes of the recipe")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		[DefaultValue(RecipeHandling.None)]
		[Model(true)]
		public
			Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.RecipeHandling SpecialHandling
		{
			get
			{
				return _fieldSpecialHandling;
			}
			set
			{
				// The context name and the error message below are literal strings, so a copied
				// block needs both edited to match its property.
				using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_ProxyBizTypes.RecipeHandling SpecialHandling"))
				{
					// Equals on the enum compares by value, so only a different RecipeHandling
					// value reaches the server.
					if (_fieldSpecialHandling.Equals(value))
					{
						return;
					}
					
					using (TransactionScope scope = new TransactionScope(SessionInstance))
					{

						Int32 retries = 0;
						lock (LockObject) 
						{
							while (retries < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{ 
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
										continue;
									}
									
									// Sent as an int, in the same way as the other enum settings
									// in this file.
									GetChannel().set_SpecialHandling_Int_Long(OID_Long, ((int)value)
);

									// The property id Recipe_SpecialHandling is what separates
									// this rollback entry from the others. A new property built
									// from this block needs its own id here and its own channel
									// method above.
									RollbackManager.Set(_fieldSpecialHandling, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_SpecialHandling, this);
									_fieldSpecialHandling = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (CommunicationException clientEx) { ReliableChannelHelper.HandleCommunicationError(ref retries, clientEx, SessionInstance); }
								catch (System.Net.Sockets.SocketException socketException) { ReliableChannelHelper.HandleCommunicationError(ref retries, socketException, SessionInstance); }
								catch (Exception e)
								{
									Logger.DoLog("Recipe:ProxyBizTypes.RecipeHandling SpecialHandling: Got exception!", Logger.LogLevel.Error, e);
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
		/// FractionNumber Property
		/// </summary>
		[Documentation("In case this is a recipe with fractional headschedules this is the index of the fraction.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		[RangeValue(0, 999)]
		[DefaultValue(0)]
		[Model(true)]
		public
			  int FractionNumber
		{
			get
			{
				return _fieldFractionNumber;
			}
			// RangeValue declares 0 to 999, but the setter passes the value to
			// set_FractionNumber_Long unchanged. For example, assigning 1000 sends 1000 to the
			// channel.
			set
			{
				using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_int FractionNumber"))
				{
					// For example, if the field is 0 and 0 is assigned, nothing happens; assigning
					// 2 runs the full transaction.
					if (_fieldFractionNumber.Equals(value))
					{
						return;
					}
					
					using (TransactionScope scope = new TransactionScope(SessionInstance))
					{

						Int32 retries = 0;
						lock (LockObject) 
						{
							while (retries < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{ 
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
										continue;
									}
									
									// The int goes straight to the channel with no cast, unlike
									// the enum settings.
									GetChannel().set_FractionNumber_Long(OID_Long, value);

									// The old FractionNumber is recorded only once the remote set
									// has returned, so a failed call leaves nothing to undo.
									RollbackManager.Set(_fieldFractionNumber, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_FractionNumber, this);
									_fieldFractionNumber = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (CommunicationException clientEx) { ReliableChannelHelper.HandleCommunicationError(ref retries, clientEx, SessionInstance); }
								catch (System.Net.Sockets.SocketException socketException) { ReliableChannelHelper.HandleCommunicationError(ref retries, socketException, SessionInstance); }
								catch (Exception e)
								{
									Logger.DoLog("Recipe:int FractionNumber: Got exception!", Logger.LogLevel.Error, e);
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
		/// FractionCount Property
		/// </summary>
		[Documentation("In case this is a recipe which contains fractional head schedules the value contains the count of the fractions. Can be used with the FractionNumber attribute.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		[RangeValue(1, 999)]
		[DefaultValue(1)]
		[Model(true)]
		public
			  int FractionCount
		{
			get
			{
				return _fieldFractionCount;
			}
			// This setter does not compare FractionCount with FractionNumber; each property is
			// sent on its own, in its own transaction.
			set
			{
				using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_int FractionCount"))
				{
					// RangeValue and DefaultValue both start at 1 here, so 0 is outside the
					// declared range, whereas FractionNumber allows 0. The setter still sends
					// whatever it receives.
					if (_fieldFractionCount.Equals(value))
					{
						return;
					}
					
					using (TransactionScope scope = new TransactionScope(SessionInstance))
					{

						Int32 retries = 0;
						lock (LockObject) 
						{
							while (retries < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{ 
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
										continue;
									}
									
									// Sent unchanged via set_FractionCount_Long with OID_Long.
									GetChannel().set_FractionCount_Long(OID_Long, value);

									RollbackManager.Set(_fieldFractionCount, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_FractionCount, this);
									_fieldFractionCount = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (CommunicationException clientEx) { ReliableChannelHelper.HandleCommunicationError(ref retries, clientEx, SessionInstance); }
								catch (System.Net.Sockets.SocketException socketException) { ReliableChannelHelper.HandleCommunicationError(ref retries, socketException, SessionInstance); }
								catch (Exception e)
								{
									Logger.DoLog("Recipe:int FractionCount: Got exception!", Logger.LogLevel.Error, e);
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
		/// CheckIntegrityForAllConveyorLanes Property
		/// </summary>
		[Documentation("Make sure that the recipe can be produced on all (both) conveyor lanes of the line.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		[DefaultValue(true)]
		[Model(true)]
		public
			  bool CheckIntegrityForAllConveyorLanes
		{
			get
			{
				return _fieldCheckIntegrityForAllConveyorLanes;
			}
			// Same transaction and retry sequence as the other settings; the default declared for
			// this flag is true.
			set
			{
				using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_bool CheckIntegrityForAllConveyorLanes"))
				{
					if (_fieldCheckIntegrityForAllConveyorLanes.Equals(value))
					{
						return;
					}
					
					using (TransactionScope scope = new TransactionScope(SessionInstance))
					{

						Int32 retries = 0;
						lock (LockObject) 
						{
							while (retries < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{ 
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
										continue;
									}
									
									// The bool is passed directly; only the enum settings need an
									// int cast.
									GetChannel().set_CheckIntegrityForAllConveyorLanes_Long(OID_Long, value);

									// Recorded under Recipe_CheckIntegrityForAllConveyorLanes so
									// that this flag's old value can be restored separately from
									// the other settings.
									RollbackManager.Set(_fieldCheckIntegrityForAllConveyorLanes, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_CheckIntegrityForAllConveyorLanes, this);
									_fieldCheckIntegrityForAllConveyorLanes = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (CommunicationException clientEx) { ReliableChannelHelper.HandleCommunicationError(ref retries, clientEx, SessionInstance); }
								catch (System.Net.Sockets.SocketException socketException) { ReliableChannelHelper.HandleCommunicationError(ref retries, socketException, SessionInstance); }
								catch (Exception e)
								{
									Logger.DoLog("Recipe:bool CheckIntegrityForAllConveyorLanes: Got exception!", Logger.LogLevel.Error, e);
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
		/// BoardElement2OptimzationMode Property
		/// </summary>
		[Documentation("Determines the optimization mode in case the board element 2 collection has content.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		[DefaultValue(RecipeBoard2OptimizationMode.SynchronousConveyorMode)]
		[Model(true)]
		public
			Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.RecipeBoard2OptimizationMode BoardElement2OptimzationMode
		{
			get
			{
				return _fieldBoardElement2OptimzationMode;
			}
			set
			{
				// The context name, the channel method and the property id all use the spelling
				// BoardElement2OptimzationMode, so searches in logs or in channel code need that
				// exact spelling.
				using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_ProxyBizTypes.RecipeBoard2OptimizationMode BoardElement2OptimzationMode"))
				{
					if (_fieldBoardElement2OptimzationMode.Equals(value))
					{
						return;
					}
					
					using (TransactionScope scope = new TransactionScope(SessionInstance))
					{

						Int32 retries = 0;
						lock (LockObject) 
						{
							while (retries < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{ 
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
										continue;
									}
									
									// RecipeBoard2OptimizationMode is cast to int before the call,
									// as with the other enum settings.
									GetChannel().set_BoardElement2OptimzationMode_Int_Long(OID_Long, ((int)value)
);

									// The rollback entry uses Recipe_BoardElement2OptimzationMode;
									// it must stay paired with this property for undo to restore
									// the right value.
									RollbackManager.Set(_fieldBoardElement2OptimzationMode, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_BoardElement2OptimzationMode, this);
									_fieldBoardElement2OptimzationMode = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (CommunicationException clientEx) { ReliableChannelHelper.HandleCommunicationError(ref retries, clientEx, SessionInstance); }
								catch (System.Net.Sockets.SocketException socketException) { ReliableChannelHelper.HandleCommunicationError(ref retries, socketException, SessionInstance); }
								catch (Exception e)
								{
									Logger.DoLog("Recipe:ProxyBizTypes.RecipeBoard2OptimizationMode BoardElement2OptimzationMode: Got exception!", Logger.LogLevel.Error, e);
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
		/// PrinterBoardElement property
		/// This is a default aggregated reference (only single reference per recipe)
		/// </summary>
		[Documentation("Defines the a Printer Board and its recipe relevant parameters for one conveyor lane..")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
		[Model(true)]
		public
			Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterBoardElement PrinterBoardElement
		{
			// Returns the held PrinterBoardElement without a server call; no setter exists, so
			// this property cannot attach a different instance.
			get
			{
				return _fieldPrinterBoardElement;
			}
		}

		/// <summary>
		/// PrinterBoard2Element property
		/// This is a default aggregated reference (only single reference per recipe)
		/// </summary>
		[Documentation("Defines the a Printer Board and its recipe relevant parameters for the second conveyor lane. e.g. in case of synchronous dual conveyor mode.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
		[Model(true)]
		public
			Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterBoardElement PrinterBoard2Element
		{
			// Returns its own field, _fieldPrinterBoard2Element, not the one behind
			// PrinterBoardElement, even though both have the same type.
			get
			{
				return _fieldPrinterBoard2Element;
			}
		}

		#endregion

		#region lot size property via enhanced model

		/// <summary>
		/// Model(false) and the absence of a backing field mean this value is not cached here;
		/// every read and write goes to the server through the channel.
		/// </summary>
		[Documentation("QuantityUnlimited is an extension of lot size for setting the ugly -1 if this is set to true. " +
        "When changed from true to false it will set the LotSize to 1.")]
        [DefaultValue(true)]
		[Model(false)]
	    public bool QuantityUnlimited
        {
            // The getter has no local fallback beyond its initial value, so each read costs a
            // remote call while a session exists.
            get
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_bool QuantityUnlimited"))
                {
                    // The initial false is what callers get when SessionInstance is null, or when
                    // the loop ends without a successful call.
                    bool val = false;
                    Int32 retries = 0;

                    // With no session, the method skips the lock and the channel entirely and
                    // returns false.
                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    { 
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                        continue;
                                    }
				                    // Reads the live server value for OID_Long; nothing is stored
				                    // on the proxy.
				                    val = GetChannel().get_QuantityUnlimited_Long(OID_Long);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException clientEx) { ReliableChannelHelper.HandleCommunicationError(ref retries, clientEx, SessionInstance); }
                                catch (System.Net.Sockets.SocketException socketException) { ReliableChannelHelper.HandleCommunicationError(ref retries, socketException, SessionInstance); }
                                catch (Exception e)
                                {
                                    Logger.DoLog("Recipe:bool QuantityUnlimited: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                    }

                    return val;
                }
            }
            // Unlike the cached settings, there is no equality check, no RollbackManager entry and
            // no field update, so every assignment, even of the current value, makes a remote call
            // inside a transaction.
            set
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_bool QuantityUnlimited"))
                {
                    // This setter has no null check on SessionInstance, unlike the getter, so it
                    // uses the session directly.
                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        Int32 retries = 0;
                        lock (LockObject)
                        {
                            while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    { 
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                        continue;
                                    }
				                    // The bool is sent as is; any resulting change to the lot size
				                    // happens on the server, not in this proxy.
				                    GetChannel().set_QuantityUnlimited_Long(OID_Long, value);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException clientEx) { ReliableChannelHelper.HandleCommunicationError(ref retries, clientEx, SessionInstance); }
                                catch (System.Net.Sockets.SocketException socketException) { ReliableChannelHelper.HandleCommunicationError(ref retries, socketException, SessionInstance); }
                                catch (Exception e)
                                {
                                    Logger.DoLog("Recipe:bool QuantityUnlimited: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }

                        // Committed after the loop, whether it ended through break or because the
                        // retry limit was reached.
                        scope.Commit();
                    }
                    // Runs only when no exception escaped the loop, and after the scope has been
                    // committed and disposed, so it is not part of that transaction.
                    OnBusinessRuleCheckSetQuantityUnlimited();
                }
            }
        }
        #endregion


	#region Easy access on board 2
        /// <summary>
        /// Read-only, with no backing field: each read asks the server for the lane that the second
        /// board elements refer to.
        /// </summary>
        [Documentation("Defines what Conveyor Lane the board elements in the Board2Elements property refer to.")]
        [DefaultValue(ConveyorLaneType.RightLane)]
        [Model(false)]
        public ConveyorLaneType ConveyorLane2
        {
            // Uses the same retry loop as QuantityUnlimited's getter, without a transaction,
            // because it only reads.
            get
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_ProxyBizTypes.ConveyorLaneType ConveyorLane2"))
                {
                    // Undefined is returned when there is no session, or when no attempt succeeds
                    // before retries reach the limit.
                    var val = ConveyorLaneType.Undefined;
                    Int32 retries = 0;

                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                        continue;
                                    }

                                    // The server returns an int, which is cast to
                                    // ConveyorLaneType. A C# enum cast does not check the value,
                                    // so an int with no matching member is returned as that raw
                                    // number.
                                    val = (ConveyorLaneType)GetChannel().get_ConveyorLane2_Int_Long(OID_Long);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException clientEx) { ReliableChannelHelper.HandleCommunicationError(ref retries, clientEx, SessionInstance); }
                                catch (System.Net.Sockets.SocketException socketException) { ReliableChannelHelper.HandleCommunicationError(ref retries, socketException, SessionInstance); }
                                catch (Exception e)
                                {
                                    Logger.DoLog("Recipe:ProxyBizTypes.ConveyorLaneType ConveyorLane2: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                    }

                    // Returned outside the lock; val holds either the server value or the
                    // Undefined default.
                    return val;
                }
            }
        }
        #endregion
	}
}
