/*
 * Holds one CAD import format's settings as local copies of values kept by a remote service, with
 * getters returning those copies and setters writing through to the service. Each setter skips an
 * unchanged value, then opens a TransactionScope on SessionInstance and, under LockObject, retries
 * the channel call up to SessionInstance.MaxNumberOfRetryAttempts times. Only after the service
 * accepts the value does the setter record the old value with RollbackManager and replace the
 * local field, so a failed call leaves both untouched. The collection properties have no setters
 * and hand out the proxy instances held in their fields.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects 
{
	/// <summary>
	/// This class is used to specify the format of the CAD file data that is to be imported.
	/// </summary>
    public sealed partial class CadWizardFormat : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{	
		
		#region Public Properties
		/// <summary>
		/// Converts a placement list associated with the bottom side of a board imported via CAD file to SIPLACE Pro into one associated with the topside of a board.  Default = 0
		/// </summary>
		[Documentation(@"Converts a placement list associated with the bottom side of a board imported via CAD file to SIPLACE Pro into one associated with the topside of a board.  Default = 0")]
		[Model(true)]
		[PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		[DefaultValue(0)]
		public int TopSideOrient
		{
			get
			{
				// Returns the locally held value without contacting the service; it reflects the
				// last value this proxy set or was given.
				return _fieldTopSideOrient;
			}
			set
			{
				// Setting the value it already holds returns at once, so no transaction is opened,
				// no remote call is made and no rollback entry is recorded.
				if (_fieldTopSideOrient.Equals(value))
					return;
				// The scope is created before the lock is taken and is committed only after the
				// retry loop finishes, so the remote write and the rollback record belong to one
				// session transaction.
				using (var transactionScope = new TransactionScope(SessionInstance))
				{
					// Attempt counter for the retry loop; the helper calls take it by reference,
					// so they as well as this loop can move it toward the limit.
					int i = 0;
				    // Holding LockObject for the whole loop keeps a second thread's write to this
				    // object from interleaving between the remote call, the rollback record and
				    // the field update.
				    lock (LockObject)
				    {
				        // The loop ends by the break after a successful write, by a rethrown
				        // non-communication exception, or when the counter reaches
				        // MaxNumberOfRetryAttempts; with a limit of 0 the body never runs.
				        while (i < SessionInstance.MaxNumberOfRetryAttempts)
				        {
				            try
				            {
				                // When the service is known to be down and the session is not
				                // initializing, this pass only runs the alive check instead of the
				                // write; during initialization the write is attempted even if the
				                // service is marked down.
				                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
				                else
				                {
				                    // The remote write goes first: if it throws, the rollback
				                    // record and the local field below are never reached, so local
				                    // state still matches the service.
				                    GetChannel().set_TopSideOrient_Long(OID_Long, value);
				                    // Records the value being replaced, read before the field
				                    // changes on the next line; if the two lines swapped, the new
				                    // value would be recorded as the one to restore.
				                    RollbackManager.Set(_fieldTopSideOrient, PropertyId.CadWizardFormat_TopSideOrient, this);
				                    _fieldTopSideOrient = value;
				                    // A successful call shows the service is reachable, so later
				                    // setters skip the alive check until something marks it down
				                    // again.
				                    SessionInstance.IsServiceAlive = true;
				                    break;
				                }
				            }
				            catch (CommunicationException exception)
				            {
				                // Channel faults count as retryable: the handler gets the counter
				                // by reference and the loop tries again unless the limit has been
				                // reached.
				                ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
				            }
				            catch (SocketException sockEx)
				            {
				                // Socket failures take the same retry path as channel faults.
				                ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, SessionInstance);
				            }
				            catch (System.Exception ex)
				            {
				                // Any other exception ends the retries at once: it is logged with
				                // the property name and rethrown, so the commit below is skipped
				                // and the using block disposes the scope uncommitted.
				                Logger.DoLog("CadWizardFormat:int TopSideOrient: Got exception!", Logger.LogLevel.Error, ex);
				                throw;
				            }
				        }
				    }
				    // Reached both after a successful write and after the counter hits the limit
				    // without a successful write; in the second case neither the field nor the
				    // rollback record has changed.
				    transactionScope.Commit();
				}
			}
		}
		
		/// <summary>
		/// Converts a placement list associated with the top side of a board imported via CAD file to SIPLACE Pro into one associated with the bottom side of a board. Default = 0
		/// </summary>
		[Documentation(@"Converts a placement list associated with the top side of a board imported via CAD file to SIPLACE Pro into one associated with the bottom side of a board. Default = 0")]
		[Model(true)]
		[PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		[DefaultValue(0)]
		public int BottomSideOrient
		{
			get
			{
				// Returns the locally held bottom-side value without a service round trip.
				return _fieldBottomSideOrient;
			}
			set
			{
				// An unchanged value returns before any transaction, lock or remote call, as in
				// TopSideOrient.
				if (_fieldBottomSideOrient.Equals(value))
					return;
				using (var transactionScope = new TransactionScope(SessionInstance))
				{
					// Starts at 0 on every set, so each assignment gets the full
					// MaxNumberOfRetryAttempts budget, independent of earlier failures.
					int i = 0;
				    lock (LockObject)
				    {
				        while (i < SessionInstance.MaxNumberOfRetryAttempts)
				        {
				            try
				            {
				                // Same alive gate as TopSideOrient: a down service outside
				                // initialization gets an alive check on this pass instead of the
				                // write.
				                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
				                else
				                {
				                    // Sends the new value for the object identified by OID_Long
				                    // before anything local changes, so a throw here leaves the
				                    // field and the rollback history as they were.
				                    GetChannel().set_BottomSideOrient_Long(OID_Long, value);
				                    // Stores the outgoing bottom-side value under its own property
				                    // id, so a rollback can restore this property separately from
				                    // TopSideOrient.
				                    RollbackManager.Set(_fieldBottomSideOrient, PropertyId.CadWizardFormat_BottomSideOrient, this);
				                    _fieldBottomSideOrient = value;
				                    // Marks the service alive so later writes skip the alive
				                    // check.
				                    SessionInstance.IsServiceAlive = true;
				                    break;
				                }
				            }
				            catch (CommunicationException exception)
				            {
				                // Counted as a retryable failure; the loop continues unless the
				                // counter has reached the limit.
				                ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
				            }
				            catch (SocketException sockEx)
				            {
				                ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, SessionInstance);
				            }
				            catch (System.Exception ex)
				            {
				                // Non-communication errors are logged under the BottomSideOrient
				                // name and rethrown without a retry or a commit.
				                Logger.DoLog("CadWizardFormat:int BottomSideOrient: Got exception!", Logger.LogLevel.Error, ex);
				                throw;
				            }
				        }
				    }
				    // Also runs when every attempt failed; only a rethrown exception skips it.
				    transactionScope.Commit();
				}
			}
		}
		
		/// <summary>
		/// Get-only, so the dictionary instance cannot be swapped out; entries are read and changed
		/// through the returned DictionaryProxy, whose int keys and string values the attributes
		/// describe to the model layer.
		/// </summary>
		[Model(true)]
		[PropertyStereoType(Architecture.Types.PropertyType.Collection)]
		[CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int,PropertyId.CommentCollection_Token1)]
		[CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String,PropertyId.CommentCollection_Token2)]
		[Documentation(@"Comments")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public DictionaryProxy<int,string> Comments
		{
			get
			{
				// Hands out the stored proxy instance itself, so every caller works on the same
				// collection object.
				return _fieldComments;
			}
		}
		
		/// <summary>
		/// Get-only list of ExternalLink objects; the ExpandableObjectConverter lets a property
		/// grid expand the list in place instead of showing it as one value.
		/// </summary>
		[Model(true)]
		[PropertyStereoType(Architecture.Types.PropertyType.Collection)]
		[CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object,PropertyId.ExternalLinkCollection_Token1)]
		[Documentation(@"Collection which contains references to external documents.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public ListProxy<ExternalLink> ExternalLinks
		{
			get
			{
				// Returns the stored ListProxy instance; callers add or remove links through it
				// rather than assigning a new list.
				return _fieldExternalLinks;
			}
		}
		
		/// <summary>
		/// Define some text to split the fields of the CAD file.
		/// </summary>
		[Documentation(@"Field delimiters are characters that enable parsing applications to separate data into necessary categories (e.g., fields).  Examine the CAD file to be imported before assigning a value.  Typically commas, semi-colons, and tabs are used for field-delimiting purposes.")]
		[Model(true)]
		[PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		[RangeValue(50)]
		[DefaultValue("\t")]
		public string FieldDelimiter
		{
			get
			{
				// Returns the local delimiter text; its declared default is a tab character.
				return _fieldFieldDelimiter;
			}
			set
			{
				// The string comparison calls Equals on the current field value, so a set with the
				// same text returns before any transaction or remote call.
				if (_fieldFieldDelimiter.Equals(value))
					return;
				using (var transactionScope = new TransactionScope(SessionInstance))
				{
					// Fresh attempt counter for this assignment.
					int i = 0;
				    lock (LockObject)
				    {
				        while (i < SessionInstance.MaxNumberOfRetryAttempts)
				        {
				            try
				            {
				                // The alive gate works the same way for the delimiter as for the
				                // numeric settings.
				                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
				                else
				                {
				                    // The service receives the delimiter before the local copy
				                    // changes, so a failure leaves the old delimiter in place both
				                    // locally and in the rollback history.
				                    GetChannel().set_FieldDelimiter_Long(OID_Long, value);
				                    // Records the old delimiter under the FieldDelimiter id before
				                    // the field is overwritten.
				                    RollbackManager.Set(_fieldFieldDelimiter, PropertyId.CadWizardFormat_FieldDelimiter, this);
				                    _fieldFieldDelimiter = value;
				                    SessionInstance.IsServiceAlive = true;
				                    break;
				                }
				            }
				            catch (CommunicationException exception)
				            {
				                ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
				            }
				            catch (SocketException sockEx)
				            {
				                ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, SessionInstance);
				            }
				            catch (System.Exception ex)
				            {
				                // The log text carries the property's type and name, which tells
				                // the setters apart in the error log.
				                Logger.DoLog("CadWizardFormat:string FieldDelimiter: Got exception!", Logger.LogLevel.Error, ex);
				                throw;
				            }
				        }
				    }
				    // Closes the transaction for the delimiter change once the loop has ended.
				    transactionScope.Commit();
				}
			}
		}
		
		/// <summary>
		/// Tells how to handle consecutive delimiters (i.e. ",,").  If set to true, consecutive delimiters will be treated as a single delimter.
		/// </summary>
		[Documentation(@"Treat Consecutive Delimter As One. Default : false")]
		[Model(true)]
		[PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		[DefaultValue(false)]
		public bool TCDAO
		{
			get
			{
				// Returns the locally held flag; its declared default is false.
				return _fieldTCDAO;
			}
			set
			{
				// Comparing bool values with Equals returns early when the flag already has the
				// requested value.
				if (_fieldTCDAO.Equals(value))
					return;
				using (var transactionScope = new TransactionScope(SessionInstance))
				{
					int i = 0;
				    lock (LockObject)
				    {
				        while (i < SessionInstance.MaxNumberOfRetryAttempts)
				        {
				            try
				            {
				                // A down service outside initialization triggers the alive check
				                // instead of the write on this pass.
				                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
				                else
				                {
				                    // Sends the flag to the service first; on a throw the local
				                    // flag and the rollback history stay as they were.
				                    GetChannel().set_TCDAO_Long(OID_Long, value);
				                    // Stores the previous flag so a rollback can restore it.
				                    RollbackManager.Set(_fieldTCDAO, PropertyId.CadWizardFormat_TCDAO, this);
				                    _fieldTCDAO = value;
				                    // Reached only after a successful write, which shows the
				                    // service is reachable.
				                    SessionInstance.IsServiceAlive = true;
				                    break;
				                }
				            }
				            catch (CommunicationException exception)
				            {
				                ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
				            }
				            catch (SocketException sockEx)
				            {
				                ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, SessionInstance);
				            }
				            catch (System.Exception ex)
				            {
				                // Unexpected errors for this flag are logged and rethrown, which
				                // ends the retries and skips the commit.
				                Logger.DoLog("CadWizardFormat:bool TCDAO: Got exception!", Logger.LogLevel.Error, ex);
				                throw;
				            }
				        }
				    }
				    transactionScope.Commit();
				}
			}
		}
		
		/// <summary>
		/// Get-only mapping of string to string; changes to the replacement pairs go through the
		/// returned DictionaryProxy, since the property itself cannot be reassigned.
		/// </summary>
		[Model(true)]
		[PropertyStereoType(Architecture.Types.PropertyType.Collection)]
		[CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String,PropertyId.IllegalCharCollection_Token1)]
		[CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String,PropertyId.IllegalCharCollection_Token2)]
		[Documentation(@"Replaces illegal characters in imported CAD file data with legal characters (e.g., '/' with '-').")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public DictionaryProxy<string,string> IllegalChars
		{
			get
			{
				// Returns the stored proxy instance, shared by every caller.
				return _fieldIllegalChars;
			}
		}
		
		/// <summary>
		/// Defines a folder for storing components created while doing an import of a CAD file.
		/// </summary>
		[Documentation(@"Folder for storing components created during CAD file import.")]
		[Model(true)]
		[PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		[RangeValue(1385)]
		[DefaultValue("")]
		public string ComponentFolder
		{
			get
			{
				// Returns the local folder text; its declared default is an empty string.
				return _fieldComponentFolder;
			}
			set
			{
				// Unchanged folder text returns early, so re-assigning the same path costs no
				// remote call.
				if (_fieldComponentFolder.Equals(value))
					return;
				using (var transactionScope = new TransactionScope(SessionInstance))
				{
					// Each assignment starts its own attempt counter at 0.
					int i = 0;
				    lock (LockObject)
				    {
				        while (i < SessionInstance.MaxNumberOfRetryAttempts)
				        {
				            try
				            {
				                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
				                else
				                {
				                    // Writes the folder to the service before any local change,
				                    // keeping the local copy consistent with the service if this
				                    // call throws.
				                    GetChannel().set_ComponentFolder_Long(OID_Long, value);
				                    // Records the outgoing folder under the ComponentFolder id so
				                    // a rollback can restore it.
				                    RollbackManager.Set(_fieldComponentFolder, PropertyId.CadWizardFormat_ComponentFolder, this);
				                    _fieldComponentFolder = value;
				                    SessionInstance.IsServiceAlive = true;
				                    break;
				                }
				            }
				            catch (CommunicationException exception)
				            {
				                ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
				            }
				            catch (SocketException sockEx)
				            {
				                ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, SessionInstance);
				            }
				            catch (System.Exception ex)
				            {
				                // The log message names ComponentFolder, so errors can be traced
				                // to this setter.
				                Logger.DoLog("CadWizardFormat:string ComponentFolder: Got exception!", Logger.LogLevel.Error, ex);
				                throw;
				            }
				        }
				    }
				    // Commits even when the loop ran out of attempts; a rethrown exception is the
				    // only path that skips this.
				    transactionScope.Commit();
				}
			}
		}
		
		/// <summary>
		/// Defines a folder for storing package forms (also called component shapes) created while doing an import of a CAD file.
		/// </summary>
		[Documentation(@"Folder for storing package forms (also called component shapes) created during CAD file import.")]
		[Model(true)]
		[PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		[RangeValue(1385)]
		[DefaultValue("")]
		public string PackageFormFolder
		{
			get
			{
				// Returns the locally held folder for package forms.
				return _fieldPackageFormFolder;
			}
			set
			{
				// Equal text returns early, with no transaction opened.
				if (_fieldPackageFormFolder.Equals(value))
					return;
				using (var transactionScope = new TransactionScope(SessionInstance))
				{
					int i = 0;
				    lock (LockObject)
				    {
				        while (i < SessionInstance.MaxNumberOfRetryAttempts)
				        {
				            try
				            {
				                // The alive gate works as in the other setters.
				                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
				                else
				                {
				                    // Remote write first; the rollback record and local field
				                    // follow only on success.
				                    GetChannel().set_PackageFormFolder_Long(OID_Long, value);
				                    // Stores the previous package form folder under its own
				                    // property id.
				                    RollbackManager.Set(_fieldPackageFormFolder, PropertyId.CadWizardFormat_PackageFormFolder, this);
				                    _fieldPackageFormFolder = value;
				                    SessionInstance.IsServiceAlive = true;
				                    break;
				                }
				            }
				            catch (CommunicationException exception)
				            {
				                ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
				            }
				            catch (SocketException sockEx)
				            {
				                ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, SessionInstance);
				            }
				            catch (System.Exception ex)
				            {
				                // Logs with the PackageFormFolder name and rethrows, ending the
				                // retries.
				                Logger.DoLog("CadWizardFormat:string PackageFormFolder: Got exception!", Logger.LogLevel.Error, ex);
				                throw;
				            }
				        }
				    }
				    // Finishes the transaction opened for this assignment.
				    transactionScope.Commit();
				}
			}
		}
		
		/// <summary>
		/// Defines a seperate folder for reading components.
		/// </summary>
		[Documentation(@"Define a seperate folder for reading components during CAD imports.")]
		[Model(true)]
		[PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		[RangeValue(1385)]
		[DefaultValue("")]
		public string ComponentReadFolder
		{
			get
			{
				// Returns the local copy of the folder used for reading components.
				return _fieldComponentReadFolder;
			}
			set
			{
				// An unchanged value returns before any remote work.
				if (_fieldComponentReadFolder.Equals(value))
					return;
				using (var transactionScope = new TransactionScope(SessionInstance))
				{
					int i = 0;
				    lock (LockObject)
				    {
				        while (i < SessionInstance.MaxNumberOfRetryAttempts)
				        {
				            try
				            {
				                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
				                else
				                {
				                    // Sends the read folder to the service before the local copy
				                    // changes.
				                    GetChannel().set_ComponentReadFolder_Long(OID_Long, value);
				                    // Records the previous read folder for rollback before it is
				                    // overwritten.
				                    RollbackManager.Set(_fieldComponentReadFolder, PropertyId.CadWizardFormat_ComponentReadFolder, this);
				                    _fieldComponentReadFolder = value;
				                    // Marks the service reachable after this successful write.
				                    SessionInstance.IsServiceAlive = true;
				                    break;
				                }
				            }
				            catch (CommunicationException exception)
				            {
				                ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
				            }
				            catch (SocketException sockEx)
				            {
				                ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, SessionInstance);
				            }
				            catch (System.Exception ex)
				            {
				                // Unexpected failures are logged under ComponentReadFolder and
				                // rethrown without a commit.
				                Logger.DoLog("CadWizardFormat:string ComponentReadFolder: Got exception!", Logger.LogLevel.Error, ex);
				                throw;
				            }
				        }
				    }
				    // Reached after a successful write or when the retry budget is used up.
				    transactionScope.Commit();
				}
			}
		}
		
		/// <summary>
		/// Defines a seperate folder for reading component shapes.
		/// </summary>
		[Documentation(@"Define a seperate folder for reading component shapes during CAD imports.")]
		[Model(true)]
		[PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		[RangeValue(1385)]
		[DefaultValue("")]
		public string ComponentShapeReadFolder
		{
			get
			{
				// Returns the local copy of the folder used for reading component shapes.
				return _fieldComponentShapeReadFolder;
			}
			set
			{
				// Equal text returns early, as in the other folder setters.
				if (_fieldComponentShapeReadFolder.Equals(value))
					return;
				using (var transactionScope = new TransactionScope(SessionInstance))
				{
					int i = 0;
				    lock (LockObject)
				    {
				        while (i < SessionInstance.MaxNumberOfRetryAttempts)
				        {
				            try
				            {
				                // A down service outside initialization gets an alive check on
				                // this pass instead of the write.
				                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
				                else
				                {
				                    // Remote write for the shape read folder; nothing local
				                    // changes if it throws.
				                    GetChannel().set_ComponentShapeReadFolder_Long(OID_Long, value);
				                    // Stores the outgoing value under the ComponentShapeReadFolder
				                    // id before the field changes.
				                    RollbackManager.Set(_fieldComponentShapeReadFolder, PropertyId.CadWizardFormat_ComponentShapeReadFolder, this);
				                    _fieldComponentShapeReadFolder = value;
				                    SessionInstance.IsServiceAlive = true;
				                    break;
				                }
				            }
				            catch (CommunicationException exception)
				            {
				                ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
				            }
				            catch (SocketException sockEx)
				            {
				                ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, SessionInstance);
				            }
				            catch (System.Exception ex)
				            {
				                // Logs with the ComponentShapeReadFolder name and rethrows.
				                Logger.DoLog("CadWizardFormat:string ComponentShapeReadFolder: Got exception!", Logger.LogLevel.Error, ex);
				                throw;
				            }
				        }
				    }
				    // Commits the transaction for the shape read folder change.
				    transactionScope.Commit();
				}
			}
		}
		
		/// <summary>
		/// Contains the name of the component shape in the BOM (bill of materials) file at the time of import. During importing the CAD shape, CAD description, and Component Description should be saved in the placement data to assist with cleaning up data from CAD imports. The BOM merge will remove any assigned components and component shapes that are not placement items. The descriptive text will help to recognize fiducial data and assist with removing unneeded items.
		/// </summary>
		[Documentation(@"Contains the name of the component shape in the BOM (bill of materials) file at the time of import. During importing the CAD shape, CAD description, and Component Description should be saved in the placement data to assist with cleaning up data from CAD imports. The BOM merge will remove any assigned components and component shapes that are not placement items. The descriptive text will help to recognize fiducial data and assist with removing unneeded items.")]
		[Model(true)]
		[PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		[RangeValue(125)]
		[DefaultValue("")]
		public string CADShape
		{
			get
			{
				// Returns the locally held shape name; its declared default is an empty string.
				return _fieldCADShape;
			}
			set
			{
				// An unchanged shape name returns early with no remote call.
				if (_fieldCADShape.Equals(value))
					return;
				using (var transactionScope = new TransactionScope(SessionInstance))
				{
					// Fresh attempt counter for this assignment, compared against the session's
					// retry limit.
					int i = 0;
				    lock (LockObject)
				    {
				        while (i < SessionInstance.MaxNumberOfRetryAttempts)
				        {
				            try
				            {
				                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
				                else
				                {
				                    // Writes the shape name to the service before the rollback
				                    // record and field update, the same order every setter here
				                    // keeps.
				                    GetChannel().set_CADShape_Long(OID_Long, value);
				                    // Records the previous shape name under the CADShape id.
				                    RollbackManager.Set(_fieldCADShape, PropertyId.CadWizardFormat_CADShape, this);
				                    _fieldCADShape = value;
				                    SessionInstance.IsServiceAlive = true;
				                    // Leaves the retry loop after the single successful write.
				                    break;
				                }
				            }
				            catch (CommunicationException exception)
				            {
				                ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
				            }
				            catch (SocketException sockEx)
				            {
				                ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, SessionInstance);
				            }
				            catch (System.Exception ex)
				            {
				                // Non-communication errors for CADShape are logged and rethrown,
				                // skipping the commit.
				                Logger.DoLog("CadWizardFormat:string CADShape: Got exception!", Logger.LogLevel.Error, ex);
				                throw;
				            }
				        }
				    }
				    // Commits after the loop, on both the success path and the exhausted-retries
				    // path.
				    transactionScope.Commit();
				}
			}
		}

		#endregion
	}
}
