/*
 * Holds a setup. This is the station setup for each station in a line, the line itself, and the
 * feeders, each keyed by a station setup, a station location and an int. It also carries the
 * server-object properties that IObject requires. All state lives in plain properties, and the
 * class holds no logic that ties one property to another.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using System;
using System.Collections.Generic;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed class Setup : ServerObjectBase, IObject
    {
        /// <summary>
        /// Starts empty and is settable, so it can be replaced, including with null. FeederList, by
        /// contrast, is get-only.
        /// </summary>
        public Dictionary<StationInLine, StationSetup> StationSetups { get; set; } = new Dictionary<StationInLine, StationSetup>();
        /// <summary>
        /// Null until set.
        /// </summary>
        public Line Line { get; set; }

        /// <summary>
        /// The key nests two pairs. The inner pair is a StationSetup and a StationLocation, and the
        /// outer pair adds an int. KeyValuePair is a struct, so a key rebuilt later from the same
        /// setup instance, location instance and int matches the stored entry. For example, a
        /// feeder stored under ((setup, location), 5) is found again by new KeyValuePair(new
        /// KeyValuePair(setup, location), 5). The dictionary is get-only and created with the
        /// object, so feeders are added to it rather than the whole dictionary being replaced.
        /// </summary>
        public Dictionary<KeyValuePair<KeyValuePair<StationSetup, StationLocation>, int>, IFeeder> FeederList { get; } = new Dictionary<KeyValuePair<KeyValuePair<StationSetup, StationLocation>, int>, IFeeder>();

        public Session SessionInstance { get; set; }

        public Cyretix.As.Oib.ConfigurationManager.Contracts.Data.ObjectType ObjectType { get; set; }

        public string ObjectTypeName { get; set; }

        public bool IsReadOnly { get; set; }

        public IObject ServerParent { get; set; }

        /// <summary>
        /// Independent of ServerParentOID_Long. Setting one leaves the other unchanged.
        /// </summary>
        public int ServerParentOID { get; set; }

        public long ServerParentOID_Long { get; set; }

        public NamedObjectBase ServerParentNamed { get; set; }

        public bool IsResourceObject { get; set; }

        public bool IsDetached { get; set; }

        public AssociationId AssociationId { get; set; }

        public bool Remodeled { get; set; }

        public IObject FindObject(int nOid)
        {
            throw new NotImplementedException();
        }

        public IObject FindObject(long nOid)
        {
            throw new NotImplementedException();
        }

        public IObject FindObjectDeep(int nOid)
        {
            throw new NotImplementedException();
        }

        public IObject FindObjectDeep(long nOid)
        {
            throw new NotImplementedException();
        }

        public IObject FindServerObject(int nServerObjectId)
        {
            throw new NotImplementedException();
        }

        public IObject FindServerObject(long nServerObjectId)
        {
            throw new NotImplementedException();
        }

        public void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            throw new NotImplementedException();
        }

        public void GetChildSubObjects(List<IObject> childObjects)
        {
            throw new NotImplementedException();
        }

        public bool IsReferencedInHierarchy(int nOid)
        {
            throw new NotImplementedException();
        }

        public bool IsReferencedInHierarchy(long nOid)
        {
            throw new NotImplementedException();
        }

        internal override void ReloadInitialize()
        {
            throw new NotImplementedException();
        }
    }
}
