/*
 * Wraps one integer of access-right bit flags and shows each member of the AccessRights enum as a
 * boolean property that tests, sets or clears that member's bits in the single stored value. Both
 * constructors store the number unchanged, so bits not covered by the seven properties survive
 * every read and write. ToString builds a readable summary from the same properties.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    
    /// <summary>
    /// Some functions to get and set the AccessRights of a user.
    /// </summary>
    public class SecurityAccesRightHelper {
        #region Constructor

        /// <summary>
        /// Constructor, a integer value is setting the rights.
        /// </summary>
        /// <param name="rights">Numerical access right.</param>
        public SecurityAccesRightHelper(int rights) {
            // Any int is accepted, including zero or negative values, and no bits are masked away.
            this.IntValue = rights;
        }

        /// <summary>
        /// Constructor, AccessRights value is setting the rights.
        /// </summary>
        /// <param name="rights">Access right.</param>
        public SecurityAccesRightHelper(Business.Types.AccessRights rights) {
            // The enum value is cast straight to its integer, so a combination of flags is kept
            // exactly as given.
            this.IntValue = (int)rights;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Once constructed, the value changes only through the flag setters below, because this
        /// setter is private.
        /// </summary>
        public int IntValue {get; private set;}

        public bool Create {
            // True only when every bit of the Create member is present; a value holding just some
            // of those bits reads as false.
            get {return ((IntValue & (int)Business.Types.AccessRights.EnumAccessRightCreate) == (int)Business.Types.AccessRights.EnumAccessRightCreate);}
            set {
                // True ORs the member's bits in and false ANDs with their complement, so other
                // bits stay untouched and repeating a set changes nothing.
                if(value) IntValue |= (int)Business.Types.AccessRights.EnumAccessRightCreate;
                else IntValue &= ~(int)Business.Types.AccessRights.EnumAccessRightCreate;
            }
        }

        public bool Read {
            get {return ((IntValue & (int)Business.Types.AccessRights.EnumAccessRightRead) == (int)Business.Types.AccessRights.EnumAccessRightRead);}
            set {
                if(value) IntValue |= (int)Business.Types.AccessRights.EnumAccessRightRead;
                else IntValue &= ~(int)Business.Types.AccessRights.EnumAccessRightRead;
            }
        }

        /// <summary>
        /// Same test-and-set pattern as Create, applied to the Modify member's bits.
        /// </summary>
        public bool Modify {
            get {return ((IntValue & (int)Business.Types.AccessRights.EnumAccessRightModify) == (int)Business.Types.AccessRights.EnumAccessRightModify);}
            set {
                if(value) IntValue |= (int)Business.Types.AccessRights.EnumAccessRightModify;
                else IntValue &= ~(int)Business.Types.AccessRights.EnumAccessRightModify;
            }
        }

        public bool Delete {
            get {return ((IntValue & (int)Business.Types.AccessRights.EnumAccessRightDelete) == (int)Business.Types.AccessRights.EnumAccessRightDelete);}
            set {
                if(value) IntValue |= (int)Business.Types.AccessRights.EnumAccessRightDelete;
                else IntValue &= ~(int)Business.Types.AccessRights.EnumAccessRightDelete;
            }
        }

        public bool Execute {
            get {return ((IntValue & (int)Business.Types.AccessRights.EnumAccessRightExecute) == (int)Business.Types.AccessRights.EnumAccessRightExecute);}
            set {
                if(value) IntValue |= (int)Business.Types.AccessRights.EnumAccessRightExecute;
                else IntValue &= ~(int)Business.Types.AccessRights.EnumAccessRightExecute;
            }
        }
        
        /// <summary>
        /// Rename and Move follow the same pattern, each touching only its own member's bits.
        /// </summary>
        public bool Rename {
            get {return ((IntValue & (int)Business.Types.AccessRights.EnumAccessRightRename) == (int)Business.Types.AccessRights.EnumAccessRightRename);}
            set {
                if(value) IntValue |= (int)Business.Types.AccessRights.EnumAccessRightRename;
                else IntValue &= ~(int)Business.Types.AccessRights.EnumAccessRightRename;
            }
        }
        
        public bool Move {
            get {return ((IntValue & (int)Business.Types.AccessRights.EnumAccessRightMove) == (int)Business.Types.AccessRights.EnumAccessRightMove);}
            set {
                if(value) IntValue |= (int)Business.Types.AccessRights.EnumAccessRightMove;
                else IntValue &= ~(int)Business.Types.AccessRights.EnumAccessRightMove;
            }
        }
        #endregion
        #region Methodes

        public override string ToString() {
            // With all seven flags false, the short form is returned, e.g. a value of 0 gives
            // "[0]: No rights"; a value holding only untracked bits lands here too, with its
            // number shown.
            if (!this.Create && !this.Read && !this.Modify && !this.Delete && !this.Execute && !this.Rename && !this.Move)
                return "[" + this.IntValue + "]: No rights";

            // The prefix always shows the raw number, so bits that no property reports still
            // appear in the text.
            System.Text.StringBuilder sb = new System.Text.StringBuilder("[" + this.IntValue + "]: ");
            // Names are appended in this fixed order, each with a trailing space, so the result
            // ends in a space, e.g. "[n]: Create Read ".
            if (this.Create) sb.Append("Create ");
            if (this.Read) sb.Append("Read ");
            if (this.Modify) sb.Append("Modify ");
            if (this.Delete) sb.Append("Delete ");
            if (this.Execute) sb.Append("Execute ");
            if (this.Rename) sb.Append("Rename ");
            if (this.Move) sb.Append("Move ");
            
            return sb.ToString();
        }

        #endregion
    }

}
