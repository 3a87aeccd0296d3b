using System;
using System.Collections.Generic;
using System.Linq;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data;
using Newtonsoft.Json;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.Utilities;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects
{
    // share the Session with proxy only
    public class Session : IDisposable
    {
        #region Static Declarations
        // keep proxy alive
        private static Session m_NeverEndingSession = new Session();
        /// <summary>
        /// Null until the Enterprise getter first runs. After that it holds the never-ending
        /// session.
        /// </summary>
        private static Session s_currentSession = null;

        /// <summary>
        /// not used for the moment
        /// </summary>
        public static TimeSpan KeepAliveFrequency { get; set; }

        /// <summary>
        /// not used for the moment
        /// </summary>
        public static TimeSpan CloseTimeout { get; set; }

        /// <summary>
        /// not used for the moment
        /// </summary>
        public static TimeSpan OpenTimeout { get; set; }

        /// <summary>
        /// not used for the moment
        /// </summary>
        public static TimeSpan ReceiveTimeout { get; set; }

        /// <summary>
        /// not used for the moment
        /// </summary>
        public static TimeSpan SendTimeout { get; set; }

        /// <summary>
        /// Gets or sets the current session endpoint
        /// </summary>
        public static string CurrentSessionEndpoint { get; set; }

        /// <summary>
        /// Gets the current session
        /// </summary>
        /// <remarks>If there is no current initialized session, it returns the neverending one.</remarks>
        public static Session CurrentSession => s_currentSession ?? m_NeverEndingSession;

        #endregion Static Declarations

        #region Class Members

        /// <summary>
        /// Never read or changed by the code here.
        /// </summary>
        public bool IsServiceAlive { get; set; } = true;

        public ServiceLocator ServiceLocator { get; set; } = new ServiceLocator();

        #endregion Class Members

        #region Properties

        /// <summary>
        /// <see cref="Enterprise"/>
        /// </summary>
        public Enterprise Enterprise { get
            {
                // Every read fetches the layout again over TCP with a 2000 timeout argument,
                // replacing any value set earlier through the setter.
                m_Enterprise = (new TcpSimpleClient(CurrentSessionEndpoint, 2000).RequestJson<Enterprise>("Enterprise"));
                // Parent is not serialized, so it is rebuilt after every fetch and every set.
                FixEnterpriseTreeStructure();
                // Makes CurrentSession stop relying on the fallback once a layout has been read.
                // It is still the same object.
                s_currentSession = s_currentSession ?? m_NeverEndingSession;
                return m_Enterprise;
            }
            set { m_Enterprise = value; FixEnterpriseTreeStructure(); } }

    #endregion Properties

    /// <summary>
    /// Dispose implementation
    /// </summary>
    public void Dispose()
    {
        
    }

    Enterprise m_Enterprise = null;

    /// <summary>
    /// Gets the list of all objects that contains a <see cref="Isa95Base.CustomAttributes"/> item with a given <paramref name="strCustomAttributeKey"/>
    /// </summary>
    /// <param name="strCustomAttributeKey">Custom attribute key value</param>
    /// <returns>List of objects</returns>
    public List<Isa95Base> GetAllObjects(String strCustomAttributeKey)
    {
        // Each call opens a new client. The method name is the request key the mock backend
        // expects.
        return FromLayout(new TcpSimpleClient(CurrentSessionEndpoint, 2000).RequestJson<List<Isa95Base>>("GetAllObjects", strCustomAttributeKey));
    }

    /// <summary>
    /// Gets the list of all objects
    /// </summary>
    /// <returns>List of objects</returns>
    public List<Isa95Base> GetAllObjects()
    {
        return FromLayout(new TcpSimpleClient(CurrentSessionEndpoint, 2000).RequestJson<List<Isa95Base>>("GetAllObjects"));
    }


    /// <summary>
    /// Gets the list of all objects that contains a <see cref="Isa95Base.CustomAttributes"/> item with a given <paramref name="strCustomAttributeKey"/> and a <paramref name="strCustomAttributeValue"/> and 
    /// </summary>
    /// <param name="strCustomAttributeKey">Custom attribute key value</param>
    /// <param name="strCustomAttributeValue">Custom attribute value</param>
    /// <returns>List of objects</returns>
    public List<Isa95Base> GetAllObjects(String strCustomAttributeKey, String strCustomAttributeValue)
    {
        return FromLayout(new TcpSimpleClient(CurrentSessionEndpoint, 2000).RequestJson<List<Isa95Base>>("GetAllObjects", strCustomAttributeKey, strCustomAttributeValue));
    }

    /// <summary>
    /// The objects as the factory layout holds them: of their own class and with their parents,
    /// matched by OID (the reply carries neither).
    /// </summary>
    private List<Isa95Base> FromLayout(List<Isa95Base> objects)
    {
        List<Isa95Base> nodes = new List<Isa95Base>();
        Action<Isa95Base> add = null;
        add = node =>
        {
            nodes.Add(node);
            List<Isa95Base> children = new List<Isa95Base>();
            children.AddRange((node as Enterprise)?.Sites ?? new List<Site>());
            children.AddRange((node as Site)?.Areas ?? new List<Area>());
            children.AddRange((node as Site)?.ProductionLines ?? (node as Area)?.ProductionLines ?? new List<ProductionLine>());
            children.AddRange((node as ProductionLine)?.WorkCells ?? new List<WorkCell>());
            children.ForEach(add);
        };
        add(Enterprise);
        return objects.Select(o => nodes.FirstOrDefault(n => n.OID == o.OID) ?? o).ToList();
    }

    /// <summary>
    /// Gets the list of all objects of type <typeparamref name="T"/>
    /// </summary>
    /// <typeparam name="T">The type of objects. <see cref="Isa95Base"/></typeparam>
    /// <returns>List of objects</returns>
    public List<T> GetAllObjects<T>() where T : Isa95Base
    {
        // Sends the simple type name, so two types with the same name in different namespaces look
        // alike.
        return (new TcpSimpleClient(CurrentSessionEndpoint, 2000).RequestJson<List<T>>("GetAllObjects<T>", typeof(T).Name));
    }

    /// <summary>
    /// Just check if backend server is up and running
    /// </summary>
    /// <returns>Returns true/false whether server is running or not.</returns>    
    public bool CheckAlive()
    {
        return (new TcpSimpleClient(CurrentSessionEndpoint, 2000).RequestSimple<bool>("CheckAlive"));
    }

    /// <summary>
    /// Fixes the structure of enterprise so that parent tree is completed
    /// </summary>
    private void FixEnterpriseTreeStructure()
    {
        // Only missing parents are filled in. Existing ones are kept even if they point elsewhere.
        if (m_Enterprise != null && m_Enterprise.Sites != null)
        {
            foreach (var site in m_Enterprise.Sites)
            {
                site.Parent = site.Parent ?? m_Enterprise;

                if (site.Areas != null)
                {
                    foreach (var area in site.Areas)
                    {
                        area.Parent = area.Parent ?? site;

                        FixProductionLineStructure(area, area.ProductionLines);
                    }
                }

                // Site-level lines are fixed after area lines. A line listed under both keeps the
                // area as its parent.
                FixProductionLineStructure(site, site.ProductionLines);
            }
        }
    }

    /// <summary>
    /// Sets each line's parent, then each work cell's parent, skipping null lists.
    /// </summary>
    private void FixProductionLineStructure(Isa95Base parent, List<ProductionLine> productionLines)
    {

        if (parent != null && productionLines != null)
        {
            foreach (var productLine in productionLines)
            {
                productLine.Parent = productLine.Parent ?? parent;

                if (productLine.WorkCells != null)
                {
                    foreach (var workCell in productLine.WorkCells)
                    {
                        workCell.Parent = workCell.Parent ?? productLine;
                    }
                }
            }
        }
    }
    }
}
