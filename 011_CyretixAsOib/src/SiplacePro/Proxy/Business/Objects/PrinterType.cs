namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
   using System;
   using System.Collections.Generic;
   using System.ComponentModel;
   using System.Runtime.Serialization;
   using System.Net.Sockets;
   using System.Runtime.CompilerServices;
   using System.ServiceModel;
   using System.Threading;
   using System.Transactions;

   using Cyretix.As.Oib.Common.Proxy.Logging;

   using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Exceptions;
  
   using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
   using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
   using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
   using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Events;
   using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
   using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
   using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
   using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
   using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Util;
   using Cyretix.As.Oib.SiplacePro.Proxy.Preferences;
   using Cyretix.As.Oib.SiplacePro.Proxy.Types;
   

   /// <summary>
   /// Proxy for PrinterType business object.
   /// </summary>
   [Serializable]
   public sealed class PrinterType : StaticObjectBase, IDeserializationCallback, IProxy, IUndo
   {
      /// <summary>
      /// Runs after the whole graph has been deserialized. The session must be set first, because
      /// the cache check and parent fix-up below depend on it.
      /// </summary>
      void IDeserializationCallback.OnDeserialization(object sender)
      {
         this.SetSessionInstance(Session.InitializingSessionForDeserialization);
         // Only resource objects go back into the cache, and here as static objects rather than
         // through AddNamedObject as in LoadData.
         if (this._session != null && this.IsResourceObject)   // Add this object to cache
         {
            this._session.ObjectCache.AddStaticObject(OID, this);
         }
         // Parents are restored last, after cache registration.
         this.SetParentsAfterDeserialization();
      } // End Function

     
      #region fields and constructors

      /// <summary>
      /// Null until LoadData runs, which is why every search below checks it for null.
      /// </summary>
      private DictionaryProxy<Int32, Point3d> _fieldDrawPoints;
      private double _fieldSizeX = 0;
      private double _fieldSizeY = 0;
      private double _fieldSizeZ = 0;
      private double _fieldOffsetZeroPointX = 0;
      private double _fieldOffsetZeroPointY = 0;
      private double _fieldOffsetZeroPointZ = 0;
      private string _fieldDefaultSoftwareVersion;

      /// <summary>
      /// Default constructor.
      /// </summary>
      public PrinterType()
      {
         // Marked as loaded without any data: sizes and offsets stay 0, and DrawPoints and
         // DefaultSoftwareVersion stay null.
         IsLoaded = true;
      }  // End Function

      /// <summary>
      /// Constructor.
      /// </summary>
      /// <param name="nOid"></param>
      /// <param name="session"></param>
      internal PrinterType(
         Int32 nOid,
         Session session) 
         : base(session)
      {
         Load(nOid);
      }  // End Function

      /// <summary>
      /// Constructor.
      /// </summary>
      /// <param name="strPath"></param>
      /// <param name="session"></param>
      internal PrinterType(
         string strPath, 
         Session session) 
         : base(session)
      {
         Load(strPath);
      }  // End Function


      /// <summary>
      /// Constructor.
      /// </summary>
      /// <param name="data"></param>
      /// <param name="session"></param>
      internal PrinterType(
         Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterType data, 
         Session session) 
         : base(session)
      {
         LoadData(data);
      }  // End Function


      /// <summary>
      /// Constructor.
      /// </summary>
      /// <param name="data"></param>
      /// <param name="session"></param>
      internal PrinterType(
         Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, 
         Session session) 
         : base(session)
      {
         LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterType)data);
      }  // End Function
   
      /// <summary>
      /// retry is advanced only through the ref calls into ReliableChannelHelper; this loop never
      /// increments it itself. While the service is flagged dead and the session is not
      /// initializing, each pass only checks liveness and goes round again. Any exception other
      /// than a communication or socket error is logged and rethrown with its original stack.
      /// </summary>
      private void Load(Int32 nOid)
      {
         var retry = 0;
         while (retry < SessionInstance.MaxNumberOfRetryAttempts)
         {
            try
            {
               if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
               {
                   ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
               }
               else
               {
                  // The service is marked alive only after LoadData has succeeded.
                  LoadData(GetChannel().LoadNi(nOid));
                  SessionInstance.IsServiceAlive = true;
                  break;
               }
            }
            catch (CommunicationException CommException)
            {
                ReliableChannelHelper.HandleCommunicationError(ref retry, CommException, SessionInstance);
            }  // End Catch
            catch (SocketException SockException)
            {
                ReliableChannelHelper.HandleCommunicationError(ref retry, SockException, SessionInstance);
            }  // End Catch
            catch (Exception e)
            {
               Logger.DoLog("PrinterType.Load(int nOid): Got exception!",Logger.LogLevel.Error, e);
               throw;
            }  // End Catch
         }  // End While
      } // End Function

      /// <summary>
      /// Same retry rules as Load(int): only communication and socket errors are retried, and
      /// anything else is logged and rethrown.
      /// </summary>
      private void Load(string strPath)
      {
         var retry = 0;
         while (retry < SessionInstance.MaxNumberOfRetryAttempts)
         {
            try
            {
               LoadData(GetChannel().LoadNi(strPath));
               SessionInstance.IsServiceAlive = true;
               break;
            }  // End Try
            catch(CommunicationException CommException)
            {
                ReliableChannelHelper.HandleCommunicationError(ref retry, CommException, SessionInstance);
                continue;
            }  // End Catch
            catch(SocketException SockException)
            {
                ReliableChannelHelper.HandleCommunicationError(ref retry, SockException, SessionInstance);
                continue;
            }  // End Catch
            catch (Exception e)
            {
               Logger.DoLog("PrinterType.Load(string strPath): Got exception!",Logger.LogLevel.Error, e);
               throw;
            }  // End Catch
         }  // End Loop
      } // End Function


      /// <summary>
      /// Data of any other type is ignored without error, because the as-cast yields null.
      /// </summary>
      internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
      {
         var castData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterType;
         if (castData != null)
         {
            LoadData(castData);
         }  // End If
      }  // End Function


      /// <summary>
      /// Runs under LockObject so two loads of the same proxy cannot interleave their field writes.
      /// A resource object that is already loaded is never reloaded here: the call returns before
      /// any field changes, and this applies to Reload too.
      /// </summary>
      internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterType data)
      {
         lock (LockObject)
         {
            // Load
            //
            Logger.DoLog("Loading PrinterType with OID: {0}", data.OID);

            // Set IsDataAvailable (To avoid endless recursion!)
            if (IsLoaded && IsResourceObject) return;
            // IsLoaded stays false until the last step, so if anything below throws, the object
            // remains marked as not loaded.
            IsLoaded = false;

          
            //if the Oid is the session oid, this object is part of the session and the temporary oid will be mapped
            //to the persistent one.
            if (data.OID < 0)
            {
                //param for storing the persistent oid for the object
                Int32 persistentOid;

                // Negative OIDs are session-temporary. One that is not in MapOids is kept
                // unchanged. When it is found, the incoming data object itself is rewritten, so
                // the caller's data also carries the persistent OID. Example: if MapOids maps -5
                // to 1203, data.OID becomes 1203 before SetOid.
                if (SessionInstance.MapOids.ContainsKey(data.OID))
                {
                    //resource oid is mapped to the persistent oids of session
                    persistentOid = SessionInstance.MapOids[data.OID];

                    //change the oid on the data
                    data.OID = persistentOid;
                }
            }

            // Set everything else
            SetOid(data.OID);//only change proxy oid here
            // SetOid has already run, so everything from here on uses the mapped OID, including
            // the cache key at AddNamedObject.
            base.LoadData(data);
      
            _fieldSizeX = data.SizeX;
            _fieldSizeY = data.SizeY;
            _fieldSizeZ = data.SizeZ;
            _fieldOffsetZeroPointX = data.OffsetZeroPointX;
            _fieldOffsetZeroPointY = data.OffsetZeroPointY;
            _fieldOffsetZeroPointZ = data.OffsetZeroPointZ;
            _fieldDefaultSoftwareVersion = data.DefaultSoftwareVersion;
            
            
            SetAsResourceObject();
            // The object is registered in the named-object cache before DrawPoints is rebuilt.
            // Only code that takes LockObject is kept from seeing the object in between.
            SessionInstance.ObjectCache.AddNamedObject(OID, this);

            // A new dictionary replaces DrawPoints on every load. A reference held to the previous
            // DrawPoints does not see points loaded afterwards.
            _fieldDrawPoints = new DictionaryProxy<Int32, Point3d>(SessionInstance, this, false, new List<Boolean>(new[] { false }));
            // When the data has no draw points, DrawPoints becomes an empty dictionary, not null.
            if (data.DrawPoints != null)
            {
               foreach (KeyValuePair<Int32, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d> pair in data.DrawPoints)
               {
                  Int32 key = pair.Key;
                  Int32 KeyInt32 = key;

                  Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d contractsPoint3d = pair.Value;
                  // Each contract point is converted with the new dictionary passed as its owner.
                  Point3d proxyPoint3d = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d, Point3d>(SessionInstance, contractsPoint3d, _fieldDrawPoints, false);

                  _fieldDrawPoints.AddInternal(KeyInt32, proxyPoint3d,-1);
               }  // End Foreach
            }  // End If

            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.PrinterType);
           
            // The completion hook runs while IsLoaded is still false.
            OnLoadDataComplete(data);
            
            IsLoaded = true;
         }  // End Lock
      } // End Function


      /// <summary>
      /// Executes getter command server side (i.e remote) using proxy as command parameter.
      /// </summary>
      public override void Reload()
      {
         // Loads by the current OID, so after a temporary OID has been mapped, the persistent
         // object is fetched.
         var retry = 0;
         while (retry < SessionInstance.MaxNumberOfRetryAttempts)
         {
            try
            {
               if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
               {
                   ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
               }
               else
               {
                  var data = GetChannel().LoadNi(OID);
                  LoadData(data);
                  SessionInstance.IsServiceAlive = true;
                  break;
               }
            }
            catch (CommunicationException CommException)
            {
                ReliableChannelHelper.HandleCommunicationError(ref retry, CommException, SessionInstance);
            }  // End Catch
            catch (SocketException SockException)
            {
                ReliableChannelHelper.HandleCommunicationError(ref retry, SockException, SessionInstance);
            }  // End Catch            
            catch (Exception e)
            {
               Logger.DoLog("PrinterType.Reload(): Got exception!",Logger.LogLevel.Error, e);
               throw;
            }  // End Catch
         }  // End While
      } // End Function
    
      #endregion

      #region public methods

                                   
      /// <summary>
      /// X dimension of an object (in mm's).
      /// </summary>
      [DefaultValue(0)]
      [Documentation("X dimension of an object (in mm's).")]
      [Model(true)]
      [PropertyStereoType(PropertyType.Primitive)]
      public double SizeX
      {
         get { return _fieldSizeX; }
      }
      

                                   
      /// <summary>
      /// Y dimension (e.g., width) of an object (in mm's).
      /// </summary>
      [DefaultValue(0)]
      [Documentation("Y dimension (e.g., width) of an object (in mm's).")]
      [Model(true)]
      [PropertyStereoType(PropertyType.Primitive)]
      public double SizeY
      {
         get { return _fieldSizeY; }
      }
      

                                   
      /// <summary>
      /// Z dimensions (height) of an object.
      /// </summary>
      [DefaultValue(0)]
      [Documentation("Read only. Z dimensions (height) of an object.")]
      [Model(true)]
      [PropertyStereoType(PropertyType.Primitive)]
      public double SizeZ
      {
         get { return _fieldSizeZ; }
      }
      
               
      /// <summary>
      /// Offset X vector from object's origin to zero point of its current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).
      /// </summary>
      [DefaultValue(0)]
      [Documentation("Offset X vector from object's origin to zero point of its current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).")]
      [Model(true)]
      [PropertyStereoType(PropertyType.Primitive)]
      public double OffsetZeroPointX
      {
         get { return _fieldOffsetZeroPointX; }
      }
      

                                   
      /// <summary>
      /// Offset Y vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the X coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).
      /// </summary>
      [DefaultValue(0)]
      [Documentation("Offset Y vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the X coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).")]
      [Model(true)]
      [PropertyStereoType(PropertyType.Primitive)]
      public double OffsetZeroPointY
      {
         get { return _fieldOffsetZeroPointY; }
      }
      

                                   
      /// <summary>
      /// Offset X vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointZ Offset is the vector from that origin to the Z coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for Receptacle only.
      /// </summary>
      [DefaultValue(0)]
      [Documentation("Offset X vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointZ Offset is the vector from that origin to the Z coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for Receptacle only.")]
      [Model(true)]
      [PropertyStereoType(PropertyType.Primitive)]
      public double OffsetZeroPointZ
      {
         get { return _fieldOffsetZeroPointZ; }
      }
      

                           
                                                            
      /// <summary>
      /// Read only.  Additional drawing points to display referenced object in SIPLACE Pro Desk.
      /// </summary>
      [Documentation("Read only.  Additional drawing points to display referenced object in SIPLACE Pro Desk.")]
      [TypeConverter(typeof(ExpandableObjectConverter))]
      [Model(true)]
      [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Int)]
      [CollectionType("Point3d", CollectionTypeAttribute.PartType.Value, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object)]
      [PropertyStereoType(PropertyType.Collection)]
      public DictionaryProxy<Int32, Point3d> DrawPoints
      {
        // Null on an instance made with the default constructor and never loaded.
        get { return _fieldDrawPoints; }
      }
      

      [Model(true)]
      public string DefaultSoftwareVersion
      {
         get { return _fieldDefaultSoftwareVersion; }
      }
      
      #endregion

      #region internal methods

      private Contracts.Service.Business.Objects.IPrinterType GetChannel()
      {
         // The channel is looked up by contract name on every call and is never stored on the
         // object.
         return SessionManager.GetChannel<Contracts.Service.Business.Objects.IPrinterType>("IPrinterType", SessionInstance);
      } // End Function
   
      /// <summary>
      /// Returns the service channel of this object.
      /// </summary>
      object IProxy.GetProxy()
      {
         return GetChannel();
      } // End Function

      /// <summary>
      /// Find an object.  Call this method from only the root caller of a hierarchy.
      /// </summary>
      /// <param name="nOid">The object id of the target object</param>
      /// <returns></returns>
      public override IObject FindObject(int nOid)
      {
         // Stays null when nothing matches; the caller gets null rather than an exception.
         IObject retVal = null;

         if (Logger.IsDebugEnabled)
         {
            Logger.DoLog("Starting {1}:FindObject({0})", nOid, this);
         }

         try
         {
            retVal = InternalFindObject(nOid);
         }

         catch (Exception e)
         {
            Logger.DoLog("PrinterType.FindObject(): Got exception!", Logger.LogLevel.Error, e);
            throw;
         }

         finally
         {
            // The outcome is logged at the default level on both success and failure, while the
            // start message is logged only in debug mode. On an exception the finally block still
            // logs "did not find".
            if (retVal != null)
            {
               Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, retVal.GetType().Name, this);
            }

            else
            {
               Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, this);
            }
         }

         return retVal;
      }

      /// <summary>
      /// Find an object.  Call this method from only the root caller of a hierarchy.
      /// </summary>
      /// <param name="nOid">The object id of the target object</param>
      /// <returns></returns>
      public override IObject FindObjectDeep(int nOid)
      {
         IObject retVal = null;

         if (Logger.IsDebugEnabled)
         {
            Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, this);
         }

         try
         {
            retVal = InternalFindObjectDeep(nOid);
         }

         catch (Exception e)
         {
            Logger.DoLog("PrinterType.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
            throw;
         }

         finally
         {
            if (retVal != null)
            {
               Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, retVal.GetType().Name, this);
            }

            else
            {
               Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, this);
            }
         }

         return retVal;
      }

      /// <summary>
      /// Lets caller assemble a list of the proxy caller's server objects.  Server objects are instances of ServerObjectBase
      /// types only.
      /// </summary>
      /// <param name="bOnlyIncludeLoaded"></param>
      /// <param name="nHierarchyLevel"></param>
      /// <param name="dictServerObjects"></param>
      public override void GetChildServerObjects(
           bool bOnlyIncludeLoaded,
           int nHierarchyLevel,
           Dictionary<ServerObjectBase, Int32> dictServerObjects
           )
      {
         // Checked before the try so that the finally block can read Count.
         if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
         if (Logger.IsDebugEnabled)
         {
            Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this);
         }

         try
         {
            InternalGetChildServerObjects(
                  bOnlyIncludeLoaded,
                  nHierarchyLevel,
                  dictServerObjects);
         }

         catch (Exception e)
         {
            Logger.DoLog("PrinterType.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
            throw;
         }

         finally
         {
            // dictServerObjects cannot be null here because of the check above. The count includes
            // entries the caller had already put in the dictionary.
            Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this, dictServerObjects.Count);
         }
      }

      /// <summary>
      /// Lets caller assemble a list of the proxy caller's sub objects.  Server objects are instances of ServerObjectBase types only.
      /// </summary>
      /// <param name="childObjects"></param>
      public override void GetChildSubObjects(List<IObject> childObjects)
      {
         // Null is rejected before the internal call, which would otherwise receive it unchecked.
         if (childObjects == null) throw new ArgumentNullException("childObjects");
         try
         {
            InternalGetChildSubObjects(childObjects);
         }

         catch (Exception e)
         {
            Logger.DoLog("PrinterType.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
            throw;
         }

      }

      /// <summary>
      /// Find an object.  Call this method only on the root caller of a hierarchy.
      /// </summary>
      /// <param name="nServerObjectId">The server object id of the target object</param>
      /// <returns></returns>
      public override IObject FindServerObject(int nServerObjectId)
      {
         IObject retVal = null;

         if (Logger.IsDebugEnabled)
         {
            Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, this);
         }

         try
         {
            retVal = InternalFindServerObject(nServerObjectId);
         }

         catch (Exception e)
         {
            Logger.DoLog("PrinterType.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
            throw;
         }

         finally
         {
            if (retVal != null)
            {
               Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, retVal.GetType().Name, this);
            }

            else
            {
               Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, this);
            }
         }

         return retVal;
      }

      /// <summary>
      /// Check if this object is referenced by another about to be deleted.
      /// </summary>
      /// <param name="nOid">The object id of the target object</param>
      /// <returns></returns>
      public override bool IsReferencedInHierarchy(int nOid)
      {
         bool retVal = false;

         if (Logger.IsDebugEnabled)
         {
            Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, this);
         }

         try
         {
            retVal = InternalIsReferencedInHierarchy(nOid);
         }

         catch (Exception e)
         {
            Logger.DoLog("PrinterType.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
            throw;
         }

         finally
         {
            // Also runs when an exception is thrown, and then logs false.
            Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, this);
         }

         return retVal;
      }

      //IUndo implementation

      void IUndo.Undo(UndoOperation operation)
      {
         // Only the first property of the operation is handled.
         UndoProperty undoProperty = operation[0];
         PropertyId propId = undoProperty.Id;

         object undoValue = undoProperty.Value;

         // Note, you must convert the current value as well into the undo one as 
         // code below acts on this value i.e if rollback value is not converted,
         // current value will also not be converted.
         switch (propId)
         {
            default:
               undoValue = OnCustomUndo(propId, undoValue);
               break;
         }

         undoProperty.Value = undoValue;
      }

      public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
      {
         try
         {

            // This object can never have children of the given type since this
            // would mean a circular reference.
            if (OID == nOid)
            {
               return this;
            }

            // Unlike the deep search, DrawPoints is not searched here directly; the rest is left
            // to InternalFindSubObject.
            return InternalFindSubObject(nOid);
         }

         catch (Exception e)
         {
            Logger.DoLog("PrinterType.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
            throw;
         }
      }

      public override IObject InternalFindObjectDeep(int nOid)
      {
         try
         {


            IObject foundObject = null;

            if (OID == nOid)
            {
               return this;
            }


            // Pass on to children
            if (_fieldDrawPoints != null)
            {
               // Entries inside DrawPoints are checked before the dictionary's own OID, so a match
               // inside it wins.
               foundObject = ((InternalIObject)_fieldDrawPoints).InternalFindObjectDeep(nOid);
               if (foundObject != null)
                  return foundObject;

               if (((IObject)_fieldDrawPoints).OID == nOid)
               {
                  return _fieldDrawPoints;
               }
            }

            // The derived hook is consulted only when neither this object nor DrawPoints matched.
            foundObject = OnInternalFindObjectDeep(nOid);
            return foundObject;
         }

         catch (Exception e)
         {
            Logger.DoLog("PrinterType.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
            throw;
         }
      }

      public override IObject InternalFindServerObject(int nServerObjectId)
      {
         try
         {


            IObject foundObject = null;

            if (OID == nServerObjectId)
            {
               return this;
            }


            // Pass on to children
            if (_fieldDrawPoints != null)
            {
               // Only the dictionary's contents are searched here; the dictionary itself is not
               // matched by its OID.
               foundObject = ((InternalIObject)_fieldDrawPoints).InternalFindServerObject(nServerObjectId);
               if (foundObject != null)
                  return foundObject;
            }

            foundObject = OnInternalFindServerObject(nServerObjectId);
            return foundObject;
         }

         catch (Exception e)
         {
            Logger.DoLog("PrinterType.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
            throw;
         }
      }

      /// <summary>
      /// This type contributes no child server objects; the dictionary passes through unchanged.
      /// </summary>
      public override void InternalGetChildServerObjects(
           bool bOnlyIncludeLoaded,
           int nHierarchyLevel,
           Dictionary<ServerObjectBase, Int32> dictServerObjects
           )
      {
         // Do nothing
      }

      /// <summary>
      /// This type contributes no sub-objects; the list passes through unchanged.
      /// </summary>
      public override void InternalGetChildSubObjects(List<IObject> childObjects)
      {
         // Do nothing
      }

      public override bool InternalIsReferencedInHierarchy(int nOid)
      {
         try
         {

            if (OID == nOid)
               return true;

            // Pass on to children
            if (_fieldDrawPoints != null)
            {
               // Returns true when this object, anything inside DrawPoints, or the dictionary
               // itself has nOid; otherwise the hook decides.
               if (((InternalIObject)_fieldDrawPoints).InternalIsReferencedInHierarchy(nOid))
               {
                  return true;
               }

               if (((IObject)_fieldDrawPoints).OID == nOid)
               {
                  return true;
               }
            }


            return OnInternalIsReferencedInHierarchy(nOid);
         }

         catch (Exception e)
         {
            Logger.DoLog("PrinterType.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
            throw;
         }
      }

      #endregion

   } // End Class
} // End Namespace
