using System;
using System.Data;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 修正申告データ作成：申告済みの申告データを修正申告のデータにします
    /// </summary>
    public static class ConvertSyusei
    {
        /// <summary>
        /// 元の申告の税額を第五表（KOA029）の修正前の金額に写し、申告区分を修正にします。
        /// 第五表が帳票メニューに出て、KOA025 が修正申告で増える税額（T_6_3_3・T_6_3_4）を計算します。
        /// </summary>
        /// <param name="D">DataManager</param>
        public static void Execute(DataManager D)
        {
            // 元の申告のとおりに計算してから写します
            CalculateMain.AllExecute(D, new EventArgs());

            // These read the results of the first AllExecute, and the second run must follow so
            // that KOA025 sees the copied amounts.
            D["KOA029_T_3_3_17"].SS = D["KOA025_T_6_1_14"].S;   // 修正前の申告納税額
            D["KOA029_T_3_3_19"].SS = D["KOA025_T_6_1_16"].S;   // 修正前の納める税金
            D["KOA029_T_3_3_20"].SS = D["KOA025_T_6_1_17"].S;   // 修正前の還付される税金

            D["KKIHON_T_1_21_1"].SS = "修正";
            // Shows form KOA029 in the return group of the form menu.
            foreach (DataRow row in D.T.Tables["MainMenu"].Select("ID = 'KOA029' AND KUBUN = 'SINKOKU'"))
            {
                row["VISIBLE"] = true;
            }

            // Recalculates with the status set to 修正 and the earlier amounts in place.
            CalculateMain.AllExecute(D, new EventArgs());
        }
    }
}
