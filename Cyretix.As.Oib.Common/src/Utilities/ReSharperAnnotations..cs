using System;

// ReSharper disable all

#pragma warning disable 1591, 3021

namespace Cyretix.As.Oib.Common.Utilities
{
    #region ReSharper Annotations

    /// <summary>
    /// Indicates that the value of the marked element could be <c>null</c> sometimes, so the check for <c>null</c> is necessary before its usage.
    /// </summary>
    /// <example><code>
    /// [CanBeNull] public object Test() { return null; }
    /// public void UseTest() {
    ///   var p = Test();
    ///   var s = p.ToString(); // Warning: Possible 'System.NullReferenceException'
    /// }
    /// </code></example>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Parameter | AttributeTargets.Delegate, AllowMultiple = false, Inherited = true)]
    public sealed class CanBeNullAttribute : System.Attribute { }

    /// <summary>
    /// Indicates that the value of the marked element could never be <c>null</c>.
    /// </summary>
    /// <example><code>
    /// [NotNull] public object Foo() {
    ///   return null; // Warning: Possible 'null' assignment
    /// }
    /// </code></example>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Parameter | AttributeTargets.Delegate, AllowMultiple = false, Inherited = true)]
    public sealed class NotNullAttribute : System.Attribute { }

    /// <summary>
    /// Indicates that the marked method builds string by format pattern and (optional) arguments.
    /// Parameter, which contains format string, should be given in constructor. The format string
    /// should be in <see cref="string.Format(string,object[])"/>-like form.
    /// </summary>
    /// <example><code>
    /// [StringFormatMethod("message")]
    /// public void ShowError(string message, params object[] args) { /* do something */ }
    /// public void Foo() {
    ///   ShowError("Failed: {0}"); // Warning: Non-existing argument in format string
    /// }
    /// </code></example>
    [AttributeUsage(AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Delegate, AllowMultiple = false, Inherited = true)]
    public sealed class StringFormatMethodAttribute : System.Attribute
    {
        /// <param name="formatParameterName">Specifies which parameter of an annotated method should be treated as format-string</param>
        public StringFormatMethodAttribute(string formatParameterName) { FormatParameterName = formatParameterName; }

        /// <summary>
        /// Must name a parameter of the annotated member that holds the format string; the
        /// remaining arguments are checked against its placeholders.
        /// </summary>
        public string FormatParameterName { get; private set; }
    }

    /// <summary>
    /// Names the source of the values that the marked element is expected to take.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter, AllowMultiple = false, Inherited = true)]
    public sealed class ValueProviderAttribute : System.Attribute
    {
        /// <summary>
        /// The name is stored as given. Nothing checks it at run time, despite the NotNull marker
        /// on the property.
        /// </summary>
        public ValueProviderAttribute(string name) { Name = name; }

        [NotNull]
        public string Name { get; private set; }
    }

    /// <summary>
    /// Indicates that the function argument should be a string literal and match one
    /// of the parameters of the caller function. For example, ReSharper annotates
    /// the parameter of <see cref="ArgumentNullException"/>.
    /// </summary>
    /// <example><code>
    /// public void Foo(string param) {
    ///   if (param == null)
    ///     throw new ArgumentNullException("par"); // Warning: Cannot resolve symbol 'par'
    /// }
    /// </code></example>
    [AttributeUsage(AttributeTargets.Parameter, AllowMultiple = false, Inherited = true)]
    public sealed class InvokerParameterNameAttribute : System.Attribute { }

    /// <summary>
    /// Indicates that the marked parameter should be localized, i.e. a user-visible string.
    /// </summary>
    /// <example><code>
    /// public void Foo([Localizable(true)] string message) {
    ///   someGlobalCollection.Add(message); // Warning: Localizable parameter expected
    /// }
    /// </code></example>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
    public sealed class LocalizationRequiredAttribute : System.Attribute
    {
        /// <summary>
        /// The parameterless form means localization is required.
        /// </summary>
        public LocalizationRequiredAttribute() : this(true) { }
        public LocalizationRequiredAttribute(bool required) { Required = required; }

        public bool Required { get; private set; }
    }

    /// <summary>
    /// Indicates that the value of the marked type (or its derivatives)
    /// cannot be compared using '==' or '!=' operators.
    /// </summary>
    /// <remarks>
    /// There is only exception to compare with <c>null</c>, it is permitted.
    /// </remarks>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Interface, AllowMultiple = false, Inherited = true)]
    public sealed class CannotApplyEqualityOperatorAttribute : System.Attribute { }

