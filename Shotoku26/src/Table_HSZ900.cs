/*
 * Runs a tabbed entry form with twelve detail grids, each bound to its own table, plus header and
 * footer rows and three buttons that name custom "other asset" categories. DBReDraw pads each
 * table to its grid's design row count and rebinds the grid to the rows sorted by VIEWIDX. A
 * button click opens a register or modify dialog, chosen by whether its slot field is empty. On OK
 * the category choice list is rebuilt from the seven fixed names and the custom names, and a
 * rename also rewrites matching C1 values in tab 12's rows. A hand-written key switch chains focus
 * across the grids, and every key it does not handle goes to the base form. The DataManager D, set
 * in the constructor, holds all the data these methods read and write.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 財産及び債務の状況書(平成26年分用以降)
    /// </summary>
    public class Table_HSZ900 : FormMDIBase
    {
        // 単行データベース名
        private const string SonotaZaisanFieldNo = "HSZ900_D_12_C1";

        public const short MAX_BYTELENGTH = 24;

        // LCのリスト
        private static readonly List<string> SonotaList =
            new List<string>(new string[] {
                "保険の契約に関する権利",
                "株式に関する権利",
                "預託金等",
                "組合等に対する出資",
                "信託に関する権利",
                "無体財産権",
                "その他の財産(上記以外)"});

        // 項目が未入力だったら新規登録と解釈する
        // 既入力のテキストを保持しているか判定する
        public static bool IsNoInputText(DataManager D_, string text_)
        {
            // The seven fixed categories count as already entered, so they are never offered for
            // new registration.
            if (SonotaList.Contains(text_))
            {
                // ＬＣ仕様のその他財産対応
                return false;
            }
            // The three custom category names live in HSZ900_T_1_2_7 to HSZ900_T_1_2_9, the same
            // fields the three buttons are tagged with.
            for (int i = 7; i <= 9; i++)
            {
                // The comparison is plain string equality, so an empty text_ matches an empty slot
                // and the method returns false for it.
                if (D_[string.Format("HSZ900_T_1_2_{0}", i)].S == text_)
                {
                    return false;
                }
            }
            // True means the text matches neither a fixed category nor any of the three custom
            // names.
            return true;
        }

        /// <summary>
        /// D is not assigned here, and the button captions keep the designer's 登録 because
        /// SetInputButton is not called.
        /// </summary>
        public Table_HSZ900()
        {
            InitializeComponent();

        }

        /// <summary>
        /// D, set here, is the DataManager that DBReDraw and the button handlers read, and it is
        /// what the click handler passes on to the dialogs.
        /// </summary>
        public Table_HSZ900(DataManager dataManager_)
        {
            InitializeComponent();

            D = dataManager_;
            // This must come after D is set because the caption is chosen from the stored value of
            // each button's field.
            SetInputButton(D, laButton1.Tag.ToString());
            SetInputButton(D, laButton2.Tag.ToString());
            SetInputButton(D, laButton3.Tag.ToString());

            // The designer fixes the tab item size at 105 by 21 with SizeMode Fixed, and the tabs
            // are multiline. At other DPI settings the larger size is used.
            if (ControlsManager.GetInstance().DPI != 96)
            {
                tabControl1.ItemSize = new Size(130, 25);
            }
        }

        /// <summary>
        /// 各データテーブルの初期化をしてから再描画します。
        /// </summary>
        public override void DBReDraw()
        {
            // Each detail table is initialised to its grid's design row count before the grids are
            // bound to it below.
            D.CreateInitDBRows("HSZ9001", rowList1.DesignRowCount);
            D.CreateInitDBRows("HSZ9002", rowList2.DesignRowCount);
            D.CreateInitDBRows("HSZ9003", rowList3.DesignRowCount);
            D.CreateInitDBRows("HSZ9004", rowList4.DesignRowCount);
            D.CreateInitDBRows("HSZ9005", rowList5.DesignRowCount);
            D.CreateInitDBRows("HSZ9006", rowList6.DesignRowCount);
            D.CreateInitDBRows("HSZ9007", rowList7.DesignRowCount);
            D.CreateInitDBRows("HSZ9008", rowList8.DesignRowCount);
            D.CreateInitDBRows("HSZ9009", rowList9.DesignRowCount);
            // Tables from tab 10 on are named with the number appended directly, for example
            // "HSZ90010", with no separator.
            D.CreateInitDBRows("HSZ90010", rowList10.DesignRowCount);
            D.CreateInitDBRows("HSZ90011", rowList11.DesignRowCount);
            D.CreateInitDBRows("HSZ90012", rowList12.DesignRowCount);

            // An empty filter selects every row, and the rows are ordered by VIEWIDX.
            rowList1.meisai.DataRows = D.T.Tables["HSZ9001"].Select("", "VIEWIDX");
            // DataRows is replaced outright on every redraw, so each grid shows exactly the rows
            // its table holds after the padding step above.
            rowList2.meisai.DataRows = D.T.Tables["HSZ9002"].Select("", "VIEWIDX");
            rowList3.meisai.DataRows = D.T.Tables["HSZ9003"].Select("", "VIEWIDX");
            rowList4.meisai.DataRows = D.T.Tables["HSZ9004"].Select("", "VIEWIDX");
            rowList5.meisai.DataRows = D.T.Tables["HSZ9005"].Select("", "VIEWIDX");
            rowList6.meisai.DataRows = D.T.Tables["HSZ9006"].Select("", "VIEWIDX");
            rowList7.meisai.DataRows = D.T.Tables["HSZ9007"].Select("", "VIEWIDX");
            rowList8.meisai.DataRows = D.T.Tables["HSZ9008"].Select("", "VIEWIDX");
            rowList9.meisai.DataRows = D.T.Tables["HSZ9009"].Select("", "VIEWIDX");
            rowList10.meisai.DataRows = D.T.Tables["HSZ90010"].Select("", "VIEWIDX");
            rowList11.meisai.DataRows = D.T.Tables["HSZ90011"].Select("", "VIEWIDX");
            rowList12.meisai.DataRows = D.T.Tables["HSZ90012"].Select("", "VIEWIDX");
        }
        /// <summary>
        /// Adds nothing to the base calculation hook and only forwards e.
        /// </summary>
        public override void FormMDIBase_BeforeCalculate(CalcEventArgs e)
        {
            base.FormMDIBase_BeforeCalculate(e);
        }
        #region tabIndexとEnterキーの挙動を当て込まないとここら辺が必要になってくるので
        /// <summary>
        /// セル移動時の処理
        /// </summary>
        public override void FormMDIBase_MovingCell(MoveEventArgs e_)
        {
            try
            {
                // Forms a chain of hand-written moves across the tabs, starting from
                // HSZ900_T_2_1_1 and ending at HSZ900_T_4_1_1. Tab and Enter move forward, and
                // Shift+Tab and Shift+Enter move back. A grid hands focus to the next tab only
                // from its last column on its last row, and back to the previous tab only from its
                // first column on its first row. The first column is C2 on tabs 1 to 4, 7 and 8,
                // and C1 on the others. Any change to a tab's first or last column must be made
                // both here and in the neighbouring cases.
                switch (e_.FNo)
                {
                    // Start of the chain: from this field, a forward key jumps into the first
                    // grid's first cell, and a backward key is left to the base class.
                    case "HSZ900_T_2_1_1":
                        // Because && binds tighter than ||, either Tab or Return with Shift up
                        // counts as forward. The two halves differ only in the key.
                        if (!e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Tab
                            || (!e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Return))
                        {
                            // The tab is selected before the move so that the target grid's page
                            // is the one showing when focus goes there. The third argument is true
                            // on every forward move and false on every backward one.
                            tabControl1.SelectedIndex = 0;
                            MoveFieldNo(rowList1, "HSZ900_D_1_C2", true);
                            // Setting Handled keeps the base class move at the end of this method
                            // from also running, so the key moves focus only once.
                            e_.Handled = true;
                        }
                        // A Shift key on this field is not handled here and goes to the base
                        // class.
                        break;
                    // On lower rows the backward key is left unhandled, so the base class handles
                    // it.
                    case "HSZ900_D_1_C2":
                        if (GetIsFirstRow())
                        {
                            if (e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Tab
                                || (e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Return))
                            {
                                // No tab is selected because the target is outside the tab
                                // control.
                                MoveFieldNo("HSZ900_T_2_1_1");
                                e_.Handled = true;
                            }
                        }
                        break;
                    // Last column of grid 1. Forward from its final row continues to grid 2's
                    // first column, C2.
                    case "HSZ900_D_1_C10":
                        if (GetIsFinalRow())
                        {
                            if (!e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Tab
                                || (!e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Return))
                            {
                                tabControl1.SelectedIndex = 1;
                                // Example: Tab on the final row's C10 of tab 1 sets SelectedIndex
                                // to 1 and then focuses HSZ900_D_2_C2 in rowList2.
                                MoveFieldNo(rowList2, "HSZ900_D_2_C2", true);
                                e_.Handled = true;
                            }
                        }
                        break;
                    case "HSZ900_D_2_C2":
                        if (GetIsFirstRow())
                        {
                            if (e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Tab
                                || (e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Return))
                            {
                                tabControl1.SelectedIndex = 0;
                                // A backward move lands on the previous grid's last column, C10,
                                // not on its first cell.
                                MoveFieldNo(rowList1, "HSZ900_D_1_C10", false);
                                e_.Handled = true;
                            }
                        }
                        break;
                    // Each forward case has a mirror backward case on the next grid's first
                    // column, so a Tab followed by a Shift+Tab returns to the same cell.
                    case "HSZ900_D_2_C10":
                        if (GetIsFinalRow())
                        {
                            if (!e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Tab
                                || (!e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Return))
                            {
                                tabControl1.SelectedIndex = 2;
                                MoveFieldNo(rowList3, "HSZ900_D_3_C2", true);
                                e_.Handled = true;
                            }
                        }
                        break;
                    case "HSZ900_D_3_C2":
                        if (GetIsFirstRow())
                        {
                            if (e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Tab
                                || (e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Return))
                            {
                                tabControl1.SelectedIndex = 1;
                                MoveFieldNo(rowList2, "HSZ900_D_2_C10", false);
                                e_.Handled = true;
                            }
                        }
                        break;
                    case "HSZ900_D_3_C10":
                        if (GetIsFinalRow())
                        {
                            if (!e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Tab
                                || (!e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Return))
                            {
                                tabControl1.SelectedIndex = 3;
                                MoveFieldNo(rowList4, "HSZ900_D_4_C2", true);
                                e_.Handled = true;
                            }
                        }
                        break;
                    case "HSZ900_D_4_C2":
                        if (GetIsFirstRow())
                        {
                            if (e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Tab
                                || (e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Return))
                            {
                                tabControl1.SelectedIndex = 2;
                                MoveFieldNo(rowList3, "HSZ900_D_3_C10", false);
                                e_.Handled = true;
                            }
                        }
                        break;
                    case "HSZ900_D_4_C10":
                        if (GetIsFinalRow())
                        {
                            if (!e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Tab
                                || (!e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Return))
                            {
                                tabControl1.SelectedIndex = 4;
                                // Tab 5 begins at C1 rather than C2, so its backward case below is
                                // keyed on HSZ900_D_5_C1.
                                MoveFieldNo(rowList5, "HSZ900_D_5_C1", true);
                                e_.Handled = true;
                            }
                        }
                        break;
                    case "HSZ900_D_5_C1":
                        if (GetIsFirstRow())
                        {
                            if (e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Tab
                                || (e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Return))
                            {
                                tabControl1.SelectedIndex = 3;
                                MoveFieldNo(rowList4, "HSZ900_D_4_C10", false);
                                e_.Handled = true;
                            }
                        }
                        break;
                    case "HSZ900_D_5_C10":
                        if (GetIsFinalRow())
                        {
                            if (!e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Tab
                                || (!e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Return))
                            {
                                tabControl1.SelectedIndex = 5;
                                MoveFieldNo(rowList6, "HSZ900_D_6_C1", true);
                                e_.Handled = true;
                            }
                        }
                        break;
                    case "HSZ900_D_6_C1":
                        if (GetIsFirstRow())
                        {
                            if (e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Tab
                                || (e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Return))
                            {
                                tabControl1.SelectedIndex = 4;
                                MoveFieldNo(rowList5, "HSZ900_D_5_C10", false);
                                e_.Handled = true;
                            }
                        }
                        break;
                    case "HSZ900_D_6_C10":
                        if (GetIsFinalRow())
                        {
                            if (!e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Tab
                                || (!e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Return))
                            {
                                tabControl1.SelectedIndex = 6;
                                // Tabs 7 and 8 go back to a C2 first column.
                                MoveFieldNo(rowList7, "HSZ900_D_7_C2", true);
                                e_.Handled = true;
                            }
                        }
                        break;
                    case "HSZ900_D_7_C2":
                        if (GetIsFirstRow())
                        {
                            if (e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Tab
                                || (e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Return))
                            {
                                tabControl1.SelectedIndex = 5;
                                MoveFieldNo(rowList6, "HSZ900_D_6_C10", false);
                                e_.Handled = true;
                            }
                        }
                        break;
                    case "HSZ900_D_7_C10":
                        if (GetIsFinalRow())
                        {
                            if (!e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Tab
                                || (!e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Return))
                            {
                                tabControl1.SelectedIndex = 7;
                                MoveFieldNo(rowList8, "HSZ900_D_8_C2", true);
                                e_.Handled = true;
                            }
                        }
                        break;
                    case "HSZ900_D_8_C2":
                        if (GetIsFirstRow())
                        {
                            if (e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Tab
                                || (e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Return))
                            {
                                tabControl1.SelectedIndex = 6;
                                MoveFieldNo(rowList7, "HSZ900_D_7_C10", false);
                                e_.Handled = true;
                            }
                        }
                        break;
                    case "HSZ900_D_8_C10":
                        if (GetIsFinalRow())
                        {
                            if (!e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Tab
                                || (!e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Return))
                            {
                                tabControl1.SelectedIndex = 8;
                                // From tab 9 on, the first column is C1 again.
                                MoveFieldNo(rowList9, "HSZ900_D_9_C1", true);
                                e_.Handled = true;
                            }
                        }
                        break;
                    case "HSZ900_D_9_C1":
                        if (GetIsFirstRow())
                        {
                            if (e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Tab
                                || (e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Return))
                            {
                                tabControl1.SelectedIndex = 7;
                                MoveFieldNo(rowList8, "HSZ900_D_8_C10", false);
                                e_.Handled = true;
                            }
                        }
                        break;
                    case "HSZ900_D_9_C10":
                        if (GetIsFinalRow())
                        {
                            if (!e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Tab
                                || (!e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Return))
                            {
                                tabControl1.SelectedIndex = 9;
                                MoveFieldNo(rowList10, "HSZ900_D_10_C1", true);
                                e_.Handled = true;
                            }
                        }
                        break;
                    case "HSZ900_D_10_C1":
                        if (GetIsFirstRow())
                        {
                            if (e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Tab
                                || (e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Return))
                            {
                                tabControl1.SelectedIndex = 8;
                                MoveFieldNo(rowList9, "HSZ900_D_9_C10", false);
                                e_.Handled = true;
                            }
                        }
                        break;
                    case "HSZ900_D_10_C10":
                        if (GetIsFinalRow())
                        {
                            if (!e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Tab
                                || (!e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Return))
                            {
                                // SelectedIndex is zero-based, so tab 11 is index 10.
                                tabControl1.SelectedIndex = 10;
                                MoveFieldNo(rowList11, "HSZ900_D_11_C1", true);
                                e_.Handled = true;
                            }
                        }
                        break;
                    case "HSZ900_D_11_C1":
                        if (GetIsFirstRow())
                        {
                            if (e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Tab
                                || (e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Return))
                            {
                                tabControl1.SelectedIndex = 9;
                                MoveFieldNo(rowList10, "HSZ900_D_10_C10", false);
                                e_.Handled = true;
                            }
                        }
                        break;
                    case "HSZ900_D_11_C10":
                        if (GetIsFinalRow())
                        {
                            if (!e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Tab
                                || (!e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Return))
                            {
                                tabControl1.SelectedIndex = 11;
                                // Tab 12's first cell is named through SonotaZaisanFieldNo, the
                                // same field whose choice list SetSonotaZaisanList rebuilds.
                                MoveFieldNo(rowList12, SonotaZaisanFieldNo, true);
                                e_.Handled = true;
                            }
                        }
                        break;
                    // Usable as a case label only because SonotaZaisanFieldNo is a const.
                    case SonotaZaisanFieldNo:
                        // SonotaZaisanFieldNo is HSZ900_D_12_C1, so this is grid 12's first
                        // column.
                        if (GetIsFirstRow())
                        {
                            if (e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Tab
                                || (e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Return))
                            {
                                tabControl1.SelectedIndex = 10;
                                MoveFieldNo(rowList11, "HSZ900_D_11_C10", false);
                                e_.Handled = true;
                            }
                        }
                        break;
                    // Only tab 12's last column leaves the grids. On rows before the final row,
                    // Tab on C10 is left to the base class.
                    case "HSZ900_D_12_C10":
                        if (GetIsFinalRow())
                        {
                            if (!e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Tab
                                || (!e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Return))
                            {
                                // The last tab leaves the tab control and goes on to
                                // HSZ900_T_4_1_1.
                                MoveFieldNo("HSZ900_T_4_1_1");
                                e_.Handled = true;
                            }
                        }
                        break;
                    // No row check is made here, as in the HSZ900_T_2_1_1 case at the other end of
                    // the chain.
                    case "HSZ900_T_4_1_1":
                        if (e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Tab
                            || (e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Return))
                        {
                            tabControl1.SelectedIndex = 11;
                            // A backward move from this field selects the last tab again so that
                            // grid 12 is showing before focus lands on its C10.
                            MoveFieldNo(rowList12, "HSZ900_D_12_C10", false);
                            e_.Handled = true;
                        }
                        break;

                }
            }
            catch { }

            // Any exception in the switch is swallowed and the key counts as unhandled. The base
            // class then does its default move for every key not handled above.
            if (!e_.Handled)
            {
                base.FormMDIBase_MovingCell(e_);
            }
        }
        #endregion

        /// <summary>
        /// Insert, delete, copy and paste are off for the three custom category rows 7 to 9 in
        /// columns 2 to 4. Only IsTop and IsBottom differ: row 7 sets only IsBottom, row 9 sets
        /// only IsTop, and row 8 sets both. Other fields and any exception fall through to the base
        /// behaviour.
        /// </summary>
        protected override RowEditState ChangeRowEditStateEx()
        {
            try
            {
                RowEditState state;
                // A new state is built on each call, so no flag carries over from one field to
                // another.
                state = new RowEditState();
                // IsLength is the only flag turned on for all nine fields. Insert, delete, copy
                // and paste are all off.
                state.IsLength = true;
                state.IsInsert = false;
                state.IsDelete = false;
                state.IsCopy = false;
                state.IsPaste = false;
                // Row 7, 8 and 9 are the _7, _8 and _9 suffixes, the same suffixes the three
                // buttons' tags use.
                switch (GetActiveFldNo())
                {
                    case "HSZ900_T_1_4_7":
                    case "HSZ900_T_1_2_7":
                    case "HSZ900_T_1_3_7":
                        state.IsTop = false;
                        state.IsBottom = true;
                        return state;
                    case "HSZ900_T_1_4_8":
                    case "HSZ900_T_1_2_8":
                    case "HSZ900_T_1_3_8":
                        state.IsTop = true;
                        state.IsBottom = true;
                        return state;
                    case "HSZ900_T_1_4_9":
                    case "HSZ900_T_1_2_9":
                    case "HSZ900_T_1_3_9":
                        state.IsTop = true;
                        state.IsBottom = false;
                        return state;
                }
            }
            catch { }
            // Reached for any other field and after an exception. The state built above is
            // discarded in that case.
            return base.ChangeRowEditStateEx();
        }


        /// <summary>
        /// LCの「その他財産」デフォルトリストの更新を行います
        /// </summary>
        public bool SetSonotaZaisanList(DataManager D_)
        {
            try
            {
                // Nothing is updated unless a choice list is registered for SonotaZaisanFieldNo.
                if (ListManager.isExistList(SonotaZaisanFieldNo, ""))
                {
                    Hand.Fendevio.Lambda.LISTDB.LISTTABLERow tableRow;
                    // The field number is passed as both arguments. The returned row carries the
                    // CAN_ADD flag that is toggled around the write below.
                    tableRow = ListManager.SelectDataRow(SonotaZaisanFieldNo, SonotaZaisanFieldNo);
                    List<string> kindNames;
                    // A new list is filled from SonotaList on each call, so the static fixed list
                    // itself is never changed here.
                    kindNames = new List<string>();
					// 固定項目
                    kindNames.AddRange(SonotaList.ToArray());

					// n行目入力分追加
                    for (int i = 7; i <= 9; i++)
                    {
                        string inputText;
                        // The slots are read straight from D_, so this must run after a dialog has
                        // stored its name for the new name to appear.
                        inputText = D_[string.Format("HSZ900_T_1_2_{0}", i)].S;
                        // IsNullOrEmpty skips null and empty slots alike, while SetInputButton and
                        // ShowInputDialog treat only the empty string as not entered.
                        if (!string.IsNullOrEmpty(inputText))
                        {
                            // Each custom name goes in just before the last entry, so
                            // "その他の財産(上記以外)" stays at the end. The custom names keep their order.
                            // With names A and B the list becomes the six other fixed items, then
                            // A, B, and the catch-all, for 9 entries. Empty slots are skipped.
                            kindNames.Insert(kindNames.Count - 1, inputText);
                        }
                    }
                    
                    string[,] setDefaultListArray;
                    // The array gets two more rows than the list. Rows 0 and 1 stay empty, and
                    // column 1 is always empty. With 9 names it is 11 by 2, and row 2 holds the
                    // first fixed category.
                    setDefaultListArray = new string[kindNames.Count + 2, 2];
                    // Example with 9 names: i runs from 0 to 10. For i = 2 the entry is
                    // kindNames[0], and for i = 10 it is kindNames[8], the catch-all.
                    for (int i = 0; i < setDefaultListArray.GetLength(0); i++)
                    {
                        switch (i)
                        {
                            case 0:
                            case 1:
                                setDefaultListArray[i, 0] = "";
                                break;
                            default:
                                setDefaultListArray[i, 0] = kindNames[i - 2];
                                break;
                        }
                        setDefaultListArray[i, 1] = "";
                    }

                    bool canAdd;
                    canAdd = tableRow.CAN_ADD;
                    // CAN_ADD is raised only for this assignment and then put back to its prior
                    // value.
                    tableRow.CAN_ADD = true;
                    // The whole two-column array becomes the field's list through the L indexer,
                    // keyed by a dummy data row from Utility.
                    D_[SonotaZaisanFieldNo].L[Utility.GetDummyDataRow()] = setDefaultListArray;
                    tableRow.CAN_ADD = canAdd;

                }
            }
            catch { }
            // Always returns true. Any exception from the list update is swallowed, and so is the
            // case where no list exists.
            return true;
        }

        // その他財産の区分を旧名称から新名称に置き換えます
         void ReplaceSonotaZaisanKubun(DataManager D_, string oldValue_, string newValue_)
        {
            DataRow[] sonotaZaisanList;
            // The old name is embedded in a DataTable filter expression, so single quotes are
            // doubled (A'B becomes 'A''B') and a null old name matches empty C1. Only the C1
            // column of tab 12's rows is rewritten, and every row with an exact match is changed.
            sonotaZaisanList = D.T.Tables["HSZ90012"].Select("C1 = '" + (oldValue_ ?? "").Replace("'", "''") + "'", "VIEWIDX");
            foreach (DataRow dr in sonotaZaisanList)
            {
                // BeginEdit and EndEdit wrap the one-column change so that the row commits it as a
                // single edit.
                dr.BeginEdit();
                dr["C1"] = newValue_;
                dr.EndEdit();
            }
        }


        // 未入力だったらボタンの表示を「登録」/「変更」きりかえる。
        public void SetInputButton(DataManager D_, string fNo_)
        {
            // ボタンコントロールを取得
            Hand.Fendevio.Lambda.Controls.laButton button;
            // The button is found by comparing Tags. A field number that belongs to no button
            // leaves every caption unchanged.
            if (laButton1.Tag.ToString() == fNo_)
            {
                button = laButton1;
            }
            else if (laButton2.Tag.ToString() == fNo_)
            {
                button = laButton2;
            }
            else if (laButton3.Tag.ToString() == fNo_)
            {
                button = laButton3;
            }
            else
            {
                return;
            }
            // An empty value shows 登録 and any other value shows 変更.
            if (D_[fNo_].S == "")
            {
                // Only the empty string counts as not entered, so a value made of spaces shows 変更.
                button.Text = "登録";
            }
            else
            {
                button.Text = "変更";
            }
        }
        // 項目入力ダイアログを表示します。必要に応じて「登録」「変更」ダイアログで開きます。
        private void ShowInputDialog(DataManager D_, string fNo_)
        {
            // Only one of the two dialogs is created per call. Both start as null.
            Dialog_HSZ900New newDialog = null;
            Dialog_HSZ900Modify modifyDialog = null;

            DialogResult result;
            string oldSonotaText;
            // isNew is kept so that the steps after the dialog know which dialog ran, even though
            // the field may have changed by then.
            bool isNew;
            // The old name is read before the dialog opens because the dialog may overwrite this
            // field. It is needed afterwards to find the rows that still carry it.
            oldSonotaText = D_[fNo_].S;
            // An empty field opens the registration dialog, and any other value opens the modify
            // dialog. This matches the 登録/変更 caption chosen in SetInputButton.
            isNew = oldSonotaText == "";
            if (isNew)
            {
                newDialog =
                    new Dialog_HSZ900New(D_, fNo_);
                // ShowDialog blocks until the dialog closes. Its result decides every later step
                // except the final focus move.
                result = newDialog.ShowDialog();
                // The dialog is disposed as soon as its result is read. Any new name is read back
                // from D_, not from the dialog object.
                newDialog.Dispose();
			}
			else
			{
			    // The modify dialog gets the same data and field number. The value left in
			    // D_[fNo_] afterwards is taken as the replacement name.
			    modifyDialog =
			        new Dialog_HSZ900Modify(D_, fNo_);
			    result = modifyDialog.ShowDialog();
			    modifyDialog.Dispose();
			}
            if (result == DialogResult.OK)
            {
                // The data is marked modified only when the dialog returns OK.
                this.D.Modified = true;
                // The choice list is rebuilt from the current three fields on both register and
                // rename, so the new name appears as an option.
                SetSonotaZaisanList(D_);
                // Existing rows are renamed only on modify. A new registration has no rows using
                // it yet.
                if (!isNew)
                {
                    // Example: renaming slot 7 from A to B rewrites to B every tab-12 row whose C1
                    // is A, after the choice list already offers B.
                    ReplaceSonotaZaisanKubun(
                        D_,
                        oldSonotaText,
                        D_[fNo_].S
                        );
                }
                // This ReDraw runs before the caller's own ReDraw in laButtonCommon_Click, so an
                // OK result redraws twice.
                ReDraw();
            }
		    // The tag has the form "HSZ900_T_1_2_7". Split on '_', index 4 is "7", so focus lands
		    // on "HSZ900_T_1_4_7", the same row in another column. This happens whether the dialog
		    // was confirmed or cancelled.
		    MoveFieldNo(string.Format("HSZ900_T_1_4_{0}", fNo_.Split('_')[4]));
		}

        // その他財産の項目ボタン共通のイベントハンドラ
        private void laButtonCommon_Click(object sender, EventArgs e)
        {
            Hand.Fendevio.Lambda.Controls.laButton senderButton;
            // The cast holds because InitializeComponent wires this handler only to laButton1,
            // laButton2 and laButton3.
            senderButton = (Hand.Fendevio.Lambda.Controls.laButton)sender;
            // The button's Tag holds the field number of its custom category slot.
            ShowInputDialog(D, senderButton.Tag.ToString());
            // The caption is refreshed after the dialog because the slot may have gone from empty
            // to filled. The screen is redrawn even when the dialog was cancelled.
            SetInputButton(D, senderButton.Tag.ToString());
            ReDraw();
        }

        // ボタンコントロールの解放
        private void Table_HSZ900_FormClosed(
            object sender,
            FormClosedEventArgs e)
        {
            // The three category buttons are disposed when the form closes.
            laButton1.Dispose();
            laButton2.Dispose();
            laButton3.Dispose();
        }
        // 背景色の黄色対応
        private void Table_HSZ900_BackColorChanged(object sender, EventArgs e)
        {
            try
            {
                // The designer gives each tab page an explicit LightGray background, so the pages
                // do not follow the form's colour on their own. This copies the form colour onto
                // every page, and any exception is ignored.
                foreach (TabPage page in tabControl1.TabPages)
                {
                    // Only pages whose colour differs are reassigned, so pages that already match
                    // are left alone.
                    if (page.BackColor != this.BackColor)
                    {
                        page.BackColor = this.BackColor;
                    }
                }
            }
            catch
            {
            }
        }


        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合は True、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the three buttons, because they were constructed with
            // this.components. The close handler also disposes them directly.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Table_HSZ900));
            this.row1 = new Hand.Fendevio.Lambda.Controls.Row();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.laTextBox3 = new Hand.Fendevio.Lambda.Controls.laTextBox();
            this.laComboBox2 = new Hand.Fendevio.Lambda.Controls.laComboBox();
            this.laTextBox2 = new Hand.Fendevio.Lambda.Controls.laTextBox();
            this.rowList1 = new Hand.Fendevio.Lambda.Controls.RowList();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.laTextBox5 = new Hand.Fendevio.Lambda.Controls.laTextBox();
            this.laTextBox4 = new Hand.Fendevio.Lambda.Controls.laTextBox();
            this.laComboBox3 = new Hand.Fendevio.Lambda.Controls.laComboBox();
            this.rowList2 = new Hand.Fendevio.Lambda.Controls.RowList();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.laTextBox7 = new Hand.Fendevio.Lambda.Controls.laTextBox();
            this.laComboBox4 = new Hand.Fendevio.Lambda.Controls.laComboBox();
            this.laTextBox6 = new Hand.Fendevio.Lambda.Controls.laTextBox();
            this.rowList3 = new Hand.Fendevio.Lambda.Controls.RowList();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.laTextBox9 = new Hand.Fendevio.Lambda.Controls.laTextBox();
            this.laTextBox8 = new Hand.Fendevio.Lambda.Controls.laTextBox();
            this.laComboBox5 = new Hand.Fendevio.Lambda.Controls.laComboBox();
            this.rowList4 = new Hand.Fendevio.Lambda.Controls.RowList();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.laTextBox10 = new Hand.Fendevio.Lambda.Controls.laTextBox();
            this.laTextBox11 = new Hand.Fendevio.Lambda.Controls.laTextBox();
            this.laComboBox6 = new Hand.Fendevio.Lambda.Controls.laComboBox();
            this.rowList5 = new Hand.Fendevio.Lambda.Controls.RowList();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.laTextBox13 = new Hand.Fendevio.Lambda.Controls.laTextBox();
            this.laTextBox12 = new Hand.Fendevio.Lambda.Controls.laTextBox();
            this.laComboBox7 = new Hand.Fendevio.Lambda.Controls.laComboBox();
            this.rowList6 = new Hand.Fendevio.Lambda.Controls.RowList();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.laTextBox15 = new Hand.Fendevio.Lambda.Controls.laTextBox();
            this.laTextBox14 = new Hand.Fendevio.Lambda.Controls.laTextBox();
            this.laComboBox8 = new Hand.Fendevio.Lambda.Controls.laComboBox();
            this.rowList7 = new Hand.Fendevio.Lambda.Controls.RowList();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.laTextBox17 = new Hand.Fendevio.Lambda.Controls.laTextBox();
            this.laTextBox16 = new Hand.Fendevio.Lambda.Controls.laTextBox();
            this.laComboBox9 = new Hand.Fendevio.Lambda.Controls.laComboBox();
            this.rowList8 = new Hand.Fendevio.Lambda.Controls.RowList();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.laTextBox18 = new Hand.Fendevio.Lambda.Controls.laTextBox();
            this.laTextBox19 = new Hand.Fendevio.Lambda.Controls.laTextBox();
            this.laComboBox10 = new Hand.Fendevio.Lambda.Controls.laComboBox();
            this.rowList9 = new Hand.Fendevio.Lambda.Controls.RowList();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.laTextBox21 = new Hand.Fendevio.Lambda.Controls.laTextBox();
            this.laTextBox20 = new Hand.Fendevio.Lambda.Controls.laTextBox();
            this.laComboBox11 = new Hand.Fendevio.Lambda.Controls.laComboBox();
            this.rowList10 = new Hand.Fendevio.Lambda.Controls.RowList();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.laTextBox23 = new Hand.Fendevio.Lambda.Controls.laTextBox();
            this.laTextBox22 = new Hand.Fendevio.Lambda.Controls.laTextBox();
            this.laComboBox12 = new Hand.Fendevio.Lambda.Controls.laComboBox();
            this.rowList11 = new Hand.Fendevio.Lambda.Controls.RowList();
            this.tabPage12 = new System.Windows.Forms.TabPage();
            this.laTextBox25 = new Hand.Fendevio.Lambda.Controls.laTextBox();
            this.laTextBox24 = new Hand.Fendevio.Lambda.Controls.laTextBox();
            this.laComboBox13 = new Hand.Fendevio.Lambda.Controls.laComboBox();
            this.rowList12 = new Hand.Fendevio.Lambda.Controls.RowList();
            this.laTextBox1 = new Hand.Fendevio.Lambda.Controls.laTextBox();
            this.laComboBox1 = new Hand.Fendevio.Lambda.Controls.laComboBox();
            this.row2 = new Hand.Fendevio.Lambda.Controls.Row();
            this.laTextBox26 = new Hand.Fendevio.Lambda.Controls.laTextBox();
            this.laButton1 = new Hand.Fendevio.Lambda.Controls.laButton(this.components);
            this.laButton2 = new Hand.Fendevio.Lambda.Controls.laButton(this.components);
            this.laButton3 = new Hand.Fendevio.Lambda.Controls.laButton(this.components);
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.tabPage11.SuspendLayout();
            this.tabPage12.SuspendLayout();
            this.SuspendLayout();
            // 
            // row1
            // 
            this.row1.BackColor = System.Drawing.Color.LightGray;
            this.row1.CalcColor = Hand.Fendevio.Lambda.Controls.LaColorIndex.InitialColor;
            this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells"))));
            this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells1"))));
            this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells2"))));
            this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells3"))));
            this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells4"))));
            this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells5"))));
            this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells6"))));
            this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells7"))));
            this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells8"))));
            this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells9"))));
            this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells10"))));
            this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells11"))));
            this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells12"))));
            this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells13"))));
            this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells14"))));
            this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells15"))));
            this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells16"))));
            this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells17"))));
            this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells18"))));
            this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells19"))));
            this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells20"))));
            this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells21"))));
            this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells22"))));
            this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells23"))));
            this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells24"))));
            this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells25"))));
            this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells26"))));
            this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells27"))));
            this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells28"))));
            this.row1.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells29"))));
            this.row1.DataManager = null;
            this.row1.Editor = null;
            this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells"))));
            this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells1"))));
            this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells2"))));
            this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells3"))));
            this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells4"))));
            this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells5"))));
            this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells6"))));
            this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells7"))));
            this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells8"))));
            this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells9"))));
            this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells10"))));
            this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells11"))));
            this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells12"))));
            this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells13"))));
            this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells14"))));
            this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells15"))));
            this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells16"))));
            this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells17"))));
            this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells18"))));
            this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells19"))));
            this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells20"))));
            this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells21"))));
            this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells22"))));
            this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells23"))));
            this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells24"))));
            this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells25"))));
            this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells26"))));
            this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells27"))));
            this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells28"))));
            this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells29"))));
            this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells30"))));
            this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells31"))));
            this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells32"))));
            this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells33"))));
            this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells34"))));
            this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells35"))));
            this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells36"))));
            this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells37"))));
            this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells38"))));
            this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells39"))));
            this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells40"))));
            this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells41"))));
            this.row1.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells42"))));
            this.row1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.row1.IsAtrCalc = false;
            this.row1.IsMoveControl = true;
            this.row1.IsScrollEx = false;
            this.row1.IsStopPaint = false;
            this.row1.Location = new System.Drawing.Point(3, 1);
            this.row1.MDI = null;
            this.row1.MinusCancelFNoList = ((System.Collections.ArrayList)(resources.GetObject("row1.MinusCancelFNoList")));
            this.row1.Name = "row1";
            this.row1.Size = new System.Drawing.Size(718, 540);
            this.row1.TabIndex = 1;
            this.row1.TabStop = false;
            this.row1.Text = "row1";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.tabPage8);
            this.tabControl1.Controls.Add(this.tabPage9);
            this.tabControl1.Controls.Add(this.tabPage10);
            this.tabControl1.Controls.Add(this.tabPage11);
            this.tabControl1.Controls.Add(this.tabPage12);
            this.tabControl1.ItemSize = new System.Drawing.Size(105, 21);
            this.tabControl1.Location = new System.Drawing.Point(3, 539);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(729, 382);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 2;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.LightGray;
            this.tabPage1.Controls.Add(this.laTextBox3);
            this.tabPage1.Controls.Add(this.laComboBox2);
            this.tabPage1.Controls.Add(this.laTextBox2);
            this.tabPage1.Controls.Add(this.rowList1);
            this.tabPage1.Location = new System.Drawing.Point(4, 46);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(721, 332);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "1.土地";
            // 
            // laTextBox3
            // 
            this.laTextBox3.Cell = null;
            this.laTextBox3.CurrentRecordNum = 0;
            this.laTextBox3.DataItem = null;
            this.laTextBox3.IsInput = false;
            this.laTextBox3.Location = new System.Drawing.Point(301, 206);
            this.laTextBox3.Name = "laTextBox3";
            this.laTextBox3.Size = new System.Drawing.Size(100, 20);
            this.laTextBox3.TabIndex = 7;
            // 
            // laComboBox2
            // 
            this.laComboBox2.Cell = null;
            this.laComboBox2.CurrentRecordNum = 0;
            this.laComboBox2.DataItem = null;
            this.laComboBox2.FormattingEnabled = true;
            this.laComboBox2.IsInput = false;
            this.laComboBox2.IsNoChangeBeforeCalc = false;
            this.laComboBox2.Location = new System.Drawing.Point(306, 115);
            this.laComboBox2.Name = "laComboBox2";
            this.laComboBox2.Size = new System.Drawing.Size(121, 21);
            this.laComboBox2.TabIndex = 4;
            // 
            // laTextBox2
            // 
            this.laTextBox2.Cell = null;
            this.laTextBox2.CurrentRecordNum = 0;
            this.laTextBox2.DataItem = null;
            this.laTextBox2.IsInput = false;
            this.laTextBox2.Location = new System.Drawing.Point(421, 164);
            this.laTextBox2.Name = "laTextBox2";
            this.laTextBox2.Size = new System.Drawing.Size(100, 20);
            this.laTextBox2.TabIndex = 3;
            // 
            // rowList1
            // 
            this.rowList1.AlternatingRowColor = System.Drawing.Color.White;
            this.rowList1.BackColor = System.Drawing.SystemColors.HotTrack;
            this.rowList1.ColumnCursorHeight = 0;
            this.rowList1.CurrentRowNum = 0;
            this.rowList1.DataRows = null;
            this.rowList1.DesignRowCount = 6;
            this.rowList1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rowList1.FooterCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.FooterCells"))));
            this.rowList1.FooterFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.FooterFixedCells"))));
            this.rowList1.FooterHeight = 21;
            this.rowList1.FooterWidth = 539;
            this.rowList1.GridType = Hand.Fendevio.Lambda.Controls.MeisaiType.MoputeMultiRow;
            this.rowList1.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.HeaderFixedCells"))));
            this.rowList1.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.HeaderFixedCells1"))));
            this.rowList1.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.HeaderFixedCells2"))));
            this.rowList1.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.HeaderFixedCells3"))));
            this.rowList1.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.HeaderFixedCells4"))));
            this.rowList1.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.HeaderFixedCells5"))));
            this.rowList1.HeaderHeight = 61;
            this.rowList1.HeaderWidth = 539;
            this.rowList1.Location = new System.Drawing.Point(3, 1);
            this.rowList1.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells"))));
            this.rowList1.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells1"))));
            this.rowList1.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells2"))));
            this.rowList1.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells3"))));
            this.rowList1.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells4"))));
            this.rowList1.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells5"))));
            this.rowList1.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells6"))));
            this.rowList1.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells7"))));
            this.rowList1.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells8"))));
            this.rowList1.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells"))));
            this.rowList1.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells1"))));
            this.rowList1.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells2"))));
            this.rowList1.Name = "rowList1";
            this.rowList1.RowCursorWidth = 0;
            this.rowList1.ShowColumnCursor = false;
            this.rowList1.ShowRowCursor = false;
            this.rowList1.Size = new System.Drawing.Size(539, 282);
            this.rowList1.TabIndex = 20;
            this.rowList1.Text = "rowList1";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.LightGray;
            this.tabPage2.Controls.Add(this.laTextBox5);
            this.tabPage2.Controls.Add(this.laTextBox4);
            this.tabPage2.Controls.Add(this.laComboBox3);
            this.tabPage2.Controls.Add(this.rowList2);
            this.tabPage2.Location = new System.Drawing.Point(4, 46);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(721, 332);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "2.建物";
            // 
            // laTextBox5
            // 
            this.laTextBox5.Cell = null;
            this.laTextBox5.CurrentRecordNum = 0;
            this.laTextBox5.DataItem = null;
            this.laTextBox5.IsInput = false;
            this.laTextBox5.Location = new System.Drawing.Point(172, 213);
            this.laTextBox5.Name = "laTextBox5";
            this.laTextBox5.Size = new System.Drawing.Size(100, 20);
            this.laTextBox5.TabIndex = 18;
            // 
            // laTextBox4
            // 
            this.laTextBox4.Cell = null;
            this.laTextBox4.CurrentRecordNum = 0;
            this.laTextBox4.DataItem = null;
            this.laTextBox4.IsInput = false;
            this.laTextBox4.Location = new System.Drawing.Point(20, 136);
            this.laTextBox4.Name = "laTextBox4";
            this.laTextBox4.Size = new System.Drawing.Size(100, 20);
            this.laTextBox4.TabIndex = 17;
            // 
            // laComboBox3
            // 
            this.laComboBox3.Cell = null;
            this.laComboBox3.CurrentRecordNum = 0;
            this.laComboBox3.DataItem = null;
            this.laComboBox3.FormattingEnabled = true;
            this.laComboBox3.IsInput = false;
            this.laComboBox3.IsNoChangeBeforeCalc = false;
            this.laComboBox3.Location = new System.Drawing.Point(59, 97);
            this.laComboBox3.Name = "laComboBox3";
            this.laComboBox3.Size = new System.Drawing.Size(121, 21);
            this.laComboBox3.TabIndex = 16;
            // 
            // rowList2
            // 
            this.rowList2.AlternatingRowColor = System.Drawing.Color.White;
            this.rowList2.BackColor = System.Drawing.SystemColors.HotTrack;
            this.rowList2.ColumnCursorHeight = 0;
            this.rowList2.CurrentRowNum = 0;
            this.rowList2.DataRows = null;
            this.rowList2.DesignRowCount = 6;
            this.rowList2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rowList2.FooterCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList2.FooterCells"))));
            this.rowList2.FooterFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList2.FooterFixedCells"))));
            this.rowList2.FooterHeight = 21;
            this.rowList2.FooterWidth = 539;
            this.rowList2.GridType = Hand.Fendevio.Lambda.Controls.MeisaiType.MoputeMultiRow;
            this.rowList2.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList2.HeaderFixedCells"))));
            this.rowList2.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList2.HeaderFixedCells1"))));
            this.rowList2.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList2.HeaderFixedCells2"))));
            this.rowList2.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList2.HeaderFixedCells3"))));
            this.rowList2.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList2.HeaderFixedCells4"))));
            this.rowList2.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList2.HeaderFixedCells5"))));
            this.rowList2.HeaderHeight = 61;
            this.rowList2.HeaderWidth = 539;
            this.rowList2.Location = new System.Drawing.Point(3, 1);
            this.rowList2.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList2.MeisaiCells"))));
            this.rowList2.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList2.MeisaiCells1"))));
            this.rowList2.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList2.MeisaiCells2"))));
            this.rowList2.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList2.MeisaiCells3"))));
            this.rowList2.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList2.MeisaiCells4"))));
            this.rowList2.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList2.MeisaiCells5"))));
            this.rowList2.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList2.MeisaiCells6"))));
            this.rowList2.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList2.MeisaiCells7"))));
            this.rowList2.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList2.MeisaiCells8"))));
            this.rowList2.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList2.MeisaiFixedCells"))));
            this.rowList2.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList2.MeisaiFixedCells1"))));
            this.rowList2.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList2.MeisaiFixedCells2"))));
            this.rowList2.Name = "rowList2";
            this.rowList2.RowCursorWidth = 0;
            this.rowList2.ShowColumnCursor = false;
            this.rowList2.ShowRowCursor = false;
            this.rowList2.Size = new System.Drawing.Size(539, 282);
            this.rowList2.TabIndex = 19;
            this.rowList2.Text = "rowList2";
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.LightGray;
            this.tabPage3.Controls.Add(this.laTextBox7);
            this.tabPage3.Controls.Add(this.laComboBox4);
            this.tabPage3.Controls.Add(this.laTextBox6);
            this.tabPage3.Controls.Add(this.rowList3);
            this.tabPage3.Location = new System.Drawing.Point(4, 46);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(721, 332);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "3.山林";
            // 
            // laTextBox7
            // 
            this.laTextBox7.Cell = null;
            this.laTextBox7.CurrentRecordNum = 0;
            this.laTextBox7.DataItem = null;
            this.laTextBox7.IsInput = false;
            this.laTextBox7.Location = new System.Drawing.Point(500, 159);
            this.laTextBox7.Name = "laTextBox7";
            this.laTextBox7.Size = new System.Drawing.Size(100, 20);
            this.laTextBox7.TabIndex = 16;
            // 
            // laComboBox4
            // 
            this.laComboBox4.Cell = null;
            this.laComboBox4.CurrentRecordNum = 0;
            this.laComboBox4.DataItem = null;
            this.laComboBox4.FormattingEnabled = true;
            this.laComboBox4.IsInput = false;
            this.laComboBox4.IsNoChangeBeforeCalc = false;
            this.laComboBox4.Location = new System.Drawing.Point(454, 80);
            this.laComboBox4.Name = "laComboBox4";
            this.laComboBox4.Size = new System.Drawing.Size(121, 21);
            this.laComboBox4.TabIndex = 15;
            // 
            // laTextBox6
            // 
            this.laTextBox6.Cell = null;
            this.laTextBox6.CurrentRecordNum = 0;
            this.laTextBox6.DataItem = null;
            this.laTextBox6.IsInput = false;
            this.laTextBox6.Location = new System.Drawing.Point(299, 117);
            this.laTextBox6.Name = "laTextBox6";
            this.laTextBox6.Size = new System.Drawing.Size(100, 20);
            this.laTextBox6.TabIndex = 14;
            // 
            // rowList3
            // 
            this.rowList3.AlternatingRowColor = System.Drawing.Color.White;
            this.rowList3.BackColor = System.Drawing.SystemColors.HotTrack;
            this.rowList3.ColumnCursorHeight = 0;
            this.rowList3.CurrentRowNum = 0;
            this.rowList3.DataRows = null;
            this.rowList3.DesignRowCount = 6;
            this.rowList3.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rowList3.FooterCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList3.FooterCells"))));
            this.rowList3.FooterFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList3.FooterFixedCells"))));
            this.rowList3.FooterHeight = 21;
            this.rowList3.FooterWidth = 539;
            this.rowList3.GridType = Hand.Fendevio.Lambda.Controls.MeisaiType.MoputeMultiRow;
            this.rowList3.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList3.HeaderFixedCells"))));
            this.rowList3.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList3.HeaderFixedCells1"))));
            this.rowList3.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList3.HeaderFixedCells2"))));
            this.rowList3.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList3.HeaderFixedCells3"))));
            this.rowList3.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList3.HeaderFixedCells4"))));
            this.rowList3.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList3.HeaderFixedCells5"))));
            this.rowList3.HeaderHeight = 61;
            this.rowList3.HeaderWidth = 539;
            this.rowList3.Location = new System.Drawing.Point(3, 1);
            this.rowList3.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList3.MeisaiCells"))));
            this.rowList3.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList3.MeisaiCells1"))));
            this.rowList3.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList3.MeisaiCells2"))));
            this.rowList3.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList3.MeisaiCells3"))));
            this.rowList3.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList3.MeisaiCells4"))));
            this.rowList3.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList3.MeisaiCells5"))));
            this.rowList3.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList3.MeisaiCells6"))));
            this.rowList3.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList3.MeisaiCells7"))));
            this.rowList3.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList3.MeisaiFixedCells"))));
            this.rowList3.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList3.MeisaiFixedCells1"))));
            this.rowList3.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList3.MeisaiFixedCells2"))));
            this.rowList3.Name = "rowList3";
            this.rowList3.RowCursorWidth = 0;
            this.rowList3.ShowColumnCursor = false;
            this.rowList3.ShowRowCursor = false;
            this.rowList3.Size = new System.Drawing.Size(539, 282);
            this.rowList3.TabIndex = 20;
            this.rowList3.Text = "rowList3";
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.LightGray;
            this.tabPage4.Controls.Add(this.laTextBox9);
            this.tabPage4.Controls.Add(this.laTextBox8);
            this.tabPage4.Controls.Add(this.laComboBox5);
            this.tabPage4.Controls.Add(this.rowList4);
            this.tabPage4.Location = new System.Drawing.Point(4, 46);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(721, 332);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "4.現金";
            // 
            // laTextBox9
            // 
            this.laTextBox9.Cell = null;
            this.laTextBox9.CurrentRecordNum = 0;
            this.laTextBox9.DataItem = null;
            this.laTextBox9.IsInput = false;
            this.laTextBox9.Location = new System.Drawing.Point(459, 176);
            this.laTextBox9.Name = "laTextBox9";
            this.laTextBox9.Size = new System.Drawing.Size(100, 20);
            this.laTextBox9.TabIndex = 24;
            // 
            // laTextBox8
            // 
            this.laTextBox8.Cell = null;
            this.laTextBox8.CurrentRecordNum = 0;
            this.laTextBox8.DataItem = null;
            this.laTextBox8.IsInput = false;
            this.laTextBox8.Location = new System.Drawing.Point(459, 121);
            this.laTextBox8.Name = "laTextBox8";
            this.laTextBox8.Size = new System.Drawing.Size(100, 20);
            this.laTextBox8.TabIndex = 23;
            // 
            // laComboBox5
            // 
            this.laComboBox5.Cell = null;
            this.laComboBox5.CurrentRecordNum = 0;
            this.laComboBox5.DataItem = null;
            this.laComboBox5.FormattingEnabled = true;
            this.laComboBox5.IsInput = false;
            this.laComboBox5.IsNoChangeBeforeCalc = false;
            this.laComboBox5.Location = new System.Drawing.Point(436, 37);
            this.laComboBox5.Name = "laComboBox5";
            this.laComboBox5.Size = new System.Drawing.Size(121, 21);
            this.laComboBox5.TabIndex = 22;
            // 
            // rowList4
            // 
            this.rowList4.AlternatingRowColor = System.Drawing.Color.White;
            this.rowList4.BackColor = System.Drawing.SystemColors.HotTrack;
            this.rowList4.ColumnCursorHeight = 0;
            this.rowList4.CurrentRowNum = 0;
            this.rowList4.DataRows = null;
            this.rowList4.DesignRowCount = 6;
            this.rowList4.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rowList4.FooterCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4.FooterCells"))));
            this.rowList4.FooterFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4.FooterFixedCells"))));
            this.rowList4.FooterHeight = 21;
            this.rowList4.FooterWidth = 539;
            this.rowList4.GridType = Hand.Fendevio.Lambda.Controls.MeisaiType.MoputeMultiRow;
            this.rowList4.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4.HeaderFixedCells"))));
            this.rowList4.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4.HeaderFixedCells1"))));
            this.rowList4.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4.HeaderFixedCells2"))));
            this.rowList4.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4.HeaderFixedCells3"))));
            this.rowList4.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4.HeaderFixedCells4"))));
            this.rowList4.HeaderHeight = 61;
            this.rowList4.HeaderWidth = 539;
            this.rowList4.Location = new System.Drawing.Point(3, 1);
            this.rowList4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4.MeisaiCells"))));
            this.rowList4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4.MeisaiCells1"))));
            this.rowList4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4.MeisaiCells2"))));
            this.rowList4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4.MeisaiCells3"))));
            this.rowList4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4.MeisaiCells4"))));
            this.rowList4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4.MeisaiCells5"))));
            this.rowList4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4.MeisaiFixedCells"))));
            this.rowList4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4.MeisaiFixedCells1"))));
            this.rowList4.Name = "rowList4";
            this.rowList4.RowCursorWidth = 0;
            this.rowList4.ShowColumnCursor = false;
            this.rowList4.ShowRowCursor = false;
            this.rowList4.Size = new System.Drawing.Size(539, 282);
            this.rowList4.TabIndex = 21;
            this.rowList4.Text = "rowList4";
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = System.Drawing.Color.LightGray;
            this.tabPage5.Controls.Add(this.laTextBox10);
            this.tabPage5.Controls.Add(this.laTextBox11);
            this.tabPage5.Controls.Add(this.laComboBox6);
            this.tabPage5.Controls.Add(this.rowList5);
            this.tabPage5.Location = new System.Drawing.Point(4, 46);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(721, 332);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "5.預貯金";
            // 
            // laTextBox10
            // 
            this.laTextBox10.Cell = null;
            this.laTextBox10.CurrentRecordNum = 0;
            this.laTextBox10.DataItem = null;
            this.laTextBox10.IsInput = false;
            this.laTextBox10.Location = new System.Drawing.Point(563, 230);
            this.laTextBox10.Name = "laTextBox10";
            this.laTextBox10.Size = new System.Drawing.Size(100, 20);
            this.laTextBox10.TabIndex = 6;
            // 
            // laTextBox11
            // 
            this.laTextBox11.Cell = null;
            this.laTextBox11.CurrentRecordNum = 0;
            this.laTextBox11.DataItem = null;
            this.laTextBox11.IsInput = false;
            this.laTextBox11.Location = new System.Drawing.Point(375, 185);
            this.laTextBox11.Name = "laTextBox11";
            this.laTextBox11.Size = new System.Drawing.Size(100, 20);
            this.laTextBox11.TabIndex = 5;
            // 
            // laComboBox6
            // 
            this.laComboBox6.Cell = null;
            this.laComboBox6.CurrentRecordNum = 0;
            this.laComboBox6.DataItem = null;
            this.laComboBox6.FormattingEnabled = true;
            this.laComboBox6.IsInput = false;
            this.laComboBox6.IsNoChangeBeforeCalc = false;
            this.laComboBox6.Location = new System.Drawing.Point(473, 133);
            this.laComboBox6.Name = "laComboBox6";
            this.laComboBox6.Size = new System.Drawing.Size(121, 21);
            this.laComboBox6.TabIndex = 4;
            // 
            // rowList5
            // 
            this.rowList5.AlternatingRowColor = System.Drawing.Color.White;
            this.rowList5.BackColor = System.Drawing.SystemColors.HotTrack;
            this.rowList5.ColumnCursorHeight = 0;
            this.rowList5.CurrentRowNum = 0;
            this.rowList5.DataRows = null;
            this.rowList5.DesignRowCount = 6;
            this.rowList5.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rowList5.FooterCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList5.FooterCells"))));
            this.rowList5.FooterFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5.FooterFixedCells"))));
            this.rowList5.FooterHeight = 21;
            this.rowList5.FooterWidth = 650;
            this.rowList5.GridType = Hand.Fendevio.Lambda.Controls.MeisaiType.MoputeMultiRow;
            this.rowList5.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5.HeaderFixedCells"))));
            this.rowList5.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5.HeaderFixedCells1"))));
            this.rowList5.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5.HeaderFixedCells2"))));
            this.rowList5.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5.HeaderFixedCells3"))));
            this.rowList5.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5.HeaderFixedCells4"))));
            this.rowList5.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5.HeaderFixedCells5"))));
            this.rowList5.HeaderHeight = 61;
            this.rowList5.HeaderWidth = 650;
            this.rowList5.Location = new System.Drawing.Point(3, 1);
            this.rowList5.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList5.MeisaiCells"))));
            this.rowList5.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList5.MeisaiCells1"))));
            this.rowList5.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList5.MeisaiCells2"))));
            this.rowList5.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList5.MeisaiCells3"))));
            this.rowList5.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList5.MeisaiCells4"))));
            this.rowList5.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList5.MeisaiCells5"))));
            this.rowList5.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList5.MeisaiCells6"))));
            this.rowList5.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5.MeisaiFixedCells"))));
            this.rowList5.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5.MeisaiFixedCells1"))));
            this.rowList5.Name = "rowList5";
            this.rowList5.RowCursorWidth = 0;
            this.rowList5.ShowColumnCursor = false;
            this.rowList5.ShowRowCursor = false;
            this.rowList5.Size = new System.Drawing.Size(650, 282);
            this.rowList5.TabIndex = 22;
            this.rowList5.Text = "rowList5";
            // 
            // tabPage6
            // 
            this.tabPage6.BackColor = System.Drawing.Color.LightGray;
            this.tabPage6.Controls.Add(this.laTextBox13);
            this.tabPage6.Controls.Add(this.laTextBox12);
            this.tabPage6.Controls.Add(this.laComboBox7);
            this.tabPage6.Controls.Add(this.rowList6);
            this.tabPage6.Location = new System.Drawing.Point(4, 46);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(721, 332);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "6.有価証券";
            // 
            // laTextBox13
            // 
            this.laTextBox13.Cell = null;
            this.laTextBox13.CurrentRecordNum = 0;
            this.laTextBox13.DataItem = null;
            this.laTextBox13.IsInput = false;
            this.laTextBox13.Location = new System.Drawing.Point(298, 176);
            this.laTextBox13.Name = "laTextBox13";
            this.laTextBox13.Size = new System.Drawing.Size(100, 20);
            this.laTextBox13.TabIndex = 26;
            // 
            // laTextBox12
            // 
            this.laTextBox12.Cell = null;
            this.laTextBox12.CurrentRecordNum = 0;
            this.laTextBox12.DataItem = null;
            this.laTextBox12.IsInput = false;
            this.laTextBox12.Location = new System.Drawing.Point(298, 140);
            this.laTextBox12.Name = "laTextBox12";
            this.laTextBox12.Size = new System.Drawing.Size(100, 20);
            this.laTextBox12.TabIndex = 25;
            // 
            // laComboBox7
            // 
            this.laComboBox7.Cell = null;
            this.laComboBox7.CurrentRecordNum = 0;
            this.laComboBox7.DataItem = null;
            this.laComboBox7.FormattingEnabled = true;
            this.laComboBox7.IsInput = false;
            this.laComboBox7.IsNoChangeBeforeCalc = false;
            this.laComboBox7.Location = new System.Drawing.Point(298, 97);
            this.laComboBox7.Name = "laComboBox7";
            this.laComboBox7.Size = new System.Drawing.Size(121, 21);
            this.laComboBox7.TabIndex = 24;
            // 
            // rowList6
            // 
            this.rowList6.AlternatingRowColor = System.Drawing.Color.White;
            this.rowList6.BackColor = System.Drawing.SystemColors.HotTrack;
            this.rowList6.ColumnCursorHeight = 0;
            this.rowList6.CurrentRowNum = 0;
            this.rowList6.DataRows = null;
            this.rowList6.DesignRowCount = 6;
            this.rowList6.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rowList6.FooterCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList6.FooterCells"))));
            this.rowList6.FooterFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.FooterFixedCells"))));
            this.rowList6.FooterHeight = 21;
            this.rowList6.FooterWidth = 650;
            this.rowList6.GridType = Hand.Fendevio.Lambda.Controls.MeisaiType.MoputeMultiRow;
            this.rowList6.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.HeaderFixedCells"))));
            this.rowList6.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.HeaderFixedCells1"))));
            this.rowList6.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.HeaderFixedCells2"))));
            this.rowList6.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.HeaderFixedCells3"))));
            this.rowList6.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.HeaderFixedCells4"))));
            this.rowList6.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.HeaderFixedCells5"))));
            this.rowList6.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.HeaderFixedCells6"))));
            this.rowList6.HeaderHeight = 61;
            this.rowList6.HeaderWidth = 650;
            this.rowList6.Location = new System.Drawing.Point(3, 1);
            this.rowList6.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList6.MeisaiCells"))));
            this.rowList6.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList6.MeisaiCells1"))));
            this.rowList6.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList6.MeisaiCells2"))));
            this.rowList6.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList6.MeisaiCells3"))));
            this.rowList6.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList6.MeisaiCells4"))));
            this.rowList6.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList6.MeisaiCells5"))));
            this.rowList6.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList6.MeisaiCells6"))));
            this.rowList6.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList6.MeisaiCells7"))));
            this.rowList6.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList6.MeisaiCells8"))));
            this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells"))));
            this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells1"))));
            this.rowList6.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList6.MeisaiFixedCells2"))));
            this.rowList6.Name = "rowList6";
            this.rowList6.RowCursorWidth = 0;
            this.rowList6.ShowColumnCursor = false;
            this.rowList6.ShowRowCursor = false;
            this.rowList6.Size = new System.Drawing.Size(650, 282);
            this.rowList6.TabIndex = 23;
            this.rowList6.Text = "rowList6";
            // 
            // tabPage7
            // 
            this.tabPage7.BackColor = System.Drawing.Color.LightGray;
            this.tabPage7.Controls.Add(this.laTextBox15);
            this.tabPage7.Controls.Add(this.laTextBox14);
            this.tabPage7.Controls.Add(this.laComboBox8);
            this.tabPage7.Controls.Add(this.rowList7);
            this.tabPage7.Location = new System.Drawing.Point(4, 46);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(721, 332);
            this.tabPage7.TabIndex = 6;
            this.tabPage7.Text = "7.貸付金";
            // 
            // laTextBox15
            // 
            this.laTextBox15.Cell = null;
            this.laTextBox15.CurrentRecordNum = 0;
            this.laTextBox15.DataItem = null;
            this.laTextBox15.IsInput = false;
            this.laTextBox15.Location = new System.Drawing.Point(224, 175);
            this.laTextBox15.Name = "laTextBox15";
            this.laTextBox15.Size = new System.Drawing.Size(100, 20);
            this.laTextBox15.TabIndex = 27;
            // 
            // laTextBox14
            // 
            this.laTextBox14.Cell = null;
            this.laTextBox14.CurrentRecordNum = 0;
            this.laTextBox14.DataItem = null;
            this.laTextBox14.IsInput = false;
            this.laTextBox14.Location = new System.Drawing.Point(224, 119);
            this.laTextBox14.Name = "laTextBox14";
            this.laTextBox14.Size = new System.Drawing.Size(100, 20);
            this.laTextBox14.TabIndex = 26;
            // 
            // laComboBox8
            // 
            this.laComboBox8.Cell = null;
            this.laComboBox8.CurrentRecordNum = 0;
            this.laComboBox8.DataItem = null;
            this.laComboBox8.FormattingEnabled = true;
            this.laComboBox8.IsInput = false;
            this.laComboBox8.IsNoChangeBeforeCalc = false;
            this.laComboBox8.Location = new System.Drawing.Point(224, 75);
            this.laComboBox8.Name = "laComboBox8";
            this.laComboBox8.Size = new System.Drawing.Size(121, 21);
            this.laComboBox8.TabIndex = 25;
            // 
            // rowList7
            // 
            this.rowList7.AlternatingRowColor = System.Drawing.Color.White;
            this.rowList7.BackColor = System.Drawing.SystemColors.HotTrack;
            this.rowList7.ColumnCursorHeight = 0;
            this.rowList7.CurrentRowNum = 0;
            this.rowList7.DataRows = null;
            this.rowList7.DesignRowCount = 6;
            this.rowList7.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rowList7.FooterCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.FooterCells"))));
            this.rowList7.FooterFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.FooterFixedCells"))));
            this.rowList7.FooterHeight = 21;
            this.rowList7.FooterWidth = 522;
            this.rowList7.GridType = Hand.Fendevio.Lambda.Controls.MeisaiType.MoputeMultiRow;
            this.rowList7.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.HeaderFixedCells"))));
            this.rowList7.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.HeaderFixedCells1"))));
            this.rowList7.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.HeaderFixedCells2"))));
            this.rowList7.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.HeaderFixedCells3"))));
            this.rowList7.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.HeaderFixedCells4"))));
            this.rowList7.HeaderHeight = 61;
            this.rowList7.HeaderWidth = 522;
            this.rowList7.Location = new System.Drawing.Point(3, 1);
            this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells"))));
            this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells1"))));
            this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells2"))));
            this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells3"))));
            this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells4"))));
            this.rowList7.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList7.MeisaiCells5"))));
            this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells"))));
            this.rowList7.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList7.MeisaiFixedCells1"))));
            this.rowList7.Name = "rowList7";
            this.rowList7.RowCursorWidth = 0;
            this.rowList7.ShowColumnCursor = false;
            this.rowList7.ShowRowCursor = false;
            this.rowList7.Size = new System.Drawing.Size(522, 282);
            this.rowList7.TabIndex = 24;
            this.rowList7.Text = "rowList7";
            // 
            // tabPage8
            // 
            this.tabPage8.BackColor = System.Drawing.Color.LightGray;
            this.tabPage8.Controls.Add(this.laTextBox17);
            this.tabPage8.Controls.Add(this.laTextBox16);
            this.tabPage8.Controls.Add(this.laComboBox9);
            this.tabPage8.Controls.Add(this.rowList8);
            this.tabPage8.Location = new System.Drawing.Point(4, 46);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.Size = new System.Drawing.Size(721, 332);
            this.tabPage8.TabIndex = 7;
            this.tabPage8.Text = "8.未収入金";
            // 
            // laTextBox17
            // 
            this.laTextBox17.Cell = null;
            this.laTextBox17.CurrentRecordNum = 0;
            this.laTextBox17.DataItem = null;
            this.laTextBox17.IsInput = false;
            this.laTextBox17.Location = new System.Drawing.Point(196, 169);
            this.laTextBox17.Name = "laTextBox17";
            this.laTextBox17.Size = new System.Drawing.Size(100, 20);
            this.laTextBox17.TabIndex = 28;
            // 
            // laTextBox16
            // 
            this.laTextBox16.Cell = null;
            this.laTextBox16.CurrentRecordNum = 0;
            this.laTextBox16.DataItem = null;
            this.laTextBox16.IsInput = false;
            this.laTextBox16.Location = new System.Drawing.Point(196, 115);
            this.laTextBox16.Name = "laTextBox16";
            this.laTextBox16.Size = new System.Drawing.Size(100, 20);
            this.laTextBox16.TabIndex = 27;
            // 
            // laComboBox9
            // 
            this.laComboBox9.Cell = null;
            this.laComboBox9.CurrentRecordNum = 0;
            this.laComboBox9.DataItem = null;
            this.laComboBox9.FormattingEnabled = true;
            this.laComboBox9.IsInput = false;
            this.laComboBox9.IsNoChangeBeforeCalc = false;
            this.laComboBox9.Location = new System.Drawing.Point(196, 75);
            this.laComboBox9.Name = "laComboBox9";
            this.laComboBox9.Size = new System.Drawing.Size(121, 21);
            this.laComboBox9.TabIndex = 26;
            // 
            // rowList8
            // 
            this.rowList8.AlternatingRowColor = System.Drawing.Color.White;
            this.rowList8.BackColor = System.Drawing.SystemColors.HotTrack;
            this.rowList8.ColumnCursorHeight = 0;
            this.rowList8.CurrentRowNum = 0;
            this.rowList8.DataRows = null;
            this.rowList8.DesignRowCount = 6;
            this.rowList8.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rowList8.FooterCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList8.FooterCells"))));
            this.rowList8.FooterFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList8.FooterFixedCells"))));
            this.rowList8.FooterHeight = 21;
            this.rowList8.FooterWidth = 522;
            this.rowList8.GridType = Hand.Fendevio.Lambda.Controls.MeisaiType.MoputeMultiRow;
            this.rowList8.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList8.HeaderFixedCells"))));
            this.rowList8.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList8.HeaderFixedCells1"))));
            this.rowList8.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList8.HeaderFixedCells2"))));
            this.rowList8.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList8.HeaderFixedCells3"))));
            this.rowList8.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList8.HeaderFixedCells4"))));
            this.rowList8.HeaderHeight = 61;
            this.rowList8.HeaderWidth = 522;
            this.rowList8.Location = new System.Drawing.Point(3, 1);
            this.rowList8.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList8.MeisaiCells"))));
            this.rowList8.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList8.MeisaiCells1"))));
            this.rowList8.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList8.MeisaiCells2"))));
            this.rowList8.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList8.MeisaiCells3"))));
            this.rowList8.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList8.MeisaiCells4"))));
            this.rowList8.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList8.MeisaiCells5"))));
            this.rowList8.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList8.MeisaiFixedCells"))));
            this.rowList8.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList8.MeisaiFixedCells1"))));
            this.rowList8.Name = "rowList8";
            this.rowList8.RowCursorWidth = 0;
            this.rowList8.ShowColumnCursor = false;
            this.rowList8.ShowRowCursor = false;
            this.rowList8.Size = new System.Drawing.Size(522, 282);
            this.rowList8.TabIndex = 25;
            this.rowList8.Text = "rowList8";
            // 
            // tabPage9
            // 
            this.tabPage9.BackColor = System.Drawing.Color.LightGray;
            this.tabPage9.Controls.Add(this.laTextBox18);
            this.tabPage9.Controls.Add(this.laTextBox19);
            this.tabPage9.Controls.Add(this.laComboBox10);
            this.tabPage9.Controls.Add(this.rowList9);
            this.tabPage9.Location = new System.Drawing.Point(4, 46);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage9.Size = new System.Drawing.Size(721, 332);
            this.tabPage9.TabIndex = 8;
            this.tabPage9.Text = "9.書画骨とう";
            // 
            // laTextBox18
            // 
            this.laTextBox18.Cell = null;
            this.laTextBox18.CurrentRecordNum = 0;
            this.laTextBox18.DataItem = null;
            this.laTextBox18.IsInput = false;
            this.laTextBox18.Location = new System.Drawing.Point(438, 209);
            this.laTextBox18.Name = "laTextBox18";
            this.laTextBox18.Size = new System.Drawing.Size(100, 20);
            this.laTextBox18.TabIndex = 6;
            // 
            // laTextBox19
            // 
            this.laTextBox19.Cell = null;
            this.laTextBox19.CurrentRecordNum = 0;
            this.laTextBox19.DataItem = null;
            this.laTextBox19.IsInput = false;
            this.laTextBox19.Location = new System.Drawing.Point(228, 126);
            this.laTextBox19.Name = "laTextBox19";
            this.laTextBox19.Size = new System.Drawing.Size(100, 20);
            this.laTextBox19.TabIndex = 5;
            // 
            // laComboBox10
            // 
            this.laComboBox10.Cell = null;
            this.laComboBox10.CurrentRecordNum = 0;
            this.laComboBox10.DataItem = null;
            this.laComboBox10.FormattingEnabled = true;
            this.laComboBox10.IsInput = false;
            this.laComboBox10.IsNoChangeBeforeCalc = false;
            this.laComboBox10.Location = new System.Drawing.Point(398, 260);
            this.laComboBox10.Name = "laComboBox10";
            this.laComboBox10.Size = new System.Drawing.Size(121, 21);
            this.laComboBox10.TabIndex = 4;
            // 
            // rowList9
            // 
            this.rowList9.AlternatingRowColor = System.Drawing.Color.White;
            this.rowList9.BackColor = System.Drawing.SystemColors.HotTrack;
            this.rowList9.ColumnCursorHeight = 0;
            this.rowList9.CurrentRowNum = 0;
            this.rowList9.DataRows = null;
            this.rowList9.DesignRowCount = 6;
            this.rowList9.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rowList9.FooterCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList9.FooterCells"))));
            this.rowList9.FooterFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList9.FooterFixedCells"))));
            this.rowList9.FooterHeight = 21;
            this.rowList9.FooterWidth = 651;
            this.rowList9.GridType = Hand.Fendevio.Lambda.Controls.MeisaiType.MoputeMultiRow;
            this.rowList9.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList9.HeaderFixedCells"))));
            this.rowList9.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList9.HeaderFixedCells1"))));
            this.rowList9.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList9.HeaderFixedCells2"))));
            this.rowList9.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList9.HeaderFixedCells3"))));
            this.rowList9.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList9.HeaderFixedCells4"))));
            this.rowList9.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList9.HeaderFixedCells5"))));
            this.rowList9.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList9.HeaderFixedCells6"))));
            this.rowList9.HeaderHeight = 61;
            this.rowList9.HeaderWidth = 651;
            this.rowList9.Location = new System.Drawing.Point(3, 1);
            this.rowList9.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList9.MeisaiCells"))));
            this.rowList9.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList9.MeisaiCells1"))));
            this.rowList9.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList9.MeisaiCells2"))));
            this.rowList9.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList9.MeisaiCells3"))));
            this.rowList9.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList9.MeisaiCells4"))));
            this.rowList9.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList9.MeisaiCells5"))));
            this.rowList9.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList9.MeisaiCells6"))));
            this.rowList9.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList9.MeisaiCells7"))));
            this.rowList9.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList9.MeisaiCells8"))));
            this.rowList9.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList9.MeisaiFixedCells"))));
            this.rowList9.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList9.MeisaiFixedCells1"))));
            this.rowList9.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList9.MeisaiFixedCells2"))));
            this.rowList9.Name = "rowList9";
            this.rowList9.RowCursorWidth = 0;
            this.rowList9.ShowColumnCursor = false;
            this.rowList9.ShowRowCursor = false;
            this.rowList9.Size = new System.Drawing.Size(651, 282);
            this.rowList9.TabIndex = 26;
            this.rowList9.Text = "rowList9";
            // 
            // tabPage10
            // 
            this.tabPage10.BackColor = System.Drawing.Color.LightGray;
            this.tabPage10.Controls.Add(this.laTextBox21);
            this.tabPage10.Controls.Add(this.laTextBox20);
            this.tabPage10.Controls.Add(this.laComboBox11);
            this.tabPage10.Controls.Add(this.rowList10);
            this.tabPage10.Location = new System.Drawing.Point(4, 46);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage10.Size = new System.Drawing.Size(721, 332);
            this.tabPage10.TabIndex = 9;
            this.tabPage10.Text = "10.貴金属類";
            // 
            // laTextBox21
            // 
            this.laTextBox21.Cell = null;
            this.laTextBox21.CurrentRecordNum = 0;
            this.laTextBox21.DataItem = null;
            this.laTextBox21.IsInput = false;
            this.laTextBox21.Location = new System.Drawing.Point(474, 244);
            this.laTextBox21.Name = "laTextBox21";
            this.laTextBox21.Size = new System.Drawing.Size(100, 20);
            this.laTextBox21.TabIndex = 10;
            // 
            // laTextBox20
            // 
            this.laTextBox20.Cell = null;
            this.laTextBox20.CurrentRecordNum = 0;
            this.laTextBox20.DataItem = null;
            this.laTextBox20.IsInput = false;
            this.laTextBox20.Location = new System.Drawing.Point(310, 201);
            this.laTextBox20.Name = "laTextBox20";
            this.laTextBox20.Size = new System.Drawing.Size(100, 20);
            this.laTextBox20.TabIndex = 9;
            // 
            // laComboBox11
            // 
            this.laComboBox11.Cell = null;
            this.laComboBox11.CurrentRecordNum = 0;
            this.laComboBox11.DataItem = null;
            this.laComboBox11.FormattingEnabled = true;
            this.laComboBox11.IsInput = false;
            this.laComboBox11.IsNoChangeBeforeCalc = false;
            this.laComboBox11.Location = new System.Drawing.Point(298, 138);
            this.laComboBox11.Name = "laComboBox11";
            this.laComboBox11.Size = new System.Drawing.Size(121, 21);
            this.laComboBox11.TabIndex = 8;
            // 
            // rowList10
            // 
            this.rowList10.AlternatingRowColor = System.Drawing.Color.White;
            this.rowList10.BackColor = System.Drawing.SystemColors.HotTrack;
            this.rowList10.ColumnCursorHeight = 0;
            this.rowList10.CurrentRowNum = 0;
            this.rowList10.DataRows = null;
            this.rowList10.DesignRowCount = 6;
            this.rowList10.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rowList10.FooterCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList10.FooterCells"))));
            this.rowList10.FooterFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList10.FooterFixedCells"))));
            this.rowList10.FooterHeight = 21;
            this.rowList10.FooterWidth = 651;
            this.rowList10.GridType = Hand.Fendevio.Lambda.Controls.MeisaiType.MoputeMultiRow;
            this.rowList10.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList10.HeaderFixedCells"))));
            this.rowList10.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList10.HeaderFixedCells1"))));
            this.rowList10.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList10.HeaderFixedCells2"))));
            this.rowList10.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList10.HeaderFixedCells3"))));
            this.rowList10.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList10.HeaderFixedCells4"))));
            this.rowList10.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList10.HeaderFixedCells5"))));
            this.rowList10.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList10.HeaderFixedCells6"))));
            this.rowList10.HeaderHeight = 61;
            this.rowList10.HeaderWidth = 651;
            this.rowList10.Location = new System.Drawing.Point(3, 1);
            this.rowList10.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList10.MeisaiCells"))));
            this.rowList10.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList10.MeisaiCells1"))));
            this.rowList10.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList10.MeisaiCells2"))));
            this.rowList10.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList10.MeisaiCells3"))));
            this.rowList10.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList10.MeisaiCells4"))));
            this.rowList10.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList10.MeisaiCells5"))));
            this.rowList10.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList10.MeisaiCells6"))));
            this.rowList10.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList10.MeisaiCells7"))));
            this.rowList10.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList10.MeisaiCells8"))));
            this.rowList10.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList10.MeisaiFixedCells"))));
            this.rowList10.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList10.MeisaiFixedCells1"))));
            this.rowList10.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList10.MeisaiFixedCells2"))));
            this.rowList10.Name = "rowList10";
            this.rowList10.RowCursorWidth = 0;
            this.rowList10.ShowColumnCursor = false;
            this.rowList10.ShowRowCursor = false;
            this.rowList10.Size = new System.Drawing.Size(651, 282);
            this.rowList10.TabIndex = 27;
            this.rowList10.Text = "rowList10";
            // 
            // tabPage11
            // 
            this.tabPage11.BackColor = System.Drawing.Color.LightGray;
            this.tabPage11.Controls.Add(this.laTextBox23);
            this.tabPage11.Controls.Add(this.laTextBox22);
            this.tabPage11.Controls.Add(this.laComboBox12);
            this.tabPage11.Controls.Add(this.rowList11);
            this.tabPage11.Location = new System.Drawing.Point(4, 46);
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage11.Size = new System.Drawing.Size(721, 332);
            this.tabPage11.TabIndex = 10;
            this.tabPage11.Text = "11.動産";
            // 
            // laTextBox23
            // 
            this.laTextBox23.Cell = null;
            this.laTextBox23.CurrentRecordNum = 0;
            this.laTextBox23.DataItem = null;
            this.laTextBox23.IsInput = false;
            this.laTextBox23.Location = new System.Drawing.Point(572, 228);
            this.laTextBox23.Name = "laTextBox23";
            this.laTextBox23.Size = new System.Drawing.Size(100, 20);
            this.laTextBox23.TabIndex = 14;
            // 
            // laTextBox22
            // 
            this.laTextBox22.Cell = null;
            this.laTextBox22.CurrentRecordNum = 0;
            this.laTextBox22.DataItem = null;
            this.laTextBox22.IsInput = false;
            this.laTextBox22.Location = new System.Drawing.Point(391, 250);
            this.laTextBox22.Name = "laTextBox22";
            this.laTextBox22.Size = new System.Drawing.Size(100, 20);
            this.laTextBox22.TabIndex = 13;
            // 
            // laComboBox12
            // 
            this.laComboBox12.Cell = null;
            this.laComboBox12.CurrentRecordNum = 0;
            this.laComboBox12.DataItem = null;
            this.laComboBox12.FormattingEnabled = true;
            this.laComboBox12.IsInput = false;
            this.laComboBox12.IsNoChangeBeforeCalc = false;
            this.laComboBox12.Location = new System.Drawing.Point(341, 172);
            this.laComboBox12.Name = "laComboBox12";
            this.laComboBox12.Size = new System.Drawing.Size(121, 21);
            this.laComboBox12.TabIndex = 12;
            // 
            // rowList11
            // 
            this.rowList11.AlternatingRowColor = System.Drawing.Color.White;
            this.rowList11.BackColor = System.Drawing.SystemColors.HotTrack;
            this.rowList11.ColumnCursorHeight = 0;
            this.rowList11.CurrentRowNum = 0;
            this.rowList11.DataRows = null;
            this.rowList11.DesignRowCount = 6;
            this.rowList11.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rowList11.FooterCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList11.FooterCells"))));
            this.rowList11.FooterFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList11.FooterFixedCells"))));
            this.rowList11.FooterHeight = 21;
            this.rowList11.FooterWidth = 651;
            this.rowList11.GridType = Hand.Fendevio.Lambda.Controls.MeisaiType.MoputeMultiRow;
            this.rowList11.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList11.HeaderFixedCells"))));
            this.rowList11.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList11.HeaderFixedCells1"))));
            this.rowList11.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList11.HeaderFixedCells2"))));
            this.rowList11.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList11.HeaderFixedCells3"))));
            this.rowList11.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList11.HeaderFixedCells4"))));
            this.rowList11.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList11.HeaderFixedCells5"))));
            this.rowList11.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList11.HeaderFixedCells6"))));
            this.rowList11.HeaderHeight = 61;
            this.rowList11.HeaderWidth = 651;
            this.rowList11.Location = new System.Drawing.Point(3, 1);
            this.rowList11.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList11.MeisaiCells"))));
            this.rowList11.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList11.MeisaiCells1"))));
            this.rowList11.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList11.MeisaiCells2"))));
            this.rowList11.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList11.MeisaiCells3"))));
            this.rowList11.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList11.MeisaiCells4"))));
            this.rowList11.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList11.MeisaiCells5"))));
            this.rowList11.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList11.MeisaiCells6"))));
            this.rowList11.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList11.MeisaiCells7"))));
            this.rowList11.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList11.MeisaiCells8"))));
            this.rowList11.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList11.MeisaiFixedCells"))));
            this.rowList11.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList11.MeisaiFixedCells1"))));
            this.rowList11.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList11.MeisaiFixedCells2"))));
            this.rowList11.Name = "rowList11";
            this.rowList11.RowCursorWidth = 0;
            this.rowList11.ShowColumnCursor = false;
            this.rowList11.ShowRowCursor = false;
            this.rowList11.Size = new System.Drawing.Size(651, 282);
            this.rowList11.TabIndex = 27;
            this.rowList11.Text = "rowList11";
            // 
            // tabPage12
            // 
            this.tabPage12.BackColor = System.Drawing.Color.LightGray;
            this.tabPage12.Controls.Add(this.laTextBox25);
            this.tabPage12.Controls.Add(this.laTextBox24);
            this.tabPage12.Controls.Add(this.laComboBox13);
            this.tabPage12.Controls.Add(this.rowList12);
            this.tabPage12.Location = new System.Drawing.Point(4, 46);
            this.tabPage12.Name = "tabPage12";
            this.tabPage12.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage12.Size = new System.Drawing.Size(721, 332);
            this.tabPage12.TabIndex = 11;
            this.tabPage12.Text = "12.その他財産";
            // 
            // laTextBox25
            // 
            this.laTextBox25.Cell = null;
            this.laTextBox25.CurrentRecordNum = 0;
            this.laTextBox25.DataItem = null;
            this.laTextBox25.IsInput = false;
            this.laTextBox25.Location = new System.Drawing.Point(486, 138);
            this.laTextBox25.Name = "laTextBox25";
            this.laTextBox25.Size = new System.Drawing.Size(100, 20);
            this.laTextBox25.TabIndex = 18;
            // 
            // laTextBox24
            // 
            this.laTextBox24.Cell = null;
            this.laTextBox24.CurrentRecordNum = 0;
            this.laTextBox24.DataItem = null;
            this.laTextBox24.IsInput = false;
            this.laTextBox24.Location = new System.Drawing.Point(244, 64);
            this.laTextBox24.Name = "laTextBox24";
            this.laTextBox24.Size = new System.Drawing.Size(100, 20);
            this.laTextBox24.TabIndex = 17;
            // 
            // laComboBox13
            // 
            this.laComboBox13.Cell = null;
            this.laComboBox13.CurrentRecordNum = 0;
            this.laComboBox13.DataItem = null;
            this.laComboBox13.FormattingEnabled = true;
            this.laComboBox13.IsInput = false;
            this.laComboBox13.IsNoChangeBeforeCalc = false;
            this.laComboBox13.Location = new System.Drawing.Point(283, 247);
            this.laComboBox13.Name = "laComboBox13";
            this.laComboBox13.Size = new System.Drawing.Size(121, 21);
            this.laComboBox13.TabIndex = 16;
            // 
            // rowList12
            // 
            this.rowList12.AlternatingRowColor = System.Drawing.Color.White;
            this.rowList12.BackColor = System.Drawing.SystemColors.HotTrack;
            this.rowList12.ColumnCursorHeight = 0;
            this.rowList12.CurrentRowNum = 0;
            this.rowList12.DataRows = null;
            this.rowList12.DesignRowCount = 6;
            this.rowList12.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rowList12.FooterCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList12.FooterCells"))));
            this.rowList12.FooterCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList12.FooterCells1"))));
            this.rowList12.FooterFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList12.FooterFixedCells"))));
            this.rowList12.FooterFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList12.FooterFixedCells1"))));
            this.rowList12.FooterHeight = 41;
            this.rowList12.FooterWidth = 683;
            this.rowList12.GridType = Hand.Fendevio.Lambda.Controls.MeisaiType.MoputeMultiRow;
            this.rowList12.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList12.HeaderFixedCells"))));
            this.rowList12.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList12.HeaderFixedCells1"))));
            this.rowList12.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList12.HeaderFixedCells2"))));
            this.rowList12.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList12.HeaderFixedCells3"))));
            this.rowList12.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList12.HeaderFixedCells4"))));
            this.rowList12.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList12.HeaderFixedCells5"))));
            this.rowList12.HeaderFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList12.HeaderFixedCells6"))));
            this.rowList12.HeaderHeight = 61;
            this.rowList12.HeaderWidth = 683;
            this.rowList12.Location = new System.Drawing.Point(3, 1);
            this.rowList12.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList12.MeisaiCells"))));
            this.rowList12.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList12.MeisaiCells1"))));
            this.rowList12.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList12.MeisaiCells2"))));
            this.rowList12.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList12.MeisaiCells3"))));
            this.rowList12.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList12.MeisaiCells4"))));
            this.rowList12.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList12.MeisaiCells5"))));
            this.rowList12.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList12.MeisaiCells6"))));
            this.rowList12.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList12.MeisaiCells7"))));
            this.rowList12.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList12.MeisaiCells8"))));
            this.rowList12.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList12.MeisaiFixedCells"))));
            this.rowList12.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList12.MeisaiFixedCells1"))));
            this.rowList12.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList12.MeisaiFixedCells2"))));
            this.rowList12.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList12.MeisaiFixedCells3"))));
            this.rowList12.Name = "rowList12";
            this.rowList12.RowCursorWidth = 0;
            this.rowList12.ShowColumnCursor = false;
            this.rowList12.ShowRowCursor = false;
            this.rowList12.Size = new System.Drawing.Size(683, 302);
            this.rowList12.TabIndex = 27;
            this.rowList12.Text = "rowList12";
            // 
            // laTextBox1
            // 
            this.laTextBox1.Cell = null;
            this.laTextBox1.CurrentRecordNum = 0;
            this.laTextBox1.DataItem = null;
            this.laTextBox1.IsInput = false;
            this.laTextBox1.Location = new System.Drawing.Point(377, 338);
            this.laTextBox1.Name = "laTextBox1";
            this.laTextBox1.Size = new System.Drawing.Size(100, 20);
            this.laTextBox1.TabIndex = 0;
            // 
            // laComboBox1
            // 
            this.laComboBox1.Cell = null;
            this.laComboBox1.CurrentRecordNum = 0;
            this.laComboBox1.DataItem = null;
            this.laComboBox1.FormattingEnabled = true;
            this.laComboBox1.IsInput = false;
            this.laComboBox1.IsNoChangeBeforeCalc = false;
            this.laComboBox1.Location = new System.Drawing.Point(434, 293);
            this.laComboBox1.Name = "laComboBox1";
            this.laComboBox1.Size = new System.Drawing.Size(121, 21);
            this.laComboBox1.TabIndex = 4;
            // 
            // row2
            // 
            this.row2.BackColor = System.Drawing.Color.LightGray;
            this.row2.CalcColor = Hand.Fendevio.Lambda.Controls.LaColorIndex.InitialColor;
            this.row2.Cells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row2.Cells"))));
            this.row2.DataManager = null;
            this.row2.Editor = null;
            this.row2.FixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row2.FixedCells"))));
            this.row2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.row2.IsAtrCalc = false;
            this.row2.IsMoveControl = true;
            this.row2.IsScrollEx = false;
            this.row2.IsStopPaint = false;
            this.row2.Location = new System.Drawing.Point(3, 927);
            this.row2.MDI = null;
            this.row2.MinusCancelFNoList = ((System.Collections.ArrayList)(resources.GetObject("row2.MinusCancelFNoList")));
            this.row2.Name = "row2";
            this.row2.Size = new System.Drawing.Size(770, 101);
            this.row2.TabIndex = 5;
            this.row2.TabStop = false;
            this.row2.Text = "row2";
            // 
            // laTextBox26
            // 
            this.laTextBox26.Cell = null;
            this.laTextBox26.CurrentRecordNum = 0;
            this.laTextBox26.DataItem = null;
            this.laTextBox26.IsInput = false;
            this.laTextBox26.Location = new System.Drawing.Point(354, 985);
            this.laTextBox26.Name = "laTextBox26";
            this.laTextBox26.Size = new System.Drawing.Size(100, 20);
            this.laTextBox26.TabIndex = 6;
            // 
            // laButton1
            // 
            this.laButton1.AutoSize = true;
            this.laButton1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.laButton1.Cell = null;
            this.laButton1.CurrentRecordNum = 0;
            this.laButton1.DataItem = null;
            this.laButton1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.laButton1.Location = new System.Drawing.Point(314, 181);
            this.laButton1.Name = "laButton1";
            this.laButton1.Size = new System.Drawing.Size(45, 23);
            this.laButton1.TabIndex = 7;
            this.laButton1.Tag = "HSZ900_T_1_2_7";
            this.laButton1.Text = "登録";
            this.laButton1.UseVisualStyleBackColor = true;
            this.laButton1.Click += new System.EventHandler(this.laButtonCommon_Click);
            // 
            // laButton2
            // 
            this.laButton2.AutoSize = true;
            this.laButton2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.laButton2.Cell = null;
            this.laButton2.CurrentRecordNum = 0;
            this.laButton2.DataItem = null;
            this.laButton2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.laButton2.Location = new System.Drawing.Point(314, 201);
            this.laButton2.Name = "laButton2";
            this.laButton2.Size = new System.Drawing.Size(45, 23);
            this.laButton2.TabIndex = 8;
            this.laButton2.Tag = "HSZ900_T_1_2_8";
            this.laButton2.Text = "登録";
            this.laButton2.UseVisualStyleBackColor = true;
            this.laButton2.Click += new System.EventHandler(this.laButtonCommon_Click);
            // 
            // laButton3
            // 
            this.laButton3.AutoSize = true;
            this.laButton3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.laButton3.Cell = null;
            this.laButton3.CurrentRecordNum = 0;
            this.laButton3.DataItem = null;
            this.laButton3.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.laButton3.Location = new System.Drawing.Point(314, 221);
            this.laButton3.Name = "laButton3";
            this.laButton3.Size = new System.Drawing.Size(45, 23);
            this.laButton3.TabIndex = 9;
            this.laButton3.Tag = "HSZ900_T_1_2_9";
            this.laButton3.Text = "登録";
            this.laButton3.UseVisualStyleBackColor = true;
            this.laButton3.Click += new System.EventHandler(this.laButtonCommon_Click);
            // 
            // Table_HSZ900
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.ClientSize = new System.Drawing.Size(938, 581);
            this.Controls.Add(this.laButton3);
            this.Controls.Add(this.laButton2);
            this.Controls.Add(this.laButton1);
            this.Controls.Add(this.laTextBox26);
            this.Controls.Add(this.row2);
            this.Controls.Add(this.laComboBox1);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.laTextBox1);
            this.Controls.Add(this.row1);
            this.Name = "Table_HSZ900";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Table_HSZ900_FormClosed);
            this.BackColorChanged += new System.EventHandler(this.Table_HSZ900_BackColorChanged);
            this.Controls.SetChildIndex(this.DummyScrollControl, 0);
            this.Controls.SetChildIndex(this.row1, 0);
            this.Controls.SetChildIndex(this.laTextBox1, 0);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.Controls.SetChildIndex(this.laComboBox1, 0);
            this.Controls.SetChildIndex(this.row2, 0);
            this.Controls.SetChildIndex(this.laTextBox26, 0);
            this.Controls.SetChildIndex(this.laButton1, 0);
            this.Controls.SetChildIndex(this.laButton2, 0);
            this.Controls.SetChildIndex(this.laButton3, 0);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            this.tabPage9.ResumeLayout(false);
            this.tabPage9.PerformLayout();
            this.tabPage10.ResumeLayout(false);
            this.tabPage10.PerformLayout();
            this.tabPage11.ResumeLayout(false);
            this.tabPage11.PerformLayout();
            this.tabPage12.ResumeLayout(false);
            this.tabPage12.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }



        #endregion

        /// <summary>
        /// The container passed to the three laButton constructors. It is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// row1 sits above the tab control and row2 below it, going by their designer locations.
        /// </summary>
        private Hand.Fendevio.Lambda.Controls.Row row1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        /// <summary>
        /// The only public control. The key handler sets its SelectedIndex before each move to
        /// another tab, and the constructor sets its ItemSize at DPI settings other than 96.
        /// </summary>
        public System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage3;
        private Hand.Fendevio.Lambda.Controls.laTextBox laTextBox1;
        private Hand.Fendevio.Lambda.Controls.laTextBox laTextBox2;
        private Hand.Fendevio.Lambda.Controls.laComboBox laComboBox1;
        private Hand.Fendevio.Lambda.Controls.laComboBox laComboBox2;
        private Hand.Fendevio.Lambda.Controls.laTextBox laTextBox3;
        private Hand.Fendevio.Lambda.Controls.Row row2;
        private Hand.Fendevio.Lambda.Controls.laTextBox laTextBox26;
        /// <summary>
        /// laButton1 to laButton3 carry HSZ900_T_1_2_7 to HSZ900_T_1_2_9 in their Tag.
        /// SetInputButton compares these tags, and the click handler reads them to pick the slot.
        /// </summary>
        private Hand.Fendevio.Lambda.Controls.laButton laButton1;
        private Hand.Fendevio.Lambda.Controls.laButton laButton2;
        private Hand.Fendevio.Lambda.Controls.laButton laButton3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.TabPage tabPage10;
        private System.Windows.Forms.TabPage tabPage11;
        private System.Windows.Forms.TabPage tabPage12;
        private Hand.Fendevio.Lambda.Controls.laTextBox laTextBox5;
        private Hand.Fendevio.Lambda.Controls.laTextBox laTextBox4;
        private Hand.Fendevio.Lambda.Controls.laComboBox laComboBox3;
        private Hand.Fendevio.Lambda.Controls.laTextBox laTextBox7;
        private Hand.Fendevio.Lambda.Controls.laComboBox laComboBox4;
        private Hand.Fendevio.Lambda.Controls.laTextBox laTextBox6;
        private Hand.Fendevio.Lambda.Controls.laTextBox laTextBox10;
        private Hand.Fendevio.Lambda.Controls.laTextBox laTextBox11;
        private Hand.Fendevio.Lambda.Controls.laComboBox laComboBox6;
        private Hand.Fendevio.Lambda.Controls.laTextBox laTextBox18;
        private Hand.Fendevio.Lambda.Controls.laTextBox laTextBox19;
        private Hand.Fendevio.Lambda.Controls.laComboBox laComboBox10;
        private Hand.Fendevio.Lambda.Controls.laTextBox laTextBox21;
        private Hand.Fendevio.Lambda.Controls.laTextBox laTextBox20;
        private Hand.Fendevio.Lambda.Controls.laComboBox laComboBox11;
        private Hand.Fendevio.Lambda.Controls.laTextBox laTextBox23;
        private Hand.Fendevio.Lambda.Controls.laTextBox laTextBox22;
        private Hand.Fendevio.Lambda.Controls.laComboBox laComboBox12;
        private Hand.Fendevio.Lambda.Controls.laTextBox laTextBox25;
        private Hand.Fendevio.Lambda.Controls.laTextBox laTextBox24;
        private Hand.Fendevio.Lambda.Controls.laComboBox laComboBox13;
        /// <summary>
        /// rowList1 to rowList12 each show one of the tables HSZ9001 to HSZ90012, in tab order.
        /// They are bound in DBReDraw and passed to MoveFieldNo for moves between tabs.
        /// </summary>
        private Hand.Fendevio.Lambda.Controls.RowList rowList2;
        private Hand.Fendevio.Lambda.Controls.RowList rowList3;
        private Hand.Fendevio.Lambda.Controls.laTextBox laTextBox9;
        private Hand.Fendevio.Lambda.Controls.laTextBox laTextBox8;
        private Hand.Fendevio.Lambda.Controls.laComboBox laComboBox5;
        private Hand.Fendevio.Lambda.Controls.RowList rowList4;
        private Hand.Fendevio.Lambda.Controls.RowList rowList5;
        private Hand.Fendevio.Lambda.Controls.RowList rowList6;
        private Hand.Fendevio.Lambda.Controls.RowList rowList7;
        private Hand.Fendevio.Lambda.Controls.RowList rowList8;
        private Hand.Fendevio.Lambda.Controls.RowList rowList9;
        private Hand.Fendevio.Lambda.Controls.RowList rowList10;
        private Hand.Fendevio.Lambda.Controls.RowList rowList11;
        private Hand.Fendevio.Lambda.Controls.RowList rowList12;
        private Hand.Fendevio.Lambda.Controls.RowList rowList1;
        private Hand.Fendevio.Lambda.Controls.laTextBox laTextBox13;
        private Hand.Fendevio.Lambda.Controls.laTextBox laTextBox12;
        private Hand.Fendevio.Lambda.Controls.laComboBox laComboBox7;
        private Hand.Fendevio.Lambda.Controls.laTextBox laTextBox15;
        private Hand.Fendevio.Lambda.Controls.laTextBox laTextBox14;
        private Hand.Fendevio.Lambda.Controls.laComboBox laComboBox8;
        private Hand.Fendevio.Lambda.Controls.laTextBox laTextBox17;
        private Hand.Fendevio.Lambda.Controls.laTextBox laTextBox16;
        private Hand.Fendevio.Lambda.Controls.laComboBox laComboBox9;
    }
}
