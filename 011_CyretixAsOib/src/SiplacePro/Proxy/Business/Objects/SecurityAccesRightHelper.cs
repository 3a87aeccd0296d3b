using System;
using System.Text;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Holds the rights as one Int32 bit mask.
    /// </summary>
    public class SecurityAccesRightHelper
    {
        /// <summary>
        /// Creates a new instance of the <see cref="SecurityAccesRightHelper"/> with the given Int32 value
        /// </summary>
        /// <param name="rights"></param>
        public SecurityAccesRightHelper(int rights)
        {
            // Any Int32 is accepted unchanged. Bits beyond the seven rights are kept.
            IntValue = rights;
        }

        /// <summary>
        /// Creates a new instance of the <see cref="SecurityAccesRightHelper"/> with the given <see cref="AccessRights"/>
        /// </summary>
        /// <param name="rights"></param>
        public SecurityAccesRightHelper(AccessRights rights)
        {
            IntValue = (int) rights;
        }

        #region Properties
        /// <summary>
        /// The rights expressed as an Int32
        /// </summary>
        public int IntValue { get; private set; }

        /// <summary>
        /// Flagged if the right 'Create' is set
        /// </summary>
        public bool Create
        {
            // The masked value must equal the whole flag, so a right made of several bits counts
            // as set only when all of its bits are set. The other getters follow the same rule.
            get { return ((IntValue & (int) AccessRights.Create) == (int) AccessRights.Create); }
            set
            {
                // Setting or clearing touches only this right's bits. All other bits, including
                // unnamed ones, are kept as they were.
                if (value) IntValue |= (int)AccessRights.Create;
                else IntValue &= ~(int)AccessRights.Create;
            }
        }

        /// <summary>
        /// Flagged if the right 'Read' is set
        /// </summary>
        public bool Read
        {
            get { return ((IntValue & (int)AccessRights.Read) == (int)AccessRights.Read); }
            set
            {
                if (value) IntValue |= (int)AccessRights.Read;
                else IntValue &= ~(int)AccessRights.Read;
            }
        }

        /// <summary>
        /// Flagged if the right 'Modify' is set
        /// </summary>
        public bool Modify
        {
            get { return ((IntValue & (int)AccessRights.Modify) == (int)AccessRights.Modify); }
            set
            {
                if (value) IntValue |= (int)AccessRights.Modify;
                else IntValue &= ~(int)AccessRights.Modify;
            }
        }

        /// <summary>
        /// Flagged if the right 'Delete' is set
        /// </summary>
        public bool Delete
        {
            get { return ((IntValue & (int)AccessRights.Delete) == (int)AccessRights.Delete); }
            set
            {
                if (value) IntValue |= (int)AccessRights.Delete;
                else IntValue &= ~(int)AccessRights.Delete;
            }
        }

        /// <summary>
        /// Flagged if the right 'Execute' is set
        /// </summary>
        public bool Execute
        {
            get { return ((IntValue & (int)AccessRights.Execute) == (int)AccessRights.Execute); }
            set
            {
                if (value) IntValue |= (int)AccessRights.Execute;
                else IntValue &= ~(int)AccessRights.Execute;
            }
        }

        /// <summary>
        /// Flagged if the right 'Rename' is set
        /// </summary>
        public bool Rename
        {
            get { return ((IntValue & (int)AccessRights.Rename) == (int)AccessRights.Rename); }
            set
            {
                if (value) IntValue |= (int)AccessRights.Rename;
                else IntValue &= ~(int)AccessRights.Rename;
            }
        }

        /// <summary>
        /// Flagged if the right 'Move' is set
        /// </summary>
        public bool Move
        {
            get { return ((IntValue & (int)AccessRights.Move) == (int)AccessRights.Move); }
            set
            {
                if (value) IntValue |= (int)AccessRights.Move;
                else IntValue &= ~(int)AccessRights.Move;
            }
        }
        #endregion

        /// <summary>
        /// Return the value as a text formatted for the GUI WebService
        /// </summary>
        public override string ToString()
        {
            // Only the seven named rights are tested, so a value holding only other bits still
            // reports "No rights", though the bracketed number shows it is nonzero.
            if (!Create && !Read && !Modify && !Delete && !Execute && !Rename && !Move) return "[" + IntValue + "]: No rights";

            // The raw value leads the text so that bits outside the named rights stay visible.
            // Each name adds a trailing space, so the result ends with a space, as in "[n]: Create
            // Read ".
            var s = new StringBuilder("[" + IntValue + "]: ");
            if (Create) s.Append("Create ");
            if (Read) s.Append("Read ");
            if (Modify) s.Append("Modify ");
            if (Delete) s.Append("Delete ");
            if (Execute) s.Append("Execute ");
            if (Rename) s.Append("Rename ");
            if (Move) s.Append("Move ");
            return s.ToString();
        }
    }
}
