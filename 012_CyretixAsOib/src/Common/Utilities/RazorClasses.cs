namespace Cyretix.As.Oib.Common.Utilities
{
    /// <summary>
    /// Add an attribute for every class in the Razor template directory. The type.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class RazorInjectionAttribute : System.Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RazorInjectionAttribute"/> class.
        /// 
        /// The type of the class. Examle: <example>Cyretix.As.Common.SoapTestUtility.View.ClassViewModel.Validate.ValidateClass</example>
        /// </summary>
        /// <param name="type">
        /// The type.
        /// </param>
        /// <param name="fieldName">
        /// The field name.
        /// </param>
        public RazorInjectionAttribute(string type, string fieldName)
        {
            // One attribute is expected per class in the Razor template directory. AllowMultiple
            // lets an assembly carry many of them, and nothing here checks for duplicates or empty
            // values. The type is kept as a type name string, so it is neither resolved nor
            // validated when the attribute is built. Both values can only be set here because the
            // setters are private.
            this.Type = type;
            // The field name is stored exactly as passed, and null or empty values are accepted.
            // Any meaning given to it depends on the code that reads the attribute back through
            // reflection.
            this.FieldName = fieldName;
        }

        /// <summary>
        /// Gets the type.
        /// </summary>
        public string Type { get; private set; }

        /// <summary>
        /// Gets the field name.
        /// </summary>
        public string FieldName { get; private set; }
    }

    /// <summary>
    /// Mark method as common in the .cs file.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Method)]
    public sealed class RazorHelperCommonAttribute : System.Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RazorHelperCommonAttribute"/> class.
        /// </summary>
        public RazorHelperCommonAttribute()
        {
        }
    }

    /// <summary>
    /// Mark properties as Layout
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Property)]
    public sealed class RazorLayoutAttribute : System.Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RazorLayoutAttribute"/> class. 
        /// Mark properties as Layout
        /// </summary>
        public RazorLayoutAttribute()
        {
        }
    }

    /// <summary>
    /// Mark method to be a WriteLiteralMethod.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Method)]
    public sealed class RazorWriteLiteralMethodAttribute : System.Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RazorWriteLiteralMethodAttribute"/> class.
        /// </summary>
        public RazorWriteLiteralMethodAttribute()
        {
        }
    }

    /// <summary>
    /// Mark method to be a WriteLiteralMethod.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Method)]
    public sealed class RazorWriteMethodAttribute : System.Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RazorWriteMethodAttribute"/> class.
        /// </summary>
        public RazorWriteMethodAttribute()
        {
        }
    }

    /// <summary>
    /// Mark method to be a WriteLiteralMethod.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Parameter)]
    public sealed class RazorWriteMethodParameterAttribute : System.Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RazorWriteMethodParameterAttribute"/> class.
        /// 
        /// To make sure that the order of variable declartion is correct, this attribute is added to make it explicit
        /// where the order must be maintained.
        /// </summary>
        public RazorWriteMethodParameterAttribute()
        {
        }
    }
    /// <summary>
    /// Used to prevent CodeEditors from reordering Usings statements. Must be put on the namespace declaration.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.All)]
    public sealed class NoReorder : System.Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NoReorder"/> class.
        /// </summary>
        public NoReorder()
        {
        }
    }
}
