/*
 * Public hierarchy queries for a component shape, each delegating to a matching Internal* method.
 * Each wrapper validates its collection argument where it takes one, logs the call, logs any
 * exception at error level, and rethrows it unchanged. The int-OID overloads widen the id and
 * forward to the long-OID versions, so all logging and lookup runs through one path.
 */
using System;
using System.Collections.Generic;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class ComponentShape : ServerObjectBase, IRestrictionObjectBase
    {
        /// <summary>
        /// The dictionary is supplied by the caller and filled by InternalGetChildServerObjects, so
        /// results accumulate into whatever entries it already holds.
        /// </summary>
        public override void GetChildServerObjects(
            bool bOnlyIncludeLoaded,
            int nHierarchyLevel,
            Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                // This check must come first, because the finally block reads
                // dictServerObjects.Count and would otherwise fail there with a null reference.
                if (dictServerObjects == null)
                    throw new ArgumentNullException("dictServerObjects");

                if (Logger.IsDebugEnabled)
                    Logger.DoLog(
                        "Starting {2}:GetChildServerObjects({0},{1})",
                        bOnlyIncludeLoaded,
                        nHierarchyLevel,
                        this);

                try
                {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception e)
                {
                    Logger.DoLog("ComponentShape.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                    // A bare throw rethrows the original exception with its stack trace intact
                    // after the error is logged.
                    throw;
                }
                finally
                {
                    // This runs even after an exception, and the count includes any entries the
                    // caller put in the dictionary before this call.
                    Logger.DoLog(
                        "{2}:GetChildServerObjects({0},{1}) returning {3} objects.",
                        bOnlyIncludeLoaded,
                        nHierarchyLevel,
                        this,
                        dictServerObjects.Count);
                }
            }
        }

        /// <summary>
        /// Unlike the other wrappers, this one opens no runtime context scope and logs only on
        /// failure.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("ComponentShape.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            // Widening int to long is lossless, so both overloads look up the same object.
            return FindServerObject((long) nServerObjectId);
        }

        public override IObject FindServerObject(long nServerObjectId)
        {
            // Starting at null means the finally block reports "did not find" both when the lookup
            // returns null and when it throws.
            IObject server = null;

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, this);

            try
            {
                server = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Logger.DoLog("ComponentShape.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (server != null)
                    Logger.DoLog(
                        "{2}.FindServerObject({0}) found object type: {1}",
                        nServerObjectId,
                        server.GetType().Name,
                        this);
                else
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, this);
            }

            return server;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // Forwards to the long overload, which holds the logging and exception handling.
            return IsReferencedInHierarchy((long) nOid);
        }

        public override bool IsReferencedInHierarchy(long nOid)
        {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                // If InternalIsReferencedInHierarchy throws, this stays false, so the finally log
                // reports false just before the exception is rethrown.
                var bReturn = false;

                if (Logger.IsDebugEnabled)
                    Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, this);

                try
                {
                    bReturn = InternalIsReferencedInHierarchy(nOid);
                }
                catch (Exception e)
                {
                    Logger.DoLog("ComponentShape.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
                finally
                {
                    Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, bReturn, this);
                }

                return bReturn;
            }
        }
    }
}
