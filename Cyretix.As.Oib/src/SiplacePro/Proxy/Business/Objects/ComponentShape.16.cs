/*
 * Wraps three hierarchy operations of the ComponentShape proxy around Internal counterparts that
 * do the actual work: collecting child sub-objects, finding a server object by id, and checking
 * whether an id is referenced in the hierarchy. Each public method adds argument checks or
 * logging, logs any exception at error level and rethrows it, so callers still see the failure.
 * The int overloads are obsolete and only widen the id to long before delegating, so all behaviour
 * lives in the long versions.
 */
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using System;
using System.Collections.Generic;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Class ComponentShape - Proxy class for Siplace.Machine.Geometries.ComponentShape
    /// </summary>
    public sealed partial class ComponentShape : ServerObjectBase, IRestrictionObjectBase
    {
        #region IObject methods

        public override void GetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            //not null check
            if (childObjects == null)
            {
                // A null list is rejected before any work, so InternalGetChildSubObjects is never
                // handed null.
                throw new ArgumentNullException("childObjects");
            }

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ComponentShape.GetChildSubObjects(): Got exception!",
                    Logger.LogLevel.Error, ex);
                // A bare throw rethrows the same exception with its original stack trace, so
                // logging here never swallows the failure.
                throw;
            }
        } // method GetChildSubObjects


        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            // Widening int to long is lossless (for example 42 becomes 42L), so both overloads
            // give the same result.
            return FindServerObject((long)nServerObjectId);
        }


        public override IObject FindServerObject(long nServerObjectId)
        {
            // Stays null if the internal lookup throws, so the finally block then logs "did not
            // find Object" just before the exception propagates.
            IObject returnObject = null;

            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId,
                    this.ToString());
            }

            try
            {
                returnObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ComponentShape.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The finally block runs on both success and failure, and unlike the debug-gated
                // start message these result messages are logged on every call.
                if (null != returnObject)
                {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId,
                        returnObject.GetType().Name, this.ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, this.ToString());
                }
            } // finally

            return returnObject;
        } // method FindServerObject


        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }


        public override bool IsReferencedInHierarchy(long nOid)
        {
            // Because the default is false, a throwing InternalIsReferencedInHierarchy still makes
            // the finally log report "returning: False" while the exception is rethrown.
            bool bFound = false;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid,
                    this.ToString());
            }

            try
            {
                bFound = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ComponentShape.IsReferencedInHierarchy(): Got exception!",
                    Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, bFound,
                    this.ToString());
            }

            return bFound;
        } // method IsReferencedInHierarchy

        #endregion IObject methods

    } // class ComponentShape
} // namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
