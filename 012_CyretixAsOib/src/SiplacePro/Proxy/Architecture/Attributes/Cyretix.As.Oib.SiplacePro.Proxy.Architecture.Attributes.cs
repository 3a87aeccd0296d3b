/*
 * Defines attribute classes that attach metadata to properties, classes and enums: collection
 * element descriptions, documentation and help text, editor names, lookup property names, units,
 * allowed types, creation settings and value ranges. Each is a plain holder whose constructors
 * store their arguments and whose properties hand them back unchanged. The only real logic is in
 * UnionTypeAttribute, which resolves type names, and in RangeValueAttribute, which keeps its
 * limits as boxed objects.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes
{
    using System;
    using System.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    /// <summary>
    /// AllowMultiple is true, so one property can carry several instances, told apart by Type (key
    /// or value part) and TypeIndex.
    /// </summary>
    [Serializable]
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class CollectionTypeAttribute : Attribute
    {
        public string ObjectTypeName { get; set; }
        public PartType Type { get; set; }
        public int TypeIndex { get; set; }
        public ObjectStereotype Stereotype { get; set; }
        public PropertyId TokenPropertyId { get; set; }

        public CollectionTypeAttribute(string strDataTypeName, PartType type, int nTypeIndex, ObjectStereotype stereotype, PropertyId tokenPropertyId)
        {
            Type = type;
            TypeIndex = nTypeIndex;
            ObjectTypeName = strDataTypeName;
            Stereotype = stereotype;
            TokenPropertyId = tokenPropertyId;
        }
        /// <summary>
        /// TokenPropertyId is left at the default value of PropertyId.
        /// </summary>
        public CollectionTypeAttribute(string strDataTypeName, PartType type, int nTypeIndex, ObjectStereotype stereotype)
        {
            Type = type;
            TypeIndex = nTypeIndex;
            ObjectTypeName = strDataTypeName;
            Stereotype = stereotype;
        }
        /// <summary>
        /// Stereotype and TokenPropertyId keep their default values.
        /// </summary>
        public CollectionTypeAttribute(string strDataTypeName, PartType type, int nTypeIndex)
        {
            Type = type;
            TypeIndex = nTypeIndex;
            ObjectTypeName = strDataTypeName;
        }
        /// <summary>
        /// This is the only constructor that picks a TypeIndex itself, always 1; the other
        /// constructors take it from the caller.
        /// </summary>
        public CollectionTypeAttribute(string strDataTypeName, PartType type)
        {
            Type = type;
            TypeIndex = 1;
            ObjectTypeName = strDataTypeName;
        }

        /// <summary>
        /// The members start at 1, so default(PartType), which is 0, matches neither Key nor Value.
        /// </summary>
        public enum PartType
        {
            Key = 1, Value = 2
        }
    }

    [Serializable]
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = false)]
    public class DocumentationAttribute : Attribute
    {
        private string _strDocumentation;

        /// <summary>
        /// Constructs a documentation string
        /// </summary>
        /// <param name="strDocumentation">is the documentation string</param>
        public DocumentationAttribute(string strDocumentation)
        {
            _strDocumentation = strDocumentation;
        }

        /// <summary>
        /// Unlike most attributes here, this value can be changed after construction.
        /// </summary>
        public string Documentation
        {
            get { return _strDocumentation; }
            set { _strDocumentation = value; }
        }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = false)]
    public class ExtendedEditorAttribute : Attribute
    {
        private readonly string _strPropertyName;

        public ExtendedEditorAttribute(string strPropertyName)
        {
            _strPropertyName = strPropertyName;
        }

        public string PropertyName
        {
            get { return _strPropertyName; }
        }
    }

    /// <summary>
    /// Holds a single PropertyType value that cannot change after construction.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
    public class PropertyStereoTypeAttribute : Attribute
    {
        private readonly PropertyType m_nPropertyStereoType;

        public PropertyStereoTypeAttribute(PropertyType propertyStereoType)
        {
            m_nPropertyStereoType = propertyStereoType;
        }

        public PropertyType PropertyStereoType
        {
            get { return m_nPropertyStereoType; }
        }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Enum)]
    public class ResourceSetAttribute : Attribute
    {
        private readonly string _strBaseName;

        public ResourceSetAttribute(string strBaseName)
        {
            _strBaseName = strBaseName;
        }

        public string BaseName
        {
            get { return _strBaseName; }
        }
    }

    /// <summary>
    /// UnitType has a setter, so the unit kind can be changed on an instance after construction.
    /// </summary>
    [Serializable]
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
    public class UnitAttribute : Attribute
    {
        /// <summary>
        /// Inside UnitAttribute, the simple name Type means this nested enum, not System.Type.
        /// </summary>
        public enum Type
        {
            None = 0,
            Measurement = 1,
            Angle = 2
        }
        private Type _type;

        public UnitAttribute(Type type)
        {
            _type = type;
        }

        public Type UnitType
        {
            get { return _type; }
            set { _type = value; }
        }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, AllowMultiple = false)]
    public class UnionTypeAttribute : Attribute
    {
        private readonly Type[] _types;

        /// <summary>
        /// Keeps the array it is given; used with no arguments, it holds an empty array.
        /// </summary>
        public UnionTypeAttribute(params Type[] supportedTypes)
        {
            _types = supportedTypes;
        }

        /// <summary>
        /// Resolves each name with Type.GetType(name, false), which returns null rather than
        /// throwing when a name cannot be found. Such names are dropped without notice, so
        /// SupportedTypes can be shorter than the input or empty. For example, {"System.Int32",
        /// "No.Such.Type"} gives one entry, typeof(int).
        /// </summary>
        public UnionTypeAttribute(params string[] supportedTypeNames)
        {
            ArrayList list = new ArrayList();
            foreach (string strTypeName in supportedTypeNames)
            {
                Type type = Type.GetType(strTypeName, false);
                if (type != null)
                    list.Add(type);
            }
            // ToArray with an element type gives a Type[]; a plain ToArray would give object[],
            // and that cast would fail.
            _types = (Type[])(list.ToArray(typeof(Type)));
        }

        public Type[] SupportedTypes
        {
            get { return _types; }
        }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = false)]
    public class SPIEditorAttribute : Attribute
    {
        /// <summary>
        /// The class name and the assembly name are stored as two separate strings and are never
        /// combined or checked.
        /// </summary>
        private readonly string _strEditorClassName;
        private readonly string _strEditorAssembly;

        public SPIEditorAttribute(string strEditorClassName, string strEditorAssembly)
        {
            _strEditorClassName = strEditorClassName;
            _strEditorAssembly = strEditorAssembly;
        }

        public string EditorClassName
        {
            get { return _strEditorClassName; }
        }

        public string EditorAssemblyName
        {
            get { return _strEditorAssembly; }
        }
    }

    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
    public class ModelAttribute : Attribute
    {
        private readonly bool _bModelProperty;

        public ModelAttribute(bool bModelProperty)
        {
            _bModelProperty = bModelProperty;
        }

        public bool ModelProperty
        {
            get { return _bModelProperty; }
        }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = false)]
    public class LookupAttribute : Attribute
    {
        private readonly string _strPropertyName;
        /// <summary>
        /// Stays false unless the two-argument constructor sets it.
        /// </summary>
        private readonly bool _bContainsNumericValues = false;

        public LookupAttribute(string strPropertyName)
        {
            _strPropertyName = strPropertyName;
        }

        public LookupAttribute(string strPropertyName, bool bContainsNumericValues)
        {
            _bContainsNumericValues = bContainsNumericValues;
            _strPropertyName = strPropertyName;
        }

        public string PropertyName
        {
            get { return _strPropertyName; }
        }

        public bool ContainsNumericValues
        {
            get { return _bContainsNumericValues; }
        }
    }

    /// <summary>
    /// AllowMultiple is true, so a member can carry several help strings.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public class HelpStringAttribute : Attribute
    {
        private readonly string _strHelpString;

        public HelpStringAttribute(string strHelpString)
        {
            _strHelpString = strHelpString;
        }


        public string HelpString
        {
            get { return _strHelpString; }
        }

    }

    [Serializable]
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public class CreateObjectAttribute : Attribute
    {
        private readonly string _strEditor;
        private readonly Type[] _initializerTypes;

        /// <summary>
        /// The params array lets an editor name be given with any number of initializer types,
        /// including none.
        /// </summary>
        public CreateObjectAttribute(string strEditor, params Type[] initializerTypes)
        {
            _strEditor = strEditor;
            _initializerTypes = initializerTypes;
        }

        public string Editor
        {
            get { return _strEditor; }
        }

        public Type[] InitializerTypes
        {
            get { return _initializerTypes; }
        }
    }

    /// <summary>
    /// Each constructor fills either the min/max pair or the string length. The other fields keep
    /// their defaults: null for the limits and 0 for the length.
    /// </summary>
    [Serializable]
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
    public class RangeValueAttribute : Attribute
    {
        private object _min;
        private object _max;
        private int _maxStringLength;

        /// <summary>
        /// Limits are stored as boxed ints, so [RangeValue(0, 100)] gives MinValue and MaxValue of
        /// type int, while [RangeValue(0.5, 2.0)] uses the double overload and gives boxed doubles.
        /// Readers must check the boxed type before converting.
        /// </summary>
        public RangeValueAttribute(int min, int max)
        {
            _min = min;
            _max = max;
        }

        public RangeValueAttribute(double min, double max)
        {
            _min = min;
            _max = max;
        }

        /// <summary>
        /// A single int argument binds to this overload, so [RangeValue(50)] sets only the string
        /// length and leaves MinValue and MaxValue null.
        /// </summary>
        public RangeValueAttribute(int nMaxStringLength)
        {
            _maxStringLength = nMaxStringLength;
        }

        public object MinValue
        {
            get { return _min; }
            set { _min = value; }
        }

        public object MaxValue
        {
            get { return _max; }
            set { _max = value; }
        }

        /// <summary>
        /// The length is exposed as object but stored as an int. The setter unboxes with
        /// (int)value, so it accepts only a boxed int; a long or a double throws
        /// InvalidCastException, and null throws NullReferenceException.
        /// </summary>
        public object MaxStringLength
        {
            get { return _maxStringLength; }
            set { _maxStringLength = (int)value; }
        }
    }
}
