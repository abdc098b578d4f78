/*
 * Keeps help topic numbers as int constants, grouped by product and named by screen, so each
 * screen takes its help number from one place. ZeirishiDialogHelpNo does the same for the tax
 * accountant dialogs: it switches first on the product and then on the ZeirishiDialogType, and
 * returns the number for that pair. Numbers are not unique across products or even within one;
 * several 相続 constants, for example, are all 46. A pair with no case returns 0.
 */
namespace Hand.Fendevio.Lambda
{
    /// <summary>
    ///ヘルプへのリンク集
    ///すべての異なるバージョンの また、ヘルプルートへのリンク値らは
    ///すべてこのクラスで制御することとします。
    ///2008年10月17日　年度統一板　おそろしいほどヘルプがバラバラだった
    /// </summary>
    public class LambdaHelp
    {

        #region 法人

        /// <summary>
        /// 法人／単年度／トップページ
        /// </summary>
        public const int HP_HOJIN_START_TAIKEN = 597;
        /// <summary>
        /// 法人／FrmKikan／データベースの作成
        /// </summary>
        public const int HP_HOJIN_START1 = 167;
        /// <summary>
        /// 法人／FrmKikan／継続して入力する
        /// </summary>
        public const int HP_HOJIN_START2 = 710;
        /// <summary>
        /// 法人／FrmKikan／データの読み込み
        /// </summary>
        public const int HP_HOJIN_START3 = 164;
        /// <summary>
        /// 法人／ﾒﾆｭｰ1／開く
        /// </summary>
        public const int HP_HOJIN_OPEN = 66;
        /// <summary>
        /// 法人／ﾒﾆｭｰ1／繰越し
        /// </summary>
        public const int HP_HOJIN_KURIKOSHI = 89;
        /// <summary>
        /// 法人／ﾒﾆｭｰ1／その他の前期からの変更
        /// </summary>
        public const int HP_HOJIN_YOTEI = 90;
        /// <summary>
        /// 法人／ﾒﾆｭｰ1／修正申告書
        /// </summary>
        public const int HP_HOJIN_SHUSEI = 92;
        /// <summary>
        /// 法人／FrmFilter／フィルター名の登録
        /// </summary>
        public const int HP_HOJIN_FILTER_SETTING = 68;
        /// <summary>
        /// 法人／DialogOption／専門家情報
        /// </summary>
        public const int HP_HOJIN_OPTION_SETTING = 139;
        /// <summary>
        /// 法人／FrmOperBackupSelect／書庫保存
        /// </summary>
        public const int HP_HOJIN_BACKUP = 71;
        /// <summary>
        /// 法人／FrmOperRestoreSelect／戻す
        /// </summary>
        public const int HP_HOJIN_RESTORE = 76;
        /// <summary>
        /// 法人／ﾒﾆｭｰ1／一括変更
        /// </summary>
        public const int HP_HOJIN_STATUS_EDIT = 83;
        /// <summary>
        /// 法人／ﾒﾆｭｰ1／データ削除
        /// </summary>
        public const int HP_HOJIN_DELETE = 80;
        /// <summary>
        /// 法人／FrmPrintAdjust／印刷の調整
        /// </summary>
        public const int HP_HOJIN_PRINT_ADJUST = 115;
        /// <summary>
        /// 法人／DialogWhitePaper／白紙印刷
        /// </summary>
        public const int HP_HOJIN_PRINT_WHITE = 106;
        /// <summary>
        /// 法人／FrmAtena／ﾌｪｱﾌﾟﾘ納税地小口
        /// </summary>
        public const int HP_HOJIN_PRINT_ATENA = 118;
        /// <summary>
        /// 法人／FrmOcr／OCR用プリント
        /// </summary>
        public const int HP_HOJIN_PRINT_OCR = 113;
        /// <summary>
        /// 法人／FrmPrintPreview／印刷
        /// </summary>
        public const int HP_HOJIN_PRINT_PREVIEW = 45;
        /// <summary>
        /// 法人／ﾒﾆｭｰ4／整合性チェック
        /// </summary>
        public const int HP_HOJIN_SCHEMACHECK = 151;
        /// <summary>
        /// 法人／ﾒﾆｭｰ4／整合性チェックリスト
        /// </summary>
        public const int HP_HOJIN_SCHEMAERRORLIST = 152;

