/*
 * Keeps a log correlation context in log4net's RuntimeContext, made of an activity id plus
 * operation and process details. It reaches log4net only through reflection, so the code still
 * runs when the assembly or its members cannot be resolved. The static constructor resolves the
 * context type, the generic scope type and their members once. CreateNewRuntimeContextScope fills
 * a new context's Elements dictionary and makes it current by constructing a scope, and the
 * Current...Log4Net properties parse those entries back. Instances take their values from incoming
 * WCF headers or a captured ContextParameters; Dispose installs an empty context, and the blocker
 * class clears and later restores the captured parameters.
 */
using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace Cyretix.As.Oib.Common.Utilities
{
   [SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
  [SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable")]
  public class Log4NetRuntimeContextScope : IDisposable
  {
    /// <summary>
    /// Written before the id in the ActivityId entry and stripped again when the id is read back.
    /// </summary>
    private static readonly string Prepender = "CTX_";
    private static readonly string ActivityKey = "ActivityId";
    private static readonly string OperationKey = "ActivityOp";
    /// <summary>
    /// Separators inside the ActivityOp entry, which is laid out as operation + OperationAppender +
    /// process info + ProcessAppender + an optional Fresh marker.
    /// </summary>
    private static readonly string OperationAppender = " <--Proc-->: ";
    private static readonly string ProcessAppender = " <--> ";
    private static readonly string Fresh = "!new context!";
    /// <summary>
    /// Thirteen characters, used to step past the operation separator when slicing out the process
    /// info.
    /// </summary>
    private static readonly int OperationAppLength;

    /// <summary>
    /// False when the assembly, either type or any of the three cached members is missing, or when
    /// loading throws. Every reflection call below is guarded by this flag.
    /// </summary>
    private static readonly bool Log4NetEnabled;
    private static readonly ConstructorInfo CiRuntimeContext;
    private static readonly Type TypeRuntimeContextScope;
    private static readonly MethodInfo MiGetElements;
    private static readonly MethodInfo MiGetCurrent;

    /// <summary>
    /// Read once per process and reused in each ApplicationInfo string.
    /// </summary>
    internal static readonly int PId =
      Process.GetCurrentProcess().Id;

    internal static readonly string ProcessName =
      Process.GetCurrentProcess().ProcessName;

    /// <summary>
    /// True when construction found an existing context and left it in place, so Dispose must not
    /// clear a context this instance did not install.
    /// </summary>
    private readonly bool _noCleanup;

    private readonly System.Threading.Thread _thread;

    static Log4NetRuntimeContextScope()
    {
      OperationAppLength = OperationAppender.Length;

      try
      {
        Assembly log4NetAssembly = Assembly.Load("log4net, Version=1.2.11.0, Culture=neutral, PublicKeyToken=c59bbc51456f1f18");
        if (log4NetAssembly != null)
        {
          var typeRuntimeContext = log4NetAssembly.GetType("log4net.Util.RuntimeContext");
          // The closed generic name selects RuntimeContextScope over RuntimeContext. Its static
          // Current property is read below, and constructing it makes a context current.
          TypeRuntimeContextScope = log4NetAssembly.GetType("log4net.Util.RuntimeContextScope`1[log4net.Util.RuntimeContext]");
          if (typeRuntimeContext == null || TypeRuntimeContextScope == null)
          {
            Log4NetEnabled = false;
          }
          else
          {
            MiGetElements = typeRuntimeContext.GetProperty("Elements")?.GetGetMethod();
            MiGetCurrent = TypeRuntimeContextScope.GetProperty("Current", BindingFlags.Static | BindingFlags.Public | BindingFlags.GetProperty)?.GetGetMethod();
            CiRuntimeContext = typeRuntimeContext.GetConstructor(Type.EmptyTypes);
            Log4NetEnabled = MiGetElements != null && CiRuntimeContext != null && MiGetCurrent != null;
          }
        }
      }
      catch
      {
        Log4NetEnabled = false;
      }
    }

    /// <summary>
    /// Static method used to provide Activity/Correlation Id in scenarios
    /// where it is not provided by job dispatcher as common OIB header.
    /// </summary>
    /// <param name="existingContextId">Activity Id as a string</param>
    /// <returns>previous Activity Id</returns>
    public static string OverrideActivityAndGetParameters(string existingContextId)
    {
      // Read first because an already active context is kept, so the caller gets back the id that
      // stays in force. When no context exists, null is returned and the passed id is installed,
      // or a new Guid if it is empty. No instance is created, so nothing clears this context
      // later.
      string existingActivityWas = Log4NetRuntimeContextScope.CurrentContextIdLog4Net;
      CreateNewRuntimeContextScope(existingContextId, string.Empty, string.Empty);
      return existingActivityWas;
    }

    /// <summary>
    /// The context id comes from the CYRETIXContextId header, or is empty outside a WCF call, which
    /// means a new id is generated. The header's operation name wins over the argument unless the
    /// header is blank.
    /// </summary>
    public Log4NetRuntimeContextScope(string operationName) :
    this(CurrentCYRETIXContextId, string.IsNullOrWhiteSpace(CurrentOperationName) ? operationName : CurrentOperationName, CurrentClientProcessInfo) { }

    /// <summary>
    /// Restores a context taken with CurrentParameters, e.g. on another thread. Without a context
    /// id a fresh one is made.
    /// </summary>
    public Log4NetRuntimeContextScope(ContextParameters parameters) :
    this(parameters.ContextGuid?.ToString() ?? string.Empty, parameters.OperationName, parameters.ProcessInfo) { }

    private Log4NetRuntimeContextScope(string existingContextId, string operationName, string processInfo)
    {
      // An empty string is allowed and means a new Guid. Only null is rejected, because
      // CreateNewRuntimeContextScope treats null as a request to clear the context.
      if (existingContextId == null)
      {
        throw new ArgumentNullException("existingContextId");
      }
      _noCleanup = CreateNewRuntimeContextScope
      (existingContextId, processInfo, operationName);
      _thread = System.Threading.Thread.CurrentThread;
    }

    #region Properties
    /// <summary>
    /// Native OS thread id, logged next to the managed thread id in ApplicationInfo; the two are
    /// separate numbering schemes.
    /// </summary>
    [DllImport("kernel32.dll")]
    private static extern UInt32 GetCurrentThreadId();

    /// <summary>
    /// When set, no ActivityOp entry is written, and the operation, process-info and created-here
    /// readers return null or false.
    /// </summary>
    private static volatile bool s_doNotLogProcessInformation;
    public static bool DoNotLogProcessInformation { get { return s_doNotLogProcessInformation; } set { s_doNotLogProcessInformation = value; } }

    private static volatile bool s_useLegacyRuntimeContextStorage = true;
    public static bool UseLegacyRuntimeContextStorage { get { return s_useLegacyRuntimeContextStorage; } set { s_useLegacyRuntimeContextStorage = value; } }

    /// <summary>
    /// Prefers the ClientProcessInfo2 header, then ClientProcessInfo, then an empty string. All
    /// three header properties read from the same namespace.
    /// </summary>
    public static string CurrentClientProcessInfo => GetInfoFromHeader<string>("ClientProcessInfo2", "http://www.vendor.example/OIB/2008/05/Common/ClientProcessInfoHeader") ?? GetInfoFromHeader<string>("ClientProcessInfo", "http://www.vendor.example/OIB/2008/05/Common/ClientProcessInfoHeader") ?? string.Empty;

    public static string CurrentCYRETIXContextId => GetInfoFromHeader<string>("CYRETIXContextId", "http://www.vendor.example/OIB/2008/05/Common/ClientProcessInfoHeader") ?? string.Empty;

    public static string CurrentOperationName => GetInfoFromHeader<string>("ClientInfoOperationName", "http://www.vendor.example/OIB/2008/05/Common/ClientProcessInfoHeader") ?? string.Empty;

    public static ContextParameters CurrentParameters => new ContextParameters(CurrentContextGuid, CurrentOperationNameLog4Net, CurrentProcessInfoLog4Net, CurrentCreatedInThisProcessLog4Net);

    /// <summary>
    /// Null when there is no context id or the id does not parse as a Guid, for example an id
    /// written as plain text.
    /// </summary>
    private static Guid? CurrentContextGuid =>
                                              CurrentContextIdLog4Net != null &&
                                              Guid.TryParse(CurrentContextIdLog4Net, out Guid cyretixGuid)
                                            ? (Guid?)cyretixGuid
                                            : null;

    public static string CustomClientApplicationName { get; set;}
    #endregion

    #region LOG4NET CONTEXT RELATED METHODS
    public static string CurrentContextIdLog4Net {
      get {
        if (Log4NetEnabled)

        {
          // Static getter invoked with no target and no arguments; null means no context is
          // currently active.
          object runtimeContextScope = MiGetCurrent.Invoke(null, BindingFlags.Static, null, null, CultureInfo.CurrentCulture);
          if (runtimeContextScope != null)
          {
            StringDictionary context = MiGetElements.Invoke(runtimeContextScope, null) as StringDictionary;
            if (context != null && context.ContainsKey(ActivityKey))
            {
              // Removes every CTX_ occurrence and trims, so CTX_1234 reads back as 1234.
              return context[ActivityKey]?.Replace(Prepender, string.Empty).Trim();
            }
          }
        }
        return null;
      }
    }
    public static string CurrentOperationNameLog4Net
    {
      get
      {
        if (Log4NetEnabled && !s_doNotLogProcessInformation)
        {
          object runtimeContextScope = MiGetCurrent.Invoke(null, BindingFlags.Static, null, null, CultureInfo.CurrentCulture);
          if (runtimeContextScope != null)
          {
            StringDictionary context = MiGetElements.Invoke(runtimeContextScope, null) as StringDictionary;
            if (context != null && context.ContainsKey(OperationKey))
            {
              string value = context[OperationKey];
              int found = value.IndexOf(OperationAppender, StringComparison.Ordinal);
              // An index above zero requires a non-empty operation before the separator. For
              // example, Save <--Proc-->: info <--> gives Save; without the separator the whole
              // entry is returned.
              if (found > 0)
              {
                return value.Substring(0, found);
              }
              return value;
            }
          }
        }
        return null;
      }
    }
    public static string CurrentProcessInfoLog4Net
    {
      get
      {
        if (Log4NetEnabled && !s_doNotLogProcessInformation)
        {
          object runtimeContextScope = MiGetCurrent.Invoke(null, BindingFlags.Static, null, null, CultureInfo.CurrentCulture);
          if (runtimeContextScope != null)
          {
            StringDictionary context = MiGetElements.Invoke(runtimeContextScope, null) as StringDictionary;
            if (context != null && context.ContainsKey(OperationKey))
            {
              string value = context[OperationKey];
              int foundStart = value.IndexOf(OperationAppender, StringComparison.Ordinal);
              if (foundStart > 0)
              {
                int foundEnd = value.IndexOf(ProcessAppender, StringComparison.Ordinal);
                // The process info lies between the two separators. For Op <--Proc-->: X <--> the
                // operation separator starts at 2, the text at 15 and the process separator at 16,
                // giving length 16 - 2 - 13 = 1 and result X. A missing or misordered separator
                // falls back to the whole entry.
                if (foundEnd > (foundStart + OperationAppLength))
                {
                  return value.Substring(foundStart + OperationAppLength, foundEnd - foundStart - OperationAppLength);
                }
              }
              return value;
            }
          }
        }
        return null;
      }
    }
    public static bool CurrentCreatedInThisProcessLog4Net
    {
      get
      {
        if (Log4NetEnabled && !s_doNotLogProcessInformation)
        {
          object runtimeContextScope = MiGetCurrent.Invoke(null, BindingFlags.Static, null, null, CultureInfo.CurrentCulture);
          if (runtimeContextScope != null)
          {
            StringDictionary context = MiGetElements.Invoke(runtimeContextScope, null) as StringDictionary;
            if (context != null && context.ContainsKey(OperationKey))
            {
              // True whenever the entry has text before the operation separator, which holds for
              // any entry written with process information by CreateNewRuntimeContextScope.
              return context[OperationKey].IndexOf(OperationAppender, StringComparison.Ordinal) > 0;
            }
          }
        }
        return false;
      }
    }
    public void Dispose()
    {
      // A scope with an empty context replaces the current one; the previous context is not
      // brought back.
      if (!_noCleanup)
      {
        CreateNewRuntimeContextScope(null, null, null);
      }
    }
    #endregion
    public static string ApplicationInfo(string applicationName = null)
    {
      string info = "";
      try
      {
        string prefix;
        if (string.IsNullOrEmpty(applicationName))
        {
          // A custom name, if set, is shown with the process name in parentheses, such as
          // Client(proc); otherwise only the process name is used.
          prefix = (string.IsNullOrEmpty(CustomClientApplicationName))? ProcessName : CustomClientApplicationName + "(" + ProcessName + ")";
        }
        else
        {
          prefix = applicationName + "(" + ProcessName + ")";
        }
        uint threadId = GetCurrentThreadId();
        info = string.Format("{0}:{1}, Thread:[{2}, {3}], User:'{4}\\{5}'", prefix, PId, threadId, System.Threading.Thread.CurrentThread.ManagedThreadId, Environment.UserDomainName, Environment.UserName);
      }
      catch (Exception) { }
      return info;
    }


    #region go to log4net RuntimeContext to have ActivityId redirected to CurrentContext object
    internal static bool CreateNewRuntimeContextScope(string contextId = null, string processInfo = null, string operationName = null)
    {
      try
      {
        string id = contextId;
        string oldId = null;
        bool generatedIdOnTheSpot = false;

        // For a non-null id an already active context wins: its id replaces the requested one, so
        // the check below returns true without building anything.
        if (contextId != null)
        {
          oldId = CurrentContextIdLog4Net;
          if (oldId != null)
          {
            id = oldId;
          }
          else
          {
            // Empty or whitespace-only ids get a fresh Guid, and the !new context! marker is added
            // to the operation entry.
            generatedIdOnTheSpot = string.IsNullOrWhiteSpace(contextId);
            id = generatedIdOnTheSpot ? Guid.NewGuid().ToString() : contextId;
          }
        }
        // True is returned only when an existing context was found. A null contextId skips this
        // shortcut and installs an empty context, which is how Dispose clears.
        if (oldId == id && contextId != null)
        {
          return true;
        }

        if (Log4NetEnabled)
        {
          object runtimeContext = CiRuntimeContext.Invoke(null);
          // With a null contextId neither entry is added, so the installed context is empty.
          if (runtimeContext != null && contextId != null)
          {
            StringDictionary newLoadContext = MiGetElements.Invoke(runtimeContext, null) as StringDictionary;
            if (newLoadContext != null)
            {
              newLoadContext.Add(ActivityKey, Prepender + id);
              if (!s_doNotLogProcessInformation)
              {
                // The default process info is ApplicationInfo followed by the machine name in
                // brackets.
                processInfo = string.IsNullOrWhiteSpace(processInfo) ? ApplicationInfo(CustomClientApplicationName) + " on [" + Environment.MachineName + "]" : processInfo;
                operationName = string.IsNullOrWhiteSpace(operationName) ? "Unknown" : operationName;
                string freshAppender = generatedIdOnTheSpot ? Fresh : string.Empty;
                // For example, no operation name and a generated id give Unknown <--Proc-->: info
                // <--> !new context!, which the reader properties split apart again.
                string operationWithInfo = operationName + OperationAppender + processInfo + ProcessAppender + freshAppender;
                newLoadContext.Add(OperationKey, operationWithInfo);
              }
            }
          }

          // sets Current value in RuntimeContext class to the constructed context
          Activator.CreateInstance(TypeRuntimeContextScope, new object[] { runtimeContext });
        }
      }
      catch (Exception e)
      {
        // Failures are only traced and return false, so an instance built through this path still
        // clears the context on Dispose.
        Trace.WriteLine(string.Format("ERR: CreateNewRuntimeContextScope({0}, {1}, {2}) caught exception: {3}", contextId, processInfo, operationName, e));
      }
      return false;
    }
    #endregion


    private static T GetInfoFromHeader<T>(string headerName, string headerNamespace)
    {
      T header = default(T);
      try
      {
        // Outside a WCF operation, Current is null and the default is returned. A missing header
        // (index -1) or a failed header read also yields the default, which is null for string.
        if (System.ServiceModel.OperationContext.Current?.IncomingMessageHeaders != null)
        {
          int headerIndex = System.ServiceModel.OperationContext.Current.IncomingMessageHeaders.FindHeader(headerName, headerNamespace);
          if (headerIndex != -1)
            {
              header = System.ServiceModel.OperationContext.Current.IncomingMessageHeaders.GetHeader<T>(headerIndex);
            }
        }
      }
      catch { }
      return header;
    }

  }

  /// <summary>
  /// ContextParameters provide accessor methods to query Log4Net RuntimeContext parameters
  /// and deliver them to configuration changes done in scopes, to set context parameters
  /// and after resetting context in scope, to restore it
  /// </summary>
  public class ContextParameters
  {
    public ContextParameters() { }

    /// <summary>
    /// Defaults createdInThisProcess to true.
    /// </summary>
    public ContextParameters(Guid? contextGuid, string operationName, string processInfo) :
      this(contextGuid, operationName, processInfo, true) { }

    public ContextParameters(Guid? contextGuid, string operationName, string processInfo, bool createdInThisProcess)
    {
      ContextGuid = contextGuid;
      OperationName = operationName;
      ProcessInfo = processInfo;
      CreatedInThisProcess = createdInThisProcess;
    }

    public Guid? ContextGuid { get; }
    public string OperationName { get; }
    public string ProcessInfo { get; }
    public bool CreatedInThisProcess { get; }

    public override string ToString()
    {
      // Mirrors the stored context layout for log output. An exception keeps whatever was appended
      // before it.
      StringBuilder info = new StringBuilder();
      try
      {
        info.AppendFormatSafe("CTX_{0}", ContextGuid);
        info.AppendFormatSafe(", {0}", OperationName);
        if (!Log4NetRuntimeContextScope.DoNotLogProcessInformation)
        {
          info.AppendFormatSafe(" <--Proc-->: {0}", ProcessInfo);
        }
        if (CreatedInThisProcess)
        {
          info.Append(" <--> !new context!"); ;
        }
      }
      catch { }
      return info.ToString();
    }
  }

  /// <summary>
  /// Log4NetRuntimeContextScopeBlocker is a sample implementation / scenario for
  /// blocking use of last resort context generation (CTX_{0}) in scenarios that
  /// might cause thread switch after context creation - causing loss of context.
  /// Usage in a using statement:
  /// try
  /// {
  ///   using(new Log4NetRuntimeContextScopeBlocker())
  ///   {
  ///     do stuff with context with callouts including UI messages
  ///   }
  /// }
  /// </summary>
  public class Log4NetRuntimeContextScopeBlocker : IDisposable
  {
    private readonly ContextParameters _parameters;

    public Log4NetRuntimeContextScopeBlocker()
    {
      Trace.WriteLine("Log4NetRuntimeContextScopeBlocker() constructor");
      // Captured before clearing so Dispose can reinstall it. With DoNotLogProcessInformation set,
      // the operation name and process info are null and get defaults when restored.
      _parameters = Log4NetRuntimeContextScope.CurrentParameters;
      Log4NetRuntimeContextScope.CreateNewRuntimeContextScope();
    }

    public void Dispose()
    {
      // Unless another context was installed in the meantime, the current one is empty, so a
      // captured Guid is reinstalled as is. Without a captured Guid, null is passed and another
      // empty context is installed.
      Log4NetRuntimeContextScope.CreateNewRuntimeContextScope(_parameters.ContextGuid?.ToString(), _parameters.ProcessInfo, _parameters.OperationName);
      Trace.WriteLine(string.Format("Log4NetRuntimeContextScopeBlocker.Dispose() restored {0}", _parameters));
    }
  }
}
