/*
 * Keeps a client-side copy of a component type's settings and writes each change through to a
 * remote service, addressing this object by its OID. Getters only return cached private fields and
 * never contact the service. Each setter follows one sequence: return early when the value is
 * unchanged, open a TransactionScope on the shared session, retry the channel call until it
 * succeeds or the session's retry limit is reached, record the old value with RollbackManager,
 * then update the field and commit. The session's IsServiceAlive flag is read before every attempt
 * and set after every success, so its state carries across all setters on the same session.
 */
using System;
using System.ComponentModel;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Constants;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects{
/// <summary>
/// <para>Class which provides all details of a component type.</para>
/// </summary>
public sealed partial class Component : ServerObjectBase, IRestrictionObjectBase
{
    #region Properties
    /// <summary>
    /// Number of repicks of the component.
    /// </summary>
    [Documentation("No of Repicks" )]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    [DefaultValue(3)]
    [RangeValue(1,255)]
    public int NumberOfRepicks
    {
    	// Returns the cached value; reading never triggers a service call, so it reflects the last
    	// successful write or whatever the field was loaded with.
    	get
    	{
    		return _fieldNumberOfRepicks;
    	}
    
    	// RangeValue declares 1 to 255 and DefaultValue declares 3 as metadata; the setter passes
    	// the given int to the service as it is.
    	set
    	{
    		// Assigning the current value, for example 3 when the field already holds 3, returns
    		// here without opening a transaction or calling the service.
    		if (_fieldNumberOfRepicks.Equals(value))
    		{
    			return;
    		}
    		// The scope is tied to SessionInstance, and Commit is reached only by leaving the
    		// retry loop normally, so an exception rethrown inside the loop exits the using block
    		// without committing.
    		using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
    		{
    			int retryCounter;
    			// The for statement has no increment clause: retryCounter only changes through the
    			// ref parameters of ForceCheckAlive and HandleCommunicationError, and a successful
    			// attempt leaves through break.
    			for (retryCounter = 0; retryCounter < SessionInstance.MaxNumberOfRetryAttempts; )
    			{
    				try
    				{
    					// No write is attempted while the session is marked not alive; the check
    					// is bypassed during initialization, so setters called then go straight to
    					// the channel.
    					if (!SessionInstance.IsServiceAlive && !(SessionInstance.IsInitializing))
    					{
    						// After ForceCheckAlive adjusts the counter, continue re-tests the
    						// loop condition and, if still below the limit, repeats the alive
    						// check.
    						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
    						continue;
    					}
    					
    					// The remote write comes before the rollback record and the field update,
    					// so if this call throws, the cached field and the rollback history stay
    					// as they were for the next attempt.
    					GetChannel().set_NumberOfRepicks(OID, value);
    					// RollbackManager receives the previous value, read before the assignment
    					// on the next line, together with the property id and this object.
    					RollbackManager.Set(_fieldNumberOfRepicks, PropertyId.Component_NumberOfRepicks, this);
    				    _fieldNumberOfRepicks = value;
    					// A successful call marks the session alive, so later attempts in this or
    					// any other setter on the session skip the alive check.
    					SessionInstance.IsServiceAlive = true;
    					break;
    				}
    				catch (CommunicationException ex)
    				{
    					// Communication and socket failures go to the helper with the counter by
    					// ref; unless the helper throws, the loop tries again from the alive
    					// check.
    					ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
    				}
    				catch (System.Net.Sockets.SocketException ex)
    				{
    					ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
    				}
    				catch (Exception ex)
    				{
    					// Any other exception is logged with the property name and rethrown
    					// unchanged, which ends the loop without a retry and skips Commit.
    					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Component:int NumberOfRepicks: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
    					throw;
    				}
    			}
    
    			// Reached after break or once retryCounter is no longer below
    			// MaxNumberOfRetryAttempts.
    			transactionScope.Commit();
    		}
    	
    	}
    }
    
    /// <summary>
    /// Reference to the default reserve type for this component.
    /// </summary>
    [Documentation("Reference to the default ReserverType for this Component." )]
    [Model(true)]
    [PropertyStereoType(PropertyType.Coupler)]
    [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [DefaultValue(null)]
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    	public IReserveType DefaultReserveType
    	{
    		// Returns the cached reference, which is null when no default reserve type is set.
    		get
    		{
    			return _fieldDefaultReserveType;
    		}
    
    		// Besides the remote write, this setter keeps the parent link and sub-object cache of
    		// the referenced reserve type in step with the reference, and runs a business-rule
    		// hook after committing.
    		set
    		{
    		// The early return needs a non-null current reference; when the field is null,
    		// assigning null again still goes through the full remote path.
    		if (_fieldDefaultReserveType != null && _fieldDefaultReserveType.Equals(value))
    		{
    			return;
    		}
    		// Runs before the transaction opens and before any channel call, so the new value's
    		// session is checked before anything is sent.
    		ValidateObjectSessionInstances(value);
    		using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
    		{
    			int retryCounter;
    			for (retryCounter = 0; retryCounter < SessionInstance.MaxNumberOfRetryAttempts; )
    			{
    				try
    				{
    					if (!SessionInstance.IsServiceAlive && !(SessionInstance.IsInitializing))
    					{
    						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
    						continue;
    					}
    					
    					// The previous reserve type is detached from this component only when a
    					// different instance replaces it; this happens within each attempt, ahead
    					// of the remote call.
    					if (_fieldDefaultReserveType != null && !ReferenceEquals(_fieldDefaultReserveType, value))
    					{
    						((ObjectBase)_fieldDefaultReserveType).RemoveFromSubObjectCacheAndSetParentNull();
    					}
    					// A non-null value is sent by its OID; after the field update the object
    					// gets this component as parent and is registered in its sub-object cache,
    					// so parent and cache always refer to the stored reference.
    					if (value != null)
    					{
    						GetChannel().set_DefaultReserveType(OID, value.OID);
    						// As with the primitive properties, the old reference is recorded for
    						// rollback before it is overwritten.
    						RollbackManager.Set(_fieldDefaultReserveType, PropertyId.Component_DefaultReserveTypeRef, this);
    						_fieldDefaultReserveType = value;
    						((ObjectBase)_fieldDefaultReserveType).SetParent(this, false, true);
    						((ObjectBase)_fieldDefaultReserveType).AddToServerObjectSubObjectCache(this);
    					}
    					else
    					{
    						// A null reference is sent as a null int? in place of an OID, and the
    						// field is cleared only after the old reference is recorded.
    						GetChannel().set_DefaultReserveType(OID, (int?)null);
    						RollbackManager.Set(_fieldDefaultReserveType, PropertyId.Component_DefaultReserveTypeRef, this);
    						_fieldDefaultReserveType = null;
    					}
    					SessionInstance.IsServiceAlive = true;
    					break;
    				}
    				catch (CommunicationException ex)
    				{
    					ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
    				}
    				catch (System.Net.Sockets.SocketException ex)
    				{
    					ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
    				}
    				catch (Exception ex)
    				{
    					// Logs with the property name before rethrowing, which skips Commit and
    					// the business-rule check below.
    					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Component:ProxyBizi.IReserveType DefaultReserveType: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
    					throw;
    				}
    			}
    
    			// Reached after break or once retryCounter is no longer below
    			// MaxNumberOfRetryAttempts.
    			transactionScope.Commit();
    		}
    		// Runs only after Commit; an early return for an equal value or an exception from the
    		// loop skips it.
    		OnBusinessRuleCheckSetDefaultReserveType();
    		}
    	}
    /// <summary>
    /// Collection of comments.
    /// </summary>
    [Model(true)]
    [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int)]
    [CollectionType("string", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.String)]
    [Documentation("Collection of Comments." )]
    [PropertyStereoType(PropertyType.Collection)]
    [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public DictionaryProxy<int, string> Comments
    {
        // There is no setter, so the dictionary instance can't be replaced through this property;
        // per the CollectionType attributes its keys are int and its values string.
        get
        {
            return _fieldComments;
        }
    }
    
    /// <summary>
    /// Pitch value of the component. (spacing between successive components).
    /// This value overwrites the pitch entries in the componentshape (in case it's not zero).
    /// It get?s itself overwritten by the pitch values entered in the feeder offset for each assigned feeder (in case there is a value higher
    /// that zero)In general: values of the component always overwrite values of the component shape.
    /// </summary>
    [Documentation("Global Pitch value of the component. (spacing between successive components).  This value overwrites the pitch entries in the componentshape (in case it's not zero). It get?s itself overwritten by the pitch values entered in the feeder offset for each assigned feeder (in case there is a value higher that zero)In general: values of the component always overwrite values of the component shape." )]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    [DefaultValue(0)]
    [RangeValue(0,999)]
    public int Pitch
    {
    	get
    	{
    		return _fieldPitch;
    	}
    
    	// Same write-through sequence as NumberOfRepicks; RangeValue declares 0 to 999 with 0 as
    	// default, and the value is sent to the service as given.
    	set
    	{
    		// Assigning the current pitch returns before any transaction or remote call.
    		if (_fieldPitch.Equals(value))
    		{
    			return;
    		}
    		using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
    		{
    			int retryCounter;
    			for (retryCounter = 0; retryCounter < SessionInstance.MaxNumberOfRetryAttempts; )
    			{
    				try
    				{
    					if (!SessionInstance.IsServiceAlive && !(SessionInstance.IsInitializing))
    					{
    						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
    						continue;
    					}
    					
    					// Remote write first, so a failure leaves _fieldPitch and the rollback
    					// history unchanged.
    					GetChannel().set_Pitch(OID, value);
    					RollbackManager.Set(_fieldPitch, PropertyId.Component_Pitch, this);
    				    _fieldPitch = value;
    					SessionInstance.IsServiceAlive = true;
    					break;
    				}
    				catch (CommunicationException ex)
    				{
    					ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
    				}
    				catch (System.Net.Sockets.SocketException ex)
    				{
    					ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
    				}
    				catch (Exception ex)
    				{
    					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Component:int Pitch: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
    					throw;
    				}
    			}
    
    			// Reached after break or once retryCounter is no longer below
    			// MaxNumberOfRetryAttempts.
    			transactionScope.Commit();
    		}
    	
    	}
    }
    
    /// <summary>
    /// Gets or sets the ComponentType
    /// </summary>
    [Documentation("Defines possible types components according its functional usage.This can cause that special placement process technologies have to be used." )]
    [Model(true)]
    [DefaultValue(ComponentType.Undefined)]
    public ComponentType ComponentType
    {
        get
        {
            return _fieldComponentType;
        }
        // The enum is kept as-is in the cached field but sent to the service as its underlying int
        // through set_ComponentType_Int.
        set
        {
            // ComponentType.Undefined is the declared default; assigning the member already held
            // returns before any transaction.
            if (_fieldComponentType.Equals(value))
            {
                return;
            }
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                int retryCounter;
                for (retryCounter = 0; retryCounter < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !(SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                            continue;
                        }
            
    
                        // The cast to int passes the enum's numeric value, so the service side
                        // sees the number, not the member name.
                        GetChannel().set_ComponentType_Int(OID, (int)value);
                        // The rollback record keeps the enum value, not the int sent over the
                        // channel.
                        RollbackManager.Set(_fieldComponentType, PropertyId.Component_ComponentType, this);
                        _fieldComponentType = value;
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logs with the property name and rethrows, skipping Commit.
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Component:ProxyBizTypes.ComponentType ComponentType: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            
                transactionScope.Commit();
            }
        
        }
    
    }
    
    /// <summary>
    /// This attribute is used to select a component for shortage tracking.
    ///
    /// </summary>
    [Documentation("Selects a component for shortage tracking." )]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    [DefaultValue(false)]
    public bool ShortageTracking
    {
    	get
    	{
    		return _fieldShortageTracking;
    	}
    
    	// Assigning the value already held returns immediately; only an actual change causes a
    	// remote write, a rollback record and a commit.
    	set
    	{
    		if (_fieldShortageTracking.Equals(value))
    		{
    			return;
    		}
    		using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
    		{
    			int retryCounter;
    			for (retryCounter = 0; retryCounter < SessionInstance.MaxNumberOfRetryAttempts; )
    			{
    				try
    				{
    					if (!SessionInstance.IsServiceAlive && !(SessionInstance.IsInitializing))
    					{
    						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
    						continue;
    					}
    					
    					// Remote write first, so a thrown call leaves the cached flag and rollback
    					// history unchanged.
    					GetChannel().set_ShortageTracking(OID, value);
    					RollbackManager.Set(_fieldShortageTracking, PropertyId.Component_ShortageTracking, this);
    				    _fieldShortageTracking = value;
    					SessionInstance.IsServiceAlive = true;
    					break;
    				}
    				catch (CommunicationException ex)
    				{
    					ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
    				}
    				catch (System.Net.Sockets.SocketException ex)
    				{
    					ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
    				}
    				catch (Exception ex)
    				{
    					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Component:bool ShortageTracking: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
    					throw;
    				}
    			}
    
    			// Reached after break or once retryCounter is no longer below
    			// MaxNumberOfRetryAttempts.
    			transactionScope.Commit();
    		}
    	
    	}
    }
    
    /// <summary>
    /// This attribute is used to specify that the orientation of the component has to be checked
    /// by the operator, whenever a component is setup on the station. This includes especially
    /// the refill operations.
    ///
    /// </summary>
    [Documentation("Specifies that the orientation of the component has to be checked by the operator, whenever a component is setup on the station. This includes especially the refill operations." )]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    [DefaultValue(false)]
    public bool OrientationCheckByOperator
    {
    	get
    	{
    		return _fieldOrientationCheckByOperator;
    	}
    
    	// Same write-through sequence as the other bool setters; only a change from the cached
    	// value reaches the service.
    	set
    	{
    		if (_fieldOrientationCheckByOperator.Equals(value))
    		{
    			return;
    		}
    		using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
    		{
    			int retryCounter;
    			for (retryCounter = 0; retryCounter < SessionInstance.MaxNumberOfRetryAttempts; )
    			{
    				try
    				{
    					if (!SessionInstance.IsServiceAlive && !(SessionInstance.IsInitializing))
    					{
    						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
    						continue;
    					}
    					
    					// The service call precedes the rollback record and field update, keeping
    					// local state unchanged if it throws.
    					GetChannel().set_OrientationCheckByOperator(OID, value);
    					RollbackManager.Set(_fieldOrientationCheckByOperator, PropertyId.Component_OrientationCheckByOperator, this);
    				    _fieldOrientationCheckByOperator = value;
    					SessionInstance.IsServiceAlive = true;
    					break;
    				}
    				catch (CommunicationException ex)
    				{
    					ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
    				}
    				catch (System.Net.Sockets.SocketException ex)
    				{
    					ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
    				}
    				catch (Exception ex)
    				{
    					// Logs with the property name and rethrows, skipping Commit.
    					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Component:bool OrientationCheckByOperator: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
    					throw;
    				}
    			}
    
    			transactionScope.Commit();
    		}
    	
    	}
    }
    
    /// <summary>
    /// This attribute specifies that the station has to measure the pickup position of the component before pickup for each pick.
    ///
    /// </summary>
    [Documentation("Specifies that the station has to measure the pickup position of the component before pickup for each pick." )]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    [DefaultValue(false)]
    public bool MeasurePickupPositionPerPick
    {
    	get
    	{
    		return _fieldMeasurePickupPositionPerPick;
    	}
    
    	// Same write-through sequence as the other bool setters; an unchanged value returns
    	// without a transaction.
    	set
    	{
    		if (_fieldMeasurePickupPositionPerPick.Equals(value))
    		{
    			return;
    		}
    		using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
    		{
    			int retryCounter;
    			for (retryCounter = 0; retryCounter < SessionInstance.MaxNumberOfRetryAttempts; )
    			{
    				try
    				{
    					if (!SessionInstance.IsServiceAlive && !(SessionInstance.IsInitializing))
    					{
    						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
    						continue;
    					}
    					
    					// Remote write first; the field changes only after the call returns.
    					GetChannel().set_MeasurePickupPositionPerPick(OID, value);
    					RollbackManager.Set(_fieldMeasurePickupPositionPerPick, PropertyId.Component_MeasurePickupPositionPerPick, this);
    				    _fieldMeasurePickupPositionPerPick = value;
    					SessionInstance.IsServiceAlive = true;
    					break;
    				}
    				catch (CommunicationException ex)
    				{
    					ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
    				}
    				catch (System.Net.Sockets.SocketException ex)
    				{
    					ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
    				}
    				catch (Exception ex)
    				{
    					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Component:bool MeasurePickupPositionPerPick: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
    					throw;
    				}
    			}
    
    			// Reached after break or once retryCounter is no longer below
    			// MaxNumberOfRetryAttempts.
    			transactionScope.Commit();
    		}
    	
    	}
    }
    
    /// <summary>
    /// Collection which contains links to external documents.
    /// </summary>
    [Documentation("Collection which contains references to external documents." )]
    [Model(true)]
    [CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Object)]
    [PropertyStereoType(PropertyType.Collection)]
    [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public ListProxy<ExternalLink> ExternalLinks
    {
        // There is no setter, so the list instance can't be replaced through this property; it
        // holds ExternalLink objects.
        get
        {
            return _fieldExternalLinks;
        }
    }
    
    /// <summary>
    /// This attribute is used to switch the scanning of the individual bar
    /// code on and off. In order to use this feature a barcode fiducial needs
    /// to be assigned to the feeder offset.
    ///
    /// </summary>
    [Documentation("Switch the scanning of the individual bar code on and off. In order to use this feature a barcode fiducial needs to be assigned to the feeder offset." )]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    [DefaultValue(false)]
    public bool ScanIndividualBarcode
    {
    	get
    	{
    		return _fieldScanIndividualBarcode;
    	}
    
    	// Same write-through sequence as the other bool setters; only a change from the cached
    	// flag is sent.
    	set
    	{
    		if (_fieldScanIndividualBarcode.Equals(value))
    		{
    			return;
    		}
    		using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
    		{
    			int retryCounter;
    			for (retryCounter = 0; retryCounter < SessionInstance.MaxNumberOfRetryAttempts; )
    			{
    				try
    				{
    					if (!SessionInstance.IsServiceAlive && !(SessionInstance.IsInitializing))
    					{
    						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
    						continue;
    					}
    					
    					// Remote write first, so a failure leaves _fieldScanIndividualBarcode and
    					// the rollback history unchanged.
    					GetChannel().set_ScanIndividualBarcode(OID, value);
    					RollbackManager.Set(_fieldScanIndividualBarcode, PropertyId.Component_ScanIndividualBarcode, this);
    				    _fieldScanIndividualBarcode = value;
    					SessionInstance.IsServiceAlive = true;
    					break;
    				}
    				catch (CommunicationException ex)
    				{
    					ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
    				}
    				catch (System.Net.Sockets.SocketException ex)
    				{
    					ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
    				}
    				catch (Exception ex)
    				{
    					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Component:bool ScanIndividualBarcode: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
    					throw;
    				}
    			}
    
    			// Reached after break or once retryCounter is no longer below
    			// MaxNumberOfRetryAttempts.
    			transactionScope.Commit();
    		}
    	
    	}
    }
    
    /// <summary>
    /// This is the composite holding all attributes and data for alternative component shapes.
    /// </summary>
    [Documentation("Contains all information regarding alternative component shapes." )]
    [Model(true)]
    [PropertyStereoType(PropertyType.Composite)]
    [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public AlternativeComponentShapeDefinitions AlternativeComponentShapeDefinitions
    {
        // Composite with no setter: this property always returns the instance held in the field
        // and can't swap it.
        get
        {
            return _fieldAlternativeComponentShapeDefinitions;
        }
    }
    
    /// <summary>
    /// Electrical characteristics.
    /// </summary>
    [Documentation("Electrical characteristics." )]
    [Model(true)]
    [PropertyStereoType(PropertyType.Composite)]
    [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public ElectricalEntity ElectricalEntity
    {
        // Composite with no setter: the electrical data object can't be replaced through this
        // property.
        get
        {
            return _fieldElectricalEntity;
        }
    }
    
    /// <summary>
    /// This class comprises all attributes which are need to handle the electrical verification of a component.
    /// </summary>
    [Documentation("Comprises all attributes which are need to handle the electrical verification of a component." )]
    [Model(true)]
    [PropertyStereoType(PropertyType.Composite)]
    [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public ElectricalVerificationHandling ElectricalVerificationHandling
    {
        // Composite with no setter: the verification-handling object can't be replaced through
        // this property; whether verification runs is switched by VerifyElectrical.
        get
        {
            return _fieldElectricalVerificationHandling;
        }
    }
    
    /// <summary>
    /// Switches the electrical verification on and off.
    /// </summary>
    [Documentation("Switches the electrical verification on and off." )]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    [DefaultValue(false)]
    public bool VerifyElectrical
    {
    	get
    	{
    		return _fieldVerifyElectrical;
    	}
    
    	// Same write-through sequence as the other bool setters; an unchanged value returns before
    	// the transaction opens.
    	set
    	{
    		if (_fieldVerifyElectrical.Equals(value))
    		{
    			return;
    		}
    		using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
    		{
    			int retryCounter;
    			for (retryCounter = 0; retryCounter < SessionInstance.MaxNumberOfRetryAttempts; )
    			{
    				try
    				{
    					if (!SessionInstance.IsServiceAlive && !(SessionInstance.IsInitializing))
    					{
    						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
    						continue;
    					}
    					
    					// Remote write first; the cached flag changes only after the call returns.
    					GetChannel().set_VerifyElectrical(OID, value);
    					RollbackManager.Set(_fieldVerifyElectrical, PropertyId.Component_VerifyElectrical, this);
    				    _fieldVerifyElectrical = value;
    					SessionInstance.IsServiceAlive = true;
    					break;
    				}
    				catch (CommunicationException ex)
    				{
    					ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
    				}
    				catch (System.Net.Sockets.SocketException ex)
    				{
    					ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
    				}
    				catch (Exception ex)
    				{
    					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Component:bool VerifyElectrical: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
    					throw;
    				}
    			}
    
    			// Reached after break or once retryCounter is no longer below
    			// MaxNumberOfRetryAttempts.
    			transactionScope.Commit();
    		}
    	
    	}
    }
    
    /// <summary>
    /// Allows offset measurement of the top and bottom outlines of dies that are placed with high precision. 
    /// </summary>
    [Documentation("Allows offset measurement of the top and bottom outlines of dies that are placed with high precision" )]
    [Model(true)]
    [PropertyStereoType(PropertyType.Composite)]
    [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public FrontBacksideOffsetMeasurement FrontBacksideOffsetMeasurement
    {
        // Composite with no setter: the offset-measurement object can't be replaced through this
        // property.
        get
        {
            return _fieldFrontBacksideOffsetMeasurement;
        }
    }
    
    #endregion
}
}