        #endregion

        #region 内訳

        /// <summary>
        /// 内訳／単年度／トップページ
        /// </summary>
        public const int HP_UCHIWAKE_START_TAIKEN = 201;
        /// <summary>
        /// 内訳／FrmKikan／データベースの作成
        /// </summary>
        public const int HP_UCHIWAKE_START1 = 108;
        /// <summary>
        /// 内訳／FrmKikan／継続して入力する
        /// </summary>
        public const int HP_UCHIWAKE_START2 = 196;
        /// <summary>
        /// 内訳／FrmFilter／フィルター名の登録
        /// </summary>
        public const int HP_UCHIWAKE_FILTER_SETTING = 49;
        /// <summary>
        /// 内訳／DialogOption／専門家情報
        /// </summary>
        public const int HP_UCHIWAKE_OPTION_SETTING = 96;
        /// <summary>
        /// 内訳／FrmOperBackupSelect／書庫保存
        /// </summary>
        public const int HP_UCHIWAKE_BACKUP = 52;
        /// <summary>
        /// 内訳／FrmOperRestoreSelect／戻す
        /// </summary>
        public const int HP_UCHIWAKE_RESTORE = 57;
        /// <summary>
        /// 内訳／ﾒﾆｭｰ1／一括変更
        /// </summary>
        public const int HP_UCHIWAKE_STATUS_EDIT = 64;
        /// <summary>
        /// 内訳／ﾒﾆｭｰ1／データ削除
        /// </summary>
        public const int HP_UCHIWAKE_DELETE = 61;
        /// <summary>
        /// 内訳／FrmPrintAdjust／印刷の調整
        /// </summary>
        public const int HP_UCHIWAKE_PRINT_ADJUST = 81;
        /// <summary>
        /// 内訳／DialogWhitePaper／白紙印刷
        /// </summary>
        public const int HP_UCHIWAKE_PRINT_WHITE = 74;
        /// <summary>
        /// 内訳／FrmPrintPreview／印刷
        /// </summary>
        public const int HP_UCHIWAKE_PRINT_PREVIEW = 37;
        /// <summary>
        /// 内訳／ﾒﾆｭｰ4／整合性チェック
        /// </summary>
        public const int HP_UCHIWAKE_SCHEMACHECK = 102;
        /// <summary>
        /// 内訳／ﾒﾆｭｰ4／整合性チェックリスト
        /// </summary>
        public const int HP_UCHIWAKE_SCHEMAERRORLIST = 103;

        #endregion

        #region 消費

        /// <summary>
        /// 消費／単年度／トップページ
        /// </summary>
        public const int HP_SHOHI_START_TAIKEN = 302;
        /// <summary>
        /// 消費／FrmKikan／データベースの作成
        /// </summary>
        public const int HP_SHOHI_START1 = 122;
        /// <summary>
        /// 消費／FrmKikan／継続して入力する
        /// </summary>
        public const int HP_SHOHI_START2 = 298;
        /// <summary>
        /// 消費／ﾒﾆｭｰ1／開く
        /// </summary>
        public const int HP_SHOHI_OPEN = 48;
        /// <summary>
        /// 消費／ﾒﾆｭｰ1／繰越し
        /// </summary>
        public const int HP_SHOHI_KURIKOSHI = 74;
        /// <summary>
        /// 消費／ﾒﾆｭｰ1／その他の前期からの変更
        /// </summary>
        public const int HP_SHOHI_YOTEI = 76;
        /// <summary>
        /// 消費／ﾒﾆｭｰ1／修正申告書
        /// </summary>
        public const int HP_SHOHI_SHUSEI = 78;
        /// <summary>
        /// 消費／FrmFilter／フィルター名の登録
        /// </summary>
        public const int HP_SHOHI_FILTER_SETTING = 50;
        /// <summary>
        /// 消費／DialogOption／専門家情報
        /// </summary>
        public const int HP_SHOHI_OPTION_SETTING = 105;
        /// <summary>
        /// 消費／FrmOperBackupSelect／書庫保存
        /// </summary>
        public const int HP_SHOHI_BACKUP = 54;
        /// <summary>
        /// 消費／FrmOperRestoreSelect／戻す
        /// </summary>
        public const int HP_SHOHI_RESTORE = 60;
        /// <summary>
        /// 消費／ﾒﾆｭｰ1／一括変更
        /// </summary>
        public const int HP_SHOHI_STATUS_EDIT = 68;
        /// <summary>
        /// 消費／ﾒﾆｭｰ1／データ削除
        /// </summary>
        public const int HP_SHOHI_DELETE = 65;
        /// <summary>
        /// 消費／FrmPrintAdjust／印刷の調整
        /// </summary>
        public const int HP_SHOHI_PRINT_ADJUST = 87;
        /// <summary>
        /// 消費／DialogWhitePaper／白紙印刷
        /// </summary>
        public const int HP_SHOHI_PRINT_WHITE = 80;
        /// <summary>
        /// 消費／FrmOcr／OCR用プリント
        /// </summary>
        public const int HP_SHOHI_PRINT_OCR = 85;
        /// <summary>
        /// 消費／FrmPrintPreview／印刷
        /// </summary>
        public const int HP_SHOHI_PRINT_PREVIEW = 39;
        /// <summary>
        /// 消費／ﾒﾆｭｰ4／整合性チェック
        /// </summary>
        public const int HP_SHOHI_SCHEMACHECK = 112;
        /// <summary>
        /// 消費／ﾒﾆｭｰ4／整合性チェックリスト
        /// </summary>
        public const int HP_SHOHI_SCHEMAERRORLIST = 113;