    /// <summary>
    /// Applying this attribute to itself requires every class it marks to derive from Attribute.
    /// AllowMultiple lets one marked attribute demand several base types.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    [BaseTypeRequired(typeof(Attribute))]
    public sealed class BaseTypeRequiredAttribute : System.Attribute
    {
        /// <summary>
        /// baseType is stored unchecked, so the NotNull marker here is advice to the analyzer only.
        /// </summary>
        public BaseTypeRequiredAttribute([NotNull] Type baseType) { BaseType = baseType; }

        [NotNull]
        public Type BaseType { get; private set; }
    }

    /// <summary>
    /// Indicates that IEnumerable, passed as parameter, is not enumerated.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter, AllowMultiple = false, Inherited = true)]
    public sealed class InstantHandleAttribute : System.Attribute { }

    /// <summary>
    /// Indicates that a method does not make any observable state changes.
    /// The same as <code>System.Diagnostics.Contracts.PureAttribute</code>.
    /// </summary>
    /// <example><code>
    /// [Pure] private int Multiply(int x, int y) { return x * y; }
    /// public void Foo() {
    ///   const int a = 2, b = 2;
    ///   Multiply(a, b); // Waring: Return value of pure method is not used
    /// }
    /// </code></example>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
    public sealed class PureAttribute : System.Attribute { }

    /// <summary>
    /// Marks a method as a source template. The attribute has no members and carries no data.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class SourceTemplateAttribute : System.Attribute { }

    /// <summary>
    /// AllowMultiple lets a method and each of its parameters carry their own macro.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter, AllowMultiple = true)]
    public sealed class MacroAttribute : System.Attribute
    {
        public string Expression { get; set; }

        /// <summary>
        /// Allows specify a specific template for the macro.
        /// </summary>
        public int Editable { get; set; }

        /// <summary>
        /// When applied to the element (e.g. method), <see cref="Target"/> is the parameter.
        /// When, applies to the parameter, <see cref="Target"/> is the element (e.g. method)
        /// that the parameter belongs to.
        /// </summary>
        public string Target { get; set; }
    }

    // ASP.NET MVC attributes

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class AspMvcAreaMasterLocationFormatAttribute : System.Attribute
    {
        /// <summary>
        /// Assembly-level and repeatable, so several location formats can be registered. Each
        /// format string is stored as given.
        /// </summary>
        public AspMvcAreaMasterLocationFormatAttribute(string format) { Format = format; }

        public string Format { get; private set; }
    }

    /// <summary>
    /// Same form as the attribute above, applied to a different kind of view location.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class AspMvcAreaPartialViewLocationFormatAttribute : System.Attribute
    {
        public AspMvcAreaPartialViewLocationFormatAttribute(string format) { Format = format; }

        public string Format { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class AspMvcAreaViewLocationFormatAttribute : System.Attribute
    {
        public AspMvcAreaViewLocationFormatAttribute(string format) { Format = format; }

        public string Format { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class AspMvcMasterLocationFormatAttribute : System.Attribute
    {
        public AspMvcMasterLocationFormatAttribute(string format) { Format = format; }

        public string Format { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class AspMvcPartialViewLocationFormatAttribute : System.Attribute
    {
        public AspMvcPartialViewLocationFormatAttribute(string format) { Format = format; }

        public string Format { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class AspMvcViewLocationFormatAttribute : System.Attribute
    {
        public AspMvcViewLocationFormatAttribute(string format) { Format = format; }

        public string Format { get; private set; }
    }

    /// <summary>
    /// These parameter and method markers hold no data and do nothing at run time. Their meaning
    /// comes only from the tool that reads them.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class AspMvcMasterAttribute : System.Attribute { }

    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class AspMvcModelTypeAttribute : System.Attribute { }

    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter)]
    public sealed class AspMvcPartialViewAttribute : System.Attribute { }

    /// <summary>
    /// Unlike the neighbouring markers, this one applies to classes and methods, not parameters.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method)]
    public sealed class AspMvcSupressViewErrorAttribute : System.Attribute { }

    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class AspMvcDisplayTemplateAttribute : System.Attribute { }

    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class AspMvcEditorTemplateAttribute : System.Attribute { }

    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class AspMvcTemplateAttribute : System.Attribute { }

    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter)]
    public sealed class AspMvcViewAttribute : System.Attribute { }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter)]
    public sealed class AspMvcActionSelectorAttribute : System.Attribute { }

    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter)]
    public sealed class RazorSectionAttribute : System.Attribute { }

    [AttributeUsage(AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property)]
    public sealed class CollectionAccessAttribute : System.Attribute
    {
        /// <summary>
        /// The access kind is stored as given, with no check on its value.
        /// </summary>
        public CollectionAccessAttribute(CollectionAccessType collectionAccessType)
        {
            CollectionAccessType = collectionAccessType;
        }

        public CollectionAccessType CollectionAccessType { get; private set; }
    }
    #endregion
}
