/*
 * Basic-information input screen. The constructor lays out tabs plus an extra row of taxpayer name
 * and birthday fields. The recalculation hook refreshes the main window's menus and check tabs
 * when the filing kind, category or blue/white flag changes.
 */
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.SchemaCheck;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 基本情報（入力画面）
    /// </summary>
    public partial class Table_KKIHON : FormMDIBase
    {
        /// <summary>
        /// 区分 e1 のページ e1-1（X_ の項目は先頭のページ）
        /// </summary>
        public TabControl tabControl1;

        public Table_KKIHON(DataManager dataManager_)
        {
            // e1 values 1 and 2 go to pages 0 and 1; any other e1 is placed below the undocked
            // tab.
            this.tabControl1 = TableLayout.AddTabs(this, dataManager_, "KKIHON", new string[] { "1", "2" }, e1 => e1 - 1);
            // 納税者の氏名・生年月日（計算が KKIHON_T_2_1_1・KKIHON_T_2_3_1～6_1 に写します）も先頭のページに
            TableLayout.AddRow(this.tabControl1.TabPages[0], dataManager_, new[] { "X_NOZEISHANM", "X_BIRTHDAYera", "X_BIRTHDAYyy", "X_BIRTHDAYmm", "X_BIRTHDAYdd" }.Select(c => dataManager_.T.Tables["X"].Columns[c]));
            this.D = dataManager_;
        }

        /// <summary>
        /// 申告の種類・申告区分を変えたら申告書の、青白区分を変えたら決算書（収支内訳書）のメニューとデータチェックのタブをメイン画面で作り直します
        /// </summary>
        public override void FormMDIBase_CalculatedCell(string fNo_)
        {
            base.FormMDIBase_CalculatedCell(fNo_);
            FormMain main = this.MdiParent as FormMain;
            if (main == null) return;
            // Only these two fields rebuild the menus; other fields stop after the base
            // processing.
            if (fNo_ == "X_KKIHON_T_1_22_1" || fNo_ == "KKIHON_T_1_21_1") main.LoadMenuEx(true, false, false, false, false);
            else if (fNo_ == "X_KKIHON_T_1_23_1")
            {
                main.KessanChange(true);
                // データチェックのエラー一覧の[青色決算書][収支内訳書]のタブも切り替える（データを開いたときと同じ）
                if (main.SchemaCheckClass == null) return;
                foreach (TabPageSetting setting in main.SchemaCheckClass.ErrorTabPages)
                {
                    if (setting.Key == "KESSAN" || setting.Key == "SYUSHI")
                    {
                        // Only tabs still keyed KESSAN or SYUSHI take the main window's current
                        // settlement ID and caption.
                        setting.Key = main.KessanID;
                        setting.DspText = main.KessanCaption;
                    }
                }
            }
        }
    }
}
