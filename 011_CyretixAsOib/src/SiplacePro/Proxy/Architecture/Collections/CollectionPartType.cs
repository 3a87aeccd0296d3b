/*
 * Describes one part of a collection element by name, stereotype and property id, and maps the
 * stereotype to a CLR type and a default value. GetPartType and DefaultValue switch on the same
 * stereotype. Enum and object types are not fixed in code: they are loaded by name from fixed
 * namespace prefixes joined to PartName. Type.GetType is called with throwOnError set to true, so
 * an unknown name throws instead of returning null.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System;
using System.Drawing;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections
{
    internal class CollectionPartType
    {
        internal CollectionPartType(string partName, ObjectStereotype stereotype, PropertyId propertyId)
        {
            PartName = partName;
            Stereotype = stereotype;
            PropertyId = propertyId;
        }

        public ObjectStereotype Stereotype { get; }
        public PropertyId PropertyId { get; }
        public string PartName { get; }

        /// <summary>
        /// Depends on the numeric order of ObjectStereotype: every member declared below Object
        /// counts as primitive, and Char is added explicitly.
        /// </summary>
        public bool IsPrimitive
        {
            get
            {
                if (Stereotype < ObjectStereotype.Object || Stereotype == ObjectStereotype.Char)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Returns null for stereotypes without a case, such as Object and the reference and server
        /// object kinds, so callers must allow null.
        /// </summary>
        public object DefaultValue
        {
            get
            {
                object ret = null;

                switch (Stereotype)
                {
                    case ObjectStereotype.Bool:
                        ret = false;
                        break;

                    case ObjectStereotype.Color:
                        ret = Color.Transparent;
                        break;

                    case ObjectStereotype.DateTime:
                        ret = new DateTime();
                        break;

                    case ObjectStereotype.Double:
                        ret = (double)0;
                        break;

                    case ObjectStereotype.Enum:
                        // The enum type name is PartName under the Business namespace, so PartName
                        // must be the bare enum type name.
                        System.Type t = Type.GetType("Cyretix.AsPro.SPI.ComponentModel.Business." + PartName, true);
                        if (t != null)
                        {
                            // Takes only the first element of Enum.GetValues, which sorts values
                            // by unsigned magnitude, so the default is the smallest value rather
                            // than the first one declared. An enum with no members leaves ret
                            // null.
                            foreach (object obj in Enum.GetValues(t))
                            {
                                ret = obj;
                                break;
                            }
                        }
                        break;

                    case ObjectStereotype.Int:
                        ret = (int)0;
                        break;

                    case ObjectStereotype.Long:
                        ret = (long)0;
                        break;

                    case ObjectStereotype.String:
                        ret = "";
                        break;

                    case ObjectStereotype.Char:
                        ret = (char)0;
                        break;
                }

                return ret;
            }
        }

        /// <summary>
        /// Returns null for stereotypes that have no case. Enums are resolved under the Business
        /// namespace and all object kinds under Business.Objects. Because the name is not
        /// assembly-qualified, Type.GetType searches only the calling assembly and the core
        /// library.
        /// </summary>
        public Type GetPartType()
        {
            Type retVal = null;

            switch (Stereotype)
            {
                case ObjectStereotype.Bool:
                    retVal = typeof(bool);
                    break;

                case ObjectStereotype.Color:
                    retVal = typeof(Color);
                    break;

                case ObjectStereotype.DateTime:
                    retVal = typeof(DateTime);
                    break;

                case ObjectStereotype.Double:
                    retVal = typeof(double);
                    break;

                case ObjectStereotype.Enum:
                    retVal = Type.GetType("Cyretix.AsPro.SPI.ComponentModel.Business." + PartName, true);
                    break;

                case ObjectStereotype.Int:
                    retVal = typeof(int);
                    break;

                case ObjectStereotype.Long:
                    retVal = typeof(long);
                    break;

                case ObjectStereotype.Char:
                    retVal = typeof(char);
                    break;

                case ObjectStereotype.String:
                    retVal = typeof(string);
                    break;

                case ObjectStereotype.Object:
                    retVal = Type.GetType("Cyretix.AsPro.SPI.ComponentModel.Business.Objects." + PartName, true);
                    break;

                case ObjectStereotype.ReferenceServerObject:
                case ObjectStereotype.ReferenceNonServerObject:
                    retVal = Type.GetType("Cyretix.AsPro.SPI.ComponentModel.Business.Objects." + PartName, true);
                    break;

                case ObjectStereotype.ServerObject:
                    retVal = Type.GetType("Cyretix.AsPro.SPI.ComponentModel.Business.Objects." + PartName, true);
                    break;

                case ObjectStereotype.StaticObject:
                    retVal = Type.GetType("Cyretix.AsPro.SPI.ComponentModel.Business.Objects." + PartName, true);
                    break;
            }
            return retVal;
        }
    }
}
