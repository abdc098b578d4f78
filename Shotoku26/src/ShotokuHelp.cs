/*
 * Holds integer identifiers as public constants on one class with no methods or state, grouped by
 * the screen and screen section named in the comment above each group. Callers read them by name.
 * Because they are const, each value is compiled into the code that uses it, so a changed number
 * takes effect there only after that code is rebuilt. Several names share one value, so a lookup
 * by number can't tell those names apart.
 */
namespace Hand.Fendevio.Shotoku26
{
	/// <summary>
	/// ヘルプ管理クラスです。
	/// </summary>
	class ShotokuHelp
	{

		#region " 定数定義 "

		// 課税標準額(22)

		// 基本情報
        public const int HP_TABLE_KKIHON	= 155;

		// 固定資産税（土地）
        public const int HP_TABLE_KZKIHO	= 159;	// 画面上段
        public const int HP_TABLE_KZDAIS	= 161;	// 画面中断（代表情報）
        public const int HP_TABLE_KZTMP1	= 163;	// 画面下段（画面上部）
        public const int HP_TABLE_KZTMP2	= 171;	// 画面下段（画面下部）

		// 固定資産税（家屋）
        public const int HP_TABLE_KOA011	= 179;	// 画面上部（家屋概要）
        /// <summary>
        /// KOA011 to KOA013 all hold 179, so the three parts of the upper house screen resolve to
        /// one identifier. Giving one of them a new number separates it from the other two.
        /// </summary>
        public const int HP_TABLE_KOA012	= 179;
        public const int HP_TABLE_KOA013	= 179;
        public const int HP_TABLE_KOA021	= 193;	// 画面中部（家屋情報）
        /// <summary>
        /// KOA021 through KOA025 likewise share 193. From KOA026 on, each name has its own value.
        /// </summary>
        public const int HP_TABLE_KOA022	= 193;
        public const int HP_TABLE_KOA023	= 193;
        public const int HP_TABLE_KOA024	= 193;
        public const int HP_TABLE_KOA025	= 193;
        public const int HP_TABLE_KOA026	= 209;
        public const int HP_TABLE_KOA027	= 219;
        public const int HP_TABLE_KOA028	= 223;
        /// <summary>
        /// KOA128 takes 227, between KOA028 at 223 and KOA029 at 231, so numeric order here follows
        /// the values and not the digits in the names.
        /// </summary>
        public const int HP_TABLE_KOA128	= 227;
        public const int HP_TABLE_KOA029	= 231;

		// 固定資産税（家屋／被災者減免）
        public const int HP_TABLE_KOA080	= 215;
        /// <summary>
        /// KOA080 above holds 215, which falls between KOA026 at 209 and KOA027 at 219. It lies
        /// outside the 237 to 263 run that the lower-left and lower-right parts use.
        /// </summary>
        public const int HP_TABLE_KOA211	= 237;	// 画面下部左
        public const int HP_TABLE_KOA212	= 241;
        public const int HP_TABLE_KOA213	= 245;
        public const int HP_TABLE_KOA214	= 249;
        public const int HP_TABLE_KOA241	= 253;	// 画面下部右
        public const int HP_TABLE_KOA242	= 255;
        public const int HP_TABLE_KOA243	= 259;
        public const int HP_TABLE_KOA244	= 263;

		// 固定資産税（家屋／共有者情報１）
        public const int HP_TABLE_KOA221	= 267;
        public const int HP_TABLE_KOA222	= 269;
        public const int HP_TABLE_KOA223	= 273;
        public const int HP_TABLE_KOA224	= 275;

		// 固定資産税（家屋／非課税適用情報）
        public const int HP_TABLE_KOA111	= 277;
        public const int HP_TABLE_KOA112	= 281;

		// 固定資産税（家屋／課税標準額計算情報）
        public const int HP_TABLE_KOA121	= 285;
        public const int HP_TABLE_KOA122	= 289;

		// 固定資産税（家屋／納税義務者等情報）
        public const int HP_TABLE_KOA131	= 293;
        public const int HP_TABLE_KOA132	= 297;

		// 固定資産税（家屋／税額計算前減額情報）
        public const int HP_TABLE_KOB060	= 301;
        public const int HP_TABLE_KOB560	= 303;

		// 固定資産税（家屋／減免・課税標準額）
        public const int HP_TABLE_KOB050	= 305;

		// 固定資産税（家屋／税額）
        public const int HP_TABLE_KOB010	= 309;
        public const int HP_TABLE_KOB131	= 313;
        public const int HP_TABLE_KOB133	= 319;
        public const int HP_TABLE_KOB132	= 321;
        public const int HP_TABLE_KOB200	= 323;

		// 固定資産税（家屋／耐火構造減額）
        public const int HP_TABLE_KOB920	= 325;
        public const int HP_TABLE_KOB930	= 327;

		// 固定資産税（家屋／アーケード覆道）
        public const int HP_TABLE_KOB071	= 353;
        /// <summary>
        /// The arcade covered-way group uses 353 to 357, above the 329 of the tax adjustment group
        /// that follows it, so values are not ordered by their position in this list.
        /// </summary>
        public const int HP_TABLE_KOB072	= 355;
        public const int HP_TABLE_KOB073	= 357;

