/*
 * Splits a parameter string of the form Type:Folder\Name into an object type, a folder path and an
 * object name, and checks the type through Globals.ToObjectServerType. The constructor only stores
 * the string, so every property keeps its default until Parse runs. After that, FullPath and
 * FullTypePath rebuild the path from the parsed parts. A lone asterisk skips all parsing and only
 * sets IsEverything.
 */
using System;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Caches
{
    internal class IdentityPathParser
    {
        /// <summary>
        /// Raw input used by Parse; it is not checked when the object is constructed.
        /// </summary>
        private readonly string _strParams;

        public string FolderPath { get; private set; } = "";

        /// <summary>
        /// Stays Null until Parse succeeds, because Parse throws whenever the type maps to Null.
        /// </summary>
        public ObjectServerType ObjectServerType { get; private set; } = ObjectServerType.Null;

        public string ObjectName { get; private set; } = "";

        public string Type { get; private set; } = "";

        public IdentityPathParser(string strParams)
        {
            _strParams = strParams;
        }

        /// <summary>
        /// Also true before Parse runs, or after the input "*", since FolderPath defaults to empty.
        /// </summary>
        public bool EmptyFolderPath
        {
            get { return FolderPath == ""; }
        }

        public bool OnlyRootFolder
        {
            get { return FolderPath == "."; }
        }

        public bool AllObjects
        {
            get { return ObjectName == "*"; }
        }

        public bool IsEverything { get; private set; }

        public bool GetRecursiveChildren { get; private set; }

        /// <summary>
        /// FolderPath "Lib\Sub" with ObjectName "B1" gives "Lib\Sub\B1", while an empty folder
        /// gives just "B1".
        /// </summary>
        public string FullPath
        {
            get
            {
                if (string.IsNullOrEmpty(FolderPath))
                {
                    return ObjectName;
                }
                else return FolderPath + "\\" + ObjectName;
            }
        }

        /// <summary>
        /// Same as FullPath with the type prefixed, e.g. "Board:Lib\Sub\B1".
        /// </summary>
        public string FullTypePath
        {
            get
            {
                if (string.IsNullOrEmpty(FolderPath))
                {
                    return Type + ":" + ObjectName;
                }
                else return Type + ":" + FolderPath + "\\" + ObjectName;
            }
        }

        public void Parse(bool bJustFolderPath)
        {
            if (_strParams == "*")
            {
                IsEverything = true;
                return;
            }
            // Only the first colon ends the type, so any later colon stays in the folder or the
            // name.
            int colonCharIndex = _strParams.IndexOf(":", StringComparison.Ordinal);
            if (colonCharIndex == -1)
            {
                throw new ArgumentException("Parameterized Path missing Object Type information. Must be in the format of ObjectType:FolderPath\\ObjectName");
            }

            int leftSlashCharIndex = _strParams.LastIndexOf(@"\", StringComparison.Ordinal);
            // With no backslash the name starts right after the colon, so "Board:B1" gives
            // ObjectName "B1" and an empty folder.
            if (leftSlashCharIndex == -1)
            {
                leftSlashCharIndex = colonCharIndex;
            }

            // Get recursive children flag
            int firstAsteriskCharIndex = _strParams.IndexOf("*", StringComparison.Ordinal);

            int lastAsteriskCharIndex = _strParams.LastIndexOf("*", StringComparison.Ordinal);
            // Two asterisks anywhere in the string set the flag, while a single one leaves it
            // false.
            if (firstAsteriskCharIndex != -1)
            {
                if (firstAsteriskCharIndex != lastAsteriskCharIndex)
                {
                    // Two asterisks are specified: get recursive children.
                    GetRecursiveChildren = true;
                }
            }

            // Set object name
            ObjectName = _strParams.Substring(leftSlashCharIndex + 1).Trim();

            // Set type
            Type = _strParams.Substring(0, colonCharIndex);

            // Ensure we have a valid object server type
            ObjectServerType = Globals.ToObjectServerType(Type);
            
            if (ObjectServerType == ObjectServerType.Null)
            {
                throw new ArgumentException(string.Format("Please specify a valid Object Server Type (e.g. 'Board')! The type '{0}' you specified is invalid.", Type));
            }

            if (leftSlashCharIndex > colonCharIndex)
            {
                // For "Board:Lib\Sub\B1" the colon is at 5 and the last backslash at 13, so this
                // takes 7 characters from index 6: "Lib\Sub".
                FolderPath = colonCharIndex + 1 == leftSlashCharIndex
                    ? _strParams.Substring(colonCharIndex + 1, 1)
                    : _strParams.Substring(colonCharIndex + 1, leftSlashCharIndex - colonCharIndex - 1);
                // "Board:\B1" puts the backslash right after the colon, and that lone backslash
                // means no folder.
                if (FolderPath == @"\")
                {
                    FolderPath = "";
                }
                else if (FolderPath[0].ToString() == @"\")
                {
                    FolderPath = FolderPath.Remove(0, 1);
                }
            }
            else
            {
                FolderPath = "";
            }
        }
    }
}
