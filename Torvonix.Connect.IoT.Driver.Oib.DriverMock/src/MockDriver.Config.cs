/*
 * Wraps the handler's task-based calls in typed methods for event registration, connecting,
 * property access and commands. It adds GetValue, which reads a named member off an untyped
 * object. Arguments travel as string-keyed dictionaries. Most methods block until the handler task
 * completes and return or convert its Result, so their returned tasks are already finished.
 * Property reads go through GetPropertiesValues, which renders every value as text that
 * GetPropertyValue then converts to T.
 */
using Microsoft.CSharp.RuntimeBinder;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;

namespace Torvonix.Connect.IoT.Driver.Oib.DriverMock
{
  public partial class MockDriver
  {
    /// <summary>
    /// Reads member name as target.name would on a dynamic value, and binder failures are not
    /// caught here. A null value gives default(T) when T is string or Nullable, and defaultValue
    /// otherwise. Non-null values go through Convert.ChangeType and fall back to defaultValue when
    /// it throws.
    /// </summary>
    static T GetValue<T>(object target, string name, T defaultValue)
    {
      CallSite<Func<CallSite, object, object>> getter = CallSite<Func<CallSite, object, object>>.Create(Microsoft.CSharp.RuntimeBinder.Binder.GetMember(CSharpBinderFlags.None, name, target.GetType(), new CSharpArgumentInfo[] { CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.None, null) }));
      object value = getter.Target(getter, target);

      // Support nullable types.
      if (value == null && (typeof(T) == typeof(string) || (typeof(T).IsGenericType && typeof(T).GetGenericTypeDefinition() == typeof(Nullable<>))))
      {
        return default(T);
      }

      if (value != null)
      {
        Type targetType = typeof(T);

        Type underlyingType = Nullable.GetUnderlyingType(targetType);
        try
        {
          if (underlyingType != null)
          {
            // ChangeType cannot target Nullable<T> itself, so the underlying type is used: a boxed
            // int 5 with T = long? becomes 5L, which then unboxes as long?.
            return (T)Convert.ChangeType(value, underlyingType);
          }
          else
          {
            return (T)Convert.ChangeType(value, targetType);
          }
        }
        catch
        {
          // Might not be implicitly convertible. Instead return the default.
        }
      }
      // Reached for a null value with a non-nullable T, and when a conversion fails, e.g. "abc"
      // requested as int.
      return defaultValue;
    }

    public async void RegisterEventHandler(string eventName, Func<object, Task<object>> handler) => await m_Handler.RegisterEventHandler(new Dictionary<string, object>()
    {
      { "eventName", eventName },
      { "callback", handler }
    });

    /// <summary>
    /// Differs from RegisterEventHandler only in storing the name under "eventId" rather than
    /// "eventName".
    /// </summary>
    public async void RegisterEvent(string eventName, Func<object, Task<object>> handler) => await m_Handler.RegisterEvent(new Dictionary<string, object>()
    {
      { "eventId", eventName },
      { "callback", handler }
    });

    public async void RegisterEvent(string eventName, Action<EventOccurrence> handler)
    {
      // The callback starts the typed handler on the thread pool and returns null at once. The
      // handler therefore runs after the callback has returned, and successive occurrences may run
      // concurrently.
      Func<object, Task<object>> internalHandler = values =>
      {
        Task.Run(() =>
        {
          handler(new EventOccurrence(values));
        });
        return null;
      };
      await m_Handler.RegisterEvent(new Dictionary<string, object>()
      {
        { "eventId", eventName },
        { "callback", internalHandler }
      });
    }

    public async Task<object> UnregisterEvents()
    {
      Task<object> result = m_Handler.UnregisterEvents();
      // Blocks until the handler finishes, so these async wrappers complete synchronously;
      // the awaited value is the inner Task's result.
      Task.WaitAll(result);
      return result.Result;
    }

    public async Task<object> Connect(Dictionary<string, object> configurations)
    {
      Task<object> result = m_Handler.Connect(configurations);
      Task.WaitAll(result);
      return result.Result;
    }

    public async Task<object> Disconnect()
    {
      Task<object> result = m_Handler.Disconnect(null);
      Task.WaitAll(result);
      return result.Result;
    }

    public T SetPropertyValue<T>(SetProperty inputValues)
    {
      object values = inputValues.Convert();

      Task<object> setPropertyResult = m_Handler.SetValues(values);
      Task.WaitAll(setPropertyResult);

      // The result is cast, not converted, so T must match the result's runtime type or the cast
      // throws.
      return (T)setPropertyResult.Result;
    }

    public async Task<Dictionary<string, string>> GetPropertiesValues(string[] props)
    {
      Task<object> getPropertyResult = m_Handler.GetValues(props);

      Task.WaitAll(getPropertyResult);

      Dictionary<string, string> results = new Dictionary<string, string>();

      foreach (KeyValuePair<string, object> result in (Dictionary<string, object>)getPropertyResult.Result)
      {
        // Every value is serialized through JToken.FromObject, which accepts primitives, arrays
        // and objects.
        results.Add(result.Key, Newtonsoft.Json.Linq.JToken.FromObject(result.Value).ToString());
      }

      return results;
    }

    public async Task<T> GetPropertyValue<T>(string prop)
    {
      var res = await GetPropertiesValues(new string[] { prop });
      // JToken renders a string value without quotes, so the text would not parse as JSON and a
      // string T takes it as is. Other types are deserialized, e.g. "5" becomes int 5. res[prop]
      // throws if the handler returned no entry for prop.
      if (typeof(T) == typeof(string))
      {
        return (T)Convert.ChangeType(res[prop], typeof(T));
      }
      else
      {
        return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(res[prop]);
      }
    }

    public T ExecuteCommand<T>(ExecuteCommand command, bool validateOIBResult = false)
    {
      var values = command.Convert();
      Task<object> execResult = m_Handler.ExecuteCommand(values);

      Task.WaitAll(execResult);

      if (validateOIBResult)
      {
        // With validateOIBResult the result's ToString must yield JSON for T.
        return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(execResult.Result.ToString());
      }
      else
      {
        return (T)execResult.Result;
      }
    }
  }
}