        #endregion

        #region 所得

        /// <summary>
        /// 所得／単年度／トップページ
        /// </summary>
        public const int HP_SHOTOKU_START_TAIKEN = 432;
        /// <summary>
        /// 所得／メインウィンドウ／データベースの作成
        /// </summary>
        public const int HP_SHOTOKU_START1 = 147;
        /// <summary>
        /// 所得／メインウィンドウ／継続して入力する
        /// </summary>
        public const int HP_SHOTOKU_START2 = 447;
        /// <summary>
        /// 所得／メニュー１／開く
        /// </summary>
        public const int HP_SHOTOKU_OPEN = 43;
        /// <summary>
        /// 所得／メニュー１／繰越し
        /// </summary>
        public const int HP_SHOTOKU_KURIKOSHI = 66;
        /// <summary>
        /// 所得／メニュー１／準備
        /// </summary>
        public const int HP_SHOTOKU_JUNBI_YOMIKOMI = 68;
        /// <summary>
        /// 所得／メニュー１／修正申告書
        /// </summary>
        public const int HP_SHOTOKU_SHUSEI = 70;
        /// <summary>
        /// 所得／FrmFilter／フィルター名の登録
        /// </summary>
        public const int HP_SHOTOKU_FILTER_SETTING = 45;
        /// <summary>
        /// 所得／DialogOption／専門家情報
        /// </summary>
        public const int HP_SHOTOKU_OPTION_SETTING = 129;
        /// <summary>
        /// 所得／FrmOperBackupSelect／書庫保存
        /// </summary>
        public const int HP_SHOTOKU_BACKUP = 48;
        /// <summary>
        /// 所得／FrmOperStatusSelect／戻す
        /// </summary>
        public const int HP_SHOTOKU_RESTORE = 53;
        /// <summary>
        /// 所得／メニュー１／一括変更
        /// </summary>
        public const int HP_SHOTOKU_STATUS_EDIT = 60;
        /// <summary>
        /// 所得／メニュー１／データ削除
        /// </summary>
        public const int HP_SHOTOKU_DELETE = 57;
        /// <summary>
        ///所得／ﾒﾆｭｰ1／資料作成
        /// </summary>
        public const int HP_SHOTOKU_JUNBI_SAKUSEI = 72;
        /// <summary>
        /// 所得／メニュー１／資料入力
        /// </summary>
        public const int HP_SHOTOKU_JUNBI_INPUT = 74;
        /// <summary>
        /// 所得／FrmPrintAdjust／印刷の調整
        /// </summary>
        public const int HP_SHOTOKU_PRINT_ADJUST = 0;
        /// <summary>
        /// 所得／DialogWhitePaper／白紙印刷
        /// </summary>
        public const int HP_SHOTOKU_PRINT_WHITE = 79;
        /// <summary>
        /// 所得／FrmPrintPreview／印刷
        /// </summary>
        public const int HP_SHOTOKU_PRINT_PREVIEW = 32;
        /// <summary>
        /// 所得／ﾒﾆｭｰ4／整合性チェック
        /// </summary>
        public const int HP_SHOTOKU_SCHEMACHECK = 137;
        /// <summary>
        /// 所得／ﾒﾆｭｰ4／整合性チェックリスト
        /// </summary>
        public const int HP_SHOTOKU_SCHEMAERRORLIST = 138;

