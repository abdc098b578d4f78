/*
 * Provides the entry points for the year's data conversions, each taking the shared DataManager D.
 * Henkan and Kurikoshi first write the current edition, ban, version, an empty X_JUNBI and a
 * NORMAL status into the X_ fields, then hand off to ConvertYomikomi or ConvertKurikoshi.
 * JunbiSakusei sets X_JUNBI to "準備" and runs the same carry-over. After each carry-over, three
 * city-code fields are checked against the master file and cleared if unknown. Open migrates data
 * loaded from another year's structure and, for older files, rebuilds the menu from embedded XML.
 */
using System;
using System.Data;
using System.Reflection;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Athena.DenshiMaster2;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 帳変換プログラムクラス
    /// </summary>
    public static class ConvertMain
    {
        /// <summary>
        /// 資料変換 を実行します
        /// </summary>
        /// <param name="D">DataManager</param>
        public static void Henkan(DataManager D)
        {
            // The catch only rethrows with the original stack trace, so any exception from the X_
            // writes or the hand-off reaches the caller unchanged; the other methods follow the
            // same pattern.
            try
            {
                // The X_ fields are written before ConvertYomikomi.Execute runs, and clearing
                // X_JUNBI marks this as an ordinary run rather than the preparation run in
                // JunbiSakusei.
                D["X_Nendo"].SS = D.Edition.ToString();
                D["X_Ban"].SS = D.Ban;
                D["X_Version"].SS = D.Version;
                D["X_JUNBI"].S = "";
                D["X_STATUS"].SS = DataStatusType.NORMAL.ToString();

				ConvertYomikomi.Execute(D);
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// 資料集計 を実行します
        /// </summary>
        /// <param name="D">DataManager</param>
        public static void Kurikoshi(DataManager D)
        {
            try
            {
                D["X_Nendo"].SS = D.Edition.ToString();
                D["X_Ban"].SS = D.Ban;
                D["X_Version"].SS = D.Version;
                D["X_JUNBI"].S = "";
                D["X_STATUS"].SS = DataStatusType.NORMAL.ToString();

                ConvertKurikoshi.Kurikoshi(D);

                // The non-short-circuit | makes all three checks run, so every field with an
                // unknown code is cleared even after an earlier one fails, while SHOTOKU008 is
                // still shown at most once.
                if (!CheckCityCodeAndName(D, "KKIHON_T_1_5_3") | !CheckCityCodeAndName(D, "KKIHON_T_1_9_3") | !CheckCityCodeAndName(D, "KKIHON_T_1_12_3"))
                    D.MessageManKobetu.MessageShow("SHOTOKU008");
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// 更正用資料作成 を実行します
        /// </summary>
        /// <param name="D">DataManager</param>
        public static void JunbiSakusei(DataManager D)
        {
            try
            {
                // Unlike Kurikoshi, this path leaves X_Nendo, X_Ban and X_Version with whatever
                // values they already hold.
                D["X_JUNBI"].S = "準備";
                D["X_STATUS"].SS = DataStatusType.NORMAL.ToString();

                ConvertKurikoshi.Kurikoshi(D);

                if (!CheckCityCodeAndName(D, "KKIHON_T_1_5_3") | !CheckCityCodeAndName(D, "KKIHON_T_1_9_3") | !CheckCityCodeAndName(D, "KKIHON_T_1_12_3"))
                    D.MessageManKobetu.MessageShow("SHOTOKU008");
            }
            catch
            {
                throw;
            }
        }

		/// <summary>
		/// Forwards straight to ConvertSyusei.Execute without setting any X_ fields.
		/// </summary>
		public static void Syusei(DataManager D)
		{
			try
			{
				ConvertSyusei.Execute(D);
			}
			catch
			{
				throw;
			}
		}

        /// <summary>
        /// ファイル展開時の処理 を実行します
        /// </summary>
        /// <param name="D">DataManager</param>
        public static void Open(DataManager D)
        {
            try
            {
                MatchingVersion(D);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// データの移行やメニュー展開などを行う 
        /// </summary>
        /// <param name="D">データマネージャ</param>
        private static void MatchingVersion(DataManager D)
        {
            try
            {
                // Old-structure tables are migrated into D.T first, so the menu merge below works
                // on the migrated data.
                if (D.OldT.Tables.Count > 0)
                {
                    MoveToNewDB(D);
                }

                // 2013年度データから2014に読み込む場合の暫定対応
                //　２次改修で入力をロックしているのでリードオンリー解除
                if (D.FileEdition == Program.OLDCHRISTIAN_ERA || (D.FileEdition == "2014" && Convert.ToDouble(D.FileVersion) < 1.1))
                {
                    if (D.FileEdition == "2014" && Convert.ToDouble(D.FileVersion) < 1.1)
                    {
                        D["KOA028_T_5_1_6"].A = FieldAttribute.E_NORMAL2;   // 差引新築等均等割額
                        D["KOA028_T_5_1_7"].A = FieldAttribute.E_NORMAL2;   // 差引新築等均等割額
                        D["KOA026_T_8_1_7"].A = FieldAttribute.E_NORMAL2;   // 減免額
                        D["KOF010_T_4_1_4"].A = FieldAttribute.E_NORMAL2;   // 課税標準額
                        D["KOF010_T_4_2_4"].A = FieldAttribute.E_NORMAL2;   // 課税標準額
                        D["KOF010_T_4_3_4"].A = FieldAttribute.E_NORMAL2;   // 課税標準額
                    }

                    MainMenuDataSet MainMenu = new MainMenuDataSet();
                    Assembly assembly = Assembly.GetExecutingAssembly();

                    // メニュー(XML)データ
                    MainMenu.Clear();
                    // The menu definition is read from a resource embedded in the running
                    // assembly, and that name has to match the resource exactly.
                    System.IO.Stream xml = assembly.GetManifestResourceStream("Hand.Fendevio.Shotoku26.MenuData.xml");
                    using (System.IO.StreamReader streamReader = new System.IO.StreamReader(xml, System.Text.Encoding.GetEncoding("UTF-8")))
                    {
                        MainMenu.ReadXml(streamReader);
                    }

                    // メニューを比較して、古いデータの削除
                    MenuManager.DeleteMenuData(MainMenu.Tables["MainMenu"], D.T.Tables["MainMenu"]);
                    // 存在したら更新
                    MenuManager.UpdateMenuData(MainMenu.Tables["MainMenu"], D.T.Tables["MainMenu"]);
                    // 新しいデータがあったら追加
                    MenuManager.AddMenuData(MainMenu.Tables["MainMenu"], D.T.Tables["MainMenu"]);

                    // 2013年度のデータから読み込んだ場合調定のSORT値が変わってしまっているのを修正
                    if (D.FileEdition == Program.OLDCHRISTIAN_ERA)
                    {
                        // For hidden level-1 KEISAN rows, SORT is copied from the embedded menu
                        // row with the same ID and KUBUN. The first match wins, and rows with no
                        // match keep their old SORT.
                        DataRow[] rowsM = D.T.Tables["MainMenu"].Select("KUBUN = 'KEISAN' AND VISIBLE = 'false' AND LEVEL = 1", "SORT");
                        DataRow[] rowsMM = MainMenu.Tables["MainMenu"].Select();

                        foreach (DataRow rowM in rowsM)
                        {
                            foreach (DataRow rowMM in rowsMM)
                            {
                                if (rowM["ID"].ToString() == rowMM["ID"].ToString() && rowM["KUBUN"].ToString() == rowMM["KUBUN"].ToString())
                                {
                                    rowM["SORT"] = rowMM["SORT"];
                                    break;
                                }
                            }
                        }
                        // The rows are reselected in their new SORT order and renumbered
                        // consecutively from 1. For example, values 3, 7 and 12 become 1, 2 and 3.
                        int i = 1;
                        rowsM = D.T.Tables["MainMenu"].Select("KUBUN = 'KEISAN' AND VISIBLE = 'false' AND LEVEL = 1", "SORT");
                        foreach (DataRow rowM in rowsM)
                        {
                            rowM["SORT"] = i;
                            i++;
                        }
                        MenuUtility.SortOrderInsert(D, "KZDAIS", "KZKIHO", "KIHON", "MainMenu") ;
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 異なる年度のデータ読込後のDB移行
        /// </summary>
        /// <param name="D">DataManager</param>
        private static void MoveToNewDB(DataManager D)
        {
            try
            {
                // D.T is emptied before the table migration. If Utility.MoveToNewDB returns false,
                // a LambdaException is raised, which stops Open.
                D.T.Clear();

                // テーブルの増減
                if (!Utility.MoveToNewDB(D, null, true))
                {
                    throw new LambdaException("ConvertMain : DB移行失敗");
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// コードと市町村名を比較して違う場合dataみたいこむなしにする
        /// </summary>
        /// <param name="D">DataManager</param>
        public static bool CheckCityCodeAndName(DataManager D, string fieldName_)
        {
            try
            {
                // The field is split on the full-width colon '：', and the first part is taken as
                // the city code. For example, "12345：Name" gives "12345". A value with no colon is
                // used whole.
                string[] saKeneCityCode = D[fieldName_].S.Split('：');

                if (saKeneCityCode.Length > 0)
                {
                    // An empty code skips the master lookup and counts as valid. A code missing
                    // from the master file clears the whole field and returns false.
                    if (saKeneCityCode[0] != "")
                    {
                        if (!new MasterFileLibrary().IsExistCityCode(saKeneCityCode[0]))
                        {
                            D[fieldName_].SS = "";
                            return false;
                        }
                    }
                }
                return true;

            }
            catch
            {
                throw;
            }


        }



    }
}
