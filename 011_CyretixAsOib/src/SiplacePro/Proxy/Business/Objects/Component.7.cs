/*
 * Decides whether an object ID belongs to this component or to anything reachable through the
 * objects it holds in its fields. The component first compares its own OID. It then takes each
 * non-null field in a fixed order and asks that child to search its own hierarchy before comparing
 * the child's own OID, so the search runs depth-first through the object graph. If nothing
 * matches, the answer comes from OnInternalIsReferencedInHierarchy. Any exception raised along the
 * way is logged and rethrown unchanged.
 */
using System;
using System.ComponentModel;
using System.Resources;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class Component :
        ServerObjectBase,
        IRestrictionObjectBase
    {
        /// <summary>
        /// Returns true at the first match and visits no further fields. For example, if nOid
        /// equals this component's OID, the method returns before any field is touched. If only the
        /// default feeder type matches, every earlier non-null field is searched first, so the cost
        /// grows with the depth and size of each child hierarchy.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                // The component counts as part of its own hierarchy, so asking about its own ID
                // always succeeds.
                if (OID == nOid)
                {
                    return true;
                }
                // A null field is skipped rather than treated as a mismatch or an error. The same
                // null-check, recurse and compare pattern repeats for every field below.
                if (_fieldBarcodes != null)
                {
                    // The field is cast to InternalIObject to reach the recursive search and to
                    // IObject to read its OID. Both casts assume the field object implements these
                    // interfaces.
                    if ((_fieldBarcodes as InternalIObject).InternalIsReferencedInHierarchy(nOid) == true)
                    {
                        return true;
                    }
                    // This check runs only after the child's own search has returned false.
                    if ((_fieldBarcodes as IObject).OID == nOid)
                    {
                        return true;
                    }
                }
                if (_fieldReserveTypes != null)
                {
                    if ((_fieldReserveTypes as InternalIObject).InternalIsReferencedInHierarchy(nOid) == true)
                    {
                        return true;
                    }
                    if ((_fieldReserveTypes as IObject).OID == nOid)
                    {
                        return true;
                    }
                }
                // The default reserve type is checked here, while the effective default reserve
                // type gets its own block further down. Both are searched whenever both are
                // non-null.
                if (_fieldDefaultReserveType != null)
                {
                    if ((_fieldDefaultReserveType as InternalIObject).InternalIsReferencedInHierarchy(nOid) == true)
                    {
                        return true;
                    }
                    if ((_fieldDefaultReserveType as IObject).OID == nOid)
                    {
                        return true;
                    }
                }
                if (_fieldComments != null)
                {
                    if ((_fieldComments as InternalIObject).InternalIsReferencedInHierarchy(nOid) == true)
                    {
                        return true;
                    }
                    if ((_fieldComments as IObject).OID == nOid)
                    {
                        return true;
                    }
                }
                if (_fieldExternalLinks != null)
                {
                    if ((_fieldExternalLinks as InternalIObject).InternalIsReferencedInHierarchy(nOid) == true)
                    {
                        return true;
                    }
                    if ((_fieldExternalLinks as IObject).OID == nOid)
                    {
                        return true;
                    }
                }
                // The alternative shape definitions and the component shape later in the method
                // are independent fields, and each is searched on its own.
                if (_fieldAlternativeComponentShapeDefinitions != null)
                {
                    if ((_fieldAlternativeComponentShapeDefinitions as InternalIObject).InternalIsReferencedInHierarchy(nOid) == true)
                    {
                        return true;
                    }
                    if ((_fieldAlternativeComponentShapeDefinitions as IObject).OID == nOid)
                    {
                        return true;
                    }
                }
                if (_fieldElectricalEntity != null)
                {
                    if ((_fieldElectricalEntity as InternalIObject).InternalIsReferencedInHierarchy(nOid) == true)
                    {
                        return true;
                    }
                    if ((_fieldElectricalEntity as IObject).OID == nOid)
                    {
                        return true;
                    }
                }
                if (_fieldElectricalVerificationHandling != null)
                {
                    if ((_fieldElectricalVerificationHandling as InternalIObject).InternalIsReferencedInHierarchy(nOid) == true)
                    {
                        return true;
                    }
                    if ((_fieldElectricalVerificationHandling as IObject).OID == nOid)
                    {
                        return true;
                    }
                }
                if (_fieldFrontBacksideOffsetMeasurement != null)
                {
                    if ((_fieldFrontBacksideOffsetMeasurement as InternalIObject).InternalIsReferencedInHierarchy(nOid) == true)
                    {
                        return true;
                    }
                    if ((_fieldFrontBacksideOffsetMeasurement as IObject).OID == nOid)
                    {
                        return true;
                    }
                }
                if (_fieldComponentShape != null)
                {
                    if ((_fieldComponentShape as InternalIObject).InternalIsReferencedInHierarchy(nOid) == true)
                    {
                        return true;
                    }
                    if ((_fieldComponentShape as IObject).OID == nOid)
                    {
                        return true;
                    }
                }
                // The effective default fields are searched just like the stored ones. A match
                // through either of them makes the result true.
                if (_fieldEffectiveDefaultReserveType != null)
                {
                    if ((_fieldEffectiveDefaultReserveType as InternalIObject).InternalIsReferencedInHierarchy(nOid) == true)
                    {
                        return true;
                    }
                    if ((_fieldEffectiveDefaultReserveType as IObject).OID == nOid)
                    {
                        return true;
                    }
                }
                if (_fieldEffectiveDefaultFeederType != null)
                {
                    if ((_fieldEffectiveDefaultFeederType as InternalIObject).InternalIsReferencedInHierarchy(nOid) == true)
                    {
                        return true;
                    }
                    if ((_fieldEffectiveDefaultFeederType as IObject).OID == nOid)
                    {
                        return true;
                    }
                }
                // This is the last field checked. Moving it higher would change which subtree is
                // visited first, but not the final answer.
                if (_fieldDefaultFeederType != null)
                {
                    if ((_fieldDefaultFeederType as InternalIObject).InternalIsReferencedInHierarchy(nOid) == true)
                    {
                        return true;
                    }
                    if ((_fieldDefaultFeederType as IObject).OID == nOid)
                    {
                        return true;
                    }
                }
                // Reached only when neither the component nor any non-null field matched, and its
                // return value becomes the method's result.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                // The message names the method, so the log entry can be traced to this component
                // check.
                Logger.DoLog("Component.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                // A bare throw rethrows the original exception with its stack trace, so callers
                // see the same failure that was logged.
                throw;
            }
        }
    }
}
