/*
 * Shared constants: form IDs whose string values match their names, one field name, the name of
 * the menu table in DataManager.T, and the filing-category codes. The IDs are passed to DrawClass,
 * matched against the MainMenu ID column by PrintSheets.MenuCaption, and used as switch labels.
 * Changing a value therefore changes which sheet or menu row is found.
 */
namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 帳票ID（印刷のIDを含む）。値は名前と同じ文字列
    /// </summary>
    public static class ID
    {
        /// <summary>
        /// Being const strings, these can serve as case labels, as in PrintShinkoku.Set; IDs such
        /// as "KOA243_1" that appear as literals elsewhere have no constant here.
        /// </summary>
        public const string
            HSZ900 = "HSZ900", HSZ901 = "HSZ901", KKIHON = "KKIHON", KOA011 = "KOA011", KOA012 = "KOA012",
            KOA013 = "KOA013", KOA021 = "KOA021", KOA022 = "KOA022", KOA023 = "KOA023", KOA024 = "KOA024",
            KOA025 = "KOA025", KOA026 = "KOA026", KOA027 = "KOA027", KOA027F = "KOA027F", KOA028 = "KOA028",
            KOA028F = "KOA028F", KOA029 = "KOA029", KOA050 = "KOA050", KOA055 = "KOA055", KOA070 = "KOA070",
            KOA071 = "KOA071", KOA080 = "KOA080", KOA090 = "KOA090", KOA091 = "KOA091", KOA110 = "KOA110",
            KOA111 = "KOA111", KOA112 = "KOA112", KOA120 = "KOA120", KOA121 = "KOA121", KOA122 = "KOA122",
            KOA128 = "KOA128", KOA130 = "KOA130", KOA131 = "KOA131", KOA132 = "KOA132", KOA210 = "KOA210",
            KOA211 = "KOA211", KOA212 = "KOA212", KOA213 = "KOA213", KOA214 = "KOA214", KOA220 = "KOA220",
            KOA221 = "KOA221", KOA222 = "KOA222", KOA223 = "KOA223", KOA224 = "KOA224", KOA240 = "KOA240",
            KOA241 = "KOA241", KOA242 = "KOA242", KOA243 = "KOA243", KOA244 = "KOA244", KOB010 = "KOB010",
            KOB050 = "KOB050", KOB060 = "KOB060", KOB071 = "KOB071", KOB072 = "KOB072", KOB073 = "KOB073",
            KOB074 = "KOB074", KOB100 = "KOB100", KOB130 = "KOB130", KOB131 = "KOB131", KOB132 = "KOB132",
            KOB133 = "KOB133", KOB134 = "KOB134", KOB200 = "KOB200", KOB550 = "KOB550", KOB560 = "KOB560",
            KOB920 = "KOB920", KOB930 = "KOB930", KOC020 = "KOC020", KOC020_1 = "KOC020_1", KOC021 = "KOC021",
            KOC021_1 = "KOC021_1", KOC022 = "KOC022", KOC022_1 = "KOC022_1", KOC050 = "KOC050", KOC050_1 = "KOC050_1",
            KOC050_2 = "KOC050_2", KOC050_3 = "KOC050_3", KOC051 = "KOC051", KOC051_1 = "KOC051_1", KOC051_2 = "KOC051_2",
            KOC051_3 = "KOC051_3", KOC052 = "KOC052", KOC052_1 = "KOC052_1", KOC052_2 = "KOC052_2", KOC052_3 = "KOC052_3",
            KOC080 = "KOC080", KOC081 = "KOC081", KOC082 = "KOC082", KOC110 = "KOC110", KOC111 = "KOC111",
            KOC112 = "KOC112", KOE010 = "KOE010", KOE020 = "KOE020", KOE030 = "KOE030", KOE040 = "KOE040",
            KOE050 = "KOE050", KOE060 = "KOE060", KOE070 = "KOE070", KOE080 = "KOE080", KOE090 = "KOE090",
            KOE100 = "KOE100", KOE999 = "KOE999", KOF010 = "KOF010", KOF020 = "KOF020", KOF030 = "KOF030",
            KOF031 = "KOF031", KOF032 = "KOF032", KOP001 = "KOP001", KOP002 = "KOP002", KOP003 = "KOP003",
            KOP011 = "KOP011", KOP012 = "KOP012", KOP021 = "KOP021", KOP022 = "KOP022", KOS021 = "KOS021",
            KOS022 = "KOS022", KZDAIS = "KZDAIS", KZTMP1 = "KZTMP1", KZTMP1_1 = "KZTMP1_1", KZTMP1_2 = "KZTMP1_2",
            KZTMP1_3 = "KZTMP1_3", KZTMP2 = "KZTMP2", KZTMP2_1 = "KZTMP2_1", KZTMP2_2 = "KZTMP2_2", KZTMP2_3 = "KZTMP2_3",
            TEA060 = "TEA060", TEA061 = "TEA061";
    }

    /// <summary>
    /// 項目名
    /// </summary>
    public static class FN
    {
        /// <summary>
        /// The value equals the name, as with the ID constants.
        /// </summary>
        public const string KKIHON_T_1_23_1 = "KKIHON_T_1_23_1";
    }

    /// <summary>
    /// DataManager.T のテーブル名
    /// </summary>
    public static class TD
    {
        /// <summary>
        /// PrintSheets.MenuCaption reads this table; when it is absent, every caption lookup
        /// returns null.
        /// </summary>
        public const string MainMenu = "MainMenu";
    }

    /// <summary>
    /// 申告区分（X_SHINKOKUKBNkubunCD の値。LambdaMainProperty.ShinkokuKubunNo が 申告の種類 から作る）
    /// </summary>
    public enum ShinkokuKubunCD
    {
        申告書 = 1,
        /// <summary>
        /// An alias of 申告書: both names share 1, so comparisons cannot tell them apart, and
        /// converting 1 to text may give either name.
        /// </summary>
        確定申告書 = 申告書,
        /// <summary>
        /// 修正申告書 and its alias 会社 share 2; any other stored number still casts to an unnamed
        /// ShinkokuKubunCD value without error.
        /// </summary>
        修正申告書 = 2,
        // 修正申告の税額（第五表 KOA029 との差額）を計算するときに CalculateKOA025 が比べる名前
        会社 = 修正申告書,
    }
}
