using System;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.DataLayer
{
    /// <summary>
    /// Defines all available database operation types.
    /// </summary>
    [DataContract(Name = "OperationType", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/DataLayer/")]
    [Obsolete]
    public enum OperationType
    {
        /// <summary>
        /// Creates an alias for existing SiplacePro objects.
        /// </summary>
        [EnumMember]
        CreateAlias = 0,
        
        /// <summary>
        /// Deletes an alias for existing SiplacePro objects.
        /// </summary>
        [EnumMember]
        DeleteAlias = 1,
        
        /// <summary>
        /// Renames an alias of a SiplacePro object.
        /// </summary>
        [EnumMember]
        RenameAlias = 2,
        
        /// <summary>
        /// Moves an alias from one object to another object.
        /// </summary>
        [EnumMember]
        MoveAlias = 3,
        
        /// <summary>
        /// Sets an alias of a SiplacePro object as default alias for it.
        /// </summary>
        [EnumMember]
        SetDefaultAlias = 4,
        
        /// <summary>
        /// Creates a SiplacePro object without subobjects.
        /// </summary>
        [EnumMember]
        CreateObject = 5,
        
        /// <summary>
        /// Creates a SiplacePro object with subobjects.
        /// </summary>
        [EnumMember]
        CreateSubObject = 6,
        
        /// <summary>
        /// Deletes a SiplacePro object without subobjects.
        /// </summary>
        [EnumMember]
        DeleteObject = 7,
        
        /// <summary>
        /// Deletes a SiplacePro object with subobjects.
        /// </summary>
        [EnumMember]
        DeleteSubObject = 8,
        
        /// <summary>
        /// Changes a SiplacePro SetSecurity value.
        /// </summary>
        [EnumMember]
        SetUserText = 9,
        
        /// <summary>
        /// Not supported yet.
        /// </summary>
        [EnumMember]
        SetSecurity = 10,
        
        /// <summary>
        /// Change any SiplacePro object non key value.
        /// </summary>
        [EnumMember]
        UpdateObject = 11,
        
        /// <summary>
        /// Checks local version against database version.
        /// </summary>
        [EnumMember]
        CheckVersion = 12,
        
        /// <summary>
        /// Swaps SiplacePro objects under a new parent.
        /// </summary>
        [EnumMember]
        SwapObject = 13,
        
        /// <summary>
        /// Moves SiplacePro object under a new parent.
        /// </summary>
        [EnumMember]
        MoveObject = 14,
        
        /// <summary>
        /// Inserts SiplacePro objects under a new parent.
        /// </summary>
        [EnumMember]
        InsertObject = 15,
        
        /// <summary>
        /// Inserts SiplacePro sub objects under a new parent.
        /// </summary>
        [EnumMember]
        InsertSubObject = 16,
        
        /// <summary>
        /// Not supported.
        /// </summary>
        [EnumMember]
        BulkExecute = 17,
        
        /// <summary>
        /// Copies SiplacePro objects under a new parent.
        /// </summary>
        [EnumMember]
        CopyObject = 18,
        
        /// <summary>
        /// Imports SiplacePro objects under a new parent.
        /// </summary>
        [EnumMember]
        ImportObject = 19,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved1 = 20,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved2 = 21,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved3 = 22,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved4 = 23,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved5 = 24,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved6 = 25,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved7 = 26,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved8 = 27,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved9 = 28,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved10 = 29,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved11 = 30,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved12 = 31,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved13 = 32,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved14 = 33,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved15 = 34,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved16 = 35,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved17 = 36,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved18 = 37,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved19 = 38,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved20 = 39,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved21 = 40,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved22 = 41,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved23 = 42,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved24 = 43,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved25 = 44,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved26 = 45,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved27 = 46,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved28 = 47,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved29 = 48,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved30 = 49,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved31 = 50,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved32 = 51,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved33 = 52,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved34 = 53,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved35 = 54,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved36 = 55,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved37 = 56,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved38 = 57,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved39 = 58,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved40 = 59,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved41 = 60,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved42 = 61,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved43 = 62,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved44 = 63,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved45 = 64,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved46 = 65,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved47 = 66,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved48 = 67,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved49 = 68,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved50 = 69,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved51 = 70,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved52 = 71,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved53 = 72,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved54 = 73,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved55 = 74,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved56 = 75,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved57 = 76,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved58 = 77,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved59 = 78,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved60 = 79,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved61 = 80,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved62 = 81,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved63 = 82,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved64 = 83,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved65 = 84,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved66 = 85,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved67 = 86,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved68 = 87,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved69 = 88,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved70 = 89,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved71 = 90,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved72 = 91,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved73 = 92,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved74 = 93,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved75 = 94,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved76 = 95,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved77 = 96,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved78 = 97,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved79 = 98,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved80 = 99,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved81 = 100,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved82 = 101,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved83 = 102,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved84 = 103,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved85 = 104,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved86 = 105,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved87 = 106,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved88 = 107,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved89 = 108,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved90 = 109,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved91 = 110,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved92 = 111,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved93 = 112,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved94 = 113,
        
        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved95 = 114,

        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved96 = 115,

        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved97 = 116,

        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved98 = 117,

        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved99 = 118,

        /// <summary>
        /// Reserved operation type.
        /// </summary>
        [EnumMember]
        Reserved100 = 119
    }
}
