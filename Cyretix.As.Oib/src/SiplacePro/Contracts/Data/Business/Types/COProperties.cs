namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types
{
    using System;
    using System.Runtime.Serialization;
    using System.ServiceModel;

    /// <summary>
    /// Operation properties of the component object.
    /// </summary>
    [DataContract(Name = "COProperties", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    [Flags]
    [Obsolete]
    public enum COProperties
    {
        /// <summary>
        /// Value: 0
        /// No properties defined
        /// </summary>
        [EnumMember]
        Undefined = 0,
        /// <summary>
        /// Value: 1
        /// Apply component glue (only TwinFlex)
        /// </summary>
        [EnumMember]
        Glue = 1,
        /// <summary>
        /// Value: 2
        /// Place able component
        /// </summary>
        [EnumMember]
        Place = 2,
        /// <summary>
        /// Value: 4
        /// Disposed component (scrap)
        /// </summary>
        [EnumMember]
        DisposedComponent = 4,
        /// <summary>
        /// Value: 8
        /// Copla component (SubstrateProductionSystem)
        /// </summary>
        [EnumMember]
        Copla = 8,
        /// <summary>
        /// Value: 16
        /// Perform CRDL Package center correction (only TwinFlex)
        /// </summary>
        [EnumMember]
        Crdl = 16,
        /// <summary>
        /// Value: 32
        /// Component ignored due to fault
        /// </summary>
        [EnumMember]
        Skip = 32,
        /// <summary>
        /// Value: 64
        /// Perform CRDL Package rotate (only TwinFlex)
        /// </summary>
        [EnumMember]
        Rotatecrdl = 64,
        /// <summary>
        /// Value: 128
        /// Place without polarity check (only TwinFlex)
        /// </summary>
        [EnumMember]
        Nopolarized = 128,
        /// <summary>
        /// Value: 256
        /// Reserved9
        /// </summary>
        [EnumMember]
        Reserved9 = 256,
        /// <summary>
        /// Value: 512
        /// Reserved10
        /// </summary>
        [EnumMember]
        Reserved10 = 512,
        /// <summary>
        /// Value: 1024
        /// Reserved11
        /// </summary>
        [EnumMember]
        Reserved11 = 1024,
        /// <summary>
        /// Value: 2048
        /// Reserved12
        /// </summary>
        [EnumMember]
        Reserved12 = 2048,
        /// <summary>
        /// Value: 4096
        /// Reserved13
        /// </summary>
        [EnumMember]
        Reserved13 = 4096,
        /// <summary>
        /// Value: 8192
        /// Reserved14
        /// </summary>
        [EnumMember]
        Reserved14 = 8192,
        /// <summary>
        /// Value: 16384
        /// Reserved15
        /// </summary>
        [EnumMember]
        Reserved15 = 16384,
        /// <summary>
        /// Value: 32768
        /// Reserved16
        /// </summary>
        [EnumMember]
        Reserved16 = 32768,
        /// <summary>
        /// Value: 65536
        /// Reserved17
        /// </summary>
        [EnumMember]
        Reserved17 = 65536,
        /// <summary>
        /// Value: 131072
        /// Reserved18
        /// </summary>
        [EnumMember]
        Reserved18 = 131072,
        /// <summary>
        /// Value: 262144
        /// Reserved19
        /// </summary>
        [EnumMember]
        Reserved19 = 262144,
        /// <summary>
        /// Value: 524288
        /// Reserved20
        /// </summary>
        [EnumMember]
        Reserved20 = 524288,
        /// <summary>
        /// Value: 1048576
        /// Reserved21
        /// </summary>
        [EnumMember]
        Reserved21 = 1048576,
        /// <summary>
        /// Value: 2097152
        /// Reserved22
        /// </summary>
        [EnumMember]
        Reserved22 = 2097152,
        /// <summary>
        /// Value: 4194304
        /// Reserved23
        /// </summary>
        [EnumMember]
        Reserved23 = 4194304,
        /// <summary>
        /// Value: 8388608
        /// Reserved24
        /// </summary>
        [EnumMember]
        Reserved24 = 8388608,
        /// <summary>
        /// Value: 16777216
        /// Reserved25
        /// </summary>
        [EnumMember]
        Reserved25 = 16777216,
        /// <summary>
        /// Value: 33554432
        /// Reserved26
        /// </summary>
        [EnumMember]
        Reserved26 = 33554432,
        /// <summary>
        /// Value: 67108864
        /// Reserved27
        /// </summary>
        [EnumMember]
        Reserved27 = 67108864,
        /// <summary>
        /// Value: 134217728
        /// Reserved28
        /// </summary>
        [EnumMember]
        Reserved28 = 134217728,
        /// <summary>
        /// Value: 268435456
        /// Reserved29
        /// </summary>
        [EnumMember]
        Reserved29 = 268435456,
        /// <summary>
        /// Value: 536870912
        /// Reserved30
        /// </summary>
        [EnumMember]
        Reserved30 = 536870912,
        /// <summary>
        /// Value: 536870913
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq1 = 536870913,
        /// <summary>
        /// Value: 536870914
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq2 = 536870914,
        /// <summary>
        /// Value: 536870915
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq3 = 536870915,
        /// <summary>
        /// Value: 536870916
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq4 = 536870916,
        /// <summary>
        /// Value: 536870917
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq5 = 536870917,
        /// <summary>
        /// Value: 536870918
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq6 = 536870918,
        /// <summary>
        /// Value: 536870919
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq7 = 536870919,
        /// <summary>
        /// Value: 536870920
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq8 = 536870920,
        /// <summary>
        /// Value: 536870921
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq9 = 536870921,
        /// <summary>
        /// Value: 536870922
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq10 = 536870922,
        /// <summary>
        /// Value: 536870923
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq11 = 536870923,
        /// <summary>
        /// Value: 536870924
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq12 = 536870924,
        /// <summary>
        /// Value: 536870925
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq13 = 536870925,
        /// <summary>
        /// Value: 536870926
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq14 = 536870926,
        /// <summary>
        /// Value: 536870927
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq15 = 536870927,
        /// <summary>
        /// Value: 536870928
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq16 = 536870928,
        /// <summary>
        /// Value: 536870929
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq17 = 536870929,
        /// <summary>
        /// Value: 536870930
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq18 = 536870930,
        /// <summary>
        /// Value: 536870931
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq19 = 536870931,
        /// <summary>
        /// Value: 536870932
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq20 = 536870932,
        /// <summary>
        /// Value: 536870933
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq21 = 536870933,
        /// <summary>
        /// Value: 536870934
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq22 = 536870934,
        /// <summary>
        /// Value: 536870935
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq23 = 536870935,
        /// <summary>
        /// Value: 536870936
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq24 = 536870936,
        /// <summary>
        /// Value: 536870937
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq25 = 536870937,
        /// <summary>
        /// Value: 536870938
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq26 = 536870938,
        /// <summary>
        /// Value: 536870939
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq27 = 536870939,
        /// <summary>
        /// Value: 536870940
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq28 = 536870940,
        /// <summary>
        /// Value: 536870941
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq29 = 536870941,
        /// <summary>
        /// Value: 536870942
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq30 = 536870942,
        /// <summary>
        /// Value: 536870943
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq31 = 536870943,
        /// <summary>
        /// Value: 536870944
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq32 = 536870944,
        /// <summary>
        /// Value: 536870945
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq33 = 536870945,
        /// <summary>
        /// Value: 536870946
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq34 = 536870946,
        /// <summary>
        /// Value: 536870947
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq35 = 536870947,
        /// <summary>
        /// Value: 536870948
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq36 = 536870948,
        /// <summary>
        /// Value: 536870949
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq37 = 536870949,
        /// <summary>
        /// Value: 536870950
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq38 = 536870950,
        /// <summary>
        /// Value: 536870951
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq39 = 536870951,
        /// <summary>
        /// Value: 536870952
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq40 = 536870952,
        /// <summary>
        /// Value: 536870953
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq41 = 536870953,
        /// <summary>
        /// Value: 536870954
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq42 = 536870954,
        /// <summary>
        /// Value: 536870955
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq43 = 536870955,
        /// <summary>
        /// Value: 536870956
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq44 = 536870956,
        /// <summary>
        /// Value: 536870957
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq45 = 536870957,
        /// <summary>
        /// Value: 536870958
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq46 = 536870958,
        /// <summary>
        /// Value: 536870959
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq47 = 536870959,
        /// <summary>
        /// Value: 536870960
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq48 = 536870960,
        /// <summary>
        /// Value: 536870961
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq49 = 536870961,
        /// <summary>
        /// Value: 536870962
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq50 = 536870962,
        /// <summary>
        /// Value: 536870963
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq51 = 536870963,
        /// <summary>
        /// Value: 536870964
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq52 = 536870964,
        /// <summary>
        /// Value: 536870965
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq53 = 536870965,
        /// <summary>
        /// Value: 536870966
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq54 = 536870966,
        /// <summary>
        /// Value: 536870967
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq55 = 536870967,
        /// <summary>
        /// Value: 536870968
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq56 = 536870968,
        /// <summary>
        /// Value: 536870969
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq57 = 536870969,
        /// <summary>
        /// Value: 536870970
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq58 = 536870970,
        /// <summary>
        /// Value: 536870971
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq59 = 536870971,
        /// <summary>
        /// Value: 536870972
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq60 = 536870972,
        /// <summary>
        /// Value: 536870973
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq61 = 536870973,
        /// <summary>
        /// Value: 536870974
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq62 = 536870974,
        /// <summary>
        /// Value: 536870975
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq63 = 536870975,
        /// <summary>
        /// Value: 536870976
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq64 = 536870976,
        /// <summary>
        /// Value: 536870977
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq65 = 536870977,
        /// <summary>
        /// Value: 536870978
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq66 = 536870978,
        /// <summary>
        /// Value: 536870979
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq67 = 536870979,
        /// <summary>
        /// Value: 536870980
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq68 = 536870980,
        /// <summary>
        /// Value: 536870981
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq69 = 536870981,
        /// <summary>
        /// Value: 536870982
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq70 = 536870982,
        /// <summary>
        /// Value: 536870983
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq71 = 536870983,
        /// <summary>
        /// Value: 536870984
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq72 = 536870984,
        /// <summary>
        /// Value: 536870985
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq73 = 536870985,
        /// <summary>
        /// Value: 536870986
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq74 = 536870986,
        /// <summary>
        /// Value: 536870987
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq75 = 536870987,
        /// <summary>
        /// Value: 536870988
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq76 = 536870988,
        /// <summary>
        /// Value: 536870989
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq77 = 536870989,
        /// <summary>
        /// Value: 536870990
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq78 = 536870990,
        /// <summary>
        /// Value: 536870991
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq79 = 536870991,
        /// <summary>
        /// Value: 536870992
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq80 = 536870992,
        /// <summary>
        /// Value: 536870993
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq81 = 536870993,
        /// <summary>
        /// Value: 536870994
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq82 = 536870994,
        /// <summary>
        /// Value: 536870995
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq83 = 536870995,
        /// <summary>
        /// Value: 536870996
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq84 = 536870996,
        /// <summary>
        /// Value: 536870997
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq85 = 536870997,
        /// <summary>
        /// Value: 536870998
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq86 = 536870998,
        /// <summary>
        /// Value: 536870999
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq87 = 536870999,
        /// <summary>
        /// Value: 536871000
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq88 = 536871000,
        /// <summary>
        /// Value: 536871001
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq89 = 536871001,
        /// <summary>
        /// Value: 536871002
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq90 = 536871002,
        /// <summary>
        /// Value: 536871003
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq91 = 536871003,
        /// <summary>
        /// Value: 536871004
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq92 = 536871004,
        /// <summary>
        /// Value: 536871005
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq93 = 536871005,
        /// <summary>
        /// Value: 536871006
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq94 = 536871006,
        /// <summary>
        /// Value: 536871007
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq95 = 536871007,
        /// <summary>
        /// Value: 536871008
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq96 = 536871008,
        /// <summary>
        /// Value: 536871009
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq97 = 536871009,
        /// <summary>
        /// Value: 536871010
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq98 = 536871010,
        /// <summary>
        /// Value: 536871011
        /// Reserved for internal usage only
        /// </summary>
        [EnumMember]
        ReservedSeq99 = 536871011,
    }
}
