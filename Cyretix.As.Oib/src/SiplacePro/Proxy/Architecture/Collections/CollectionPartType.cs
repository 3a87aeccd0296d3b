/*
 * Describes one part of a collection record, usually its key or value, by a stereotype, a part
 * name and a property id, all fixed at construction. The stereotype drives both DefaultValue and
 * GetPartType through parallel switches, so each boxed default has the CLR type returned for the
 * same stereotype. Enum and object stereotypes resolve their type at run time by appending
 * PartName to a fixed namespace, while IsPrimitive classifies the part from the stereotype alone.
 */
using System;
using System.Drawing;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections
{
    /// <summary>
    /// Defines the collection record part usually be key and value.
    /// </summary>
    internal class CollectionPartType
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CollectionPartType"/> class.
        /// </summary>
        /// <param name="partName">Name of the part.</param>
        /// <param name="stereotype">The stereotype.</param>
        /// <param name="propertyId">The property id.</param>
        internal CollectionPartType(string partName, ObjectStereotype stereotype, PropertyId propertyId)
        {
            // No validation is done here; a null or empty part name only matters later, when an
            // enum or object stereotype builds a type name from it.
            PartName = partName;
            Stereotype = stereotype;
            PropertyId = propertyId;
        }

        /// <summary>
        /// Gets the object stereotype.
        /// </summary>
        public ObjectStereotype Stereotype { get; }

        /// <summary>
        /// Gets the property id (of the member objects).
        /// </summary>
        public PropertyId PropertyId { get; }

        /// <summary>
        /// Gets the name of the part.
        /// </summary>
        public string PartName { get; }

        /// <summary>
        /// Gets a value indicating whether this instance is primitive.
        /// </summary>
        public bool IsPrimitive
        {
            get
            {
                // Relies on the declaration order of ObjectStereotype: every member whose
                // underlying value is at most that of Bool counts as primitive, plus Char, which
                // is checked separately.
                if (Stereotype <= ObjectStereotype.Bool || Stereotype == ObjectStereotype.Char)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Gets the default value.
        /// </summary>
        public object DefaultValue
        {
            get
            {
                // Stereotypes not matched below, such as Object or the reference and server object
                // kinds, leave this null.
                object retVal = null;
                switch (Stereotype)
                {
                    case ObjectStereotype.Bool:
                        retVal = false;
                        break;
                    case ObjectStereotype.Color:
                        retVal = Color.Transparent;
                        break;
                    case ObjectStereotype.DateTime:
                        // Equal to DateTime.MinValue.
                        retVal = new DateTime();
                        break;
                    case ObjectStereotype.Double:
                        // Each literal is boxed with the exact type GetPartType gives for the same
                        // stereotype, for example 0.0 as double and 0L as long, so unboxing the
                        // default as that type succeeds.
                        retVal = 0.0;
                        break;
                    case ObjectStereotype.Enum:
                        // The name has no assembly qualifier, so Type.GetType searches only the
                        // calling assembly and mscorlib; with throwOnError set to true, an
                        // unresolved name throws a TypeLoadException instead of returning null.
                        var type = Type.GetType("Cyretix.AsPro.SPI.ComponentModel.Business." + PartName, true);
                        if (type != null)
                        {
                            // Enum.GetValues orders members by the unsigned magnitude of their
                            // values, so the default is the member with the smallest such value,
                            // not necessarily zero; an enum without members leaves retVal null.
                            var enumerator = Enum.GetValues(type).GetEnumerator();
                            if (enumerator.MoveNext())
                            {
                                retVal = enumerator.Current;
                            }
                        }
                        break;
                    case ObjectStereotype.Int:
                        retVal = 0;
                        break;
                    case ObjectStereotype.Long:
                        retVal = 0L;
                        break;
                    case ObjectStereotype.String:
                        retVal = "";
                        break;
                    case ObjectStereotype.Char:
                        retVal = '\0';
                        break;
                }

                return retVal;
            }
        }

        /// <summary>
        /// Gets the type of the part.
        /// </summary>
        /// <returns>The type of the part.</returns>
        public Type GetPartType()
        {
            Type retVal = null;

            // For Enum the type comes from PartName, so a part named Foo resolves
            // Cyretix.AsPro.SPI.ComponentModel.Business.Foo; stereotypes not listed return null.
            switch (Stereotype)
            {
                case ObjectStereotype.Bool:
                    retVal = typeof(Boolean);
                    break;
                case ObjectStereotype.Color:
                    retVal = typeof(Color);
                    break;
                case ObjectStereotype.DateTime:
                    retVal = typeof(DateTime);
                    break;
                case ObjectStereotype.Double:
                    retVal = typeof(Double);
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
                    retVal = typeof(Char);
                    break;
                case ObjectStereotype.String:
                    retVal = typeof(String);
                    break;
                case ObjectStereotype.Object:
                    // Object, both reference kinds, ServerObject and StaticObject all resolve
                    // under the Objects namespace, so a part named Foo becomes
                    // Cyretix.AsPro.SPI.ComponentModel.Business.Objects.Foo, and an unknown name
                    // throws.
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
