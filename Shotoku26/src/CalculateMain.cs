/*
 * Registers the fixed sequence of form calculations with the calculation manager and supplies the
 * list callbacks for fields whose choices come from a shared list or from the e-filing master.
 * AllExecute runs the same static calculation objects in array order with change events suspended,
 * so changing the order in Calculates changes what every full recalculation sees. City-code fields
 * are identified by CityCodeFields and share one list built from the master's city table.
 */
using System;
using System.Data;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Athena.DenshiMaster2;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 所得税の計算管理。DataManager の計算・リストの呼出先です。
    /// </summary>
    public class CalculateMain : CalcManager
    {
        /// <summary>
        /// 全計算の順序。読む項目を書く計算が先（KKIHON の区分 → KODE03・KODE06・KOA028 → KOA025 → KOF010 → KOF020、HSZ900 → KODE10）
        /// </summary>
        private static readonly ICalculate[] Calculates = new ICalculate[] {
            new CalculateKKIHON(),
            new CalculateDKIHON(),
            new CalculateKODE03(),
            new CalculateKODE06(),
            new CalculateKOA023(),
            new CalculateKOA028(),
            new CalculateKOA025(),
            new CalculateKOF010(),
            new CalculateKOF020(),
            new CalculateHSZ900(),
            new CalculateKODE10() };

        /// <summary>
        /// 市区町村コードの項目（"コード：名称" を電子申告マスターから選ぶ）
        /// </summary>
        private static readonly string[] CityCodeFields = { "KKIHON_T_1_5_3", "KKIHON_T_1_9_3", "KKIHON_T_1_12_3" };

        public CalculateMain(DataManager dm)
            : base(dm)
        {
            // The same static instances are registered in every CalculateMain, in array order.
            foreach (ICalculate calculate in Calculates)
            {
                this.Add(calculate);
            }
        }

        /// <summary>
        /// 全帳票を計算します。読取専用のデータは計算しません。
        /// 計算中は変更イベントを止めます（HSZ900 が明細表の行を作り直すたびに再計算が入らないように）。
        /// </summary>
        public static void AllExecute(DataManager D, EventArgs e)
        {
            if (D.IsReadOnly) return;
            // The previous setting is saved and then restored in finally. This leaves events as
            // they were even if a calculation fails, including when they were already off for a
            // nested call.
            bool invokeEvent = D.InvokeEvent;
            D.InvokeEvent = false;
            try
            {
                foreach (ICalculate calculate in Calculates)
                {
                    calculate.Calculate(D, e);
                }
            }
            finally
            {
                D.InvokeEvent = invokeEvent;
            }
        }

        /// <summary>
        /// 税理士情報の変更後の計算（基本情報の計算）
        /// </summary>
        public static void ZeirishiCalcExecute(DataManager D, EventArgs e)
        {
            if (D.IsReadOnly) return;
            CalcCommon.CalculateKIHONStart(D);
        }

        /// <summary>
        /// 項目のリスト名。税目は共通の ZEIMOKU_LIST、市区町村は電子申告マスター（isDenshi）、ほかは項目ごとのリスト（""）
        /// </summary>
        public static string GetListName(DataManager D, string fieldName, DataRow row, ref bool isDenshi)
        {
            switch (fieldName)
            {
                case "KZTMP1_T_1_1_29":
                case "KZTMP2_T_1_1_29":
                    return "ZEIMOKU_LIST";
            }
            // isDenshi is only ever set to true here, so for other fields the caller's initial
            // value stands. City fields still return "" as their list name.
            if (Array.IndexOf(CityCodeFields, fieldName) >= 0)
            {
                isDenshi = true;
            }
            return string.Empty;
        }

        /// <summary>
        /// 電子申告マスターのリスト（行0・1は空、行2から [コード：名称, 名称]）
        /// </summary>
        public static string[,] GetDenshiList(DataManager D, string fieldName, DataRow row)
        {
            if (Array.IndexOf(CityCodeFields, fieldName) < 0) return new string[0, 2];
            string[,] cities = MasterFileLibrary.GetCityList();
            // The list has two blank leading rows, then one row per city: a city row ("001", "A")
            // becomes row 2 as ("001：A", "A"). A non-city field gets an empty 0×2 array.
            string[,] list = new string[cities.GetLength(0) + 2, 2];
            for (int i = 0; i < list.GetLength(0); i++)
            {
                list[i, 0] = i < 2 ? "" : cities[i - 2, 0] + "：" + cities[i - 2, 1];
                list[i, 1] = i < 2 ? "" : cities[i - 2, 1];
            }
            return list;
        }

        /// <summary>
        /// 電子申告マスターの項目の表示名（値のコードの名称。マスターに無ければ ""）
        /// </summary>
        public static string GetDenshiListView(DataManager D, string fieldName, DataRow row)
        {
            // The stored value is cut at the first full-width colon, so "001：A" and a bare "001"
            // both look up code 001. An empty value matches nothing and yields "". The search
            // starts at row 2 to skip the blank rows.
            string code = (D[fieldName].S ?? "").Split('：')[0];
            string[,] list = GetDenshiList(D, fieldName, row);
            for (int i = 2; i < list.GetLength(0); i++)
            {
                if (code != "" && list[i, 0].Split('：')[0] == code) return list[i, 1];
            }
            return string.Empty;
        }

        /// <summary>
        /// リスト項目の削除後。この製品のリストは削除で変わる項目・計算が無いので何もしません。
        /// </summary>
        public static void ListDeleteClickAfter(DataManager D, string fieldName)
        {
        }
    }
}