        #endregion

        #region 自著・住宅・国外譲渡所得等の所得（短期・長期）の金額の計算書

        /// <summary>
        /// 相続のしおり／プリント１／印刷の調整
        /// </summary>
        public const int HP_SINKOKUSHO_PRINT_ADJUST = 88;
        #endregion

        #region 青色ｱﾌﾟﾘ

        /// <summary>
        /// 青色ｱﾌﾟﾘ／青色A3様式／印刷の調整
        /// </summary>
        public const int HP_AO_A3_PRINT_ADJUST = 93;
        /// <summary>
        /// 青色ｱﾌﾟﾘ／青色A4様式／印刷の調整
        /// </summary>
        public const int HP_AO_A4_PRINT_ADJUST = 98;
        #endregion

        #region 財産債務

        /// <summary>
        /// 財産債務／FrmSyuushi／印刷の調整
        /// </summary>
        public const int HP_SHUSI_PRINT_ADJUST = 98;
        #endregion

        #region 住宅借入金等特別控除計算書附属書類

        /// <summary>
        /// 住宅借入金等特別控除計算書附属書類／DialogPrintAdjust／印刷の調整
        /// </summary>
        public const int HP_JUTAKU_PRINT_ADJUST = 102;
        #endregion

        #region 図書購入費・参照資料グループ

        /// <summary>
        /// 印刷調整
        /// </summary>
        public const int HP_KOKUGAI_PRINT_ADJUST = 107;
        #endregion

        #region 法定調書

        /// <summary>
        /// 法定調書／単年度／トップページ
        /// </summary>
        public const int HP_HOTEI_START_TAIKEN = 275;
        /// <summary>
        /// 法定調書／ﾒﾆｭｰ1／データベースの作成
        /// </summary>
        public const int HP_HOTEI_START1 = 144;
        /// <summary>
        /// 法定調書／ﾒﾆｭｰ1／継続して入力する
        /// </summary>
        public const int HP_HOTEI_START2 = 285;
        /// <summary>
        /// 法定調書／FrmFilter／フィルター名の登録
        /// </summary>
        public const int HP_HOTEI_FILTER_SETTING = 54;
        /// <summary>
        /// 法定調書／DialogOption／専門家情報
        /// </summary>
        public const int HP_HOTEI_OPTION_SETTING = 131;
        /// <summary>
        /// 法定調書／FrmOperBackupSelect／書庫保存
        /// </summary>
        public const int HP_HOTEI_BACKUP = 57;
        /// <summary>
        /// 法定調書／FrmOperRestoreSelect／戻す
        /// </summary>
        public const int HP_HOTEI_RESTORE = 62;
        /// <summary>
        /// 法定調書／ﾒﾆｭｰ1／一括変更
        /// </summary>
        public const int HP_HOTEI_STATUS_EDIT = 69;
        /// <summary>
        /// 法定調書／ﾒﾆｭｰ1／データ削除
        /// </summary>
        public const int HP_HOTEI_DELETE = 66;
        /// <summary>
        /// 法定調書／FrmPrintAdjust／印刷の調整
        /// </summary>
        public const int HP_HOTEI_PRINT_ADJUST = 110;
        /// <summary>
        /// 法定調書／FrmWhitePaper／白紙印刷
        /// </summary>
        public const int HP_HOTEI_PRINT_WHITE = 100;
        /// <summary>
        /// 法定調書／FrmPrintPreview／印刷
        /// </summary>
        public const int HP_HOTEI_PRINT_PREVIEW = 32;
        /// <summary>
        /// 法定調書／ﾒﾆｭｰ4／整合性チェック
        /// </summary>
        public const int HP_HOTEI_SCHEMACHECK = 138;
        /// <summary>
        /// 法定調書／ﾒﾆｭｰ4／整合性チェックリスト
        /// </summary>
        public const int HP_HOTEI_SCHEMAERRORLIST = 139;

