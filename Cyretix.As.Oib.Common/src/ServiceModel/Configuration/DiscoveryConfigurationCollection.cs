/*
 * Holds discovery elements keyed by each element's serviceConfigurationName value. An element
 * whose key is * marks the collection as apply-to-all. From then on, a lookup by name returns that
 * wildcard element whatever name is asked for. It falls back to the ordinary key lookup only when
 * no * element is present.
 */
using System.Configuration;

namespace Cyretix.As.Oib.Common.ServiceModel.Configuration
{
  public class DiscoveryConfigurationCollection : ConfigurationElementCollection
  {
    protected override ConfigurationElement CreateNewElement()
    {
      return new DiscoveryConfigurationElement();
    }

    protected override object GetElementKey(ConfigurationElement element)
    {
      return ((DiscoveryConfigurationElement)element).ServiceConfiguration;
    }

    public DiscoveryConfigurationElement this[int index]
    {
      get
      {
        return (DiscoveryConfigurationElement)BaseGet(index);
      }
      set
      {
        if (BaseGet(index) != null)
        {
          BaseRemoveAt(index);
        }
        BaseAdd(index, value);
      }
    }
    /// <summary>
    /// Set by both add paths when a * key arrives and never reset. After the wildcard is removed,
    /// the name lookup scans, finds none and uses the key as usual.
    /// </summary>
    private bool m_bApplyToAll = false;

    public DiscoveryConfigurationElement this[string configSection]
    {
      get
      {
        if (m_bApplyToAll)
        {
          foreach (var item in this)
          {
            DiscoveryConfigurationElement de = (DiscoveryConfigurationElement)item;
            if (de.ServiceConfiguration == "*") return de;
          }
        }

        return (DiscoveryConfigurationElement)BaseGet(configSection);
      }
    }

    public int IndexOf(DiscoveryConfigurationElement discovery)
    {
      return BaseIndexOf(discovery);
    }

    public void Add(DiscoveryConfigurationElement discovery)
    {
      if (discovery.ServiceConfiguration == "*") m_bApplyToAll = true;
      BaseAdd(discovery);
    }
    protected override void BaseAdd(ConfigurationElement element)
    {
      if (((DiscoveryConfigurationElement)element).ServiceConfiguration == "*") m_bApplyToAll = true;
      // Passing false tells the base collection not to throw when an element with the same key is
      // already present.
      BaseAdd(element, false);
    }

    public void Remove(DiscoveryConfigurationElement discovery)
    {
      if (BaseIndexOf(discovery) >= 0)
        BaseRemove(discovery.ServiceConfiguration);
    }

    public void RemoveAt(int index)
    {
      BaseRemoveAt(index);
    }

    public void Remove(string name)
    {
      BaseRemove(name);
    }

    public void Clear()
    {
      BaseClear();
    }
  }
}
