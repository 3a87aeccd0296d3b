using System;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects
{
    /// <summary>
    /// Defines the types of transactions for the bulk data handling.
    /// </summary>
    [DataContract(Name = "BulkTransactionType", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/")]
    [Obsolete]
    public enum BulkTransactionType
    {
        /// <summary>
        /// Defines a not existing transaction.
        /// </summary>
        [EnumMember]
        None = 0, 

        /// <summary>
        /// Defines a transaction from the CAD wizard.
        /// </summary>
        [EnumMember]
        CadWizard = 1, 

        /// <summary>
        /// Defines a transaction from the line computer import.
        /// </summary>
        [EnumMember]
        LineComputerImport = 2, 

        /// <summary>
        /// Defines a transaction from the optimization.
        /// </summary>
        [EnumMember]
        Optimization = 3,

        /// <summary>
        /// Defines a transaction from the gerber data transmit.
        /// </summary>
        [EnumMember]
        GerberData = 4, 

        /// <summary>
        /// For future use
        /// </summary>       
        [EnumMember]
        Reserved1 = 5, 

        /// <summary>
        /// For future use
        /// </summary>      
        [EnumMember]
        Reserved2 = 6,

        /// <summary>
        /// For future use
        /// </summary>       
        [EnumMember]
        Reserved3 = 7, 

        /// <summary>
        /// For future use
        /// </summary>        
        [EnumMember]
        Reserved4 = 8, 

        /// <summary>
        /// For future use
        /// </summary>       
        [EnumMember]
        Reserved5 = 9, 

        /// <summary>
        /// For future use
        /// </summary>       
        [EnumMember]
        Reserved6 = 10, 

        /// <summary>
        /// For future use
        /// </summary>      
        [EnumMember]
        Reserved7 = 11, 

        /// <summary>
        /// For future use
        /// </summary>       
        [EnumMember]
        Reserved8 = 12, 

        /// <summary>
        /// For future use
        /// </summary>       
        [EnumMember]
        Reserved9 = 13, 

        /// <summary>
        /// For future use
        /// </summary>       
        [EnumMember]
        Reserved10 = 14, 

        /// <summary>
        /// For future use
        /// </summary>        
        [EnumMember]
        Reserved11 = 15, 

        /// <summary>
        /// For future use
        /// </summary>      
        [EnumMember]
        Reserved12 = 16, 

        /// <summary>
        /// For future use
        /// </summary>      
        [EnumMember]
        Reserved13 = 17, 

        /// <summary>
        /// For future use
        /// </summary>        
        [EnumMember]
        Reserved14 = 18, 

        /// <summary>
        /// For future use
        /// </summary>       
        [EnumMember]
        Reserved15 = 19, 

        /// <summary>
        /// For future use
        /// </summary>      
        [EnumMember]
        Reserved16 = 20, 

        /// <summary>
        /// For future use
        /// </summary>       
        [EnumMember]
        Reserved17 = 21, 

        /// <summary>
        /// For future use
        /// </summary>      
        [EnumMember]
        Reserved18 = 22, 

        /// <summary>
        /// For future use
        /// </summary>       
        [EnumMember]
        Reserved19 = 23, 

        /// <summary>
        /// For future use
        /// </summary>       
        [EnumMember]
        Reserved20 = 24, 

        /// <summary>
        /// For future use
        /// </summary>        
        [EnumMember]
        Reserved21 = 25, 

        /// <summary>
        /// For future use
        /// </summary>        
        [EnumMember]
        Reserved22 = 26, 

        /// <summary>
        /// For future use
        /// </summary>       
        [EnumMember]
        Reserved23 = 27, 

        /// <summary>
        /// For future use
        /// </summary>        
        [EnumMember]
        Reserved24 = 28, 

        /// <summary>
        /// For future use
        /// </summary>      
        [EnumMember]
        Reserved25 = 29, 

        /// <summary>
        /// For future use
        /// </summary>       
        [EnumMember]
        Reserved26 = 30, 

        /// <summary>
        /// For future use
        /// </summary>      
        [EnumMember]
        Reserved27 = 31, 

        /// <summary>
        /// For future use
        /// </summary>       
        [EnumMember]
        Reserved28 = 32, 

        /// <summary>
        /// For future use
        /// </summary>        
        [EnumMember]
        Reserved29 = 33, 

        /// <summary>
        /// For future use
        /// </summary>        
        [EnumMember]
        Reserved30 = 34, 

        /// <summary>
        /// For future use
        /// </summary>       
        [EnumMember]
        Reserved31 = 35, 

        /// <summary>
        /// For future use
        /// </summary>        
        [EnumMember]
        Reserved32 = 36, 

        /// <summary>
        /// For future use
        /// </summary>       
        [EnumMember]
        Reserved33 = 37,

        /// <summary>
        /// For future use
        /// </summary>        
        [EnumMember]
        Reserved34 = 38, 

        /// <summary>
        /// For future use
        /// </summary>       
        [EnumMember]
        Reserved35 = 39, 

        /// <summary>
        /// For future use
        /// </summary>        
        [EnumMember]
        Reserved36 = 40, 

        /// <summary>
        /// For future use
        /// </summary>        
        [EnumMember]
        Reserved37 = 41, 

        /// <summary>
        /// For future use
        /// </summary>       
        [EnumMember]
        Reserved38 = 42, 

        /// <summary>
        /// For future use
        /// </summary>        
        [EnumMember]
        Reserved39 = 43, 

        /// <summary>
        /// For future use
        /// </summary>       
        [EnumMember]
        Reserved40 = 44, 

        /// <summary>
        /// For future use
        /// </summary>       
        [EnumMember]
        Reserved41 = 45, 

        /// <summary>
        /// For future use
        /// </summary>        
        [EnumMember]
        Reserved42 = 46, 

        /// <summary>
        /// For future use
        /// </summary>        
        [EnumMember]
        Reserved43 = 47, 

        /// <summary>
        /// For future use
        /// </summary>        
        [EnumMember]
        Reserved44 = 48, 

        /// <summary>
        /// For future use
        /// </summary>       
        [EnumMember]
        Reserved45 = 49, 

        /// <summary>
        /// For future use
        /// </summary>       
        [EnumMember]
        Reserved46 = 50, 

        /// <summary>
        /// For future use
        /// </summary>       
        [EnumMember]
        Reserved47 = 51, 

        /// <summary>
        /// For future use
        /// </summary>       
        [EnumMember]
        Reserved48 = 52, 

        /// <summary>
        /// For future use
        /// </summary>       
        [EnumMember]
        Reserved49 = 53, 

        /// <summary>
        /// For future use
        /// </summary>        
        [EnumMember]
        Reserved50 = 54, 

        /// <summary>
        /// For future use
        /// </summary>        
        [EnumMember]
        Reserved51 = 55, 

        /// <summary>
        /// For future use
        /// </summary>       
        [EnumMember]
        Reserved52 = 56,

        /// <summary>
        /// For future use
        /// </summary>        
        [EnumMember]
        Reserved53 = 57, 

        /// <summary>
        /// For future use
        /// </summary>      
        [EnumMember]
        Reserved54 = 58, 

        /// <summary>
        /// For future use
        /// </summary>       
        [EnumMember]
        Reserved55 = 59,

        /// <summary>
        /// For future use
        /// </summary>        
        [EnumMember]
        Reserved56 = 60, 

        /// <summary>
        /// For future use
        /// </summary>      
        [EnumMember]
        Reserved57 = 61, 

        /// <summary>
        /// For future use
        /// </summary>       
        [EnumMember]
        Reserved58 = 62, 

        /// <summary>
        /// For future use
        /// </summary>      
        [EnumMember]
        Reserved59 = 63, 

        /// <summary>
        /// For future use
        /// </summary>        
        [EnumMember]
        Reserved60 = 64, 

        /// <summary>
        /// For future use
        /// </summary>       
        [EnumMember]
        Reserved61 = 65, 

        /// <summary>
        /// For future use
        /// </summary>       
        [EnumMember]
        Reserved62 = 66, 

        /// <summary>
        /// For future use
        /// </summary>       
        [EnumMember]
        Reserved63 = 67, 

        /// <summary>
        /// For future use
        /// </summary>        
        [EnumMember]
        Reserved64 = 68, 

        /// <summary>
        /// For future use
        /// </summary>        
        [EnumMember]
        Reserved65 = 69, 

        /// <summary>
        /// For future use
        /// </summary>        
        [EnumMember]
        Reserved66 = 70, 

        /// <summary>
        /// For future use
        /// </summary>       
        [EnumMember]
        Reserved67 = 71, 

        /// <summary>
        /// For future use
        /// </summary>      
        [EnumMember]
        Reserved68 = 72, 

        /// <summary>
        /// For future use
        /// </summary>       
        [EnumMember]
        Reserved69 = 73, 

        /// <summary>
        /// For future use
        /// </summary>       
        [EnumMember]
        Reserved70 = 74,

        /// <summary>
        /// For future use
        /// </summary>       
        [EnumMember]
        Reserved71 = 75, 

        /// <summary>
        /// For future use
        /// </summary>       
        [EnumMember]
        Reserved72 = 76, 

        /// <summary>
        /// For future use
        /// </summary>        
        [EnumMember]
        Reserved73 = 77, 

        /// <summary>
        /// For future use
        /// </summary>        
        [EnumMember]
        Reserved74 = 78,

        /// <summary>
        /// For future use
        /// </summary>       
        [EnumMember]
        Reserved75 = 79,

        /// <summary>
        /// For future use
        /// </summary>        
        [EnumMember]
        Reserved76 = 80, 

        /// <summary>
        /// For future use
        /// </summary>        
        [EnumMember]
        Reserved77 = 81, 

        /// <summary>
        /// For future use
        /// </summary>       
        [EnumMember]
        Reserved78 = 82, 

        /// <summary>
        /// For future use
        /// </summary>       
        [EnumMember]
        Reserved79 = 83, 

        /// <summary>
        /// For future use
        /// </summary>       
        [EnumMember]
        Reserved80 = 84, 

        /// <summary>
        /// For future use
        /// </summary>       
        [EnumMember]
        Reserved81 = 85, 

        /// <summary>
        /// For future use
        /// </summary>        
        [EnumMember]
        Reserved82 = 86, 

        /// <summary>
        /// For future use
        /// </summary>        
        [EnumMember]
        Reserved83 = 87, 

        /// <summary>
        /// For future use
        /// </summary>       
        [EnumMember]
        Reserved84 = 88, 

        /// <summary>
        /// For future use
        /// </summary>      
        [EnumMember]
        Reserved85 = 89, 

        /// <summary>
        /// For future use
        /// </summary>       
        [EnumMember]
        Reserved86 = 90, 

        /// <summary>
        /// For future use
        /// </summary>       
        [EnumMember]
        Reserved87 = 91, 

        /// <summary>
        /// For future use
        /// </summary>       
        [EnumMember]
        Reserved88 = 92, 

        /// <summary>
        /// For future use
        /// </summary>       
        [EnumMember]
        Reserved89 = 93, 

        /// <summary>
        /// For future use
        /// </summary>       
        [EnumMember]
        Reserved90 = 94, 

        /// <summary>
        /// For future use
        /// </summary>        
        [EnumMember]
        Reserved91 = 95, 

        /// <summary>
        /// For future use
        /// </summary>       
        [EnumMember]
        Reserved92 = 96, 

        /// <summary>
        /// For future use
        /// </summary>       
        [EnumMember]
        Reserved93 = 97, 

        /// <summary>
        /// For future use
        /// </summary>        
        [EnumMember]
        Reserved94 = 98, 

        /// <summary>
        /// For future use
        /// </summary>        
        [EnumMember]
        Reserved95 = 99, 

        /// <summary>
        /// For future use
        /// </summary>       
        [EnumMember]
        Reserved96 = 100, 

        /// <summary>
        /// For future use
        /// </summary>        
        [EnumMember]
        Reserved97 = 101, 

        /// <summary>
        /// For future use
        /// </summary>        
        [EnumMember]
        Reserved98 = 102, 

        /// <summary>
        /// For future use
        /// </summary>       
        [EnumMember]
        Reserved99 = 103,

        /// <summary>
        /// For future use
        /// </summary>       
        [EnumMember]
        Reserved100 = 104 
    }
}
