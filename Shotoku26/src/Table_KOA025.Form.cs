/*
 * Constructor part of a partial form whose other part holds row-count constants. It builds a
 * three-choice selector bound to KOA025_T_1_0_1, lays out the KOA025 rows and stores the data
 * manager. RadioButtonSet toggles one choice, and ReDraw resyncs the buttons after the base
 * redraw.
 */
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 申告書B 第二表(所得の内訳等)（入力画面）
    /// </summary>
    public partial class Table_KOA025 : FormMDIBase
    {
        /// <summary>
        /// 所得の内訳の反映方法 KOA025_T_1_0_1（0＝内訳書を反映しない（集計から）、1＝所得の内訳書から、2＝直接入力）
        /// </summary>
        private const string SelectorFieldNo = "KOA025_T_1_0_1";

        private RadioButton[] radioButtons;

        public Table_KOA025(DataManager dataManager_)
        {
            this.radioButtons = TableLayout.AddSelector(this, SelectorFieldNo, "集計から", "所得の内訳書から", "直接入力");
            TableLayout.AddRow(this, dataManager_, "KOA025");
            this.D = dataManager_;
        }

        /// <summary>
        /// 反映方法の選択肢 index_（0, 1）を選べるかどうかを設定します（所得の内訳書の選択に合わせてメインフォームが呼びます）
        /// </summary>
        public void RadioButtonSet(int index_, bool enabled_)
        {
            // There is no range check, so an index_ outside the array throws
            // IndexOutOfRangeException.
            this.radioButtons[index_].Enabled = enabled_;
        }

        public override void ReDraw()
        {
            base.ReDraw();
            // The sync needs D, which is set last in the constructor, so an earlier redraw skips
            // it.
            if (this.D != null) TableLayout.Sync(this.radioButtons, this.D, SelectorFieldNo);
        }
    }
}
