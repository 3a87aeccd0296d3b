/*
 * Defines the data-contract classes that carry the results of several common queries. Each query
 * has a result class and a row class. The result class holds a Rows list and, in most cases, a
 * list or single Identity that sits beside the rows. The row class holds identities and plain
 * values such as counts, flags, accelerations and location numbers. Every list field is created
 * empty in its constructor, so code filling a result can add to it at once. Each ToString override
 * builds log text through the AppendFormatSafe and Log calls, discards any exception they raise,
 * and returns whatever text was built before the failure.
 */
using System;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries {
    
    
    /// <summary>
    /// Contract for one row of the reduced-acceleration query: two identities plus six acceleration
    /// doubles. The Name pins the contract name apart from the CLR class name. The two namespace
    /// literals join at compile time into one string with no space at the break. Changing either
    /// literal or the Name changes the XML names that peers expect.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryForCompShapesWithReducedAccelerationResultRow", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architectur" +
        "e/Objects/CommonQueries/")]
    public class QueryForCompShapesWithReducedAccelerationResultRow {
        
        /// <summary>
        /// Backing field for ComponentShapeIdentity; it stays null until a caller or the serializer
        /// sets it.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity ComponentShapeIdentityField;
        
        /// <summary>
        /// Backing field for NozzleTypeIdentity; nothing ties it to ComponentShapeIdentity, so any
        /// pairing is up to whoever fills the row.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity NozzleTypeIdentityField;
        
        /// <summary>
        /// The acceleration doubles default to 0.0, so a row whose values were never set cannot be
        /// told apart from one holding real zeros.
        /// </summary>
        private double AccelerationXField;
        
        private double AccelerationYField;
        
        /// <summary>
        /// ZUp and ZDown are kept as two separate members with separate backing fields; the class
        /// does not derive one from the other.
        /// </summary>
        private double AccelerationZUpField;
        
        private double AccelerationZDownField;
        
        /// <summary>
        /// Like the other acceleration fields, this one is stored exactly as set, with no range
        /// check or rounding.
        /// </summary>
        private double AccelerationDPField;
        
        private double AccelerationStarField;
        
        /// <summary>
        /// DataMember has no Name here, so the element name on the wire is the property name, and
        /// renaming the property changes the contract.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity ComponentShapeIdentity {
            get {
                return this.ComponentShapeIdentityField;
            }
            set {
                this.ComponentShapeIdentityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity NozzleTypeIdentity {
            get {
                return this.NozzleTypeIdentityField;
            }
            set {
                this.NozzleTypeIdentityField = value;
            }
        }
        
        /// <summary>
        /// None of these members sets Order, so DataContractSerializer writes them alphabetically
        /// rather than in declaration order: AccelerationDP, AccelerationStar, AccelerationX,
        /// AccelerationY, AccelerationZDown, AccelerationZUp, ComponentShapeIdentity,
        /// NozzleTypeIdentity.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double AccelerationX {
            get {
                return this.AccelerationXField;
            }
            set {
                this.AccelerationXField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double AccelerationY {
            get {
                return this.AccelerationYField;
            }
            set {
                this.AccelerationYField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double AccelerationZUp {
            get {
                return this.AccelerationZUpField;
            }
            set {
                this.AccelerationZUpField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double AccelerationZDown {
            get {
                return this.AccelerationZDownField;
            }
            set {
                this.AccelerationZDownField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double AccelerationDP {
            get {
                return this.AccelerationDPField;
            }
            set {
                this.AccelerationDPField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double AccelerationStar {
            get {
                return this.AccelerationStarField;
            }
            set {
                this.AccelerationStarField = value;
            }
        }
        
        /// <summary>
        /// Builds a one-line description for logging. The StringBuilder is created outside the try,
        /// so a failure while appending still leaves something to return.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder builderObject = new System.Text.StringBuilder();
            // Every append sits in one try block, so the first exception skips all remaining
            // fields rather than only the failing one.
            try
            {
                // Each format string ends in a comma and carries no space or newline, so the
                // entries run together, with only that comma between them.
                builderObject.AppendFormatSafe("ComponentShapeIdentity: '{0}',", ComponentShapeIdentity);
                builderObject.AppendFormatSafe("NozzleTypeIdentity: '{0}',", NozzleTypeIdentity);
                builderObject.AppendFormatSafe("AccelerationX: '{0}',", AccelerationX);
                builderObject.AppendFormatSafe("AccelerationY: '{0}',", AccelerationY);
                builderObject.AppendFormatSafe("AccelerationZUp: '{0}',", AccelerationZUp);
                builderObject.AppendFormatSafe("AccelerationZDown: '{0}',", AccelerationZDown);
                builderObject.AppendFormatSafe("AccelerationDP: '{0}',", AccelerationDP);
                // The last entry also ends in a comma, so the returned text always ends with a
                // trailing comma whenever this line succeeds.
                builderObject.AppendFormatSafe("AccelerationStar: '{0}',", AccelerationStar);
            }
            catch (Exception)
            {
            }            
            // Returns the text built so far; after a swallowed exception this is a prefix of the
            // full description, possibly empty.
            return builderObject.ToString();
        }
    }
    
    /// <summary>
    /// Result contract for the reduced-acceleration query; it carries only the list of rows and no
    /// other member.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryForCompShapesWithReducedAccelerationResult", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architectur" +
        "e/Objects/CommonQueries/")]
    public class QueryForCompShapesWithReducedAccelerationResult {
        
        /// <summary>
        /// Backing list of rows. The getter hands out this same object, so callers that add to Rows
        /// change this result directly.
        /// </summary>
        private System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryForCompShapesWithReducedAccelerationResultRow> RowsField;
        
        /// <summary>
        /// DataContractSerializer creates instances without running constructors, so on the
        /// receiving side Rows holds whatever the message carried, which can be null when the
        /// element is absent. The empty list applies only to instances built in code.
        /// </summary>
        public QueryForCompShapesWithReducedAccelerationResult() {
            this.RowsField = new System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryForCompShapesWithReducedAccelerationResultRow>();
        }
        
        /// <summary>
        /// The setter accepts any list, including null, and replaces the one made in the
        /// constructor; references taken earlier through the getter keep pointing at the old list.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<QueryForCompShapesWithReducedAccelerationResultRow> Rows {
            get {
                return this.RowsField;
            }
            set {
                this.RowsField = value;
            }
        }
        
        public override string ToString()
        {
            System.Text.StringBuilder builderObject = new System.Text.StringBuilder();
            try
            {
                // The whole row list goes through one Log call as a single argument; if that call
                // or the append throws, the catch below leaves the result empty.
                builderObject.AppendFormatSafe("Rows: '{0}',", this.Rows.Log()); 
            }
            catch(Exception)
            {
            }            
            return builderObject.ToString();
        }
    }
    
    /// <summary>
    /// Contract for one row of the quantity-on-board query: a component identity and an integer
    /// count.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryForComponentsWithQuantityOnBoardResultRow", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architectur" +
        "e/Objects/CommonQueries/")]
    public class QueryForComponentsWithQuantityOnBoardResultRow {
        
        /// <summary>
        /// Backing field for the component identity; null until set.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity ComponentIdentityField;
        
        /// <summary>
        /// Plain int with no range check, so negative values and values near int.MaxValue are
        /// stored as given; it defaults to 0 when never set.
        /// </summary>
        private int ComponentCountField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity ComponentIdentity {
            get {
                return this.ComponentIdentityField;
            }
            set {
                this.ComponentIdentityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ComponentCount {
            get {
                return this.ComponentCountField;
            }
            set {
                this.ComponentCountField = value;
            }
        }
        
        /// <summary>
        /// Writes the identity first and then the count. For example, a count of 3 contributes an
        /// entry of the form ComponentCount: '3', after the identity entry.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder builderObject = new System.Text.StringBuilder();
            try
            {
                builderObject.AppendFormatSafe("ComponentIdentity: '{0}',", ComponentIdentity);
                builderObject.AppendFormatSafe("ComponentCount: '{0}',", ComponentCount);
            }
            catch (Exception)
            {
            }            
            return builderObject.ToString();
        }
    }
    
    /// <summary>
    /// Result contract for the quantity-on-board query: one board identity beside the row list.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryForComponentsWithQuantityOnBoardResult", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architectur" +
        "e/Objects/CommonQueries/")]
    public class QueryForComponentsWithQuantityOnBoardResult {
        
        /// <summary>
        /// Single identity, not a list. The constructor leaves it null, so it must be set before
        /// the result is sent if receivers need it.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity BoardIdentityField;
        
        /// <summary>
        /// Row list; each entry carries its own component identity and count.
        /// </summary>
        private System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryForComponentsWithQuantityOnBoardResultRow> RowsField;
        
        /// <summary>
        /// Only Rows is initialized here; BoardIdentity starts as null.
        /// </summary>
        public QueryForComponentsWithQuantityOnBoardResult() {
            this.RowsField = new System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryForComponentsWithQuantityOnBoardResultRow>();
        }
        
        /// <summary>
        /// Serialized alphabetically ahead of Rows, because neither member sets Order.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity BoardIdentity {
            get {
                return this.BoardIdentityField;
            }
            set {
                this.BoardIdentityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<QueryForComponentsWithQuantityOnBoardResultRow> Rows {
            get {
                return this.RowsField;
            }
            set {
                this.RowsField = value;
            }
        }
        
        public override string ToString()
        {
            System.Text.StringBuilder builderObject = new System.Text.StringBuilder();
            try
            {
                // The board identity is appended first, so if the Rows entry throws, the text
                // still holds the board part.
                builderObject.AppendFormatSafe("BoardIdentity: '{0}',", BoardIdentity);
                builderObject.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());  
            }
            catch(Exception)
            {
            }            
            return builderObject.ToString();
        }
    }
    
    /// <summary>
    /// Contract for one row of the used-on-several-boards component query: two identities and two
    /// flags.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryForComponentsUsedOnSeveralBoardsResultRow", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architectur" +
        "e/Objects/CommonQueries/")]
    public class QueryForComponentsUsedOnSeveralBoardsResultRow {
        
        /// <summary>
        /// Identity of the component itself.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity ComponentIdentityField;
        
        /// <summary>
        /// Identity of the component's shape. It is independent of ComponentIdentity; the class
        /// does not check that the two match.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity ComponentShapeIdentityField;
        
        /// <summary>
        /// Starts true through the constructor, not through the field's default of false.
        /// </summary>
        private bool IsDefaultComponentField;
        
        /// <summary>
        /// Starts false. Nothing links it to IsDefaultComponent, so both flags can be true or both
        /// false if callers set them that way.
        /// </summary>
        private bool IsAlternativeComponentField;
        
        /// <summary>
        /// Sets the flag pair to default=true, alternative=false, so a row built in code without
        /// touching the flags reports a default component. A deserialized row instead takes its
        /// flags from the message, because DataContractSerializer skips constructors.
        /// </summary>
        public QueryForComponentsUsedOnSeveralBoardsResultRow() {
            this.IsDefaultComponentField = true;
            this.IsAlternativeComponentField = false;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity ComponentIdentity {
            get {
                return this.ComponentIdentityField;
            }
            set {
                this.ComponentIdentityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity ComponentShapeIdentity {
            get {
                return this.ComponentShapeIdentityField;
            }
            set {
                this.ComponentShapeIdentityField = value;
            }
        }
        
        /// <summary>
        /// Plain get and set with no cross-check against IsAlternativeComponent.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDefaultComponent {
            get {
                return this.IsDefaultComponentField;
            }
            set {
                this.IsDefaultComponentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsAlternativeComponent {
            get {
                return this.IsAlternativeComponentField;
            }
            set {
                this.IsAlternativeComponentField = value;
            }
        }
        
        /// <summary>
        /// Writes all four members in declaration order, each ending in a comma.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder builderObject = new System.Text.StringBuilder();
            try
            {
                builderObject.AppendFormatSafe("ComponentIdentity: '{0}',", ComponentIdentity);
                builderObject.AppendFormatSafe("ComponentShapeIdentity: '{0}',", ComponentShapeIdentity);
                builderObject.AppendFormatSafe("IsDefaultComponent: '{0}',", IsDefaultComponent);
                builderObject.AppendFormatSafe("IsAlternativeComponent: '{0}',", IsAlternativeComponent);
            }
            catch (Exception)
            {
            }            
            return builderObject.ToString();
        }
    }
    
    /// <summary>
    /// Result contract for the used-on-several-boards component query: a list of board identities
    /// beside the row list.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryForComponentsUsedOnSeveralBoardsResult", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architectur" +
        "e/Objects/CommonQueries/")]
    public class QueryForComponentsUsedOnSeveralBoardsResult {
        
        /// <summary>
        /// List of board identities kept apart from the rows; no row refers into this list by index
        /// or otherwise.
        /// </summary>
        private System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity> BoardIdentitiesField;
        
        private System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryForComponentsUsedOnSeveralBoardsResultRow> RowsField;
        
        /// <summary>
        /// Both lists start empty. Rows is created first, but the order does not matter because
        /// neither creation depends on the other.
        /// </summary>
        public QueryForComponentsUsedOnSeveralBoardsResult() {
            this.RowsField = new System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryForComponentsUsedOnSeveralBoardsResultRow>();
            this.BoardIdentitiesField = new System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity>();
        }
        
        /// <summary>
        /// Getter returns the live list, so adding board identities through it changes this result.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity> BoardIdentities {
            get {
                return this.BoardIdentitiesField;
            }
            set {
                this.BoardIdentitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<QueryForComponentsUsedOnSeveralBoardsResultRow> Rows {
            get {
                return this.RowsField;
            }
            set {
                this.RowsField = value;
            }
        }
        
        public override string ToString()
        {
            System.Text.StringBuilder builderObject = new System.Text.StringBuilder();
            try
            {
                // Board identities are logged before rows. Both go through Log, so both lists must
                // be non-null for the text to be complete.
                builderObject.AppendFormatSafe("BoardIdentities: '{0}',", BoardIdentities.Log());  
                builderObject.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());  
            }
            catch(Exception)
            {
            }            
            return builderObject.ToString();
        }
    }
    
    /// <summary>
    /// Contract for one row of the setups-with-location query: two identities and five integer
    /// location parts.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryForComponentsOfSetupsWithLocationResultRow", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architectur" +
        "e/Objects/CommonQueries/")]
    public class QueryForComponentsOfSetupsWithLocationResultRow {
        
        /// <summary>
        /// Identity of the setup the row belongs to.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity SetupIdentityField;
        
        /// <summary>
        /// Station identity; it is serialized with the rest of the row.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity StationIdentityField;  
        
        /// <summary>
        /// The five location parts are plain ints that default to 0 and carry no range check, so 0
        /// cannot be told apart from an unset value.
        /// </summary>
        private int TableField;
        
        private int TrackField;
        
        private int DivisionField;
        
        private int TowerField;
        
        private int LevelField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity SetupIdentity {
            get {
                return this.SetupIdentityField;
            }
            set {
                this.SetupIdentityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity StationIdentity {
            get {
                return this.StationIdentityField;
            }
            set {
                this.StationIdentityField = value;
            }
        }
        
        /// <summary>
        /// Table, Track, Division and Tower have no Order and use the serializer's default order.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Table {
            get {
                return this.TableField;
            }
            set {
                this.TableField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Track {
            get {
                return this.TrackField;
            }
            set {
                this.TrackField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Division {
            get {
                return this.DivisionField;
            }
            set {
                this.DivisionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Tower {
            get {
                return this.TowerField;
            }
            set {
                this.TowerField = value;
            }
        }

        /// <summary>
        /// Order = 1 puts Level after every member left at the default order. The wire order
        /// becomes Division, SetupIdentity, StationIdentity, Table, Tower, Track, then Level.
        /// Removing Order would move Level to alphabetical position, second.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 1)]
        public int Level
        {
            get
            {
                return this.LevelField;
            }
            set
            {
                this.LevelField = value;
            }
        }

        /// <summary>
        /// Builds the log text from the setup identity and the five location parts in declaration
        /// order.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder builderObject = new System.Text.StringBuilder();
            try
            {
                // The setup identity goes first, then the location numbers from Table down to
                // Level, which gives five comma-ended integer entries after the identity.
                builderObject.AppendFormatSafe("SetupIdentity: '{0}',", SetupIdentity);
                builderObject.AppendFormatSafe("Table: '{0}',", Table);
                builderObject.AppendFormatSafe("Track: '{0}',", Track);
                builderObject.AppendFormatSafe("Division: '{0}',", Division);
                builderObject.AppendFormatSafe("Tower: '{0}',", Tower);
                builderObject.AppendFormatSafe("Level: '{0}',", Level);
            }
            catch (Exception)
            {
            }            
            return builderObject.ToString();
        }
    }
    
    /// <summary>
    /// Result contract for the components-of-setups-with-location query: a list of setup
    /// identities, one component identity and the row list.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryForComponentsOfSetupsWithLocationResult", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architectur" +
        "e/Objects/CommonQueries/")]
    public class QueryForComponentsOfSetupsWithLocationResult {
        
        /// <summary>
        /// List of setup identities; each row also carries its own SetupIdentity, and the class
        /// does not keep the two in step.
        /// </summary>
        private System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity> SetupIdentitiesField;

        /// <summary>
        /// Single component identity shared by the whole result. The constructor does not create
        /// it, so it stays null until set.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity ComponentIdentityField;
        
        private System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryForComponentsOfSetupsWithLocationResultRow> RowsField;
        
        /// <summary>
        /// Creates only the two lists; ComponentIdentity is left null.
        /// </summary>
        public QueryForComponentsOfSetupsWithLocationResult() {
            this.RowsField = new System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryForComponentsOfSetupsWithLocationResultRow>();
            this.SetupIdentitiesField = new System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity>();
        }
        
        /// <summary>
        /// With no Order set anywhere, the members serialize alphabetically: ComponentIdentity,
        /// Rows, SetupIdentities.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity> SetupIdentities {
            get {
                return this.SetupIdentitiesField;
            }
            set {
                this.SetupIdentitiesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity ComponentIdentity {
            get {
                return this.ComponentIdentityField;
            }
            set {
                this.ComponentIdentityField = value;
            }
        }

        /// <summary>
        /// Getter and setter work on the same backing field as every other list property here, with
        /// no copy in either direction.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<QueryForComponentsOfSetupsWithLocationResultRow> Rows {
            get {
                return this.RowsField;
            }
            set {
                this.RowsField = value;
            }
        }
        
        public override string ToString()
        {
            System.Text.StringBuilder builderObject = new System.Text.StringBuilder();
            try
            {
                // Logs in declaration order, which differs from the wire order above: setup
                // identities, component identity, rows.
                builderObject.AppendFormatSafe("SetupIdentities: '{0}',", SetupIdentities.Log()); 
                builderObject.AppendFormatSafe("ComponentIdentity: '{0}',", ComponentIdentity);
                builderObject.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
            }
            catch(Exception)
            {
            }
            return builderObject.ToString();
        }
    }
    
    /// <summary>
    /// Contract for one row of the boards-where-used query: a component identity paired with a
    /// board identity.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryForComponentsOfSetupsWithBoardsWhereTheyAreUsedResultRow", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architectur" +
        "e/Objects/CommonQueries/")]
    public class QueryForComponentsOfSetupsWithBoardsWhereTheyAreUsedResultRow {
        
        /// <summary>
        /// Component half of the pair.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity ComponentIdentityField;
        
        /// <summary>
        /// Board half of the pair. A component used on two boards would need two rows, because the
        /// row holds only one board identity.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity BoardIdentityField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity ComponentIdentity {
            get {
                return this.ComponentIdentityField;
            }
            set {
                this.ComponentIdentityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity BoardIdentity {
            get {
                return this.BoardIdentityField;
            }
            set {
                this.BoardIdentityField = value;
            }
        }
        
        /// <summary>
        /// Writes the component identity and then the board identity.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder builderObject = new System.Text.StringBuilder();
            try
            {
                builderObject.AppendFormatSafe("ComponentIdentity: '{0}',", ComponentIdentity);
                builderObject.AppendFormatSafe("BoardIdentity: '{0}',", BoardIdentity);
            }
            catch (Exception)
            {
            }
            return builderObject.ToString();
        }
    }
    
    /// <summary>
    /// Result contract for the boards-where-used query: setup identities beside the row list.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryForComponentsOfSetupsWithBoardsWhereTheyAreUsedResult", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architectur" +
        "e/Objects/CommonQueries/")]
    public class QueryForComponentsOfSetupsWithBoardsWhereTheyAreUsedResult {
        
        /// <summary>
        /// Setup identity list; the rows of this query carry no setup identity of their own.
        /// </summary>
        private System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity> SetupIdentitiesField;
        
        private System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryForComponentsOfSetupsWithBoardsWhereTheyAreUsedResultRow> RowsField;
        
        /// <summary>
        /// Both lists start empty, so a result sent without adding anything carries two empty lists
        /// rather than nulls.
        /// </summary>
        public QueryForComponentsOfSetupsWithBoardsWhereTheyAreUsedResult() {
            this.RowsField = new System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryForComponentsOfSetupsWithBoardsWhereTheyAreUsedResultRow>();
            this.SetupIdentitiesField = new System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity>();
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity> SetupIdentities {
            get {
                return this.SetupIdentitiesField;
            }
            set {
                this.SetupIdentitiesField = value;
            }
        }
        
        /// <summary>
        /// Setter replaces the list wholesale; passing null leaves Rows null until it is set again.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<QueryForComponentsOfSetupsWithBoardsWhereTheyAreUsedResultRow> Rows {
            get {
                return this.RowsField;
            }
            set {
                this.RowsField = value;
            }
        }
        
        public override string ToString()
        {
            System.Text.StringBuilder builderObject = new System.Text.StringBuilder();
            try
            {
                // Both lists go through Log. A throw on the first line also skips the Rows entry,
                // because the two calls share one try block.
                builderObject.AppendFormatSafe("SetupIdentities: '{0}',", SetupIdentities.Log()); 
                builderObject.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
            }
            catch(Exception)
            {
            }            
            return builderObject.ToString();
        }
    }
    
    /// <summary>
    /// Contract for one row of the not-used-on-boards query: a single component identity.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryForComponentsOfSetupsNotUsedOnBoardsResultRow", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architectur" +
        "e/Objects/CommonQueries/")]
    public class QueryForComponentsOfSetupsNotUsedOnBoardsResultRow {
        
        /// <summary>
        /// Only member of the row, null until set.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity ComponentIdentityField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity ComponentIdentity {
            get {
                return this.ComponentIdentityField;
            }
            set {
                this.ComponentIdentityField = value;
            }
        }
        
        /// <summary>
        /// Produces a single comma-ended entry for the component identity, or an empty string if
        /// that append throws.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder builderObject = new System.Text.StringBuilder();
            try
            {
                builderObject.AppendFormatSafe("ComponentIdentity: '{0}',", ComponentIdentity);
            }
            catch (Exception)
            {
            }
            return builderObject.ToString();
        }
    }
    
    /// <summary>
    /// Result contract for the not-used-on-boards query: setup identities beside the row list.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryForComponentsOfSetupsNotUsedOnBoardsResult", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architectur" +
        "e/Objects/CommonQueries/")]
    public class QueryForComponentsOfSetupsNotUsedOnBoardsResult {
        
        /// <summary>
        /// Setup identity list, created empty in the constructor.
        /// </summary>
        private System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity> SetupIdentitiesField;
        
        private System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryForComponentsOfSetupsNotUsedOnBoardsResultRow> RowsField;
        
        /// <summary>
        /// Creates Rows first and SetupIdentities second; neither creation depends on the other.
        /// </summary>
        public QueryForComponentsOfSetupsNotUsedOnBoardsResult() {
            this.RowsField = new System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryForComponentsOfSetupsNotUsedOnBoardsResultRow>();
            this.SetupIdentitiesField = new System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity>();
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity> SetupIdentities {
            get {
                return this.SetupIdentitiesField;
            }
            set {
                this.SetupIdentitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<QueryForComponentsOfSetupsNotUsedOnBoardsResultRow> Rows {
            get {
                return this.RowsField;
            }
            set {
                this.RowsField = value;
            }
        }
        
        /// <summary>
        /// Same two-entry layout as the other setup-based results: setup identities, then rows.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder builderObject = new System.Text.StringBuilder();
            try
            {
                builderObject.AppendFormatSafe("SetupIdentities: '{0}',", SetupIdentities.Log()); 
                builderObject.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
            }
            catch(Exception)
            {
            }            
            return builderObject.ToString();
        }
    }
    
    /// <summary>
    /// Contract for one row of the plain components-of-setups query; it holds only a component
    /// identity, like the not-used-on-boards row.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryForComponentsOfSetupsResultRow", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architectur" +
        "e/Objects/CommonQueries/")]
    public class QueryForComponentsOfSetupsResultRow {
        
        /// <summary>
        /// Sole member of the row; there is no count or flag beside it.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity ComponentIdentityField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity ComponentIdentity {
            get {
                return this.ComponentIdentityField;
            }
            set {
                this.ComponentIdentityField = value;
            }
        }
        
        /// <summary>
        /// Single-entry log text for the component identity.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder builderObject = new System.Text.StringBuilder();
            try
            {
                builderObject.AppendFormatSafe("ComponentIdentity: '{0}',", ComponentIdentity);
            }
            catch (Exception)
            {
            }
            return builderObject.ToString();
        }
    }
    
    /// <summary>
    /// Result contract for the plain components-of-setups query: setup identities beside the row
    /// list.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryForComponentsOfSetupsResult", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architectur" +
        "e/Objects/CommonQueries/")]
    public class QueryForComponentsOfSetupsResult {
        
        /// <summary>
        /// Setup identity list; the getter returns this object, not a copy.
        /// </summary>
        private System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity> SetupIdentitiesField;
        
        private System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryForComponentsOfSetupsResultRow> RowsField;
        
        /// <summary>
        /// Initializes both lists to empty so that producers can add to them without a null check.
        /// </summary>
        public QueryForComponentsOfSetupsResult() {
            this.RowsField = new System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryForComponentsOfSetupsResultRow>();
            this.SetupIdentitiesField = new System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity>();
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity> SetupIdentities {
            get {
                return this.SetupIdentitiesField;
            }
            set {
                this.SetupIdentitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<QueryForComponentsOfSetupsResultRow> Rows {
            get {
                return this.RowsField;
            }
            set {
                this.RowsField = value;
            }
        }
        
        /// <summary>
        /// Logs setup identities and then rows, each as one comma-ended entry.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder builderObject = new System.Text.StringBuilder();
            try
            {
                builderObject.AppendFormatSafe("SetupIdentities: '{0}',", SetupIdentities.Log()); 
                builderObject.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
            }
            catch(Exception)
            {
            }            
            return builderObject.ToString();
        }
    }
    
    /// <summary>
    /// Contract for one row of the not-used-on-several-boards query: a component identity and its
    /// shape identity.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryForComponentsNotUsedOnSeveralBoardsResultRow", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architectur" +
        "e/Objects/CommonQueries/")]
    public class QueryForComponentsNotUsedOnSeveralBoardsResultRow {
        
        /// <summary>
        /// Component identity; no default is given, so it is null until set.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity ComponentIdentityField;
        
        /// <summary>
        /// Shape identity of the same component. The class does not check that it matches the
        /// component.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity ComponentShapeIdentityField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity ComponentIdentity {
            get {
                return this.ComponentIdentityField;
            }
            set {
                this.ComponentIdentityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity ComponentShapeIdentity {
            get {
                return this.ComponentShapeIdentityField;
            }
            set {
                this.ComponentShapeIdentityField = value;
            }
        }
        
        /// <summary>
        /// Writes both identities in declaration order.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder builderObject = new System.Text.StringBuilder();
            try
            {
                builderObject.AppendFormatSafe("ComponentIdentity: '{0}',", ComponentIdentity);
                builderObject.AppendFormatSafe("ComponentShapeIdentity: '{0}',", ComponentShapeIdentity);
            }
            catch (Exception)
            {
            }
            return builderObject.ToString();
        }
    }
    
    /// <summary>
    /// Result contract for the not-used-on-several-boards query: board identities beside the row
    /// list.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryForComponentsNotUsedOnSeveralBoardsResult", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architectur" +
        "e/Objects/CommonQueries/")]
    public class QueryForComponentsNotUsedOnSeveralBoardsResult {
        
        /// <summary>
        /// Board identity list, kept apart from the rows; these rows hold no board identity
        /// themselves.
        /// </summary>
        private System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity> BoardIdentitiesField;

        private System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryForComponentsNotUsedOnSeveralBoardsResultRow> RowsField;
        
        /// <summary>
        /// Both lists start empty; a deserialized instance instead takes them from the message and
        /// can have null lists.
        /// </summary>
        public QueryForComponentsNotUsedOnSeveralBoardsResult() {
            this.RowsField = new System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryForComponentsNotUsedOnSeveralBoardsResultRow>();
            this.BoardIdentitiesField = new System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity>();
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity> BoardIdentities {
            get {
                return this.BoardIdentitiesField;
            }
            set {
                this.BoardIdentitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<QueryForComponentsNotUsedOnSeveralBoardsResultRow> Rows {
            get {
                return this.RowsField;
            }
            set {
                this.RowsField = value;
            }
        }
        
        /// <summary>
        /// Board identities are logged first, then rows, both through Log.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder builderObject = new System.Text.StringBuilder();
            try
            {
                builderObject.AppendFormatSafe("BoardIdentities: '{0}',", BoardIdentities.Log());
                builderObject.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
            }
            catch(Exception)
            {
            }
            return builderObject.ToString();
        }
    }
    
    /// <summary>
    /// Contract for one row of the shapes-with-nozzles query: a shape identity and a list of nozzle
    /// type identities. It implements IEquatable over the shape identity alone.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryForComponentShapesWithNozzlesResultRow", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architectur" +
        "e/Objects/CommonQueries/")]
    public class QueryForComponentShapesWithNozzlesResultRow : System.IEquatable<QueryForComponentShapesWithNozzlesResultRow> {
        
        /// <summary>
        /// The identity that Equals compares; the nozzle list plays no part in equality.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity ComponentShapeIdentityField;

        /// <summary>
        /// List of nozzle type identities for this shape; duplicates are not prevented.
        /// </summary>
        private System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity> NozzleTypeIdentitiesField;
        
        /// <summary>
        /// Creates the nozzle list empty so that nozzles can be added straight away.
        /// </summary>
        public QueryForComponentShapesWithNozzlesResultRow() {
            this.NozzleTypeIdentitiesField = new System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity>();
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity ComponentShapeIdentity {
            get {
                return this.ComponentShapeIdentityField;
            }
            set {
                this.ComponentShapeIdentityField = value;
            }
        }
        
        /// <summary>
        /// Setter replaces the list, and null is accepted.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity> NozzleTypeIdentities {
            get {
                return this.NozzleTypeIdentitiesField;
            }
            set {
                this.NozzleTypeIdentitiesField = value;
            }
        }

        /// <summary>
        /// Two rows are equal when their shape identities are equal by Identity's own Equals,
        /// whatever their nozzle lists hold. For example, rows for shape S with nozzles {A} and {B}
        /// compare equal. List lookups that use the default comparer, such as Contains, IndexOf and
        /// Remove on a List of these rows, match on shape alone.
        /// </summary>
        public bool Equals(QueryForComponentShapesWithNozzlesResultRow other)
        {
            // Throws NullReferenceException when other is null or when this row's
            // ComponentShapeIdentity is null, so both must be set before comparing.
            return this.ComponentShapeIdentity.Equals(other.ComponentShapeIdentity);
        }

        /// <summary>
        /// Logs the shape identity and then the nozzle list through Log.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder builderObject = new System.Text.StringBuilder();
            try
            {
                builderObject.AppendFormatSafe("ComponentShapeIdentity: '{0}',", ComponentShapeIdentity);
                // The nozzle list is logged as a single argument; a throw here still leaves the
                // shape identity entry in the text.
                builderObject.AppendFormatSafe("NozzleTypeIdentities: '{0}',", NozzleTypeIdentities.Log()); 
            }
            catch(Exception)
            {
            }            
            return builderObject.ToString();
        }
    }
    
    /// <summary>
    /// Result contract for the shapes-with-nozzles query; it carries only the list of rows.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryForComponentShapesWithNozzlesResult", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architectur" +
        "e/Objects/CommonQueries/")]
    public class QueryForComponentShapesWithNozzlesResult {
        
        /// <summary>
        /// Row list. Adding a row does not stop duplicates, even though rows define equality by
        /// shape; callers must check with Contains themselves if they need unique shapes.
        /// </summary>
        private System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryForComponentShapesWithNozzlesResultRow> RowsField;
        
        /// <summary>
        /// Starts with an empty list.
        /// </summary>
        public QueryForComponentShapesWithNozzlesResult() {
            this.RowsField = new System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryForComponentShapesWithNozzlesResultRow>();
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<QueryForComponentShapesWithNozzlesResultRow> Rows {
            get {
                return this.RowsField;
            }
            set {
                this.RowsField = value;
            }
        }
        
        public override string ToString()
        {
            System.Text.StringBuilder builderObject = new System.Text.StringBuilder();
            try
            {
                // One Log call covers every row, including each row's nozzle list.
                builderObject.AppendFormatSafe("Rows: '{0}',", this.Rows.Log()); 
            }
            catch(Exception)
            {
            }            
            return builderObject.ToString();
        }
    }
    
    /// <summary>
    /// Contract for one row of the shapes-with-cameras query. It has the same layout as the nozzle
    /// row, holding camera type identities instead, and likewise implements IEquatable over the
    /// shape identity only.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryForComponentShapesWithCamerasResultRow", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architectur" +
        "e/Objects/CommonQueries/")]
    public class QueryForComponentShapesWithCamerasResultRow : System.IEquatable<QueryForComponentShapesWithCamerasResultRow> {
        
        private Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity ComponentShapeIdentityField;
        
        /// <summary>
        /// List of camera type identities for this shape; it is ignored by Equals.
        /// </summary>
        private System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity> CameraTypeIdentitiesField;
        
        /// <summary>
        /// Creates the camera list empty.
        /// </summary>
        public QueryForComponentShapesWithCamerasResultRow() {
            this.CameraTypeIdentitiesField = new System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity>();
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity ComponentShapeIdentity {
            get {
                return this.ComponentShapeIdentityField;
            }
            set {
                this.ComponentShapeIdentityField = value;
            }
        }
        
        /// <summary>
        /// Setter replaces the list, and null is accepted.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity> CameraTypeIdentities {
            get {
                return this.CameraTypeIdentitiesField;
            }
            set {
                this.CameraTypeIdentitiesField = value;
            }
        }

        /// <summary>
        /// Equality depends only on ComponentShapeIdentity, through Identity's Equals, so two rows
        /// for one shape with different camera lists compare equal.
        /// </summary>
        public bool Equals(QueryForComponentShapesWithCamerasResultRow other)
        {
            // Neither other nor this row's shape identity may be null here, or the call throws
            // NullReferenceException.
            return this.ComponentShapeIdentity.Equals(other.ComponentShapeIdentity);
        }

        /// <summary>
        /// Logs the shape identity and then the camera list through Log.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder builderObject = new System.Text.StringBuilder();
            try
            {
                builderObject.AppendFormatSafe("ComponentShapeIdentity: '{0}',", ComponentShapeIdentity);
                builderObject.AppendFormatSafe("CameraTypeIdentities: '{0}',", CameraTypeIdentities.Log()); 
            }
            catch(Exception)
            {
            }            
            return builderObject.ToString();
        }
    }
    
    /// <summary>
    /// Result contract for the shapes-with-cameras query; it carries only the list of rows.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryForComponentShapesWithCamerasResult", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architectur" +
        "e/Objects/CommonQueries/")]
    public class QueryForComponentShapesWithCamerasResult {
        
        /// <summary>
        /// Row list; the getter returns it directly, so it can be changed in place.
        /// </summary>
        private System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryForComponentShapesWithCamerasResultRow> RowsField;
        
        /// <summary>
        /// Creates Rows empty so that producers can add to it straight away.
        /// </summary>
        public QueryForComponentShapesWithCamerasResult() {
            this.RowsField = new System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryForComponentShapesWithCamerasResultRow>();
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<QueryForComponentShapesWithCamerasResultRow> Rows {
            get {
                return this.RowsField;
            }
            set {
                this.RowsField = value;
            }
        }
        
        public override string ToString()
        {
            System.Text.StringBuilder builderObject = new System.Text.StringBuilder();
            try
            {
                // A single entry covers all rows; if that entry throws, the method returns an
                // empty string.
                builderObject.AppendFormatSafe("Rows: '{0}',", this.Rows.Log()); 
            }
            catch(Exception)
            {
            }            
            return builderObject.ToString();
        }
    }
    
    /// <summary>
    /// Contract for one row of the shapes-used-on-several-boards query: a shape identity and the
    /// same default and alternative flag pair as the component variant.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryForComponentShapesUsedOnSeveralBoardsResultRow", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architectur" +
        "e/Objects/CommonQueries/")]
    public class QueryForComponentShapesUsedOnSeveralBoardsResultRow {
        
        /// <summary>
        /// The only identity in this row; there is no component identity beside it.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity ComponentShapeIdentityField;
        
        /// <summary>
        /// Set to true by the constructor, not left at the bool default.
        /// </summary>
        private bool IsDefaultComponentField;
        
        /// <summary>
        /// Set to false by the constructor; independent of IsDefaultComponent.
        /// </summary>
        private bool IsAlternativeComponentField;
        
        /// <summary>
        /// Gives the flag pair default=true, alternative=false for rows built in code; deserialized
        /// rows take their flags from the message.
        /// </summary>
        public QueryForComponentShapesUsedOnSeveralBoardsResultRow() {
            this.IsDefaultComponentField = true;
            this.IsAlternativeComponentField = false;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity ComponentShapeIdentity {
            get {
                return this.ComponentShapeIdentityField;
            }
            set {
                this.ComponentShapeIdentityField = value;
            }
        }
        
        /// <summary>
        /// Serialized with the other members even though ToString below does not write it.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDefaultComponent {
            get {
                return this.IsDefaultComponentField;
            }
            set {
                this.IsDefaultComponentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsAlternativeComponent {
            get {
                return this.IsAlternativeComponentField;
            }
            set {
                this.IsAlternativeComponentField = value;
            }
        }
        
        /// <summary>
        /// Log text for this row holds only the shape identity; the two flags still travel on the
        /// wire through their DataMember attributes.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder builderObject = new System.Text.StringBuilder();
            try
            {
                // A single comma-ended entry, or an empty string if the append throws.
                builderObject.AppendFormatSafe("ComponentShapeIdentity: '{0}',", ComponentShapeIdentity);
            }
            catch (Exception)
            {
            }
            return builderObject.ToString();
        }
    }
}
