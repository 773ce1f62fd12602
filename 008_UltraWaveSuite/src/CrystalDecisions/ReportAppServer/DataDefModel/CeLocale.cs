namespace CrystalDecisions.ReportAppServer.DataDefModel
{
    /// <summary>
    /// This enum is an embedded interop type, matched to the reporting engine's CeLocale by this
    /// GUID and full name, so renaming members or changing values breaks that match at run time.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeIdentifier("9B2F3E7B-8D45-47E8-95D3-3A9C1B22437F", "CrystalDecisions.ReportAppServer.DataDefModel.CeLocale")]
    public enum CeLocale
    {
        /// <summary>
        /// Values are Windows locale identifiers: the low 10 bits are the primary language and the
        /// bits above are the region, so 0x0807 is language 0x07 in region 2.
        /// </summary>
        ceLocaleNeutral = 0,
        /// <summary>
        /// 1024 (0x400) is language 0 with sublanguage 1, which asks for the current user's default
        /// locale rather than a fixed one.
        /// </summary>
        ceLocaleUserDefault = 1024, // 0x00000400
        /// <summary>
        /// 2048 (0x800) is language 0 with sublanguage 2, which asks for the system default locale.
        /// </summary>
        ceLocaleSystemDefault = 2048, // 0x00000800
        ceLocaleGerman = 1031, // 0x00000407
        ceLocaleGermanSwitzerland = 2055, // 0x00000807
        ceLocaleGermanAustria = 3079, // 0x00000C07
        ceLocaleGermanLuxembourg = 4103, // 0x00001007
        ceLocaleGermanLiechtenstein = 5127, // 0x00001407
        ceLocaleEnglish = 1033, // 0x00000409
        /// <summary>
        /// This is an alias sharing the value 1033, so converting 1033 back to a name can yield
        /// either member.
        /// </summary>
        ceLocaleEnglishUS = ceLocaleEnglish, // 0x00000409
        ceLocaleEnglishUK = 2057, // 0x00000809
        ceLocaleEnglishAustralia = 3081, // 0x00000C09
        ceLocaleEnglishCanada = 4105, // 0x00001009
        ceLocaleEnglishNewZealand = 5129, // 0x00001409
        ceLocaleEnglishIreland = 6153, // 0x00001809
        ceLocaleEnglishSouthAfrica = 7177, // 0x00001C09
        ceLocaleEnglishJamaica = 8201, // 0x00002009
        ceLocaleEnglishCaribbean = 9225, // 0x00002409
        ceLocaleEnglishBelize = 10249, // 0x00002809
        ceLocaleEnglishTrinidad = 11273, // 0x00002C09
        ceLocaleEnglishZimbabwe = 12297, // 0x00003009
        ceLocaleEnglishPhilippines = 13321, // 0x00003409
        ceLocaleFrench = 1036, // 0x0000040C
        ceLocaleFrenchBelgium = 2060, // 0x0000080C
        ceLocaleFrenchCanada = 3084, // 0x00000C0C
        ceLocaleFrenchSwitzerland = 4108, // 0x0000100C
        ceLocaleFrenchLuxembourg = 5132, // 0x0000140C
        ceLocaleFrenchMonaco = 6156, // 0x0000180C
        ceLocaleJapanese = 1041, // 0x00000411
        ceLocaleSpanish = 1034, // 0x0000040A
        ceLocaleSpanishMexico = 2058, // 0x0000080A
        /// <summary>
        /// 3082 (0x0C0A) is the modern-sort Spanish code; plain ceLocaleSpanish, 1034, is the
        /// traditional-sort variant.
        /// </summary>
        ceLocaleSpanishModern = 3082, // 0x00000C0A
        ceLocaleSpanishGuatemala = 4106, // 0x0000100A
        ceLocaleSpanishCostaRica = 5130, // 0x0000140A
        ceLocaleSpanishPanama = 6154, // 0x0000180A
        ceLocaleSpanishDominicanRepublic = 7178, // 0x00001C0A
        ceLocaleSpanishVenezuela = 8202, // 0x0000200A
        ceLocaleSpanishColombia = 9226, // 0x0000240A
        ceLocaleSpanishPeru = 10250, // 0x0000280A
        ceLocaleSpanishArgentina = 11274, // 0x00002C0A
        ceLocaleSpanishEcuador = 12298, // 0x0000300A
        ceLocaleSpanishChile = 13322, // 0x0000340A
        ceLocaleSpanishUruguay = 14346, // 0x0000380A
        ceLocaleSpanishParaguay = 15370, // 0x00003C0A
        ceLocaleSpanishBolivia = 16394, // 0x0000400A
        ceLocaleSpanishElSalvador = 17418, // 0x0000440A
        ceLocaleSpanishHonduras = 18442, // 0x0000480A
        ceLocaleSpanishNicaragua = 19466, // 0x00004C0A
        ceLocaleSpanishPuertoRico = 20490, // 0x0000500A
        ceLocaleItalian = 1040, // 0x00000410
        ceLocaleItalianSwitzerland = 2064, // 0x00000810
        /// <summary>
        /// Portugal is region 2 (0x0816) and Brazil is region 1 (0x0416), so the region number does
        /// not follow name order.
        /// </summary>
        ceLocalePortuguese = 2070, // 0x00000816
        ceLocalePortugueseBrazilian = 1046, // 0x00000416
        /// <summary>
        /// The Chinese entries share language 0x04 and differ only in region bits: 0x0404, 0x0804,
        /// 0x0C04, 0x1004 and 0x1404.
        /// </summary>
        ceLocaleChineseTaiwanRegion = 1028, // 0x00000404
        ceLocaleChinesePRChina = 2052, // 0x00000804
        ceLocaleChineseHongKong = 3076, // 0x00000C04
        ceLocaleChineseSingapore = 4100, // 0x00001004
        ceLocaleChineseMacao = 5124, // 0x00001404
        ceLocaleKorean = 1042, // 0x00000412
        ceLocaleRussian = 1049, // 0x00000419
        ceLocaleRussianMoldova = 2073, // 0x00000819
        ceLocaleThai = 1054, // 0x0000041E
        ceLocaleHebrew = 1037, // 0x0000040D
        ceLocaleArabicSaudiArabia = 1025, // 0x00000401
        ceLocaleArabicIraq = 2049, // 0x00000801
        ceLocaleArabicEgypt = 3073, // 0x00000C01
        ceLocaleArabicLibya = 4097, // 0x00001001
        ceLocaleArabicAlgeria = 5121, // 0x00001401
        ceLocaleArabicMorocco = 6145, // 0x00001801
        ceLocaleArabicTunisia = 7169, // 0x00001C01
        ceLocaleArabicOman = 8193, // 0x00002001
        ceLocaleArabicYemen = 9217, // 0x00002401
        ceLocaleArabicSyria = 10241, // 0x00002801
        ceLocaleArabicJordan = 11265, // 0x00002C01
        ceLocaleArabicLebanon = 12289, // 0x00003001
        ceLocaleArabicKuwait = 13313, // 0x00003401
        ceLocaleArabicUAE = 14337, // 0x00003801
        ceLocaleArabicBahrain = 15361, // 0x00003C01
        ceLocaleArabicQatar = 16385, // 0x00004001
        ceLocaleDutchNetherlands = 1043, // 0x00000413
        ceLocaleDutchBelgium = 2067, // 0x00000813
        /// <summary>
        /// 29 (0x1D) has no region bits, so it names only the language; region-specific Swedish is
        /// 0x041D or 0x081D.
        /// </summary>
        ceLocaleSwedish = 29, // 0x0000001D
        ceLocaleSwedishFinland = 2077, // 0x0000081D
        ceLocaleSwedishSweden = 1053, // 0x0000041D
        /// <summary>
        /// Serbian, Croatian and Bosnian all share language 0x1A and are told apart only by region,
        /// for example 0x081A against 0x041A.
        /// </summary>
        ceLocaleSerbian = 2074, // 0x0000081A
        ceLocaleSerbianBosnia = 6170, // 0x0000181A
        ceLocaleBulgarian = 1026, // 0x00000402
        ceLocaleCatalan = 1027, // 0x00000403
        ceLocaleCzech = 1029, // 0x00000405
        ceLocaleDanish = 1030, // 0x00000406
        ceLocaleGreek = 1032, // 0x00000408
        ceLocaleFinnish = 1035, // 0x0000040B
        ceLocaleHungarian = 1038, // 0x0000040E
        ceLocaleIcelandic = 1039, // 0x0000040F
        /// <summary>
        /// 62 (0x3E) is language-only Malay; Malaysia and Brunei add regions 1 and 2 as 0x043E and
        /// 0x083E.
        /// </summary>
        ceLocaleMalay = 62, // 0x0000003E
        ceLocaleMalayMalaysia = 1086, // 0x0000043E
        ceLocaleMalayBrunei = 2110, // 0x0000083E
        /// <summary>
        /// 20 (0x14) is language-only Norwegian; Bokmal and Nynorsk are regions 1 and 2 of that
        /// same language.
        /// </summary>
        ceLocaleNorwegian = 20, // 0x00000014
        ceLocaleNorwegianBokmal = 1044, // 0x00000414
        ceLocaleNorwegianNynorsk = 2068, // 0x00000814
        ceLocalePolish = 1045, // 0x00000415
        ceLocaleRomanian = 1048, // 0x00000418
        ceLocaleCroatian = 1050, // 0x0000041A
        ceLocaleSlovak = 1051, // 0x0000041B
        ceLocaleAlbanian = 1052, // 0x0000041C
        ceLocaleTurkish = 1055, // 0x0000041F
        ceLocaleIndonesian = 1057, // 0x00000421
        ceLocaleUkrainian = 1058, // 0x00000422
        ceLocaleBelarusian = 1059, // 0x00000423
        ceLocaleSlovenian = 1060, // 0x00000424
        ceLocaleEstonian = 1061, // 0x00000425
        ceLocaleLatvian = 1062, // 0x00000426
        ceLocaleLithuanian = 1063, // 0x00000427
        ceLocalePersian = 1065, // 0x00000429
        ceLocaleVietnamese = 1066, // 0x0000042A
        ceLocaleArmenian = 1067, // 0x0000042B
        ceLocaleBasque = 1069, // 0x0000042D
        ceLocaleMacedonian = 1071, // 0x0000042F
        ceLocaleAfrikaans = 1078, // 0x00000436
        ceLocaleFaroese = 1080, // 0x00000438
        ceLocaleHindi = 1081, // 0x00000439
        ceLocaleSwahili = 1089, // 0x00000441
        ceLocaleGujarati = 1095, // 0x00000447
        ceLocaleTamil = 1097, // 0x00000449
        ceLocaleTelugu = 1098, // 0x0000044A
        ceLocaleKannada = 1099, // 0x0000044B
        ceLocaleMarathi = 1102, // 0x0000044E
        ceLocaleGallegan = 1110, // 0x00000456
        ceLocaleKonkani = 1111, // 0x00000457
        ceLocaleAzerbaijani = 1068, // 0x0000042C
        ceLocaleBengali = 1093, // 0x00000445
        ceLocaleBosnian = 5146, // 0x0000141A
        ceLocaleGeorgian = 1079, // 0x00000437
        ceLocaleKazakh = 1087, // 0x0000043F
        ceLocaleMalayalam = 1100, // 0x0000044C
        ceLocaleMaltese = 1082, // 0x0000043A
        ceLocaleMongolian = 1104, // 0x00000450
        ceLocalePunjabi = 1094, // 0x00000446
        ceLocaleSami = 1083, // 0x0000043B
        ceLocaleSyriac = 1114, // 0x0000045A
        ceLocaleTswana = 1074, // 0x00000432
        ceLocaleUzbek = 1091, // 0x00000443
        ceLocaleWelsh = 1106, // 0x00000452
        ceLocaleXhosa = 1076, // 0x00000434
        ceLocaleZulu = 1077, // 0x00000435
    }
}
