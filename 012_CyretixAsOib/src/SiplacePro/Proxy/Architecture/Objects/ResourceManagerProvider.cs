#region Imports

using System.Reflection;

#endregion

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
	///<summary>
	///   ResourceManagerProvider classes to get all ResourceManager to access the apropriate culture of stringvalues
	///</summary>
	public static class ResourceManagerProvider
	{
		/// <summary>
		/// The base names are resolved against the manifest resources of this assembly at lookup
		/// time, so a renamed resource file or namespace fails only on the first GetString call,
		/// with a MissingManifestResourceException.
		/// </summary>
		private static readonly System.Resources.ResourceManager _errorStrings =
			new System.Resources.ResourceManager("Cyretix.As.Oib.SiplacePro.Proxy.Resources.ErrorStrings", Assembly.GetExecutingAssembly());

		private static readonly System.Resources.ResourceManager _componentStrings =
			new System.Resources.ResourceManager("Cyretix.As.Oib.SiplacePro.Proxy.Resources.Strings", Assembly.GetExecutingAssembly());

		private static readonly System.Resources.ResourceManager _modelGeneratedEnumStrings =
			new System.Resources.ResourceManager("Cyretix.As.Oib.SiplacePro.Proxy.Resources.GeneratedEnumStrings", Assembly.GetExecutingAssembly());

		/// <summary>
		/// Unlike the other three, this base name has no Resources segment, so the embedded file
		/// must sit at the project root under this name.
		/// </summary>
		private static readonly System.Resources.ResourceManager _modelGeneratedClassStrings =
			new System.Resources.ResourceManager("Cyretix.As.Oib.SiplacePro.Proxy.GeneratedClassStrings", Assembly.GetExecutingAssembly());


		///<summary>
		///   ResourceManager to get ErrorStrings for cultureinfo : culture
		///</summary>
		public static System.Resources.ResourceManager ErrorStrings
		{
			// All callers share one ResourceManager instance, which caches its resource sets per
			// culture.
			get { return _errorStrings; }
		}

		///<summary>
		///   ResourceManager to get Strings for cultureinfo: culture
		///</summary>
		public static System.Resources.ResourceManager Strings
		{
			get { return _componentStrings; }
		}

		///<summary>
		///   ResourceManager to get GeneratedEnumStrings for cultureinfo culture
		///</summary>
		public static System.Resources.ResourceManager GeneratedEnumStrings
		{
			get { return _modelGeneratedEnumStrings; }
		}

		///<summary>
		///   ResourceManager to get GeneratedClassStrings for cultureinfo culture
		///</summary>
		public static System.Resources.ResourceManager GeneratedClassStrings
		{
			get { return _modelGeneratedClassStrings; }
		}

	}
}
