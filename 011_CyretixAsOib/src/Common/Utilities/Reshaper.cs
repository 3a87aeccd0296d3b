/*
 * Declares attribute types that hold no logic beyond storing the values passed to them; they only
 * mark methods, parameters, properties, fields and other members with facts such as whether null
 * is allowed, which parameter holds a format string, or whether a method is pure. Where an
 * attribute keeps a value, its constructor sets it once and a private setter keeps it fixed
 * afterwards.
 */
using System;

namespace Cyretix.As.Oib.Common.Utilities
{
	[AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Parameter | AttributeTargets.Delegate)]
	public sealed class CanBeNullAttribute : Attribute
	{
	}
	[AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Parameter | AttributeTargets.Delegate)]
	public sealed class NotNullAttribute : Attribute
	{
	}
	[AttributeUsage(AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Delegate)]
	public sealed class StringFormatMethodAttribute : Attribute
	{
		/// <summary>
		/// formatParameterName is the name of the parameter, on the marked member, that holds the
		/// format string.
		/// </summary>
		public StringFormatMethodAttribute(string formatParameterName)
		{
			FormatParameterName = formatParameterName;
		}
		public string FormatParameterName
		{
			get;
			private set;
		}
	}
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter)]
	public sealed class ValueProviderAttribute : Attribute
	{
		public ValueProviderAttribute(string name)
		{
			Name = name;
		}
		[NotNull]
		public string Name { get; private set; }
	}
	[AttributeUsage(AttributeTargets.Parameter)]
	public sealed class InvokerParameterNameAttribute : Attribute
	{
	}
	[AttributeUsage(AttributeTargets.All)]
	public sealed class LocalizationRequiredAttribute : Attribute
	{
		/// <summary>
		/// The parameterless form chains to the bool constructor, so a bare [LocalizationRequired]
		/// means Required is true.
		/// </summary>
		public LocalizationRequiredAttribute() : this(true)
		{
		}
		public LocalizationRequiredAttribute(bool required)
		{
			Required = required;
		}
		public bool Required
		{
			get;
			private set;
		}
	}
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Interface)]
	public sealed class CannotApplyEqualityOperatorAttribute : Attribute
	{
	}
	/// <summary>
	/// AllowMultiple lets one class carry several of these, and the type applies itself with
	/// typeof(Attribute) as its own base type.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	[BaseTypeRequired(typeof(Attribute))]
	public sealed class BaseTypeRequiredAttribute : Attribute
	{
		public BaseTypeRequiredAttribute([NotNull] Type baseType)
		{
			BaseType = baseType;
		}

		[NotNull]
		public Type BaseType { get; private set; }
	}
	[AttributeUsage(AttributeTargets.Parameter)]
	public sealed class InstantHandleAttribute : Attribute
	{
	}
	[AttributeUsage(AttributeTargets.Method)]
	public sealed class PureAttribute : Attribute
	{
	}
	[AttributeUsage(AttributeTargets.Method)]
	public sealed class SourceTemplateAttribute : Attribute
	{
	}

	/// <summary>
	/// Unlike the other attributes here, all three properties have public setters, so they are
	/// given as named arguments; AllowMultiple permits several on one method or parameter.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter, AllowMultiple = true)]
	public sealed class MacroAttribute : Attribute
	{
		public string Expression { get; set; }
		public int Editable { get; set; }
		public string Target { get; set; }
	}
}
