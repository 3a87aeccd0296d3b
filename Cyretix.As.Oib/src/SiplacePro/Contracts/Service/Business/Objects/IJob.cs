using System;
using System.Collections;
using System.Collections.Generic;
using System.ServiceModel;
using System.Windows.Forms;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    /// <summary>
    /// <para xml:lang="de">
    /// Es gelten folgende Regeln:
    /// </para>
    /// <para xml:lang="de">
    ///   <list type="bullet">
    ///     <item>
    ///       <description>Jeder Attribution Wert kann gesetzt oder gelesen werden.</description>
    ///     </item>
    ///     <item>
    ///       <description>Alle Kollekten k&#xF6;nnen gelesen, aber nicht gesetzt werden. Anstatt von set Accessoren gibt es f&#xFC;r diese Kollekten Methoden Add, Remove und Clear</description>
    ///     </item>
    ///     <item>
    ///       <description>Strukturen k&#xF6;nnen immer gelesen werden. Um Werte einer Struktur zu setzen, muss die gesamte Struktur gesetzt werden.</description>
    ///     </item>
    ///     <item>
    ///       <description>Referenzen k&#xF6;nnen in der Regel gelesen (get_NameRef()) und gesetzt werden (set_NameRef()). Zum Lesen der referenzierten Objekte steht ein get Accessor zur Verf&#xFC;gung (get_Name()).</description>
    ///     </item>
    ///     <item>
    ///       <description>Um ein referenziertes Objekt zu setzen muss der set Accessor f&#xFC;r die Referenz (set_NameRef()) benutzt werden.</description>
    ///     </item>
    ///     <item>
    ///       <description>Komposit-Assoziationen (1:1 und 1:n) haben folgende Methoden:
    /// create-Methode : Erzeugung und automatische Zuweisung zum &#xFC;bergeordneten Objekt.
    /// get()-Methode: Lesen
    /// set()-Methode: Neuzuweisung
    /// sowie bei 1:n
    /// Add()-Methode: F&#xFC;gt ein bestehendes Objekt hinzu
    /// Remove()-Methode: Entfernt ein Objekt
    /// Clear()-Methode: Entfernt alle Objekte
    /// Bei der create Methode wird geblockt, bis der Job im Server erstellt ist und damit die nOid zur Verf&#xFC;gung steht.</description>
    ///     </item>
    ///     <item>
    ///       <description>Interfacem&#xE4;ssig sind die ...Ni-Methoden identisch mit den normalen Methoden. Im Proxy geben die normalen Methoden Proxies zur&#xFC;ck, w&#xE4;hrend die ...Ni Methoden Data Transfer Consts zurückgeben.
    /// Bei einer direkten Benutzung der Methoden dagegen (PP, Development benutzt siplaceClient ohne Proxy) liefern die normalen Methoden je nach Konstante entweder einen Proxie oder eine Data Transfer Const. Bei konstanten Objekten auf jeden Fall eine Data Transfer Const, bei Objekten mit persitenten AggregationsBeziehungen nur wenn FetchRules gesetzt sind (Setzen einer Fetchrule l&#xE4;dt dann die Daten). Die ...Ni-Methoden liefern immer eine Data Transfer Const.</description>
    ///     </item>
    ///   </list>
    /// </para>
    /// </summary>
    /// <remarks>
    /// <para xml:lang="de">
    /// Der Job hat in der Regel mehr Details als im Interface vorgesehen.
    /// Bitte wenden Sie sich in solchen F&#xE4;llen an unseren Support, um nachzufragen,
    /// ob ein bestimmter Wert auch im Interface zu bekommen ist.
    /// </para>
    /// </remarks>
    [ServiceContractAttribute(Namespace="http://www.placement-vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/O" +
        "bjects/IJob", SessionMode=SessionMode.Required)]
    public interface IJob : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        
        /// <summary>
        /// Marked Obsolete with no message and offered only with an int oid, so unlike the paired
        /// members there is no _Long form to move to. An oid above int.MaxValue (2,147,483,647)
        /// cannot be passed here.
        /// </summary>
        [OperationContractAttribute(Name="get_AsNamedObjectBaseNi")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete()]
        NamedObjectBase get_AsNamedObjectBaseNi(int nOid);
        
        /// <summary>
        /// Same parameter and Obsolete marking as get_AsNamedObjectBaseNi. The result is declared
        /// as NamedObjectBase rather than Job, so only that base type's members are reachable
        /// without a cast.
        /// </summary>
        [OperationContractAttribute(Name="get_AsNamedObjectBase")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete()]
        NamedObjectBase get_AsNamedObjectBase(int nOid);
        
        /// <summary>
        /// Looks a job up by a path string instead of an oid and has no int/long split. The
        /// explicit Name keeps the wire operation Load apart from the Load(int) overload, because
        /// WCF rejects two operations with the same name in one contract.
        /// </summary>
        [OperationContractAttribute(Name="Load")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Job Load(string strPathName);
        
        /// <summary>
        /// The oid-based LoadNi(int) overload is published as LoadFromIdNi, which leaves the wire
        /// name LoadNi to this path-based form alone.
        /// </summary>
        [OperationContractAttribute(Name="LoadNi")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Job LoadNi(string strPathName);
        
        /// <summary>
        /// Exposed on the wire as LoadFromId, not Load, which is what lets this C# overload coexist
        /// with Load(string). Changing either Name value changes the operation existing clients
        /// call. An oid such as 3,000,000,000 exceeds int and can only go through Load_Long.
        /// </summary>
        [OperationContractAttribute(Name="LoadFromId")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Job Load(int nOid);
        
        /// <summary>
        /// The C# name is Load_Long, but the default message action and proxies generated from
        /// metadata use the operation name LoadFromId_Long.
        /// </summary>
        [OperationContractAttribute(Name="LoadFromId_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Job Load_Long(long nOid);
        
        /// <summary>
        /// Obsolete int form, published as LoadFromIdNi. Callers get a compiler warning, not an
        /// error, and the operation stays callable over the wire.
        /// </summary>
        [OperationContractAttribute(Name="LoadFromIdNi")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Job LoadNi(int nOid);
        
        /// <summary>
        /// Non-obsolete long-oid replacement for LoadNi(int), published as LoadFromIdNi_Long.
        /// </summary>
        [OperationContractAttribute(Name="LoadFromIdNi_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Job LoadNi_Long(long nOid);
        
        /// <summary>
        /// Fetches several jobs in one call instead of one Load_Long per id. The result is keyed by
        /// id, and a Dictionary cannot hold a key twice, so an id listed twice in idsOfObjects
        /// yields at most one entry; look results up by key rather than by list position. With no
        /// Name set, the wire name is the method name, and there is no int-id variant.
        /// </summary>
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Dictionary<long, Job> LoadMultiple(List<long> idsOfObjects);
        
        /// <summary>
        /// Takes the folder's oid as int and returns a Job; obsolete in favour of
        /// CreateFromFolder_Long.
        /// </summary>
        [OperationContractAttribute(Name="CreateFromFolder")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Job CreateFromFolder(int nFolderId);
        
        /// <summary>
        /// Long folder oid with no name or user text; the WithName and WithNameUserText variants
        /// add those as strings.
        /// </summary>
        [OperationContractAttribute(Name="CreateFromFolder_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Job CreateFromFolder_Long(long nFolderId);
        
        /// <summary>
        /// Adds strName and strUserText to the folder-based creation. Both are plain strings, and
        /// the contract puts no rule on empty or null values.
        /// </summary>
        [OperationContractAttribute(Name="CreateFromFolderWithNameUserText")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Job CreateFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);
        
        /// <summary>
        /// Only nFolderId widens in this long form; the two strings are unchanged.
        /// </summary>
        [OperationContractAttribute(Name="CreateFromFolderWithNameUserText_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Job CreateFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);
        
        /// <summary>
        /// Name-only creation with an int folder oid, obsolete like the other int forms.
        /// </summary>
        [OperationContractAttribute(Name="CreateFromFolderWithName")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Job CreateFromFolderWithName(int nFolderId, string strName);
        
        /// <summary>
        /// Name-only creation taking the folder oid as long.
        /// </summary>
        [OperationContractAttribute(Name="CreateFromFolderWithName_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Job CreateFromFolderWithName_Long(long nFolderId, string strName);
        
        /// <summary>
        /// Mirrors CreateFromFolder parameter for parameter but returns Identity instead of Job,
        /// and Identity is the type Delete takes. The three Identity creators match the three Job
        /// creators one to one.
        /// </summary>
        [OperationContractAttribute(Name="CreateIdentityFromFolder")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Identity CreateIdentityFromFolder(int nFolderId);
        
        /// <summary>
        /// Long folder oid form returning Identity.
        /// </summary>
        [OperationContractAttribute(Name="CreateIdentityFromFolder_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolder_Long(long nFolderId);
        
        /// <summary>
        /// Int folder oid form with name and user text, returning Identity; obsolete.
        /// </summary>
        [OperationContractAttribute(Name="CreateIdentityFromFolderWithNameUserText")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Identity CreateIdentityFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);
        
        /// <summary>
        /// Long folder oid form with name and user text; only the folder oid widens.
        /// </summary>
        [OperationContractAttribute(Name="CreateIdentityFromFolderWithNameUserText_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);
        
        /// <summary>
        /// Name-only Identity creation with an int folder oid; obsolete.
        /// </summary>
        [OperationContractAttribute(Name="CreateIdentityFromFolderWithName")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);
        
        /// <summary>
        /// Name-only Identity creation with a long folder oid.
        /// </summary>
        [OperationContractAttribute(Name="CreateIdentityFromFolderWithName_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithName_Long(long nFolderId, string strName);
        
        /// <summary>
        /// The only operation here that takes an Identity rather than an oid. It is published as
        /// DeleteFromIdentity and marked Obsolete with no message and no _Long alternative, so the
        /// compiler warning names no replacement.
        /// </summary>
        [OperationContractAttribute(Name="DeleteFromIdentity")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete()]
        void Delete(Identity identity);
        
        /// <summary>
        /// Reads a job's Setup by int job oid. The fully qualified return type pins it to the
        /// data-contract Setup in Data.Business.Objects.
        /// </summary>
        [OperationContractAttribute(Name="get_SetupNi")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Setup get_SetupNi(int nOid);
        
        /// <summary>
        /// Long job oid; returns the same data-contract Setup type.
        /// </summary>
        [OperationContractAttribute(Name="get_SetupNi_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Setup get_SetupNi_Long(long nOid);
        
        /// <summary>
        /// Plain Setup getter with the same signature as get_SetupNi; int form, obsolete.
        /// </summary>
        [OperationContractAttribute(Name="get_Setup")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Setup get_Setup(int nOid);
        
        /// <summary>
        /// Long form of the plain Setup getter.
        /// </summary>
        [OperationContractAttribute(Name="get_Setup_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Setup get_Setup_Long(long nOid);
        
        /// <summary>
        /// Assigns the job's setup from a Nullable&lt;int&gt; value, so null can be sent, even
        /// though get_SetupRef returns a plain int.
        /// </summary>
        [OperationContractAttribute(Name="set_Setup")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Setup(int nOid, Nullable<int> value);
        
        /// <summary>
        /// Both the job oid and the Nullable setup oid widen to long here.
        /// </summary>
        [OperationContractAttribute(Name="set_Setup_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Setup_Long(long nOid, Nullable<long> value);
        
        /// <summary>
        /// Sets the setup reference from nCouplerOid, also Nullable&lt;int&gt;. It has the same
        /// parameter types as set_Setup but is a separate operation with its own wire name.
        /// </summary>
        [OperationContractAttribute(Name="set_SetupRef")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SetupRef(int nOid, Nullable<int> nCouplerOid);
        
        /// <summary>
        /// Long form of the reference setter; both oids widen.
        /// </summary>
        [OperationContractAttribute(Name="set_SetupRef_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SetupRef_Long(long nOid, Nullable<long> nCouplerOid);
        
        /// <summary>
        /// Returns the referenced setup's oid as a non-nullable int, so the contract has no null to
        /// report an unset reference, although the setters accept null.
        /// </summary>
        [OperationContractAttribute(Name="get_SetupRef")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_SetupRef(int nOid);
        
        /// <summary>
        /// The returned oid is long as well, so values past int.MaxValue come back intact.
        /// </summary>
        [OperationContractAttribute(Name="get_SetupRef_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_SetupRef_Long(long nOid);
        
        /// <summary>
        /// Writes a string into the job's OptimizerID. IJob declares no getter for it, so the value
        /// cannot be read back through this contract.
        /// </summary>
        [OperationContractAttribute(Name="set_OptimizerID")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OptimizerID(int nOid, string value);
        
        /// <summary>
        /// Long job oid; the string value is unchanged.
        /// </summary>
        [OperationContractAttribute(Name="set_OptimizerID_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OptimizerID_Long(long nOid, string value);
        
        /// <summary>
        /// Writes OptDate as a DateTime. As with OptimizerID, IJob declares no getter, so a written
        /// date cannot be checked through this contract.
        /// </summary>
        [OperationContractAttribute(Name="set_OptDate")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OptDate(int nOid, System.DateTime value);
        
        /// <summary>
        /// Long job oid; the DateTime value is unchanged.
        /// </summary>
        [OperationContractAttribute(Name="set_OptDate_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OptDate_Long(long nOid, System.DateTime value);
        
        /// <summary>
        /// Inventory uses the same accessor set as Setup: Ni and plain getters for the object, a
        /// setter and a reference setter taking a Nullable oid, and a reference getter returning a
        /// plain oid.
        /// </summary>
        [OperationContractAttribute(Name="get_InventoryNi")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Inventory get_InventoryNi(int nOid);
        
        /// <summary>
        /// Long job oid; returns the data-contract Inventory type.
        /// </summary>
        [OperationContractAttribute(Name="get_InventoryNi_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Inventory get_InventoryNi_Long(long nOid);
        
        /// <summary>
        /// Plain Inventory getter, int form, obsolete.
        /// </summary>
        [OperationContractAttribute(Name="get_Inventory")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Inventory get_Inventory(int nOid);
        
        /// <summary>
        /// Long form of the plain Inventory getter.
        /// </summary>
        [OperationContractAttribute(Name="get_Inventory_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Inventory get_Inventory_Long(long nOid);
        
        /// <summary>
        /// Accepts Nullable&lt;int&gt;, so null can be sent for the inventory.
        /// </summary>
        [OperationContractAttribute(Name="set_Inventory")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Inventory(int nOid, Nullable<int> value);
        
        /// <summary>
        /// Both oids widen to long.
        /// </summary>
        [OperationContractAttribute(Name="set_Inventory_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Inventory_Long(long nOid, Nullable<long> value);
        
        /// <summary>
        /// Reference setter taking nCouplerOid as Nullable&lt;int&gt;.
        /// </summary>
        [OperationContractAttribute(Name="set_InventoryRef")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_InventoryRef(int nOid, Nullable<int> nCouplerOid);
        
        /// <summary>
        /// Long form; both oids widen.
        /// </summary>
        [OperationContractAttribute(Name="set_InventoryRef_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_InventoryRef_Long(long nOid, Nullable<long> nCouplerOid);
        
        /// <summary>
        /// Returns the inventory oid as a non-nullable int.
        /// </summary>
        [OperationContractAttribute(Name="get_InventoryRef")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_InventoryRef(int nOid);
        
        /// <summary>
        /// Returns the inventory oid as long.
        /// </summary>
        [OperationContractAttribute(Name="get_InventoryRef_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_InventoryRef_Long(long nOid);
        
        /// <summary>
        /// Restriction uses the same accessor set again, but its getters return OptRestrictions, a
        /// type not named after the member.
        /// </summary>
        [OperationContractAttribute(Name="get_RestrictionNi")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        OptRestrictions get_RestrictionNi(int nOid);
        
        /// <summary>
        /// Long job oid, returning OptRestrictions.
        /// </summary>
        [OperationContractAttribute(Name="get_RestrictionNi_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        OptRestrictions get_RestrictionNi_Long(long nOid);
        
        /// <summary>
        /// Plain Restriction getter, int form, obsolete.
        /// </summary>
        [OperationContractAttribute(Name="get_Restriction")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        OptRestrictions get_Restriction(int nOid);
        
        /// <summary>
        /// Long form of the plain Restriction getter.
        /// </summary>
        [OperationContractAttribute(Name="get_Restriction_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        OptRestrictions get_Restriction_Long(long nOid);
        
        /// <summary>
        /// Takes a Nullable&lt;int&gt;, so null can be sent for the restriction.
        /// </summary>
        [OperationContractAttribute(Name="set_Restriction")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Restriction(int nOid, Nullable<int> value);
        
        /// <summary>
        /// Both oids widen to long.
        /// </summary>
        [OperationContractAttribute(Name="set_Restriction_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Restriction_Long(long nOid, Nullable<long> value);
        
        /// <summary>
        /// Reference setter with nCouplerOid as Nullable&lt;int&gt;.
        /// </summary>
        [OperationContractAttribute(Name="set_RestrictionRef")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_RestrictionRef(int nOid, Nullable<int> nCouplerOid);
        
        /// <summary>
        /// Long form; both oids widen.
        /// </summary>
        [OperationContractAttribute(Name="set_RestrictionRef_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_RestrictionRef_Long(long nOid, Nullable<long> nCouplerOid);
        
        /// <summary>
        /// Returns the restriction oid as a non-nullable int.
        /// </summary>
        [OperationContractAttribute(Name="get_RestrictionRef")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_RestrictionRef(int nOid);
        
        /// <summary>
        /// Returns the restriction oid as long.
        /// </summary>
        [OperationContractAttribute(Name="get_RestrictionRef_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_RestrictionRef_Long(long nOid);
        
        /// <summary>
        /// Writes a plain int setting that is not nullable, so it cannot be cleared with null. IJob
        /// declares no getter for it.
        /// </summary>
        [OperationContractAttribute(Name="set_LineControlDownloadSettings")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_LineControlDownloadSettings(int nOid, int value);
        
        /// <summary>
        /// Only the job oid widens in the long form; the setting value stays int.
        /// </summary>
        [OperationContractAttribute(Name="set_LineControlDownloadSettings_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_LineControlDownloadSettings_Long(long nOid, int value);
        
        /// <summary>
        /// InitialLine has Ni, plain and Ref getters but no setter of any kind, so it is read-only
        /// through this contract. The return is the fully qualified data-contract Line type.
        /// </summary>
        [OperationContractAttribute(Name="get_InitialLineNi")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Line get_InitialLineNi(int nOid);
        
        /// <summary>
        /// Long job oid; returns the data-contract Line.
        /// </summary>
        [OperationContractAttribute(Name="get_InitialLineNi_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Line get_InitialLineNi_Long(long nOid);
        
        /// <summary>
        /// Plain InitialLine getter, int form, obsolete.
        /// </summary>
        [OperationContractAttribute(Name="get_InitialLine")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Line get_InitialLine(int nOid);
        
        /// <summary>
        /// Long form of the plain InitialLine getter.
        /// </summary>
        [OperationContractAttribute(Name="get_InitialLine_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Line get_InitialLine_Long(long nOid);
        
        /// <summary>
        /// Returns the initial line's oid as a non-nullable int.
        /// </summary>
        [OperationContractAttribute(Name="get_InitialLineRef")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_InitialLineRef(int nOid);
        
        /// <summary>
        /// Returns the initial line's oid as long.
        /// </summary>
        [OperationContractAttribute(Name="get_InitialLineRef_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_InitialLineRef_Long(long nOid);
        
        /// <summary>
        /// OptimizedSetup is read-only here like InitialLine and returns the same Setup type as
        /// get_Setup, so the type alone does not tell the two apart. get_SetupRef and
        /// get_OptimizedSetupRef give the oids to compare.
        /// </summary>
        [OperationContractAttribute(Name="get_OptimizedSetupNi")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Setup get_OptimizedSetupNi(int nOid);
        
        /// <summary>
        /// Long job oid; returns the data-contract Setup.
        /// </summary>
        [OperationContractAttribute(Name="get_OptimizedSetupNi_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Setup get_OptimizedSetupNi_Long(long nOid);
        
        /// <summary>
        /// Plain OptimizedSetup getter, int form, obsolete.
        /// </summary>
        [OperationContractAttribute(Name="get_OptimizedSetup")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Setup get_OptimizedSetup(int nOid);
        
        /// <summary>
        /// Long form of the plain OptimizedSetup getter.
        /// </summary>
        [OperationContractAttribute(Name="get_OptimizedSetup_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Setup get_OptimizedSetup_Long(long nOid);
        
        /// <summary>
        /// Returns the optimized setup's oid as a non-nullable int.
        /// </summary>
        [OperationContractAttribute(Name="get_OptimizedSetupRef")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_OptimizedSetupRef(int nOid);
        
        /// <summary>
        /// Returns the optimized setup's oid as long.
        /// </summary>
        [OperationContractAttribute(Name="get_OptimizedSetupRef_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_OptimizedSetupRef_Long(long nOid);
        
        /// <summary>
        /// Returns an untyped ArrayList, so the contract does not fix the element type and each
        /// element reaches the caller as object to be cast.
        /// </summary>
        [OperationContractAttribute(Name="get_OptimizerNameListNi")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ArrayList get_OptimizerNameListNi(int nOid);
        
        /// <summary>
        /// Long job oid; still an untyped ArrayList.
        /// </summary>
        [OperationContractAttribute(Name="get_OptimizerNameListNi_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        ArrayList get_OptimizerNameListNi_Long(long nOid);
        
        /// <summary>
        /// Plain form with the same untyped ArrayList return; int oid, obsolete.
        /// </summary>
        [OperationContractAttribute(Name="get_OptimizerNameList")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ArrayList get_OptimizerNameList(int nOid);
        
        /// <summary>
        /// Long form of the plain list getter.
        /// </summary>
        [OperationContractAttribute(Name="get_OptimizerNameList_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        ArrayList get_OptimizerNameList_Long(long nOid);
        
        /// <summary>
        /// Reads the split-table mode as a raw int; the SplitTableMode-typed operations further
        /// down expose the same setting through the enum.
        /// </summary>
        [OperationContractAttribute(Name="get_SplitTableModeSetting_Int")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_SplitTableModeSetting_Int(int nOid);
        
        /// <summary>
        /// Of the four split-table getters, this is the only one without an Obsolete mark, because
        /// the enum-typed long form is marked too. Together with set_SplitTableModeSetting_Int_Long
        /// it is the unmarked route to the setting.
        /// </summary>
        [OperationContractAttribute(Name="get_SplitTableModeSetting_Int_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_SplitTableModeSetting_Int_Long(long nOid);
        
        /// <summary>
        /// Int-oid setter for the raw int mode value; obsolete.
        /// </summary>
        [OperationContractAttribute(Name="set_SplitTableModeSetting_Int")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SplitTableModeSetting_Int(int nOid, int value);
        
        /// <summary>
        /// Only the job oid widens; the mode value stays int. Pair it with
        /// get_SplitTableModeSetting_Int_Long when reading the setting back.
        /// </summary>
        [OperationContractAttribute(Name="set_SplitTableModeSetting_Int_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SplitTableModeSetting_Int_Long(long nOid, int value);
        
        /// <summary>
        /// Enum-typed getter with an int oid, obsolete with a message pointing to the long form.
        /// </summary>
        [OperationContractAttribute(Name="get_SplitTableModeSetting")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        SplitTableMode get_SplitTableModeSetting(int nOid);
        
        /// <summary>
        /// Carries a bare Obsolete even though it already takes a long oid, unlike the other _Long
        /// members, so the warning points to no replacement.
        /// </summary>
        [OperationContractAttribute(Name="get_SplitTableModeSetting_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete()]
        SplitTableMode get_SplitTableModeSetting_Long(long nOid);
        
        /// <summary>
        /// Enum-typed setter with an int oid; obsolete.
        /// </summary>
        [OperationContractAttribute(Name="set_SplitTableModeSetting")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SplitTableModeSetting(int nOid, SplitTableMode value);
        
        /// <summary>
        /// Enum-typed long setter, also obsolete with no message; both enum-typed long operations
        /// are marked this way.
        /// </summary>
        [OperationContractAttribute(Name="set_SplitTableModeSetting_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete()]
        void set_SplitTableModeSetting_Long(long nOid, SplitTableMode value);
        
        /// <summary>
        /// Adds an item, given by Nullable&lt;int&gt; oid, to the job's Recipes collection. That
        /// collection is ordered, since its Remove, Swap and Move operations address entries by int
        /// position or key.
        /// </summary>
        [OperationContractAttribute(Name="RecipesAdd")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void RecipesAdd(int nOid, Nullable<int> value);
        
        /// <summary>
        /// The added oid widens to Nullable&lt;long&gt; along with the job oid.
        /// </summary>
        [OperationContractAttribute(Name="RecipesAdd_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void RecipesAdd_Long(long nOid, Nullable<long> value);
        
        /// <summary>
        /// Removes by position nIndex rather than by oid, so an index read before another Add,
        /// Remove, Swap or Move on the same job may point at a different item afterwards.
        /// </summary>
        [OperationContractAttribute(Name="RecipesRemove")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void RecipesRemove(int nOid, int nIndex);
        
        /// <summary>
        /// Long job oid; nIndex stays int.
        /// </summary>
        [OperationContractAttribute(Name="RecipesRemove_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void RecipesRemove_Long(long nOid, int nIndex);
        
        /// <summary>
        /// Empties the job's Recipes collection in one call; int form, obsolete.
        /// </summary>
        [OperationContractAttribute(Name="RecipesClear")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void RecipesClear(int nOid);
        
        /// <summary>
        /// Long job oid form of the clear.
        /// </summary>
        [OperationContractAttribute(Name="RecipesClear_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void RecipesClear_Long(long nOid);
        
        /// <summary>
        /// Exchanges two entries addressed by int keys nKey1 and nKey2.
        /// </summary>
        [OperationContractAttribute(Name="RecipesSwap")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void RecipesSwap(int nOid, int nKey1, int nKey2);
        
        /// <summary>
        /// Only the job oid widens; both keys stay int.
        /// </summary>
        [OperationContractAttribute(Name="RecipesSwap_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void RecipesSwap_Long(long nOid, int nKey1, int nKey2);
        
        /// <summary>
        /// Argument order matters: nKeyFrom names the entry to take and nKeyTo where it goes.
        /// </summary>
        [OperationContractAttribute(Name="RecipesMove")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void RecipesMove(int nOid, int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// Only the job oid widens; nKeyFrom and nKeyTo stay int.
        /// </summary>
        [OperationContractAttribute(Name="RecipesMove_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void RecipesMove_Long(long nOid, int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// CompMaxSetupCounts is keyed rather than ordered: Add takes a key and a value, Remove
        /// takes only the key, and there is no Swap or Move. Both key1 and value1 are
        /// Nullable&lt;int&gt;, so either can be sent as null.
        /// </summary>
        [OperationContractAttribute(Name="CompMaxSetupCountsAdd")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CompMaxSetupCountsAdd(int nOid, Nullable<int> key1, Nullable<int> value1);
        
        /// <summary>
        /// Unlike the Comments operations, whose key stays int, this long form widens key1 and
        /// value1 as well as the job oid.
        /// </summary>
        [OperationContractAttribute(Name="CompMaxSetupCountsAdd_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CompMaxSetupCountsAdd_Long(long nOid, Nullable<long> key1, Nullable<long> value1);
        
        /// <summary>
        /// Removes the entry stored under key1; no value is needed.
        /// </summary>
        [OperationContractAttribute(Name="CompMaxSetupCountsRemove")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CompMaxSetupCountsRemove(int nOid, Nullable<int> key1);
        
        /// <summary>
        /// key1 widens to Nullable&lt;long&gt; along with the job oid.
        /// </summary>
        [OperationContractAttribute(Name="CompMaxSetupCountsRemove_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CompMaxSetupCountsRemove_Long(long nOid, Nullable<long> key1);
        
        /// <summary>
        /// Empties the job's CompMaxSetupCounts in one call; int form, obsolete.
        /// </summary>
        [OperationContractAttribute(Name="CompMaxSetupCountsClear")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CompMaxSetupCountsClear(int nOid);
        
        /// <summary>
        /// Long job oid form of the clear.
        /// </summary>
        [OperationContractAttribute(Name="CompMaxSetupCountsClear_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CompMaxSetupCountsClear_Long(long nOid);
        
        /// <summary>
        /// Adds a comment under int key1 with text value1 and returns an int, where CommentsAdd
        /// returns nothing.
        /// </summary>
        [OperationContractAttribute(Name="CommentsAdd2")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int CommentsAdd2(int nOid, int key1, string value1);
        
        /// <summary>
        /// Widens the returned value to long along with the job oid, while key1 stays int.
        /// </summary>
        [OperationContractAttribute(Name="CommentsAdd2_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long CommentsAdd2_Long(long nOid, int key1, string value1);
        
        /// <summary>
        /// Same parameters as CommentsAdd2 but void; use CommentsAdd2 when the returned value is
        /// needed.
        /// </summary>
        [OperationContractAttribute(Name="CommentsAdd")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsAdd(int nOid, int key1, string value1);
        
        /// <summary>
        /// Long job oid; key1 stays int and value1 stays string.
        /// </summary>
        [OperationContractAttribute(Name="CommentsAdd_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsAdd_Long(long nOid, int key1, string value1);
        
        /// <summary>
        /// Removes the comment stored under key1; the key, not a list position, selects it.
        /// </summary>
        [OperationContractAttribute(Name="CommentsRemove")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsRemove(int nOid, int key1);
        
        /// <summary>
        /// Long job oid; key1 stays int.
        /// </summary>
        [OperationContractAttribute(Name="CommentsRemove_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsRemove_Long(long nOid, int key1);
        
        /// <summary>
        /// Empties the job's Comments in one call; int form, obsolete.
        /// </summary>
        [OperationContractAttribute(Name="CommentsClear")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsClear(int nOid);
        
        /// <summary>
        /// Long job oid form of the clear.
        /// </summary>
        [OperationContractAttribute(Name="CommentsClear_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsClear_Long(long nOid);
        
        /// <summary>
        /// ExternalLinks has the same operation set as Recipes: Add by Nullable oid, Remove by
        /// index, Clear, Swap and Move.
        /// </summary>
        [OperationContractAttribute(Name="ExternalLinksAdd")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksAdd(int nOid, Nullable<int> value);
        
        /// <summary>
        /// The added oid widens to Nullable&lt;long&gt; along with the job oid.
        /// </summary>
        [OperationContractAttribute(Name="ExternalLinksAdd_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksAdd_Long(long nOid, Nullable<long> value);
        
        /// <summary>
        /// Removes by position nIndex, so an index read before an earlier change to the same list
        /// may no longer point at the intended link.
        /// </summary>
        [OperationContractAttribute(Name="ExternalLinksRemove")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksRemove(int nOid, int nIndex);
        
        /// <summary>
        /// Long job oid; nIndex stays int.
        /// </summary>
        [OperationContractAttribute(Name="ExternalLinksRemove_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksRemove_Long(long nOid, int nIndex);
        
        /// <summary>
        /// Empties the job's ExternalLinks in one call; int form, obsolete.
        /// </summary>
        [OperationContractAttribute(Name="ExternalLinksClear")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksClear(int nOid);
        
        /// <summary>
        /// Long job oid form of the clear.
        /// </summary>
        [OperationContractAttribute(Name="ExternalLinksClear_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksClear_Long(long nOid);
        
        /// <summary>
        /// Exchanges two links addressed by int keys nKey1 and nKey2.
        /// </summary>
        [OperationContractAttribute(Name="ExternalLinksSwap")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksSwap(int nOid, int nKey1, int nKey2);
        
        /// <summary>
        /// Only the job oid widens; both keys stay int.
        /// </summary>
        [OperationContractAttribute(Name="ExternalLinksSwap_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksSwap_Long(long nOid, int nKey1, int nKey2);
        
        /// <summary>
        /// nKeyFrom names the link to take and nKeyTo where it goes; int form, obsolete.
        /// </summary>
        [OperationContractAttribute(Name="ExternalLinksMove")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksMove(int nOid, int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// Only the job oid widens; nKeyFrom and nKeyTo stay int.
        /// </summary>
        [OperationContractAttribute(Name="ExternalLinksMove_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksMove_Long(long nOid, int nKeyFrom, int nKeyTo);
    }
}