        #endregion

        #region 減価償却

        /// <summary>
        ///減価償却／単年度／トップページ
        /// </summary>
        public const int HP_GENKA_START_TAIKEN = 403;
        ///<summary>
        ///減価償却／ﾒﾆｭｰ1／データベースの作成
        /// </summary>
        public const int HP_GENKA_START1 = 104;
        /// <summary>
        ///減価償却／ﾒﾆｭｰ1／継続して入力する
        /// </summary>
        public const int HP_GENKA_START2 = 394;
        /// <summary>
        ///減価償却／FrmFilter／フィルター名の登録
        /// </summary>
        public const int HP_GENKA_FILTER_SETTING = 46;
        /// <summary>
        /// 減価償却／DialogOption／専門家情報
        /// </summary>
        public const int HP_GENKA_OPTION_SETTING = 91;
        ///<summary>
        ///減価償却／FrmOperBackupSelect／書庫保存
        /// </summary>
        public const int HP_GENKA_BACKUP = 49;
        ///<summary>
        ///減価償却／FrmOperRestoreSelect／戻す
        /// </summary>
        public const int HP_GENKA_RESTORE = 54;
        ///<summary>
        ///減価償却／ﾒﾆｭｰ1／一括変更
        /// </summary>
        public const int HP_GENKA_STATUS_EDIT = 61;
        ///<summary>
        ///減価償却／ﾒﾆｭｰ1／データ削除
        /// </summary>
        public const int HP_GENKA_DELETE = 58;
        ///<summary>
        ///減価償却／FrmPrintPreview／印刷
        /// </summary>
        public const int HP_GENKA_PRINT_PREVIEW = 31;
        ///<summary>
        ///減価償却／ﾒﾆｭｰ4／整合性チェック
        /// </summary>
        public const int HP_GENKA_SCHEMACHECK = 98;
        ///<summary>
        ///減価償却／ﾒﾆｭｰ4／整合性チェックリスト
        /// </summary>
        public const int HP_GENKA_SCHEMAERRORLIST = 99;

        #endregion

        #region 相続

        /// <summary>
        ///相続／単年度／トップページ
        /// </summary>
        public const int HP_SOZOK_START_TAIKEN = 309;
        /// <summary>
        ///相続／ﾒﾆｭｰ1／データベースの作成
        /// </summary>
        public const int HP_SOZOK_START1 = 65;
        /// <summary>
        ///相続／ﾒﾆｭｰ1／継続して入力する
        /// </summary>
        public const int HP_SOZOK_START2 = 299;
        /// <summary>
        ///相続／ﾒﾆｭｰ1／開く
        /// </summary>
        public const int HP_SOZOK_OPEN = 32;
        /// <summary>
        ///相続／FrmFilter／フィルター名の登録
        /// </summary>
        public const int HP_SOZOK_FILTER_SETTING = 33;
        /// <summary>
        ///相続／DialogOption／専門家情報
        /// </summary>
        public const int HP_SOZOK_OPTION_SETTING = 60;
        ///<summary>
        ///相続／FrmOperBackupSelect／書庫保存
        /// </summary>
        public const int HP_SOZOK_BACKUP = 36;
        ///<summary>
        ///相続／FrmOperRestoreSelect／戻す
        /// </summary>
        public const int HP_SOZOK_RESTORE = 37;
        ///<summary>
        ///相続／ﾒﾆｭｰ1／一括変更
        /// </summary>
        public const int HP_SOZOK_STATUS_EDIT = 40;
        ///<summary>
        ///相続／ﾒﾆｭｰ1／データ削除
        /// </summary>
        public const int HP_SOZOK_DELETE = 38;
        /// <summary>
        ///相続／FrmPrintAdjust／印刷の調整
        /// </summary>
        public const int HP_SOZOK_PRINT_ADJUST = 46;
        /// <summary>
        ///相続／DialogWhitePaper／白紙印刷
        /// </summary>
        public const int HP_SOZOK_PRINT_WHITE = 44;
        /// <summary>
        ///相続／FrmPrintPreview／印刷
        /// </summary>
        public const int HP_SOZOK_PRINT_PREVIEW = 50;
        /// <summary>
        ///相続／プリント第１表／OCR用プリント
        /// </summary>
        public const int HP_SOZOK_PRINT_SOZOK_OCR = 46;
        /// <summary>
        ///相続／追加分／OCR用プリント
        /// </summary>
        public const int HP_SOZOK_PRINT_SOZOK_ADJUST = 46;
        /// <summary>
        ///相続／プリント第１表／ＯＣＲ署名
        /// </summary>
        public const int HP_SOZOK_PRINT_ZOYO_OCR = 48;
        /// <summary>
        /// 相続／追加分／ＯＣＲ署名
        /// </summary>
        public const int HP_SOZOK_PRINT_ZOYO_ADJUST = 46;
        /// <summary>
        /// 相続／遺産分割／印刷
        /// </summary>
        public const int HP_SOZOK_PRINT_ISAN = 49;
        ///<summary>
        ///相続／ﾒﾆｭｰ4／整合性チェック
        /// </summary>
        public const int HP_SOZOK_SCHEMACHECK = 58;
        ///<summary>
        ///相続／ﾒﾆｭｰ4／整合性チェックリスト
        /// </summary>
        public const int HP_SOZOK_SCHEMAERRORLIST = 59;

