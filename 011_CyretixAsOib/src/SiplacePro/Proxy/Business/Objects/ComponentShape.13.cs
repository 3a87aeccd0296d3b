using System;
using System.Collections.Generic;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Physics;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Proxies;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class ComponentShape : ServerObjectBase
    {
        #region GetChildSubObjects

        /// <summary>
        /// Call the overloaded GetChildSubObjects and add direct Child sub objects
        /// </summary>
        /// <param name="childObjects"></param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // Checked outside the try so a null argument is thrown without being logged as an
            // error.
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");
            try
            {
                //Call the overloaded GetChildSubObjects and add all child objects to the output list

                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ComponentShape.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                // A bare throw rethrows the original exception with its stack trace, so callers
                // see the real failure after it has been logged.
                throw;
            }

        }

        #endregion

        #region FindServerObject

        /// <summary>
        /// Call the overloaded FindServerObject and return result
        /// </summary>
        /// <param name="nServerObjectId"></param>
        /// <returns></returns>
        public override IObject FindServerObject(int nServerObjectId)
        {
            // Null is returned when no object with this id is found.
            IObject result = null;
            if (Logger.IsDebugEnabled)
            {
                // Only done when debug logging is on, so ToString is not called on every lookup;
                // {0} is the id and {1} this object.
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
            }
            try
            {
                //Call the overloaded FindServerObject that tests called object againt the passed in value.
                result = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ComponentShape.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The finally block also runs after an exception, while result is still null, so a
                // failed lookup is logged as not found after the error entry.
                if (result != null)
                {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
                }
            }

            return result;
        }

        #endregion

        #region IsReferencedInHierarchy

        /// <summary>
        /// Call the overloaded IsReferencedInHierarchy and return result
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool result = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
            }
            try
            {
                //Call the overloaded IsReferencedInHierarchy that tests called object againt the passed in value.
                result = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ComponentShape.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // This also runs after an exception, and then logs false because result keeps its
                // initial value.
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, result, ToString());
            }

            return result;
        }

        #endregion
    }
}
