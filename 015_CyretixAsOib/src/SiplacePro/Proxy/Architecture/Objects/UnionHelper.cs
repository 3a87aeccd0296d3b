/*
 * Turns a data-contract object received from the service into the matching proxy business object,
 * using the object's integer type code to pick the proxy class. CreateUnionType casts the incoming
 * object to the concrete contract type for that code. It then passes that object, the parent and
 * the session to the proxy constructor, and the new proxy keeps them. A null input returns null,
 * and so does an unrecognised code after it is logged, so every caller must handle a null result.
 */
using System;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    /// <summary>
    /// Static and internal, so it holds no state and is reached only from inside this assembly.
    /// </summary>
    internal static class UnionHelper
    {
        /// <summary>
        /// The return type is the proxy ObjectBase, while the parameter is the contract ObjectBase,
        /// named with its full path so the two same-named types stay distinct.
        /// </summary>
        internal static ObjectBase CreateUnionType(Contracts.Data.Architecture.BaseClasses.ObjectBase dataContractObjectBase, IObject parent, Session session)
        {
            // A null contract object returns null at once and logs nothing, unlike an unknown type
            // code.
            if (dataContractObjectBase == null)
            {
                return null;
            }

            // Stays null unless a case below assigns it, which is how the default branch ends up
            // returning null.
            ObjectBase obUnionType =null;

            // Casting the raw int to ObjectType never fails, even for a value with no named
            // member, so such values fall through to the default branch.
            switch ((ObjectType)dataContractObjectBase.ObjectType_Int)
            {
                // For example, when ObjectType_Int equals ObjectType.BodyRect, the object is cast
                // to the contract BodyRect and wrapped in a new proxy BodyRect with the same
                // parent and session.
                case ObjectType.BodyRect:
                    // Each case's cast requires the runtime type of the contract object to agree
                    // with its type code; if they differ, the cast throws InvalidCastException
                    // instead of reaching the log in the default branch.
                    obUnionType = new BodyRect((Contracts.Data.Business.Objects.BodyRect)dataContractObjectBase, parent, session);
                    break;

                case ObjectType.BodyHCyl:
                    obUnionType = new BodyHCyl((Contracts.Data.Business.Objects.BodyHCyl)dataContractObjectBase, parent, session);
                    break;

                case ObjectType.BodyVCyl:
                    obUnionType = new BodyVCyl((Contracts.Data.Business.Objects.BodyVCyl)dataContractObjectBase, parent, session);
                    break;

                case ObjectType.BodyPolygon:
                    obUnionType = new BodyPolygon((Contracts.Data.Business.Objects.BodyPolygon)dataContractObjectBase, parent, session);
                    break;

                case ObjectType.FidShapeEllipse:
                    obUnionType = new FidShapeEllipse((Contracts.Data.Business.Objects.FidShapeEllipse)dataContractObjectBase, parent, session);
                    break;

                case ObjectType.FidShapeRectangle:
                    obUnionType = new FidShapeRectangle((Contracts.Data.Business.Objects.FidShapeRectangle)dataContractObjectBase, parent, session);
                    break;

                case ObjectType.FidShapeDiamond:
                    obUnionType = new FidShapeDiamond((Contracts.Data.Business.Objects.FidShapeDiamond)dataContractObjectBase, parent, session);
                    break;

                case ObjectType.FidShapeCross:
                    obUnionType = new FidShapeCross((Contracts.Data.Business.Objects.FidShapeCross)dataContractObjectBase, parent, session);
                    break;

                case ObjectType.FidShapeBarcode:
                    obUnionType = new FidShapeBarcode((Contracts.Data.Business.Objects.FidShapeBarcode)dataContractObjectBase, parent, session);
                    break;

                case ObjectType.FidShapeEdge:
                    obUnionType = new FidShapeEdge((Contracts.Data.Business.Objects.FidShapeEdge)dataContractObjectBase, parent, session);
                    break;

                case ObjectType.FidShapeCarrier:
                    obUnionType = new FidShapeCarrier((Contracts.Data.Business.Objects.FidShapeCarrier)dataContractObjectBase, parent, session);
                    break;

                case ObjectType.LeadBallCircle:
                    obUnionType = new LeadBallCircle((Contracts.Data.Business.Objects.LeadBallCircle)dataContractObjectBase, parent, session);
                    break;

                case ObjectType.LeadGullwing:
                    obUnionType = new LeadGullwing((Contracts.Data.Business.Objects.LeadGullwing)dataContractObjectBase, parent, session);
                    break;

                case ObjectType.LeadJBend:
                    obUnionType = new LeadJBend((Contracts.Data.Business.Objects.LeadJBend)dataContractObjectBase, parent, session);
                    break;

                case ObjectType.LeadWraparound:
                    obUnionType = new LeadWraparound((Contracts.Data.Business.Objects.LeadWraparound)dataContractObjectBase, parent, session);
                    break;

                case ObjectType.LeadBlob:
                    obUnionType = new LeadBlob((Contracts.Data.Business.Objects.LeadBlob)dataContractObjectBase, parent, session);
                    break;

                case ObjectType.LeadColumn:
                    obUnionType = new LeadColumn((Contracts.Data.Business.Objects.LeadColumn)dataContractObjectBase, parent, session);
                    break;

                case ObjectType.LeadCorner:
                    obUnionType = new LeadCorner((Contracts.Data.Business.Objects.LeadCorner)dataContractObjectBase, parent, session);
                    break;

                case ObjectType.LeadPolygonCircle:
                    obUnionType = new LeadPolygonCircle((Contracts.Data.Business.Objects.LeadPolygonCircle)dataContractObjectBase, parent, session);
                    break;

                case ObjectType.LeadCenteringPin:
                    obUnionType = new LeadCenteringPin((Contracts.Data.Business.Objects.LeadCenteringPin)dataContractObjectBase, parent, session);
                    break;

                case ObjectType.LeadRectangle:
                    obUnionType = new LeadRectangle((Contracts.Data.Business.Objects.LeadRectangle)dataContractObjectBase, parent, session);
                    break;

                case ObjectType.PatternFeature:
                    obUnionType = new PatternFeature((Contracts.Data.Business.Objects.PatternFeature)dataContractObjectBase, parent, session);
                    break;

                case ObjectType.LeadPinRectangle:
                    obUnionType = new LeadPinRectangle((Contracts.Data.Business.Objects.LeadPinRectangle)dataContractObjectBase, parent, session);
                    break;

                case ObjectType.LeadPinRound:
                    obUnionType = new LeadPinRound((Contracts.Data.Business.Objects.LeadPinRound)dataContractObjectBase, parent, session);
                    break;

                // Group and GroupGrid go through the same factory as the body, fiducial and lead
                // shapes, so the result may be a container object as well as a single shape.
                case ObjectType.Group:
                    obUnionType = new Group((Contracts.Data.Business.Objects.Group)dataContractObjectBase, parent, session);
                    break;

                case ObjectType.GroupGrid:
                    obUnionType = new GroupGrid((Contracts.Data.Business.Objects.GroupGrid)dataContractObjectBase, parent, session);
                    break;

                // Any type code without a case lands here, so a new union type must get its own
                // case or it will always come back as null.
                default:

                    // The contract object itself fills the format placeholder, so the log shows
                    // whatever its ToString returns, not the numeric type code.
                    Logger.DoLog(Logger.LogLevel.Error, "Found missing Union Type: {0}, could not create proxy object",
                          dataContractObjectBase);
                    break;

            }

            // Either a new proxy or null; this method never returns an existing instance.
            return obUnionType;
        }
    }
}