        #endregion

        /// <summary>
        /// 税理士登録ダイアログのヘルプ番号を、対象製品ごとに回答します。
        /// 2018/07/18 add
        /// </summary>
        /// <param name="product_"></param>
        /// <returns></returns>
        public static int ZeirishiDialogHelpNo(ProductType product_, ZeirishiDialogType zeirishiDialog_)
        {
            // The product and dialog pair gives a help topic number.
            switch (product_)
            {
                // Each product block maps the same six dialog types to its own numbers, so the
                // result depends on both arguments; for 法人 the numbers are 85, then 119 and 121 to
                // 124.
                case ProductType.ptHojin:
                    switch (zeirishiDialog_)
                    {
                        // The batch change of basic information has a number set apart from the
                        // run used by the other five dialogs.
                        case ZeirishiDialogType.税理士基本情報一括変更:
                            return 85;
                        case ZeirishiDialogType.税理士情報マスター:
                            // The master returns 119 and registration returns 121, so this product
                            // never returns 120.
                            return 119;
                        case ZeirishiDialogType.税理士情報マスター登録:
                            return 121;
                        // Import file, import selection and export follow registration with the
                        // consecutive numbers 122, 123 and 124.
                        case ZeirishiDialogType.税理士情報インポートファイル指定:
                            return 122;
                        case ZeirishiDialogType.税理士情報インポート選択:
                            return 123;
                        case ZeirishiDialogType.税理士情報エクスポート:
                            return 124;
                    }
                    // Reached only when the dialog value has no case above, such as an int outside
                    // 0 to 5 cast to ZeirishiDialogType; control then falls through to the final
                    // return 0.
                    break;

                // 内訳 uses 76, then 100 and 102 to 105, the same pattern as 法人 with lower numbers.
                case ProductType.ptUchiwake:
                    switch (zeirishiDialog_)
                    {
                        case ZeirishiDialogType.税理士基本情報一括変更:
                            return 76;
                        case ZeirishiDialogType.税理士情報マスター:
                            return 100;
                        // As with 法人, registration skips one number after the master: 100, then
                        // 102.
                        case ZeirishiDialogType.税理士情報マスター登録:
                            return 102;
                        case ZeirishiDialogType.税理士情報インポートファイル指定:
                            return 103;
                        case ZeirishiDialogType.税理士情報インポート選択:
                            return 104;
                        case ZeirishiDialogType.税理士情報エクスポート:
                            return 105;
                    }
                    // An unmatched dialog value for 内訳 likewise ends at the final return 0.
                    break;

                // 所得 uses 62, then 111 and 113 to 116.
                case ProductType.ptShotoku:
                    switch (zeirishiDialog_)
                    {
                        // ZeirishiDialogHelpNo(ProductType.ptShotoku,
                        // ZeirishiDialogType.税理士基本情報一括変更) enters this block and returns 62 without
                        // reaching the final return.
                        case ZeirishiDialogType.税理士基本情報一括変更:
                            return 62;
                        case ZeirishiDialogType.税理士情報マスター:
                            return 111;
                        case ZeirishiDialogType.税理士情報マスター登録:
                            return 113;
                        case ZeirishiDialogType.税理士情報インポートファイル指定:
                            return 114;
                        case ZeirishiDialogType.税理士情報インポート選択:
                            return 115;
                        case ZeirishiDialogType.税理士情報エクスポート:
                            return 116;
                    }
                    break;

                // 相続 gives 41 for the batch change and 51 for each of the other five dialog types,
                // so those five dialogs share one topic.
                case ProductType.ptSozoku:
                    switch (zeirishiDialog_)
                    {
                        case ZeirishiDialogType.税理士基本情報一括変更:
                            return 41;
                        case ZeirishiDialogType.税理士情報マスター:
                            // Master, registration, import file, import selection and export each
                            // have their own case returning 51, so one of them can be given a
                            // different number by editing just its line.
                            return 51;
                        case ZeirishiDialogType.税理士情報マスター登録:
                            return 51;
                        case ZeirishiDialogType.税理士情報インポートファイル指定:
                            return 51;
                        case ZeirishiDialogType.税理士情報インポート選択:
                            return 51;
                        case ZeirishiDialogType.税理士情報エクスポート:
                            return 51;
                    }
                    break;
                // 法定調書 uses 71, then 116 and 118 to 121.
                case ProductType.ptHotei:
                    switch (zeirishiDialog_)
                    {
                        case ZeirishiDialogType.税理士基本情報一括変更:
                            return 71;
                        case ZeirishiDialogType.税理士情報マスター:
                            // The master at 116 and registration at 118 keep the one-number gap
                            // seen in the other products.
                            return 116;
                        case ZeirishiDialogType.税理士情報マスター登録:
                            return 118;
                        case ZeirishiDialogType.税理士情報インポートファイル指定:
                            return 119;
                        case ZeirishiDialogType.税理士情報インポート選択:
                            return 120;
                        case ZeirishiDialogType.税理士情報エクスポート:
                            return 121;
                    }
                    break;
                // 消費 uses 70, then 91 and 93 to 96.
                case ProductType.ptShohi:
                    switch (zeirishiDialog_)
                    {
                        case ZeirishiDialogType.税理士基本情報一括変更:
                            return 70;
                        case ZeirishiDialogType.税理士情報マスター:
                            return 91;
                        case ZeirishiDialogType.税理士情報マスター登録:
                            return 93;
                        case ZeirishiDialogType.税理士情報インポートファイル指定:
                            return 94;
                        case ZeirishiDialogType.税理士情報インポート選択:
                            return 95;
                        case ZeirishiDialogType.税理士情報エクスポート:
                            return 96;
                    }
                    break;
                // 減価償却 uses 63, then 77 and 79 to 82.
                case ProductType.ptGenka:
                    switch (zeirishiDialog_)
                    {
                        case ZeirishiDialogType.税理士基本情報一括変更:
                            return 63;
                        case ZeirishiDialogType.税理士情報マスター:
                            return 77;
                        case ZeirishiDialogType.税理士情報マスター登録:
                            return 79;
                        case ZeirishiDialogType.税理士情報インポートファイル指定:
                            return 80;
                        case ZeirishiDialogType.税理士情報インポート選択:
                            return 81;
                        case ZeirishiDialogType.税理士情報エクスポート:
                            return 82;
                    }
                    break;
            }
            // Reached for any ProductType without a case above and for any dialog value left
            // unmatched inside a product block; callers get 0 instead of a topic number.
            return 0;
        }

        /// <summary>
        /// ヘルプ番号取得用の区分
        /// </summary>
        public enum ZeirishiDialogType
        {
            /// <summary>
            /// Members take the underlying values 0 to 5 in declared order, so inserting or
            /// reordering members shifts the numbers of the members after them.
            /// </summary>
            税理士基本情報一括変更,
            税理士情報マスター,
            税理士情報マスター登録,
            税理士情報インポートファイル指定,
            税理士情報インポート選択,
            /// <summary>
            /// The trailing comma is allowed and adds no member.
            /// </summary>
            税理士情報エクスポート,
        }
    }
}
