/*
 * Acts as a client-side session that forwards calls to an adapter at the endpoint given to the
 * constructor and turns its JSON replies into proxy objects. Each request method builds a new
 * TcpSimpleClient for that endpoint with the value 2000, sends a method name plus arguments, and
 * reads the reply as a string. GetIdentity, GetObject, Request and GetUsedObjects deserialize with
 * TypeNameHandling.Objects, so type names inside the JSON choose the concrete classes.
 * GetIdentities instead walks the raw JSON and picks each object's class from its
 * ObjectServerType.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Newtonsoft.Json.Serialization;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    public class Session : IDisposable
    {
        /// <summary>
        /// Set once by the constructor; every request opens its client against it.
        /// </summary>
        private EndpointAddress m_AdapterEndpoint;
        [NonSerialized]
        private CommonQueries.CommonQueries _commonQueries;

        /// <summary>
        /// Starts with an empty CommentTypes map keyed by pairs of ints, so it is not null until a
        /// caller replaces it.
        /// </summary>
        public CommentManager CommentManager { get; set; } = new CommentManager { CommentTypes = new Dictionary<KeyValuePair<int, int>, string>() };

        public Session(EndpointAddress adapterEndpoint)
        {
            m_AdapterEndpoint = adapterEndpoint;
        }

        public ProductionDataManager ProductionDataManager { get; }

        /// <summary>
        /// Asks the server on every read and keeps nothing; the reply is parsed by the Version
        /// constructor, which throws if the string is not a valid version.
        /// </summary>
        public Version ProductVersion2 => new Version(new TcpSimpleClient(m_AdapterEndpoint, 2000)
            .RequestSimple<string>("Session/ProductVersion2"));

        /// <summary>
        /// Created on first access and then reused, and it is given this session.
        /// </summary>
        public CommonQueries.CommonQueries CommonQueries => _commonQueries ??
                                                            (_commonQueries =
                                                                new CommonQueries.CommonQueries(this));

        /// <summary>
        /// Holds nothing to release, since clients are created inside each request and not stored
        /// on the session.
        /// </summary>
        public void Dispose()
        {
        }

        public List<Identity> GetIdentities(string strParams)
        {
            var response = new TcpSimpleClient(m_AdapterEndpoint, 2000)
                .RequestSimple<string>("GetIdentities", strParams);

            // The reply must be a JSON array of objects; each element stays a JObject so its
            // Object field can be read again with a concrete type.
            var resultArray = JsonConvert.DeserializeObject<JObject[]>(response);
            var identities = new List<Identity>();
            foreach (var identityToken in resultArray)
            {
                var identity = identityToken.ToObject<Identity>();
                // Identities without an Object are added unchanged.
                if (identity.Object != null)
                {
                    // Only TapeFeederType is handled; any other type throws and ends the whole
                    // call, so identities already read are not returned.
                    switch (identity.ObjectServerType)
                    {
                        case ObjectServerType.TapeFeederType:
                            {
                                // Replaces the object from the first pass with one read from the
                                // same JSON field as TapeFeederType.
                                identity.Object = identityToken["Object"].ToObject<TapeFeederType>();
                                break;
                            }
                        default:
                            {
                                throw new Exception($"Not supported deserializer for type '{identity.ObjectServerType}'");
                            }
                    }

                    // Copies name, both OIDs and path from the identity onto its object, so an
                    // identity with OID 7 yields an object whose OID is also 7.
                    identity.Object.Name = identity.Name;
                    identity.Object.OID = identity.OID;
                    identity.Object.OID_Long = identity.OID_Long;
                    identity.Object.FullPath = identity.FullPath;
                }
                identities.Add(identity);
            }
            return identities;
        }

        /// <summary>
        /// Gets the identity of an object in the server
        /// </summary>
        public virtual Identity GetIdentity(string strPath, ObjectServerType objectType)
        {
            var serializerSettings = new JsonSerializerSettings()
            {
                TypeNameHandling = TypeNameHandling.Objects
            };
            var response =
                new TcpSimpleClient(m_AdapterEndpoint, 2000)
                .RequestSimple<string>("Session/GetIdentity", strPath, objectType);
            // With TypeNameHandling.Objects, a $type entry in the reply picks the concrete class
            // of the result.
            return JsonConvert.DeserializeObject<Identity>(response, serializerSettings);
        }

        public List<Identity> GetObjectsInUse(Identity identity)
        {
            throw new NotImplementedException("Session/GetObjectsInUse");
        }

        public List<Identity> GetObjectsInUse(Identity identity, bool bCascade)
        {
            throw new NotImplementedException("Session/GetObjectsInUse2");
        }

        public NamedObjectBase GetObject(string strPath, ObjectServerType objectType)
        {
            var serializerSettings = new JsonSerializerSettings()
            {
                TypeNameHandling = TypeNameHandling.Objects
            };
            var response = 
                new TcpSimpleClient(m_AdapterEndpoint, 2000)
                .RequestSimple<string>("Session/GetObject", strPath, objectType);
            // NamedObjectBase is only the declared type; the type names in the reply give the
            // actual subclass.
            return JsonConvert.DeserializeObject<NamedObjectBase>(response, serializerSettings);
        }

        /// <summary>
        /// One call to the server whose reply is read with the type names it carries.
        /// </summary>
        internal T Request<T>(string method, params object[] args)
        {
            var serializerSettings = new JsonSerializerSettings()
            {
                TypeNameHandling = TypeNameHandling.Objects
            };
            // The arguments follow the method name unchanged; T only shapes how the reply is read.
            var response = new TcpSimpleClient(m_AdapterEndpoint, 2000).RequestSimple<string>(method, args);
            return JsonConvert.DeserializeObject<T>(response, serializerSettings);
        }

        /// <summary>
        /// Gets the used objects of a given identity
        /// </summary>
        public List<Identity> GetUsedObjects(Identity identity, bool bCascade)
        {
            var serializerSettings = new JsonSerializerSettings()
            {
                TypeNameHandling = TypeNameHandling.Objects
            };
            // Only the identity's FullPath and ObjectServerType are sent, with the cascade flag; a
            // null identity throws before any request is made.
            var response =
                new TcpSimpleClient(m_AdapterEndpoint, 2000)
                    .RequestSimple<string>("Session/GetUsedObjects", identity.FullPath,
                        identity.ObjectServerType, bCascade);
            return JsonConvert.DeserializeObject<List<Identity>>(response, serializerSettings);
        }
    }
}