		// 固定資産税（家屋／税額調整（アーケード用））
        public const int HP_TABLE_KOB100	= 329;

		// 固定資産税（家屋／権利関係外徴税額（軽減該当承継家屋分））
        public const int HP_TABLE_KOC081	= 331;
        public const int HP_TABLE_KOC082	= 335;

		// 固定資産税（家屋／他団体情報／前年度）
        public const int HP_TABLE_KOA090	= 339;

		// 固定資産税（家屋／他団体情報／前年度）
        public const int HP_TABLE_KOC111	= 331;
        /// <summary>
        /// KOC111 and KOC112 repeat 331 and 335 from KOC081 and KOC082. KOA070 below repeats 339
        /// from KOA090, so these groups map onto the same numbers.
        /// </summary>
        public const int HP_TABLE_KOC112	= 335;

		// 固定資産税（家屋／他団体情報／現年度）
        public const int HP_TABLE_KOA070	= 339;

		// 固定資産税（家屋／附加税税額の基）
        public const int HP_TABLE_KOB550	= 343;

		// 固定資産税（家屋／課税標準の特例適用情報)
        public const int HP_TABLE_KOA050	= 345;
        public const int HP_TABLE_KOA055	= 347;

		// 固定資産税（家屋／評価のみ項目(家屋用)）
        public const int HP_TABLE_KOC020	= 369;
        /// <summary>
        /// KOC020 to KOC022 share 369, and KOC050 to KOC052 in the next group share 359.
        /// </summary>
        public const int HP_TABLE_KOC021	= 369;
        public const int HP_TABLE_KOC022	= 369;

		// 固定資産税（家屋／評価のみ項目(アーケード用)
        public const int HP_TABLE_KOC050	= 359;
        public const int HP_TABLE_KOC051	= 359;
        public const int HP_TABLE_KOC052	= 359;

		// 固定資産税（家屋／共有者情報２）
        public const int HP_TABLE_KOS021	= 349;
        public const int HP_TABLE_KOS022	= 351;

        // 固定資産税（償却資産）
        public const int HP_TABLE_DKIHON	= 375;

		// 固定資産税（土地／軽減額情報）
        public const int HP_TABLE_TEA060	= 377;

		// 固定資産税（償却資産／所得控除対象者情報）
        public const int HP_TABLE_KOE010	= 379;

		// 固定資産税（償却資産／所有資産価格情報（増減明細情報））
        public const int HP_TABLE_KOE020	= 381;

		// 固定資産税（償却資産／所有資産価格情報（業種別資産情報））
        public const int HP_TABLE_KOE030	= 383;

		// 固定資産税（償却資産／所有資産価格情報（取得年度別情報））
        public const int HP_TABLE_KOE040	= 385;

		// 固定資産税（償却資産／事業所用家屋の課税標準の特例適用情報）
        public const int HP_TABLE_KOE050	= 387;

		// 固定資産税（償却資産／構築物情報）
        public const int HP_TABLE_KOE060	= 389;

		// 固定資産税（償却資産／増加償却率適用情報）
        public const int HP_TABLE_KOE070	= 391;

		// 固定資産税（償却資産／減免情報）
        public const int HP_TABLE_KOE080	= 393;

		// 固定資産税（償却資産／税額・税額調整情報）
        public const int HP_TABLE_KOE090	= 395;

		// 固定資産税（償却資産／内部情報）
        public const int HP_TABLE_KOE100	= 397;

		// 固定資産税（償却資産／評価のみ項目）
        public const int HP_TABLE_KOE999	= 399;

		// 固定資産税（償却資産／課税免除用（取得価額情報））
        public const int HP_TABLE_KOF010	= 407;

		// 固定資産税（償却資産／前年中取得資産に関する申告書（適用情報））
        public const int HP_TABLE_KOF020	= 403;

		// 固定資産税（償却資産／課税免除用（経過年数情報））
        public const int HP_TABLE_KOF030	= 415;

		// 保存修正スライド率
        public const int HP_TABLE_HSZ900	= 417;

		// 課税標準額(23)

		// 編集メニュー
		public const int HP_MENU_EDIT		= 127;

		// 申告書出力
		public const int HP_SINKOKUSHO_PRINT	= 86;

		/// <summary>
		/// The print outputs use 86, 91, 96, 100 and 105, all below the 155 where the tax-screen
		/// values start.
		/// </summary>
		public const int HP_AO_A3_PRINT	= 91;

		public const int HP_AO_A4_PRINT	= 96;

		/// <summary>
		/// HP_SHUSI_PRINT and HP_AO_A4_PRINT both hold 96, so the two print outputs resolve to one
		/// identifier.
		/// </summary>
		public const int HP_SHUSI_PRINT	= 96;

		public const int HP_JUTAKU_PRINT	= 100;

		public const int HP_KOKUGAI_PRINT	= 105;

		// 申告書印刷設定
		public const int HP_PRINT_SETTING	= 35;

		// 所得(26)

		// 減価償却計算（連動様式上）
		public const int HP_GENKA_RENDO1	= 76;

		// 減価償却計算（連動前年異動様式上）
		public const int HP_GENKA_RENDO2	= 77;

		// 減価償却計算（連動様式下）
		public const int HP_GENKA_RENDO3	= 78;

		#endregion



	}
}
