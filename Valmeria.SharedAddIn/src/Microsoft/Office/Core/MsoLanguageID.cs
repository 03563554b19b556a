using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;


namespace Microsoft.Office.Core
{
	/// <summary>
	/// The embedded interop type is matched to the suite's type library by this GUID and name, so
	/// both must stay as they are.
	/// </summary>
	[SuppressMessage("StyleCop.CSharp.NamingRules", "SA1300:ElementMustBeginWithUpperCaseLetter", Justification = "Reviewed. Suppression is OK here, since suppression due to library-imposed naming conventions.")]
	[SuppressMessage("StyleCop.CSharp.NamingRules", "SA1305:FieldNamesMustNotUseHungarianNotation", Justification = "Reviewed. Suppression is OK here, since suppression due to library-imposed naming conventions.")]
	public enum MsoLanguageID
	{
		/// <summary>
		/// Returned when a text range holds more than one language, so it is not a real locale id.
		/// Check for it before treating a value as one.
		/// </summary>
		msoLanguageIDMixed = -2,
		/// <summary>
		/// Zero means no language is set. It differs from NoProofing, which is a real id that turns
		/// proofing off.
		/// </summary>
		msoLanguageIDNone = 0,
		/// <summary>
		/// 0x400 has primary language 0 and sublanguage 1, which is why it sits outside the normal
		/// language ranges.
		/// </summary>
		msoLanguageIDNoProofing = 1024, // 0x00000400
		msoLanguageIDAfrikaans = 1078, // 0x00000436
		msoLanguageIDAlbanian = 1052, // 0x0000041C
		msoLanguageIDAmharic = 1118, // 0x0000045E
		/// <summary>
		/// Each id is a Windows LCID. The low 10 bits give the primary language and the higher bits
		/// the region variant. For example, 0x1401 = 5121 gives primary 0x01 and variant 5.
		/// </summary>
		msoLanguageIDArabicAlgeria = 5121, // 0x00001401
		msoLanguageIDArabicBahrain = 15361, // 0x00003C01
		msoLanguageIDArabicEgypt = 3073, // 0x00000C01
		msoLanguageIDArabicIraq = 2049, // 0x00000801
		msoLanguageIDArabicJordan = 11265, // 0x00002C01
		msoLanguageIDArabicKuwait = 13313, // 0x00003401
		msoLanguageIDArabicLebanon = 12289, // 0x00003001
		msoLanguageIDArabicLibya = 4097, // 0x00001001
		msoLanguageIDArabicMorocco = 6145, // 0x00001801
		msoLanguageIDArabicOman = 8193, // 0x00002001
		msoLanguageIDArabicQatar = 16385, // 0x00004001
		msoLanguageIDArabic = 1025, // 0x00000401
		msoLanguageIDArabicSyria = 10241, // 0x00002801
		msoLanguageIDArabicTunisia = 7169, // 0x00001C01
		msoLanguageIDArabicUAE = 14337, // 0x00003801
		msoLanguageIDArabicYemen = 9217, // 0x00002401
		msoLanguageIDArmenian = 1067, // 0x0000042B
		msoLanguageIDAssamese = 1101, // 0x0000044D
		msoLanguageIDAzeriCyrillic = 2092, // 0x0000082C
		msoLanguageIDAzeriLatin = 1068, // 0x0000042C
		msoLanguageIDBasque = 1069, // 0x0000042D
		msoLanguageIDByelorussian = 1059, // 0x00000423
		msoLanguageIDBengali = 1093, // 0x00000445
		msoLanguageIDBosnian = 4122, // 0x0000101A
		msoLanguageIDBosnianBosniaHerzegovinaCyrillic = 8218, // 0x0000201A
		msoLanguageIDBosnianBosniaHerzegovinaLatin = 5146, // 0x0000141A
		msoLanguageIDBulgarian = 1026, // 0x00000402
		msoLanguageIDBurmese = 1109, // 0x00000455
		msoLanguageIDCatalan = 1027, // 0x00000403
		msoLanguageIDChineseHongKongSAR = 3076, // 0x00000C04
		msoLanguageIDChineseMacaoSAR = 5124, // 0x00001404
		msoLanguageIDSimplifiedChinese = 2052, // 0x00000804
		msoLanguageIDChineseSingapore = 4100, // 0x00001004
		msoLanguageIDTraditionalChinese = 1028, // 0x00000404
		msoLanguageIDCherokee = 1116, // 0x0000045C
		msoLanguageIDCroatian = 1050, // 0x0000041A
		msoLanguageIDCzech = 1029, // 0x00000405
		msoLanguageIDDanish = 1030, // 0x00000406
		msoLanguageIDDivehi = 1125, // 0x00000465
		msoLanguageIDBelgianDutch = 2067, // 0x00000813
		msoLanguageIDDutch = 1043, // 0x00000413
		msoLanguageIDDzongkhaBhutan = 2129, // 0x00000851
		msoLanguageIDEdo = 1126, // 0x00000466
		msoLanguageIDEnglishAUS = 3081, // 0x00000C09
		msoLanguageIDEnglishBelize = 10249, // 0x00002809
		msoLanguageIDEnglishCanadian = 4105, // 0x00001009
		msoLanguageIDEnglishCaribbean = 9225, // 0x00002409
		msoLanguageIDEnglishIndonesia = 14345, // 0x00003809
		msoLanguageIDEnglishIreland = 6153, // 0x00001809
		msoLanguageIDEnglishJamaica = 8201, // 0x00002009
		msoLanguageIDEnglishNewZealand = 5129, // 0x00001409
		msoLanguageIDEnglishPhilippines = 13321, // 0x00003409
		msoLanguageIDEnglishSouthAfrica = 7177, // 0x00001C09
		msoLanguageIDEnglishTrinidadTobago = 11273, // 0x00002C09
		msoLanguageIDEnglishUK = 2057, // 0x00000809
		/// <summary>
		/// For example, 0x0409 = 1033 gives primary 0x09 and variant 1, while EnglishUK 0x0809 =
		/// 2057 is variant 2 of the same language.
		/// </summary>
		msoLanguageIDEnglishUS = 1033, // 0x00000409
		msoLanguageIDEnglishZimbabwe = 12297, // 0x00003009
		msoLanguageIDEstonian = 1061, // 0x00000425
		msoLanguageIDFaeroese = 1080, // 0x00000438
		msoLanguageIDFarsi = 1065, // 0x00000429
		msoLanguageIDFilipino = 1124, // 0x00000464
		msoLanguageIDFinnish = 1035, // 0x0000040B
		msoLanguageIDBelgianFrench = 2060, // 0x0000080C
		msoLanguageIDFrenchCameroon = 11276, // 0x00002C0C
		msoLanguageIDFrenchCanadian = 3084, // 0x00000C0C
		msoLanguageIDFrenchCotedIvoire = 12300, // 0x0000300C
		msoLanguageIDFrench = 1036, // 0x0000040C
		msoLanguageIDFrenchHaiti = 15372, // 0x00003C0C
		msoLanguageIDFrenchLuxembourg = 5132, // 0x0000140C
		msoLanguageIDFrenchMali = 13324, // 0x0000340C
		msoLanguageIDFrenchMonaco = 6156, // 0x0000180C
		msoLanguageIDFrenchMorocco = 14348, // 0x0000380C
		msoLanguageIDFrenchReunion = 8204, // 0x0000200C
		msoLanguageIDFrenchSenegal = 10252, // 0x0000280C
		msoLanguageIDSwissFrench = 4108, // 0x0000100C
		msoLanguageIDFrenchWestIndies = 7180, // 0x00001C0C
		msoLanguageIDFrenchZaire = 9228, // 0x0000240C
		/// <summary>
		/// This shares 9228 with FrenchZaire. Enum.ToString and Enum.GetName may return either
		/// name, and a switch cannot list both as cases.
		/// </summary>
		msoLanguageIDFrenchCongoDRC = 9228, // 0x0000240C
		msoLanguageIDFrisianNetherlands = 1122, // 0x00000462
		msoLanguageIDFulfulde = 1127, // 0x00000467
		msoLanguageIDGaelicIreland = 2108, // 0x0000083C
		msoLanguageIDGaelicScotland = 1084, // 0x0000043C
		msoLanguageIDGalician = 1110, // 0x00000456
		msoLanguageIDGeorgian = 1079, // 0x00000437
		msoLanguageIDGermanAustria = 3079, // 0x00000C07
		msoLanguageIDGerman = 1031, // 0x00000407
		msoLanguageIDGermanLiechtenstein = 5127, // 0x00001407
		msoLanguageIDGermanLuxembourg = 4103, // 0x00001007
		msoLanguageIDSwissGerman = 2055, // 0x00000807
		msoLanguageIDGreek = 1032, // 0x00000408
		msoLanguageIDGuarani = 1140, // 0x00000474
		msoLanguageIDGujarati = 1095, // 0x00000447
		msoLanguageIDHausa = 1128, // 0x00000468
		msoLanguageIDHawaiian = 1141, // 0x00000475
		msoLanguageIDHebrew = 1037, // 0x0000040D
		msoLanguageIDHindi = 1081, // 0x00000439
		msoLanguageIDHungarian = 1038, // 0x0000040E
		msoLanguageIDIbibio = 1129, // 0x00000469
		msoLanguageIDIcelandic = 1039, // 0x0000040F
		msoLanguageIDIgbo = 1136, // 0x00000470
		msoLanguageIDIndonesian = 1057, // 0x00000421
		msoLanguageIDInuktitut = 1117, // 0x0000045D
		msoLanguageIDItalian = 1040, // 0x00000410
		msoLanguageIDSwissItalian = 2064, // 0x00000810
		msoLanguageIDJapanese = 1041, // 0x00000411
		msoLanguageIDKannada = 1099, // 0x0000044B
		msoLanguageIDKanuri = 1137, // 0x00000471
		msoLanguageIDKashmiri = 1120, // 0x00000460
		msoLanguageIDKashmiriDevanagari = 2144, // 0x00000860
		msoLanguageIDKazakh = 1087, // 0x0000043F
		msoLanguageIDKhmer = 1107, // 0x00000453
		msoLanguageIDKirghiz = 1088, // 0x00000440
		msoLanguageIDKonkani = 1111, // 0x00000457
		msoLanguageIDKorean = 1042, // 0x00000412
		/// <summary>
		/// This shares 1088 with Kirghiz, so both names compare equal and cannot both be switch
		/// cases.
		/// </summary>
		msoLanguageIDKyrgyz = 1088, // 0x00000440
		msoLanguageIDLatin = 1142, // 0x00000476
		msoLanguageIDLao = 1108, // 0x00000454
		msoLanguageIDLatvian = 1062, // 0x00000426
		msoLanguageIDLithuanian = 1063, // 0x00000427
		msoLanguageIDMacedonian = 1071, // 0x0000042F
		/// <summary>
		/// This shares 1071 with Macedonian, so a parsed or displayed name may come back as either.
		/// </summary>
		msoLanguageIDMacedonianFYROM = 1071, // 0x0000042F
		msoLanguageIDMalaysian = 1086, // 0x0000043E
		msoLanguageIDMalayBruneiDarussalam = 2110, // 0x0000083E
		msoLanguageIDMalayalam = 1100, // 0x0000044C
		msoLanguageIDMaltese = 1082, // 0x0000043A
		msoLanguageIDManipuri = 1112, // 0x00000458
		msoLanguageIDMaori = 1153, // 0x00000481
		msoLanguageIDMarathi = 1102, // 0x0000044E
		msoLanguageIDMongolian = 1104, // 0x00000450
		msoLanguageIDNepali = 1121, // 0x00000461
		msoLanguageIDNorwegianBokmol = 1044, // 0x00000414
		msoLanguageIDNorwegianNynorsk = 2068, // 0x00000814
		msoLanguageIDOriya = 1096, // 0x00000448
		msoLanguageIDOromo = 1138, // 0x00000472
		msoLanguageIDPashto = 1123, // 0x00000463
		msoLanguageIDPolish = 1045, // 0x00000415
		msoLanguageIDBrazilianPortuguese = 1046, // 0x00000416
		msoLanguageIDPortuguese = 2070, // 0x00000816
		msoLanguageIDPunjabi = 1094, // 0x00000446
		msoLanguageIDQuechuaBolivia = 1131, // 0x0000046B
		msoLanguageIDQuechuaEcuador = 2155, // 0x0000086B
		msoLanguageIDQuechuaPeru = 3179, // 0x00000C6B
		msoLanguageIDRhaetoRomanic = 1047, // 0x00000417
		msoLanguageIDRomanianMoldova = 2072, // 0x00000818
		msoLanguageIDRomanian = 1048, // 0x00000418
		msoLanguageIDRussianMoldova = 2073, // 0x00000819
		msoLanguageIDRussian = 1049, // 0x00000419
		msoLanguageIDSamiLappish = 1083, // 0x0000043B
		msoLanguageIDSanskrit = 1103, // 0x0000044F
		msoLanguageIDSepedi = 1132, // 0x0000046C
		msoLanguageIDSerbianBosniaHerzegovinaCyrillic = 7194, // 0x00001C1A
		msoLanguageIDSerbianBosniaHerzegovinaLatin = 6170, // 0x0000181A
		msoLanguageIDSerbianCyrillic = 3098, // 0x00000C1A
		msoLanguageIDSerbianLatin = 2074, // 0x0000081A
		msoLanguageIDSesotho = 1072, // 0x00000430
		msoLanguageIDSindhi = 1113, // 0x00000459
		msoLanguageIDSindhiPakistan = 2137, // 0x00000859
		msoLanguageIDSinhalese = 1115, // 0x0000045B
		msoLanguageIDSlovak = 1051, // 0x0000041B
		msoLanguageIDSlovenian = 1060, // 0x00000424
		msoLanguageIDSomali = 1143, // 0x00000477
		msoLanguageIDSorbian = 1070, // 0x0000042E
		msoLanguageIDSpanishArgentina = 11274, // 0x00002C0A
		msoLanguageIDSpanishBolivia = 16394, // 0x0000400A
		msoLanguageIDSpanishChile = 13322, // 0x0000340A
		msoLanguageIDSpanishColombia = 9226, // 0x0000240A
		msoLanguageIDSpanishCostaRica = 5130, // 0x0000140A
		msoLanguageIDSpanishDominicanRepublic = 7178, // 0x00001C0A
		msoLanguageIDSpanishEcuador = 12298, // 0x0000300A
		msoLanguageIDSpanishElSalvador = 17418, // 0x0000440A
		msoLanguageIDSpanishGuatemala = 4106, // 0x0000100A
		msoLanguageIDSpanishHonduras = 18442, // 0x0000480A
		msoLanguageIDMexicanSpanish = 2058, // 0x0000080A
		msoLanguageIDSpanishNicaragua = 19466, // 0x00004C0A
		msoLanguageIDSpanishPanama = 6154, // 0x0000180A
		msoLanguageIDSpanishParaguay = 15370, // 0x00003C0A
		msoLanguageIDSpanishPeru = 10250, // 0x0000280A
		msoLanguageIDSpanishPuertoRico = 20490, // 0x0000500A
		/// <summary>
		/// This value is 0x0C0A = 3082, variant 3 of primary 0x0A, and is a different id from
		/// Spanish 1034 (0x040A).
		/// </summary>
		msoLanguageIDSpanishModernSort = 3082, // 0x00000C0A
		msoLanguageIDSpanish = 1034, // 0x0000040A
		msoLanguageIDSpanishUruguay = 14346, // 0x0000380A
		msoLanguageIDSpanishVenezuela = 8202, // 0x0000200A
		/// <summary>
		/// This shares 1072 with Sesotho. Both names map to one value and cannot both be switch
		/// cases.
		/// </summary>
		msoLanguageIDSutu = 1072, // 0x00000430
		msoLanguageIDSwahili = 1089, // 0x00000441
		msoLanguageIDSwedishFinland = 2077, // 0x0000081D
		msoLanguageIDSwedish = 1053, // 0x0000041D
		msoLanguageIDSyriac = 1114, // 0x0000045A
		msoLanguageIDTajik = 1064, // 0x00000428
		msoLanguageIDTamil = 1097, // 0x00000449
		msoLanguageIDTamazight = 1119, // 0x0000045F
		msoLanguageIDTamazightLatin = 2143, // 0x0000085F
		msoLanguageIDTatar = 1092, // 0x00000444
		msoLanguageIDTelugu = 1098, // 0x0000044A
		msoLanguageIDThai = 1054, // 0x0000041E
		msoLanguageIDTibetan = 1105, // 0x00000451
		msoLanguageIDTigrignaEthiopic = 1139, // 0x00000473
		msoLanguageIDTigrignaEritrea = 2163, // 0x00000873
		msoLanguageIDTsonga = 1073, // 0x00000431
		msoLanguageIDTswana = 1074, // 0x00000432
		msoLanguageIDTurkish = 1055, // 0x0000041F
		msoLanguageIDTurkmen = 1090, // 0x00000442
		msoLanguageIDUkrainian = 1058, // 0x00000422
		msoLanguageIDUrdu = 1056, // 0x00000420
		msoLanguageIDUzbekCyrillic = 2115, // 0x00000843
		msoLanguageIDUzbekLatin = 1091, // 0x00000443
		msoLanguageIDVenda = 1075, // 0x00000433
		msoLanguageIDVietnamese = 1066, // 0x0000042A
		msoLanguageIDWelsh = 1106, // 0x00000452
		msoLanguageIDXhosa = 1076, // 0x00000434
		msoLanguageIDYi = 1144, // 0x00000478
		msoLanguageIDYiddish = 1085, // 0x0000043D
		msoLanguageIDYoruba = 1130, // 0x0000046A
		msoLanguageIDZulu = 1077, // 0x00000435
	}
}
