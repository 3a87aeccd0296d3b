/*
 * Splits a string of the form Type:FolderPath\ObjectName into its type, folder path and object
 * name, and checks the type with Globals.ToObjectServerType. The constructor only stores the
 * string and sets the parts to empty, so Parse must run before the properties hold parsed values.
 * A lone "*" sets IsEverything and skips all other parsing.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Caches
{
    internal class IdentityPathParser
    {
        private readonly string _strParams;

        #region public properties
        public string FolderPath { get; private set; }

        /// <summary>
        /// After Parse, an empty folder path means the name came straight after the colon or after
        /// a lone leading backslash.
        /// </summary>
        public bool EmptyFolderPath => FolderPath == "";

        public bool OnlyRootFolder => FolderPath == ".";

        public string ObjectName { get; private set; }

        public ObjectServerType  ObjectServerType { get; private set; }

        public string Type { get; private set; }

        public bool AllObjects => ObjectName == "*";

        public bool IsEverything { get; private set; }

        public bool GetRecursiveChildren { get; private set; }

        /// <summary>
        /// The backslash is added only when a folder path exists, so "Board:B1" gives just "B1".
        /// </summary>
        public string FullPath => string.IsNullOrEmpty(FolderPath) ? ObjectName : FolderPath + @"\" + ObjectName;

        public string FullTypePath => string.IsNullOrEmpty(FolderPath) ? Type + ":" + ObjectName : Type + ":" + FolderPath + @"\" + ObjectName;
        #endregion

        public IdentityPathParser(string strParams)
        {
            FolderPath = "";
            ObjectName = "";
            Type = "";
            _strParams = strParams;
        }

        #region public members
        public void Parse(bool bJustFolderPath)
        {
            #region check input
            //format sample: "Board" or e.g. "Board:\Chip\..."
            //or Board(s) "Board:.\Chip\..."
            //or single "Board:.\Chip\..."

            if (_strParams == "*")
            {
                IsEverything = true;
                return;
            }

            // The first colon separates the type from the path, so a string without a colon is
            // rejected.
            int nPosColon = _strParams.IndexOf(":", StringComparison.Ordinal);
            if (nPosColon == -1)
            { //missing object type
                throw new ArgumentException
                    ("Parameterized Path missing Object Type information. Must be in the format of ObjectType:FolderPath\\ObjectName");
            }

            int nPosAccent = _strParams.LastIndexOf("\\", StringComparison.Ordinal);
            // With no backslash, the name starts right after the colon, e.g. "Board:Board1" gives
            // 5, and the name is "Board1".
            if (nPosAccent == -1) //negative if we have item (e.g. Board "Board1" or Board:Board1 using "Board:" as operator)
            {
                nPosAccent = nPosColon;
            }

            //like this: "\*"
            int nPosOfFirstAsterisk = _strParams.IndexOf("*", StringComparison.Ordinal);
            int nPosOfLastAsterisk = _strParams.LastIndexOf("*", StringComparison.Ordinal);
            // Two or more asterisks anywhere turn on recursion, while a single "*" does not.
            if (nPosOfFirstAsterisk != -1 && nPosOfFirstAsterisk != nPosOfLastAsterisk)
            {
                GetRecursiveChildren = true;
            }
            #endregion

            // For "Board:.\Chip\B1" the colon is at 5 and the last backslash at 11, so the name is
            // "B1".
            ObjectName = _strParams.Substring(nPosAccent + 1).Trim(); // "Board1"

            //Board:FolderPath\ObjectName
            Type = _strParams.Substring(0, nPosColon); //e.g. "Board"
            ObjectServerType = Globals.ToObjectServerType(Type);

            if (ObjectServerType == ObjectServerType.Null)
            {
                throw new ArgumentException("Please specify a valid Object Server Type (e.g. 'Board')! The type '" + Type + "' you specified is invalid.");
            }

            if (nPosAccent > nPosColon) // e.q. Board:\Board1.*
            {
                // For that string this takes 5 characters from index 6, giving ".\Chip". When the
                // backslash follows the colon directly, the one character taken is "\".
                FolderPath = nPosColon + 1 == nPosAccent
                    ? _strParams.Substring(nPosColon + 1, 1)
                    : _strParams.Substring(nPosColon + 1, nPosAccent - nPosColon - 1);

                if (FolderPath == "\\")
                {
                    FolderPath = "";
                }
                else if (FolderPath[0].ToString() == "\\")
                {
                    FolderPath = FolderPath.Remove(0, 1);
                }
            }
            else
            {
                FolderPath = "";
            }
            return;
        }
        #endregion
    }
}
