/*
 * Runs a data-entry form built on FormMDIBase whose cell rows sit partly on the form itself and
 * mostly on six pages of tabControl1 and three pages of tabControl2. Keyboard moves arrive in
 * FormMDIBase_MovingCell, which for the field numbers it lists selects the next or previous tab
 * page instead of letting the base class move the cursor. That page change raises
 * SelectedIndexChanged, and its handler reads the shared isShiftTabMove flag to choose a landing
 * field on the new page, then clears the flag. Entered values are filtered through
 * CalcCommon.InputCheck before calculation, back color changes are copied to the tab pages, and
 * DPISizeChange adds extra width to row7.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
	/// table_KOA012 の概要の説明です。
	/// </summary>
	public class Table_KOA012 : FormMDIBase
	{
		/// <summary>
		/// SHIFTキーによるタブ移動かどうか
		/// </summary>
		bool isShiftTabMove;

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

        /// <summary>
        /// tabControl1 holds six pages and tabControl2 holds three. Both are visible at once, and
        /// keyboard navigation chains them as one sequence through FormMDIBase_MovingCell.
        /// </summary>
        public TabControl tabControl1;
        private TabPage tabPage1;
        /// <summary>
        /// row1 sits directly on the form at (1,1) and is 286 by 559 pixels, outside both tab
        /// controls, so its fields are reached without any page change.
        /// </summary>
        private Lambda.Controls.Row row1;
        private Lambda.Controls.Row row2;
        private Lambda.Controls.laCheckBox laCheckBox1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private TabPage tabPage5;
        private TabPage tabPage6;
        /// <summary>
        /// tabControl2 sits below tabControl1 at (363,452). Its pages are tabPage7 to tabPage9,
        /// which map to indexes 0 to 2 in the page handlers.
        /// </summary>
        public TabControl tabControl2;
        private TabPage tabPage7;
        private TabPage tabPage8;
        private TabPage tabPage9;
        private Lambda.Controls.Row row3;
        /// <summary>
        /// laTextBox1 and laCheckBox1 are added straight to the form rather than to a tab page, so
        /// they stay visible whatever page is selected.
        /// </summary>
        private Lambda.Controls.laTextBox laTextBox1;
        private Lambda.Controls.laTextBox laTextBox2;
        private Lambda.Controls.laComboBox laComboBox1;
        private Lambda.Controls.Row row4;
        private Lambda.Controls.laTextBox laTextBox3;
        private Lambda.Controls.laCheckBox laCheckBox14;
        private Lambda.Controls.laCheckBox laCheckBox13;
        private Lambda.Controls.laCheckBox laCheckBox12;
        private Lambda.Controls.laCheckBox laCheckBox4;
        private Lambda.Controls.laCheckBox laCheckBox3;
        private Lambda.Controls.laCheckBox laCheckBox2;
        private Lambda.Controls.laTextBox laTextBox4;
        private Lambda.Controls.Row row5;
        private Lambda.Controls.Row row6;
        private Lambda.Controls.laTextBox laTextBox5;
        private Lambda.Controls.laCheckBox laCheckBox7;
        private Lambda.Controls.laCheckBox laCheckBox6;
        private Lambda.Controls.laCheckBox laCheckBox5;
        private Lambda.Controls.laComboBox laComboBox3;
        private Lambda.Controls.laTextBox laTextBox6;
        /// <summary>
        /// row7 is the only control that DPISizeChange widens beyond the base adjustment. Its
        /// designer size is 360 by 142.
        /// </summary>
        private Lambda.Controls.Row row7;
        private Lambda.Controls.laCheckBox laCheckBox10;
        private Lambda.Controls.laCheckBox laCheckBox9;
        private Lambda.Controls.laCheckBox laCheckBox8;
        private Lambda.Controls.Row row8;
        private Lambda.Controls.laTextBox laTextBox7;
        private Lambda.Controls.laCheckBox laCheckBox11;
        private Lambda.Controls.Row row9;
        private Lambda.Controls.laTextBox laTextBox8;
        private Lambda.Controls.laTextBox laTextBox9;
        private Lambda.Controls.Row row10;
        private Lambda.Controls.laTextBox laTextBox10;
        private Lambda.Controls.Row row11;

        /// <summary>
		/// 表示編集テーブルの初期化を行います。
		/// </summary>
		public Table_KOA012()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

		}

        /// <summary>
        /// The data manager is assigned after the designer build. The parameterless constructor
        /// never assigns D.
        /// </summary>
        public Table_KOA012(Hand.Fendevio.Lambda.DataManager dataManager_)
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();
            // FormMDIBase_BeforeCalculate writes through D by field number, so that path relies on
            // the data manager given here.
            this.D = dataManager_;
        }

        /// <summary>
        /// The extra width is added on top of whatever the base adjustment leaves. It is recomputed
        /// and added again on every call. For example, an AdjustmentWidth of 1.25 gives 2.5 × 1.25
        /// = 3.125, which rounds up to 4 pixels.
        /// </summary>
        public override void DPISizeChange()
        {
            base.DPISizeChange();
            // DPIにあわせながらサイズを調整する
            this.row7.Width += (int)Math.Ceiling(2.5f * ControlsManager.GetInstance().AdjustmentWidth);
        }

        // 【暫定】全てのTabPageの背景色をこのフォームと同じにする
        private void Table_KOA012_BackColorChanged(object sender, EventArgs e)
        {
            // A failure is ignored, so the pages after the failing one keep their old color.
            try
            {
                // Both tab controls are covered, because their pages carry their own designer
                // color (LightGray) and do not follow the form.
                foreach (TabPage tp in tabControl1.TabPages)
                {
                    // Pages that already match are skipped, so no redundant color change is
                    // raised.
                    if (tp.BackColor != this.BackColor)
                        tp.BackColor = this.BackColor;
                }
                foreach (TabPage tp in tabControl2.TabPages)
                {
                    if (tp.BackColor != this.BackColor)
                        tp.BackColor = this.BackColor;
                }

            }
            catch
            {
                // なにもしない
            }
        }

        #region TabControlのSelectedChangedイベントハンドラメソッド

        /// <summary>
        /// Runs whenever tabControl1's selection changes, whether the user clicks a tab or
        /// FormMDIBase_MovingCell assigns SelectedIndex, and places focus on the new page with
        /// MoveFieldNo.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // If MoveFieldNo throws, the catch swallows the exception and the flag reset at the
            // end is skipped, so the flag keeps its value until the next page change.
            try
            {
                // The flag decides where focus lands on the newly shown page: the first field when
                // it is false, and the last field when a Shift move set it. A mouse click on a tab
                // leaves it false, so clicking always lands on the first field.
                if (!isShiftTabMove)
                {
                    // Indexes 0 to 5 follow the order in which InitializeComponent adds tabPage1
                    // to tabPage6. Any other index, such as -1, matches no case, so focus is not
                    // moved.
                    switch (this.tabControl1.SelectedIndex)
                    {
                        case 0:
                            MoveFieldNo( "KOA024_T_3_1_1" );
                            break;
                        case 1:
                            MoveFieldNo( "KOA024_T_4_1_1" );
                            break;
                        case 2:
                            MoveFieldNo( "KOA024_T_5_0_1" );
                            break;
                        case 3:
                            MoveFieldNo( "KOA024_T_6_0_1" );
                            break;
                        case 4:
                            MoveFieldNo( "KOA024_T_8_1_1" );
                            break;
                        case 5:
                            MoveFieldNo( "KOA024_T_9_1_1" );
                            break;
                    }
                }
                else
                {
                    // This branch is taken only after a Shift move. For example, Shift+Tab on
                    // KOA024_T_5_0_1 sets the flag and selects index 1, and case 1 here then lands
                    // on KOA024_T_4_2_3.
                    switch (this.tabControl1.SelectedIndex)
                    {
                        case 0:
                            MoveFieldNo( "KOA024_T_3_4_3" );
                            break;
                        case 1:
                            MoveFieldNo( "KOA024_T_4_2_3" );
                            break;
                        case 2:
                            MoveFieldNo( "KOA024_T_5_6_7" );
                            break;
                        case 3:
                            MoveFieldNo( "KOA024_T_6_4_7" );
                            break;
                        case 4:
                            MoveFieldNo( "KOA024_T_8_1_4" );
                            break;
                        case 5:
                            MoveFieldNo( "KOA024_T_9_1_2" );
                            break;
                    }
                }
                // The flag is reset after every page change, even for an index with no case, so a
                // later click on a tab does not inherit an old Shift move.
                isShiftTabMove = false;
            }
            catch
            {
                // なにもしない
            }
        }

        /// <summary>
        /// Works like the tabControl1 handler but for tabControl2's three pages. It is raised by
        /// tab clicks and by the SelectedIndex assignments in FormMDIBase_MovingCell.
        /// </summary>
        private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!isShiftTabMove)
                {
                    // A forward move lands on the first field of the page. For example, Tab on
                    // KOA024_T_1_5_5 selects index 1, and this switch then moves to
                    // KOA024_T_2_1_1.
                    switch (this.tabControl2.SelectedIndex)
                    {
                        case 0:
                            MoveFieldNo( "KOA024_T_1_1_1" );
                            break;
                        case 1:
                            MoveFieldNo( "KOA024_T_2_1_1" );
                            break;
                        case 2:
                            MoveFieldNo( "KOA024_T_7_1_1" );
                            break;
                    }
                }
                else
                {
                    // For example, Shift+Tab on KOA024_T_10_1_3 while index 0 is shown sets the
                    // flag and selects index 2, and case 2 here then lands on KOA024_T_7_8_9.
                    switch ( this.tabControl2.SelectedIndex )
                    {
                        case 0:
                            MoveFieldNo( "KOA024_T_1_4_2" );
                            break;
                        case 1:
                            MoveFieldNo( "KOA024_T_2_2_1" );
                            break;
                        case 2:
                            MoveFieldNo( "KOA024_T_7_8_9" );
                            break;
                    }
                }
                // The flag is reset here too, because both tab controls share the one flag.
                isShiftTabMove = false;
            }
            catch
            {
                // なにもしない
            }
        }

        #endregion

        /// <summary>
        /// Tab and Return are treated alike. Forward moves run 3 → 4 → 5 → 6 → 8 → 9 on
        /// tabControl1, then 1 → 2 → 7 on tabControl2, then to KOA024_T_10_1_3. Shift moves run the
        /// same chain backwards. For example, Tab on KOA024_T_3_4_3 clears the flag and selects
        /// index 1, and the page handler then moves to KOA024_T_4_1_1. Shift+Tab on KOA024_T_4_1_1
        /// sets the flag and selects index 0, and the handler then moves to KOA024_T_3_4_3.
        /// </summary>
        public override void FormMDIBase_MovingCell(MoveEventArgs e_)
        {
            // Exceptions from the page switching are swallowed here. Whether the base movement
            // still runs then depends only on whether Handled had already been set.
            try
            {
                // e_.FNo is the field number of the current cell. The cases before KOA024_T_10_1_3
                // react only to forward keys and those from it onward only to Shift keys, so a key
                // in the other direction on the same field falls through to the base movement.
                switch (e_.FNo)
                {
                    case "KOA024_T_3_4_3":
                        // && binds tighter than ||, so the condition reads as Tab without Shift or
                        // Return without Shift. A plain arrow key, for example, is not caught
                        // here.
                        if (!e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Tab ||
                            !e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Return)
                        {
                            // Shift is always false inside this branch, so this clears the flag.
                            // It must be set before SelectedIndex, because the
                            // SelectedIndexChanged handler runs during that assignment and reads
                            // it.
                            this.isShiftTabMove = e_.KeyEventArgs.Shift;
                            // With the flag cleared, tabControl1_SelectedIndexChanged lands on
                            // KOA024_T_4_1_1, the first field of page 1.
                            this.tabControl1.SelectedIndex = 1;
                            // Handled makes the check after the switch skip
                            // base.FormMDIBase_MovingCell, so the base class does not also move
                            // the cursor.
                            e_.Handled = true;
                        }
                        break;
                    case "KOA024_T_4_2_3":
                        if (!e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Tab ||
                            !e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Return)
                        {
                            this.isShiftTabMove = e_.KeyEventArgs.Shift;
                            this.tabControl1.SelectedIndex = 2;
                            e_.Handled = true;
                        }
                        break;
                    case "KOA024_T_5_6_7":
                        if (!e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Tab ||
                            !e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Return)
                        {
                            this.isShiftTabMove = e_.KeyEventArgs.Shift;
                            this.tabControl1.SelectedIndex = 3;
                            e_.Handled = true;
                        }
                        break;
                    case "KOA024_T_6_4_7":
                        if (!e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Tab ||
                            !e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Return)
                        {
                            this.isShiftTabMove = e_.KeyEventArgs.Shift;
                            this.tabControl1.SelectedIndex = 4;
                            e_.Handled = true;
                        }
                        break;
                    // Forward from page index 4: selecting index 5 makes the page handler land on
                    // KOA024_T_9_1_1.
                    case "KOA024_T_8_1_5":
                        if (!e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Tab ||
                            !e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Return)
                        {
                            this.isShiftTabMove = e_.KeyEventArgs.Shift;
                            this.tabControl1.SelectedIndex = 5;
                            e_.Handled = true;
                        }
                        break;
                    // KOA024_T_9_1_2 ends the tabControl1 chain. Tab here crosses into tabControl2
                    // and leaves tabControl1's selected page unchanged.
                    case "KOA024_T_9_1_2":
                        if (!e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Tab ||
                            !e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Return)
                        {
                            // Assigning the index that is already selected raises no
                            // SelectedIndexChanged, so no move would happen. In that case focus
                            // goes straight to the first field of that page, and the flag is left
                            // alone.
                            if (this.tabControl2.SelectedIndex != 0)
                            {
                                this.isShiftTabMove = e_.KeyEventArgs.Shift;
                                this.tabControl2.SelectedIndex = 0;
                            }
                            else
                                MoveFieldNo("KOA024_T_1_1_1");
                            e_.Handled = true;
                        }
                        break;
                    // Forward from tabControl2 index 0: selecting index 1 makes the page handler
                    // land on KOA024_T_2_1_1.
                    case "KOA024_T_1_5_5":
                        if (!e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Tab ||
                            !e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Return)
                        {
                            this.isShiftTabMove = e_.KeyEventArgs.Shift;
                            this.tabControl2.SelectedIndex = 1;
                            e_.Handled = true;
                        }
                        break;
                    // Forward from tabControl2 index 1: selecting index 2 makes the page handler
                    // land on KOA024_T_7_1_1.
                    case "KOA024_T_2_3_4":
                        if (!e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Tab ||
                            !e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Return)
                        {
                            this.isShiftTabMove = e_.KeyEventArgs.Shift;
                            this.tabControl2.SelectedIndex = 2;
                            e_.Handled = true;
                        }
                        break;
                    // KOA024_T_7_8_9 ends the tabControl2 chain. Forward keys leave both tab
                    // controls and go to KOA024_T_10_1_3.
                    case "KOA024_T_7_8_9":
                        if (!e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Tab ||
                            !e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Return)
                        {
                            // This jump changes no tab page, so the flag is not touched.
                            MoveFieldNo( "KOA024_T_10_1_3" );
                            e_.Handled = true;
                        }
                        break;
                    // Only Shift keys are caught on this field. A forward key on it goes to the
                    // base movement.
                    case "KOA024_T_10_1_3":
                        if (e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Tab ||
                            e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Return)
                        {
                            // The index is checked for the same reason as the forward jump into
                            // tabControl2. Re-selecting index 2 would raise no event, so the move
                            // is made directly.
                            if (this.tabControl2.SelectedIndex != 2)
                            {
                                this.isShiftTabMove = e_.KeyEventArgs.Shift;
                                this.tabControl2.SelectedIndex = 2;
                            }
                            else
                                MoveFieldNo( "KOA024_T_7_8_9" );
                            e_.Handled = true;
                        }
                        break;
                    // Shift on the first field of tabControl2 index 2 selects index 1, and the
                    // page handler then lands on KOA024_T_2_2_1.
                    case "KOA024_T_7_1_1":
                        if (e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Tab ||
                            e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Return)
                        {
                            // Shift is always true inside this branch, so this sets the flag and
                            // the page handler lands on the last field of the previous page.
                            this.isShiftTabMove = e_.KeyEventArgs.Shift;
                            this.tabControl2.SelectedIndex = 1;
                            e_.Handled = true;
                        }
                        break;
                    // Shift on the first field of tabControl2 index 1 selects index 0, and the
                    // page handler then lands on KOA024_T_1_4_2.
                    case "KOA024_T_2_1_1":
                        if (e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Tab ||
                            e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Return)
                        {
                            this.isShiftTabMove = e_.KeyEventArgs.Shift;
                            this.tabControl2.SelectedIndex = 0;
                            e_.Handled = true;
                        }
                        break;
                    case "KOA024_T_1_1_1":
                        if (e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Tab ||
                            e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Return)
                        {
                            // This is the backward crossing from tabControl2 into tabControl1. If
                            // page 5 is already selected, no event fires, so the move is made
                            // directly.
                            if (this.tabControl1.SelectedIndex != 5)
                            {
                                this.isShiftTabMove = e_.KeyEventArgs.Shift;
                                this.tabControl1.SelectedIndex = 5;
                            }
                            else
                                MoveFieldNo( "KOA024_T_9_1_2" );
                            e_.Handled = true;
                        }
                        break;
                    // Shift on KOA024_T_9_1_1 selects index 4, and the page handler then lands on
                    // KOA024_T_8_1_4.
                    case "KOA024_T_9_1_1":
                        if (e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Tab ||
                            e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Return)
                        {
                            this.isShiftTabMove = e_.KeyEventArgs.Shift;
                            this.tabControl1.SelectedIndex = 4;
                            e_.Handled = true;
                        }
                        break;
                    // Shift on KOA024_T_8_1_1 selects index 3, and the page handler then lands on
                    // KOA024_T_6_4_7.
                    case "KOA024_T_8_1_1":
                        if (e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Tab ||
                            e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Return)
                        {
                            this.isShiftTabMove = e_.KeyEventArgs.Shift;
                            this.tabControl1.SelectedIndex = 3;
                            e_.Handled = true;
                        }
                        break;
                    // Shift on KOA024_T_6_0_1 selects index 2, and the page handler then lands on
                    // KOA024_T_5_6_7.
                    case "KOA024_T_6_0_1":
                        if (e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Tab ||
                            e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Return)
                        {
                            this.isShiftTabMove = e_.KeyEventArgs.Shift;
                            this.tabControl1.SelectedIndex = 2;
                            e_.Handled = true;
                        }
                        break;
                    // Shift on KOA024_T_5_0_1 selects index 1, and the page handler then lands on
                    // KOA024_T_4_2_3.
                    case "KOA024_T_5_0_1":
                        if (e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Tab ||
                            e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Return)
                        {
                            this.isShiftTabMove = e_.KeyEventArgs.Shift;
                            this.tabControl1.SelectedIndex = 1;
                            e_.Handled = true;
                        }
                        break;
                    // There is no case for KOA024_T_3_1_1, the form's DefaultFieldNo, so Shift+Tab
                    // on the very first field of tabControl1 is left to the base movement.
                    case "KOA024_T_4_1_1":
                        if (e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Tab ||
                            e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Return)
                        {
                            this.isShiftTabMove = e_.KeyEventArgs.Shift;
                            this.tabControl1.SelectedIndex = 0;
                            e_.Handled = true;
                        }
                        break;
                    // Every other field number takes the base movement through the check below.
                    default:
                        break;
                }
            }
            catch
            {
                // なにもしない
            }

            // Any key or field not handled above, including an exception thrown before Handled was
            // set, falls through to the base movement.
            if (!e_.Handled)
                base.FormMDIBase_MovingCell(e_);
        }

        #region 入力チェック

        /// <summary>
        /// 計算処理の事前処理です。
        /// </summary>
		/// <param name="e">CalcEventArgs型の引数です。</param>
		public override void FormMDIBase_BeforeCalculate(CalcEventArgs e)
		{
            // The field number and raw value go in. A non-empty result replaces what the user
            // entered.
            string filterdValue = CalcCommon.InputCheck(e.FNo, e.Value);
            // An empty result leaves the event unhandled, so the normal calculation runs on the
            // original value.
            if (filterdValue != string.Empty)
            {
                // Handled stops the default calculation, so the filtered value is the one stored
                // and the recalculation is driven from here instead.
                e.Handled = true;
                // The filtered text is stored in the field's SC before recalculation, so the
                // calculation reads the replacement and not the typed value.
                this.D[e.FNo].SC = filterdValue;
                // Recalculation is started for the same field number here, because setting Handled
                // stops the default calculation that would otherwise have run.
                this.FormMDIBase_CalculatedCell(e.FNo);
            }
		}

        #endregion

        #region フォーム上部付近のUIを調整するためのイベント処理

        /// <summary>
		/// OnShown()イベントです。
		/// </summary>
		/// <param name="sender">イベント発生元オブジェクトです。</param>
		/// <param name="e">EventArgs型の引数です。</param>
		private void Table_KOA012_Shown(object sender, System.EventArgs e)
		{
			//
			// 表示位置を解除します。
			//
			this.AutoScrollPosition = new Point(0, 0);
        }

        #endregion

		/// <summary>
		/// このコンポーネントで使用しているすべてのリソースを解き放ちます。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components stays null when the designer created no container-owned components, so it
			// is checked first.
			if( disposing )
			{
				// The container is disposed only when disposing is true, which is an explicit
				// Dispose call rather than finalization.
				if( components != null )
					components.Dispose();
			}
			// The base disposal runs in both cases and runs after this form's own container, so
			// the controls held by the base class are released last.
			base.Dispose( disposing );
		}

		#region Windows Form デザイナで生成されたコード 
		/// <summary>
		/// デザイナサポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Table_KOA012));
            this.row1 = new Hand.Fendevio.Lambda.Controls.Row();
            this.row2 = new Hand.Fendevio.Lambda.Controls.Row();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.laTextBox2 = new Hand.Fendevio.Lambda.Controls.laTextBox();
            this.laComboBox1 = new Hand.Fendevio.Lambda.Controls.laComboBox();
            this.row3 = new Hand.Fendevio.Lambda.Controls.Row();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.laTextBox3 = new Hand.Fendevio.Lambda.Controls.laTextBox();
            this.row4 = new Hand.Fendevio.Lambda.Controls.Row();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.laCheckBox14 = new Hand.Fendevio.Lambda.Controls.laCheckBox();
            this.laCheckBox13 = new Hand.Fendevio.Lambda.Controls.laCheckBox();
            this.laCheckBox12 = new Hand.Fendevio.Lambda.Controls.laCheckBox();
            this.laCheckBox4 = new Hand.Fendevio.Lambda.Controls.laCheckBox();
            this.laCheckBox3 = new Hand.Fendevio.Lambda.Controls.laCheckBox();
            this.laCheckBox2 = new Hand.Fendevio.Lambda.Controls.laCheckBox();
            this.laTextBox4 = new Hand.Fendevio.Lambda.Controls.laTextBox();
            this.row5 = new Hand.Fendevio.Lambda.Controls.Row();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.laTextBox5 = new Hand.Fendevio.Lambda.Controls.laTextBox();
            this.laCheckBox7 = new Hand.Fendevio.Lambda.Controls.laCheckBox();
            this.laCheckBox6 = new Hand.Fendevio.Lambda.Controls.laCheckBox();
            this.laCheckBox5 = new Hand.Fendevio.Lambda.Controls.laCheckBox();
            this.row6 = new Hand.Fendevio.Lambda.Controls.Row();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.laCheckBox10 = new Hand.Fendevio.Lambda.Controls.laCheckBox();
            this.laCheckBox9 = new Hand.Fendevio.Lambda.Controls.laCheckBox();
            this.laCheckBox8 = new Hand.Fendevio.Lambda.Controls.laCheckBox();
            this.laComboBox3 = new Hand.Fendevio.Lambda.Controls.laComboBox();
            this.laTextBox6 = new Hand.Fendevio.Lambda.Controls.laTextBox();
            this.row7 = new Hand.Fendevio.Lambda.Controls.Row();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.laTextBox7 = new Hand.Fendevio.Lambda.Controls.laTextBox();
            this.laCheckBox11 = new Hand.Fendevio.Lambda.Controls.laCheckBox();
            this.row8 = new Hand.Fendevio.Lambda.Controls.Row();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.laTextBox8 = new Hand.Fendevio.Lambda.Controls.laTextBox();
            this.row9 = new Hand.Fendevio.Lambda.Controls.Row();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.laTextBox9 = new Hand.Fendevio.Lambda.Controls.laTextBox();
            this.row10 = new Hand.Fendevio.Lambda.Controls.Row();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.laTextBox10 = new Hand.Fendevio.Lambda.Controls.laTextBox();
            this.row11 = new Hand.Fendevio.Lambda.Controls.Row();
            this.laCheckBox1 = new Hand.Fendevio.Lambda.Controls.laCheckBox();
            this.laTextBox1 = new Hand.Fendevio.Lambda.Controls.laTextBox();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.SuspendLayout();
            // 
            // row1
            // 
            this.row1.BackColor = System.Drawing.Color.LightGray;
            this.row1.CalcColor = Hand.Fendevio.Lambda.Controls.LaColorIndex.Memo;
            this.row1.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells")));
            this.row1.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells1")));
            this.row1.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells2")));
            this.row1.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells3")));
            this.row1.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells4")));
            this.row1.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells5")));
            this.row1.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells6")));
            this.row1.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells7")));
            this.row1.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells8")));
            this.row1.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells9")));
            this.row1.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells10")));
            this.row1.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells11")));
            this.row1.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells12")));
            this.row1.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells13")));
            this.row1.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells14")));
            this.row1.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells15")));
            this.row1.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells16")));
            this.row1.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells17")));
            this.row1.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row1.Cells18")));
            this.row1.DataManager = null;
            this.row1.Editor = null;
            this.row1.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells")));
            this.row1.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells1")));
            this.row1.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells2")));
            this.row1.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells3")));
            this.row1.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells4")));
            this.row1.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells5")));
            this.row1.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells6")));
            this.row1.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells7")));
            this.row1.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells8")));
            this.row1.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells9")));
            this.row1.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells10")));
            this.row1.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells11")));
            this.row1.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells12")));
            this.row1.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells13")));
            this.row1.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells14")));
            this.row1.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells15")));
            this.row1.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells16")));
            this.row1.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells17")));
            this.row1.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells18")));
            this.row1.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells19")));
            this.row1.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells20")));
            this.row1.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells21")));
            this.row1.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells22")));
            this.row1.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells23")));
            this.row1.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells24")));
            this.row1.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells25")));
            this.row1.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells26")));
            this.row1.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells27")));
            this.row1.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells28")));
            this.row1.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells29")));
            this.row1.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells30")));
            this.row1.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells31")));
            this.row1.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells32")));
            this.row1.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells33")));
            this.row1.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells34")));
            this.row1.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells35")));
            this.row1.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells36")));
            this.row1.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells37")));
            this.row1.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells38")));
            this.row1.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells39")));
            this.row1.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells40")));
            this.row1.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells41")));
            this.row1.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells42")));
            this.row1.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells43")));
            this.row1.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row1.FixedCells44")));
            this.row1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0x80)));
            this.row1.IsAtrCalc = false;
            this.row1.IsMoveControl = true;
            this.row1.IsScrollEx = false;
            this.row1.IsStopPaint = false;
            this.row1.Location = new System.Drawing.Point(1, 1);
            this.row1.MDI = null;
            this.row1.MinusCancelFNoList = ((System.Collections.ArrayList)(resources.GetObject("row1.MinusCancelFNoList")));
            this.row1.Name = "row1";
            this.row1.Size = new System.Drawing.Size(286, 559);
            this.row1.TabIndex = 1;
            this.row1.TabStop = false;
            this.row1.Text = "row1";
            // 
            // row2
            // 
            this.row2.BackColor = System.Drawing.Color.LightGray;
            this.row2.CalcColor = Hand.Fendevio.Lambda.Controls.LaColorIndex.Memo;
            this.row2.DataManager = null;
            this.row2.Editor = null;
            this.row2.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row2.FixedCells")));
            this.row2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0x80)));
            this.row2.IsAtrCalc = false;
            this.row2.IsMoveControl = true;
            this.row2.IsScrollEx = false;
            this.row2.IsStopPaint = false;
            this.row2.Location = new System.Drawing.Point(363, 1);
            this.row2.MDI = null;
            this.row2.MinusCancelFNoList = ((System.Collections.ArrayList)(resources.GetObject("row2.MinusCancelFNoList")));
            this.row2.Name = "row2";
            this.row2.Size = new System.Drawing.Size(300, 22);
            this.row2.TabIndex = 2;
            this.row2.TabStop = false;
            this.row2.Text = "row2";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Location = new System.Drawing.Point(363, 29);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(786, 410);
            this.tabControl1.TabIndex = 3;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.LightGray;
            this.tabPage1.Controls.Add(this.laTextBox2);
            this.tabPage1.Controls.Add(this.laComboBox1);
            this.tabPage1.Controls.Add(this.row3);
            this.tabPage1.Location = new System.Drawing.Point(4, 23);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(778, 383);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "\u3000社\u3000保\u3000";
            // 
            // laTextBox2
            // 
            this.laTextBox2.Cell = null;
            this.laTextBox2.CurrentRecordNum = 0;
            this.laTextBox2.DataItem = null;
            this.laTextBox2.IsInput = false;
            this.laTextBox2.Location = new System.Drawing.Point(41, 125);
            this.laTextBox2.Name = "laTextBox2";
            this.laTextBox2.Size = new System.Drawing.Size(100, 20);
            this.laTextBox2.TabIndex = 2;
            // 
            // laComboBox1
            // 
            this.laComboBox1.Cell = null;
            this.laComboBox1.CurrentRecordNum = 0;
            this.laComboBox1.DataItem = null;
            this.laComboBox1.FormattingEnabled = true;
            this.laComboBox1.IsInput = false;
            this.laComboBox1.IsNoChangeBeforeCalc = false;
            this.laComboBox1.Location = new System.Drawing.Point(41, 88);
            this.laComboBox1.Name = "laComboBox1";
            this.laComboBox1.Size = new System.Drawing.Size(121, 21);
            this.laComboBox1.TabIndex = 1;
            // 
            // row3
            // 
            this.row3.BackColor = System.Drawing.Color.LightGray;
            this.row3.CalcColor = Hand.Fendevio.Lambda.Controls.LaColorIndex.Memo;
            this.row3.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells")));
            this.row3.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells1")));
            this.row3.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells2")));
            this.row3.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells3")));
            this.row3.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells4")));
            this.row3.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells5")));
            this.row3.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells6")));
            this.row3.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells7")));
            this.row3.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells8")));
            this.row3.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells9")));
            this.row3.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells10")));
            this.row3.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row3.Cells11")));
            this.row3.DataManager = null;
            this.row3.Editor = null;
            this.row3.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells")));
            this.row3.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells1")));
            this.row3.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells2")));
            this.row3.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells3")));
            this.row3.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells4")));
            this.row3.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells5")));
            this.row3.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells6")));
            this.row3.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells7")));
            this.row3.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells8")));
            this.row3.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells9")));
            this.row3.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells10")));
            this.row3.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells11")));
            this.row3.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells12")));
            this.row3.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells13")));
            this.row3.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row3.FixedCells14")));
            this.row3.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0x80)));
            this.row3.IsAtrCalc = false;
            this.row3.IsMoveControl = true;
            this.row3.IsScrollEx = false;
            this.row3.IsStopPaint = false;
            this.row3.Location = new System.Drawing.Point(3, 3);
            this.row3.MDI = null;
            this.row3.MinusCancelFNoList = ((System.Collections.ArrayList)(resources.GetObject("row3.MinusCancelFNoList")));
            this.row3.Name = "row3";
            this.row3.Size = new System.Drawing.Size(293, 183);
            this.row3.TabIndex = 0;
            this.row3.TabStop = false;
            this.row3.Text = "row3";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.LightGray;
            this.tabPage2.Controls.Add(this.laTextBox3);
            this.tabPage2.Controls.Add(this.row4);
            this.tabPage2.Location = new System.Drawing.Point(4, 23);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(778, 383);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "\u3000小規模\u3000";
            // 
            // laTextBox3
            // 
            this.laTextBox3.Cell = null;
            this.laTextBox3.CurrentRecordNum = 0;
            this.laTextBox3.DataItem = null;
            this.laTextBox3.IsInput = false;
            this.laTextBox3.Location = new System.Drawing.Point(56, 77);
            this.laTextBox3.Name = "laTextBox3";
            this.laTextBox3.Size = new System.Drawing.Size(100, 20);
            this.laTextBox3.TabIndex = 2;
            // 
            // row4
            // 
            this.row4.BackColor = System.Drawing.Color.LightGray;
            this.row4.CalcColor = Hand.Fendevio.Lambda.Controls.LaColorIndex.Memo;
            this.row4.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells")));
            this.row4.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells1")));
            this.row4.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells2")));
            this.row4.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells3")));
            this.row4.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells4")));
            this.row4.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row4.Cells5")));
            this.row4.DataManager = null;
            this.row4.Editor = null;
            this.row4.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row4.FixedCells")));
            this.row4.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row4.FixedCells1")));
            this.row4.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row4.FixedCells2")));
            this.row4.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row4.FixedCells3")));
            this.row4.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row4.FixedCells4")));
            this.row4.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row4.FixedCells5")));
            this.row4.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row4.FixedCells6")));
            this.row4.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row4.FixedCells7")));
            this.row4.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row4.FixedCells8")));
            this.row4.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0x80)));
            this.row4.IsAtrCalc = false;
            this.row4.IsMoveControl = true;
            this.row4.IsScrollEx = false;
            this.row4.IsStopPaint = false;
            this.row4.Location = new System.Drawing.Point(3, 3);
            this.row4.MDI = null;
            this.row4.MinusCancelFNoList = ((System.Collections.ArrayList)(resources.GetObject("row4.MinusCancelFNoList")));
            this.row4.Name = "row4";
            this.row4.Size = new System.Drawing.Size(395, 126);
            this.row4.TabIndex = 0;
            this.row4.TabStop = false;
            this.row4.Text = "row4";
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.LightGray;
            this.tabPage3.Controls.Add(this.laCheckBox14);
            this.tabPage3.Controls.Add(this.laCheckBox13);
            this.tabPage3.Controls.Add(this.laCheckBox12);
            this.tabPage3.Controls.Add(this.laCheckBox4);
            this.tabPage3.Controls.Add(this.laCheckBox3);
            this.tabPage3.Controls.Add(this.laCheckBox2);
            this.tabPage3.Controls.Add(this.laTextBox4);
            this.tabPage3.Controls.Add(this.row5);
            this.tabPage3.Location = new System.Drawing.Point(4, 23);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(778, 383);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "\u3000生\u3000保\u3000";
            // 
            // laCheckBox14
            // 
            this.laCheckBox14.AutoSize = true;
            this.laCheckBox14.Cell = null;
            this.laCheckBox14.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.laCheckBox14.CurrentRecordNum = 0;
            this.laCheckBox14.DataItem = null;
            this.laCheckBox14.Location = new System.Drawing.Point(288, 326);
            this.laCheckBox14.Name = "laCheckBox14";
            this.laCheckBox14.Size = new System.Drawing.Size(208, 17);
            this.laCheckBox14.TabIndex = 7;
            this.laCheckBox14.Text = "“源泉徴収票のとおり”印刷";
            this.laCheckBox14.UseVisualStyleBackColor = true;
            // 
            // laCheckBox13
            // 
            this.laCheckBox13.AutoSize = true;
            this.laCheckBox13.Cell = null;
            this.laCheckBox13.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.laCheckBox13.CurrentRecordNum = 0;
            this.laCheckBox13.DataItem = null;
            this.laCheckBox13.Location = new System.Drawing.Point(45, 326);
            this.laCheckBox13.Name = "laCheckBox13";
            this.laCheckBox13.Size = new System.Drawing.Size(208, 17);
            this.laCheckBox13.TabIndex = 6;
            this.laCheckBox13.Text = "“源泉徴収票のとおり”印刷";
            this.laCheckBox13.UseVisualStyleBackColor = true;
            // 
            // laCheckBox12
            // 
            this.laCheckBox12.AutoSize = true;
            this.laCheckBox12.Cell = null;
            this.laCheckBox12.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.laCheckBox12.CurrentRecordNum = 0;
            this.laCheckBox12.DataItem = null;
            this.laCheckBox12.Location = new System.Drawing.Point(526, 186);
            this.laCheckBox12.Name = "laCheckBox12";
            this.laCheckBox12.Size = new System.Drawing.Size(208, 17);
            this.laCheckBox12.TabIndex = 5;
            this.laCheckBox12.Text = "“源泉徴収票のとおり”印刷";
            this.laCheckBox12.UseVisualStyleBackColor = true;
            // 
            // laCheckBox4
            // 
            this.laCheckBox4.AutoSize = true;
            this.laCheckBox4.Cell = null;
            this.laCheckBox4.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.laCheckBox4.CurrentRecordNum = 0;
            this.laCheckBox4.DataItem = null;
            this.laCheckBox4.Location = new System.Drawing.Point(288, 186);
            this.laCheckBox4.Name = "laCheckBox4";
            this.laCheckBox4.Size = new System.Drawing.Size(208, 17);
            this.laCheckBox4.TabIndex = 4;
            this.laCheckBox4.Text = "“源泉徴収票のとおり”印刷";
            this.laCheckBox4.UseVisualStyleBackColor = true;
            // 
            // laCheckBox3
            // 
            this.laCheckBox3.AutoSize = true;
            this.laCheckBox3.Cell = null;
            this.laCheckBox3.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.laCheckBox3.CurrentRecordNum = 0;
            this.laCheckBox3.DataItem = null;
            this.laCheckBox3.Location = new System.Drawing.Point(45, 186);
            this.laCheckBox3.Name = "laCheckBox3";
            this.laCheckBox3.Size = new System.Drawing.Size(208, 17);
            this.laCheckBox3.TabIndex = 3;
            this.laCheckBox3.Text = "“源泉徴収票のとおり”印刷";
            this.laCheckBox3.UseVisualStyleBackColor = true;
            // 
            // laCheckBox2
            // 
            this.laCheckBox2.AutoSize = true;
            this.laCheckBox2.Cell = null;
            this.laCheckBox2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.laCheckBox2.CurrentRecordNum = 0;
            this.laCheckBox2.DataItem = null;
            this.laCheckBox2.Location = new System.Drawing.Point(176, 5);
            this.laCheckBox2.Name = "laCheckBox2";
            this.laCheckBox2.Size = new System.Drawing.Size(264, 17);
            this.laCheckBox2.TabIndex = 2;
            this.laCheckBox2.Text = "申告書別紙への保険料の明細印刷あり";
            this.laCheckBox2.UseVisualStyleBackColor = true;
            // 
            // laTextBox4
            // 
            this.laTextBox4.Cell = null;
            this.laTextBox4.CurrentRecordNum = 0;
            this.laTextBox4.DataItem = null;
            this.laTextBox4.IsInput = false;
            this.laTextBox4.Location = new System.Drawing.Point(67, 46);
            this.laTextBox4.Name = "laTextBox4";
            this.laTextBox4.Size = new System.Drawing.Size(100, 20);
            this.laTextBox4.TabIndex = 1;
            // 
            // row5
            // 
            this.row5.BackColor = System.Drawing.Color.LightGray;
            this.row5.CalcColor = Hand.Fendevio.Lambda.Controls.LaColorIndex.Memo;
            this.row5.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row5.Cells")));
            this.row5.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row5.Cells1")));
            this.row5.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row5.Cells2")));
            this.row5.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row5.Cells3")));
            this.row5.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row5.Cells4")));
            this.row5.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row5.Cells5")));
            this.row5.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row5.Cells6")));
            this.row5.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row5.Cells7")));
            this.row5.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row5.Cells8")));
            this.row5.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row5.Cells9")));
            this.row5.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row5.Cells10")));
            this.row5.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row5.Cells11")));
            this.row5.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row5.Cells12")));
            this.row5.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row5.Cells13")));
            this.row5.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row5.Cells14")));
            this.row5.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row5.Cells15")));
            this.row5.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row5.Cells16")));
            this.row5.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row5.Cells17")));
            this.row5.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row5.Cells18")));
            this.row5.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row5.Cells19")));
            this.row5.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row5.Cells20")));
            this.row5.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row5.Cells21")));
            this.row5.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row5.Cells22")));
            this.row5.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row5.Cells23")));
            this.row5.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row5.Cells24")));
            this.row5.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row5.Cells25")));
            this.row5.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row5.Cells26")));
            this.row5.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row5.Cells27")));
            this.row5.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row5.Cells28")));
            this.row5.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row5.Cells29")));
            this.row5.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row5.Cells30")));
            this.row5.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row5.Cells31")));
            this.row5.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row5.Cells32")));
            this.row5.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row5.Cells33")));
            this.row5.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row5.Cells34")));
            this.row5.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row5.Cells35")));
            this.row5.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row5.Cells36")));
            this.row5.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row5.Cells37")));
            this.row5.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row5.Cells38")));
            this.row5.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row5.Cells39")));
            this.row5.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row5.Cells40")));
            this.row5.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row5.Cells41")));
            this.row5.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row5.Cells42")));
            this.row5.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row5.Cells43")));
            this.row5.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row5.Cells44")));
            this.row5.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row5.Cells45")));
            this.row5.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row5.Cells46")));
            this.row5.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row5.Cells47")));
            this.row5.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row5.Cells48")));
            this.row5.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row5.Cells49")));
            this.row5.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row5.Cells50")));
            this.row5.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row5.Cells51")));
            this.row5.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row5.Cells52")));
            this.row5.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row5.Cells53")));
            this.row5.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row5.Cells54")));
            this.row5.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row5.Cells55")));
            this.row5.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row5.Cells56")));
            this.row5.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row5.Cells57")));
            this.row5.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row5.Cells58")));
            this.row5.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row5.Cells59")));
            this.row5.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row5.Cells60")));
            this.row5.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row5.Cells61")));
            this.row5.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row5.Cells62")));
            this.row5.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row5.Cells63")));
            this.row5.DataManager = null;
            this.row5.Editor = null;
            this.row5.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row5.FixedCells")));
            this.row5.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row5.FixedCells1")));
            this.row5.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row5.FixedCells2")));
            this.row5.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row5.FixedCells3")));
            this.row5.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row5.FixedCells4")));
            this.row5.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row5.FixedCells5")));
            this.row5.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row5.FixedCells6")));
            this.row5.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row5.FixedCells7")));
            this.row5.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row5.FixedCells8")));
            this.row5.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row5.FixedCells9")));
            this.row5.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row5.FixedCells10")));
            this.row5.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row5.FixedCells11")));
            this.row5.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row5.FixedCells12")));
            this.row5.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row5.FixedCells13")));
            this.row5.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row5.FixedCells14")));
            this.row5.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row5.FixedCells15")));
            this.row5.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row5.FixedCells16")));
            this.row5.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row5.FixedCells17")));
            this.row5.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row5.FixedCells18")));
            this.row5.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row5.FixedCells19")));
            this.row5.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row5.FixedCells20")));
            this.row5.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row5.FixedCells21")));
            this.row5.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0x80)));
            this.row5.IsAtrCalc = false;
            this.row5.IsMoveControl = true;
            this.row5.IsScrollEx = false;
            this.row5.IsStopPaint = false;
            this.row5.Location = new System.Drawing.Point(3, 3);
            this.row5.MDI = null;
            this.row5.MinusCancelFNoList = ((System.Collections.ArrayList)(resources.GetObject("row5.MinusCancelFNoList")));
            this.row5.Name = "row5";
            this.row5.Size = new System.Drawing.Size(767, 371);
            this.row5.TabIndex = 0;
            this.row5.TabStop = false;
            this.row5.Text = "row5";
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.LightGray;
            this.tabPage4.Controls.Add(this.laTextBox5);
            this.tabPage4.Controls.Add(this.laCheckBox7);
            this.tabPage4.Controls.Add(this.laCheckBox6);
            this.tabPage4.Controls.Add(this.laCheckBox5);
            this.tabPage4.Controls.Add(this.row6);
            this.tabPage4.Location = new System.Drawing.Point(4, 23);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(778, 383);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "\u3000地\u3000震\u3000";
            // 
            // laTextBox5
            // 
            this.laTextBox5.Cell = null;
            this.laTextBox5.CurrentRecordNum = 0;
            this.laTextBox5.DataItem = null;
            this.laTextBox5.IsInput = false;
            this.laTextBox5.Location = new System.Drawing.Point(86, 80);
            this.laTextBox5.Name = "laTextBox5";
            this.laTextBox5.Size = new System.Drawing.Size(100, 20);
            this.laTextBox5.TabIndex = 4;
            // 
            // laCheckBox7
            // 
            this.laCheckBox7.AutoSize = true;
            this.laCheckBox7.Cell = null;
            this.laCheckBox7.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.laCheckBox7.CurrentRecordNum = 0;
            this.laCheckBox7.DataItem = null;
            this.laCheckBox7.Location = new System.Drawing.Point(262, 184);
            this.laCheckBox7.Name = "laCheckBox7";
            this.laCheckBox7.Size = new System.Drawing.Size(208, 17);
            this.laCheckBox7.TabIndex = 3;
            this.laCheckBox7.Text = "“源泉徴収票のとおり”印刷";
            this.laCheckBox7.UseVisualStyleBackColor = true;
            // 
            // laCheckBox6
            // 
            this.laCheckBox6.AutoSize = true;
            this.laCheckBox6.Cell = null;
            this.laCheckBox6.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.laCheckBox6.CurrentRecordNum = 0;
            this.laCheckBox6.DataItem = null;
            this.laCheckBox6.Location = new System.Drawing.Point(20, 184);
            this.laCheckBox6.Name = "laCheckBox6";
            this.laCheckBox6.Size = new System.Drawing.Size(208, 17);
            this.laCheckBox6.TabIndex = 2;
            this.laCheckBox6.Text = "“源泉徴収票のとおり”印刷";
            this.laCheckBox6.UseVisualStyleBackColor = true;
            // 
            // laCheckBox5
            // 
            this.laCheckBox5.AutoSize = true;
            this.laCheckBox5.Cell = null;
            this.laCheckBox5.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.laCheckBox5.CurrentRecordNum = 0;
            this.laCheckBox5.DataItem = null;
            this.laCheckBox5.Location = new System.Drawing.Point(167, 4);
            this.laCheckBox5.Name = "laCheckBox5";
            this.laCheckBox5.Size = new System.Drawing.Size(264, 17);
            this.laCheckBox5.TabIndex = 1;
            this.laCheckBox5.Text = "申告書別紙への保険料の明細印刷あり";
            this.laCheckBox5.UseVisualStyleBackColor = true;
            // 
            // row6
            // 
            this.row6.BackColor = System.Drawing.Color.LightGray;
            this.row6.CalcColor = Hand.Fendevio.Lambda.Controls.LaColorIndex.Memo;
            this.row6.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row6.Cells")));
            this.row6.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row6.Cells1")));
            this.row6.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row6.Cells2")));
            this.row6.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row6.Cells3")));
            this.row6.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row6.Cells4")));
            this.row6.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row6.Cells5")));
            this.row6.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row6.Cells6")));
            this.row6.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row6.Cells7")));
            this.row6.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row6.Cells8")));
            this.row6.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row6.Cells9")));
            this.row6.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row6.Cells10")));
            this.row6.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row6.Cells11")));
            this.row6.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row6.Cells12")));
            this.row6.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row6.Cells13")));
            this.row6.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row6.Cells14")));
            this.row6.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row6.Cells15")));
            this.row6.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row6.Cells16")));
            this.row6.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row6.Cells17")));
            this.row6.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row6.Cells18")));
            this.row6.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row6.Cells19")));
            this.row6.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row6.Cells20")));
            this.row6.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row6.Cells21")));
            this.row6.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row6.Cells22")));
            this.row6.DataManager = null;
            this.row6.Editor = null;
            this.row6.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row6.FixedCells")));
            this.row6.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row6.FixedCells1")));
            this.row6.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row6.FixedCells2")));
            this.row6.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row6.FixedCells3")));
            this.row6.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row6.FixedCells4")));
            this.row6.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row6.FixedCells5")));
            this.row6.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row6.FixedCells6")));
            this.row6.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row6.FixedCells7")));
            this.row6.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row6.FixedCells8")));
            this.row6.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row6.FixedCells9")));
            this.row6.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row6.FixedCells10")));
            this.row6.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row6.FixedCells11")));
            this.row6.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row6.FixedCells12")));
            this.row6.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row6.FixedCells13")));
            this.row6.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row6.FixedCells14")));
            this.row6.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row6.FixedCells15")));
            this.row6.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row6.FixedCells16")));
            this.row6.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row6.FixedCells17")));
            this.row6.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row6.FixedCells18")));
            this.row6.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0x80)));
            this.row6.IsAtrCalc = false;
            this.row6.IsMoveControl = true;
            this.row6.IsScrollEx = false;
            this.row6.IsStopPaint = false;
            this.row6.Location = new System.Drawing.Point(3, 3);
            this.row6.MDI = null;
            this.row6.MinusCancelFNoList = ((System.Collections.ArrayList)(resources.GetObject("row6.MinusCancelFNoList")));
            this.row6.Name = "row6";
            this.row6.Size = new System.Drawing.Size(504, 211);
            this.row6.TabIndex = 0;
            this.row6.TabStop = false;
            this.row6.Text = "row6";
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = System.Drawing.Color.LightGray;
            this.tabPage5.Controls.Add(this.laCheckBox10);
            this.tabPage5.Controls.Add(this.laCheckBox9);
            this.tabPage5.Controls.Add(this.laCheckBox8);
            this.tabPage5.Controls.Add(this.laComboBox3);
            this.tabPage5.Controls.Add(this.laTextBox6);
            this.tabPage5.Controls.Add(this.row7);
            this.tabPage5.Location = new System.Drawing.Point(4, 23);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(778, 383);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "\u3000寡\u3000婦\u3000";
            // 
            // laCheckBox10
            // 
            this.laCheckBox10.AutoSize = true;
            this.laCheckBox10.Cell = null;
            this.laCheckBox10.CurrentRecordNum = 0;
            this.laCheckBox10.DataItem = null;
            this.laCheckBox10.Location = new System.Drawing.Point(270, 66);
            this.laCheckBox10.Name = "laCheckBox10";
            this.laCheckBox10.Size = new System.Drawing.Size(68, 17);
            this.laCheckBox10.TabIndex = 5;
            this.laCheckBox10.Text = "有する";
            this.laCheckBox10.UseVisualStyleBackColor = true;
            // 
            // laCheckBox9
            // 
            this.laCheckBox9.AutoSize = true;
            this.laCheckBox9.Cell = null;
            this.laCheckBox9.CurrentRecordNum = 0;
            this.laCheckBox9.DataItem = null;
            this.laCheckBox9.Location = new System.Drawing.Point(271, 46);
            this.laCheckBox9.Name = "laCheckBox9";
            this.laCheckBox9.Size = new System.Drawing.Size(68, 17);
            this.laCheckBox9.TabIndex = 4;
            this.laCheckBox9.Text = "有する";
            this.laCheckBox9.UseVisualStyleBackColor = true;
            // 
            // laCheckBox8
            // 
            this.laCheckBox8.AutoSize = true;
            this.laCheckBox8.Cell = null;
            this.laCheckBox8.CurrentRecordNum = 0;
            this.laCheckBox8.DataItem = null;
            this.laCheckBox8.Location = new System.Drawing.Point(271, 25);
            this.laCheckBox8.Name = "laCheckBox8";
            this.laCheckBox8.Size = new System.Drawing.Size(54, 17);
            this.laCheckBox8.TabIndex = 3;
            this.laCheckBox8.Text = "該当";
            this.laCheckBox8.UseVisualStyleBackColor = true;
            // 
            // laComboBox3
            // 
            this.laComboBox3.Cell = null;
            this.laComboBox3.CurrentRecordNum = 0;
            this.laComboBox3.DataItem = null;
            this.laComboBox3.FormattingEnabled = true;
            this.laComboBox3.IsInput = false;
            this.laComboBox3.IsNoChangeBeforeCalc = false;
            this.laComboBox3.Location = new System.Drawing.Point(23, 65);
            this.laComboBox3.Name = "laComboBox3";
            this.laComboBox3.Size = new System.Drawing.Size(121, 21);
            this.laComboBox3.TabIndex = 2;
            // 
            // laTextBox6
            // 
            this.laTextBox6.Cell = null;
            this.laTextBox6.CurrentRecordNum = 0;
            this.laTextBox6.DataItem = null;
            this.laTextBox6.IsInput = false;
            this.laTextBox6.Location = new System.Drawing.Point(23, 38);
            this.laTextBox6.Name = "laTextBox6";
            this.laTextBox6.Size = new System.Drawing.Size(100, 20);
            this.laTextBox6.TabIndex = 1;
            // 
            // row7
            // 
            this.row7.BackColor = System.Drawing.Color.LightGray;
            this.row7.CalcColor = Hand.Fendevio.Lambda.Controls.LaColorIndex.Memo;
            this.row7.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row7.Cells")));
            this.row7.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row7.Cells1")));
            this.row7.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row7.Cells2")));
            this.row7.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row7.Cells3")));
            this.row7.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row7.Cells4")));
            this.row7.DataManager = null;
            this.row7.Editor = null;
            this.row7.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row7.FixedCells")));
            this.row7.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row7.FixedCells1")));
            this.row7.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row7.FixedCells2")));
            this.row7.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row7.FixedCells3")));
            this.row7.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row7.FixedCells4")));
            this.row7.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row7.FixedCells5")));
            this.row7.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row7.FixedCells6")));
            this.row7.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row7.FixedCells7")));
            this.row7.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row7.FixedCells8")));
            this.row7.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row7.FixedCells9")));
            this.row7.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row7.FixedCells10")));
            this.row7.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0x80)));
            this.row7.IsAtrCalc = false;
            this.row7.IsMoveControl = true;
            this.row7.IsScrollEx = false;
            this.row7.IsStopPaint = false;
            this.row7.Location = new System.Drawing.Point(3, 3);
            this.row7.MDI = null;
            this.row7.MinusCancelFNoList = ((System.Collections.ArrayList)(resources.GetObject("row7.MinusCancelFNoList")));
            this.row7.Name = "row7";
            this.row7.Size = new System.Drawing.Size(360, 142);
            this.row7.TabIndex = 0;
            this.row7.TabStop = false;
            this.row7.Text = "row7";
            // 
            // tabPage6
            // 
            this.tabPage6.BackColor = System.Drawing.Color.LightGray;
            this.tabPage6.Controls.Add(this.laTextBox7);
            this.tabPage6.Controls.Add(this.laCheckBox11);
            this.tabPage6.Controls.Add(this.row8);
            this.tabPage6.Location = new System.Drawing.Point(4, 23);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(778, 383);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "勤労・障害";
            // 
            // laTextBox7
            // 
            this.laTextBox7.Cell = null;
            this.laTextBox7.CurrentRecordNum = 0;
            this.laTextBox7.DataItem = null;
            this.laTextBox7.IsInput = false;
            this.laTextBox7.Location = new System.Drawing.Point(103, 136);
            this.laTextBox7.Name = "laTextBox7";
            this.laTextBox7.Size = new System.Drawing.Size(100, 20);
            this.laTextBox7.TabIndex = 2;
            // 
            // laCheckBox11
            // 
            this.laCheckBox11.AutoSize = true;
            this.laCheckBox11.Cell = null;
            this.laCheckBox11.CurrentRecordNum = 0;
            this.laCheckBox11.DataItem = null;
            this.laCheckBox11.Location = new System.Drawing.Point(45, 26);
            this.laCheckBox11.Name = "laCheckBox11";
            this.laCheckBox11.Size = new System.Drawing.Size(110, 17);
            this.laCheckBox11.TabIndex = 1;
            this.laCheckBox11.Text = "勤労学生控除";
            this.laCheckBox11.UseVisualStyleBackColor = true;
            // 
            // row8
            // 
            this.row8.BackColor = System.Drawing.Color.LightGray;
            this.row8.CalcColor = Hand.Fendevio.Lambda.Controls.LaColorIndex.Memo;
            this.row8.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row8.Cells")));
            this.row8.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row8.Cells1")));
            this.row8.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row8.Cells2")));
            this.row8.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row8.Cells3")));
            this.row8.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row8.Cells4")));
            this.row8.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row8.Cells5")));
            this.row8.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row8.Cells6")));
            this.row8.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row8.Cells7")));
            this.row8.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row8.Cells8")));
            this.row8.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row8.Cells9")));
            this.row8.DataManager = null;
            this.row8.Editor = null;
            this.row8.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row8.FixedCells")));
            this.row8.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row8.FixedCells1")));
            this.row8.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row8.FixedCells2")));
            this.row8.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row8.FixedCells3")));
            this.row8.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row8.FixedCells4")));
            this.row8.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row8.FixedCells5")));
            this.row8.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row8.FixedCells6")));
            this.row8.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row8.FixedCells7")));
            this.row8.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row8.FixedCells8")));
            this.row8.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row8.FixedCells9")));
            this.row8.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row8.FixedCells10")));
            this.row8.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row8.FixedCells11")));
            this.row8.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row8.FixedCells12")));
            this.row8.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row8.FixedCells13")));
            this.row8.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row8.FixedCells14")));
            this.row8.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0x80)));
            this.row8.IsAtrCalc = false;
            this.row8.IsMoveControl = true;
            this.row8.IsScrollEx = false;
            this.row8.IsStopPaint = false;
            this.row8.Location = new System.Drawing.Point(3, 3);
            this.row8.MDI = null;
            this.row8.MinusCancelFNoList = ((System.Collections.ArrayList)(resources.GetObject("row8.MinusCancelFNoList")));
            this.row8.Name = "row8";
            this.row8.Size = new System.Drawing.Size(466, 177);
            this.row8.TabIndex = 0;
            this.row8.TabStop = false;
            this.row8.Text = "row8";
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage7);
            this.tabControl2.Controls.Add(this.tabPage8);
            this.tabControl2.Controls.Add(this.tabPage9);
            this.tabControl2.Location = new System.Drawing.Point(363, 452);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(558, 551);
            this.tabControl2.TabIndex = 4;
            this.tabControl2.SelectedIndexChanged += new System.EventHandler(this.tabControl2_SelectedIndexChanged);
            // 
            // tabPage7
            // 
            this.tabPage7.BackColor = System.Drawing.Color.LightGray;
            this.tabPage7.Controls.Add(this.laTextBox8);
            this.tabPage7.Controls.Add(this.row9);
            this.tabPage7.Location = new System.Drawing.Point(4, 23);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(550, 524);
            this.tabPage7.TabIndex = 0;
            this.tabPage7.Text = "\u3000雑\u3000損\u3000";
            // 
            // laTextBox8
            // 
            this.laTextBox8.Cell = null;
            this.laTextBox8.CurrentRecordNum = 0;
            this.laTextBox8.DataItem = null;
            this.laTextBox8.IsInput = false;
            this.laTextBox8.Location = new System.Drawing.Point(89, 65);
            this.laTextBox8.Name = "laTextBox8";
            this.laTextBox8.Size = new System.Drawing.Size(100, 20);
            this.laTextBox8.TabIndex = 1;
            // 
            // row9
            // 
            this.row9.BackColor = System.Drawing.Color.LightGray;
            this.row9.CalcColor = Hand.Fendevio.Lambda.Controls.LaColorIndex.Memo;
            this.row9.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row9.Cells")));
            this.row9.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row9.Cells1")));
            this.row9.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row9.Cells2")));
            this.row9.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row9.Cells3")));
            this.row9.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row9.Cells4")));
            this.row9.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row9.Cells5")));
            this.row9.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row9.Cells6")));
            this.row9.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row9.Cells7")));
            this.row9.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row9.Cells8")));
            this.row9.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row9.Cells9")));
            this.row9.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row9.Cells10")));
            this.row9.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row9.Cells11")));
            this.row9.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row9.Cells12")));
            this.row9.DataManager = null;
            this.row9.Editor = null;
            this.row9.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row9.FixedCells")));
            this.row9.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row9.FixedCells1")));
            this.row9.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row9.FixedCells2")));
            this.row9.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row9.FixedCells3")));
            this.row9.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row9.FixedCells4")));
            this.row9.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row9.FixedCells5")));
            this.row9.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row9.FixedCells6")));
            this.row9.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row9.FixedCells7")));
            this.row9.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row9.FixedCells8")));
            this.row9.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row9.FixedCells9")));
            this.row9.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row9.FixedCells10")));
            this.row9.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row9.FixedCells11")));
            this.row9.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row9.FixedCells12")));
            this.row9.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row9.FixedCells13")));
            this.row9.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row9.FixedCells14")));
            this.row9.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row9.FixedCells15")));
            this.row9.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row9.FixedCells16")));
            this.row9.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row9.FixedCells17")));
            this.row9.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row9.FixedCells18")));
            this.row9.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row9.FixedCells19")));
            this.row9.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0x80)));
            this.row9.IsAtrCalc = false;
            this.row9.IsMoveControl = true;
            this.row9.IsScrollEx = false;
            this.row9.IsStopPaint = false;
            this.row9.Location = new System.Drawing.Point(3, 3);
            this.row9.MDI = null;
            this.row9.MinusCancelFNoList = ((System.Collections.ArrayList)(resources.GetObject("row9.MinusCancelFNoList")));
            this.row9.Name = "row9";
            this.row9.Size = new System.Drawing.Size(504, 171);
            this.row9.TabIndex = 0;
            this.row9.TabStop = false;
            this.row9.Text = "row9";
            // 
            // tabPage8
            // 
            this.tabPage8.BackColor = System.Drawing.Color.LightGray;
            this.tabPage8.Controls.Add(this.laTextBox9);
            this.tabPage8.Controls.Add(this.row10);
            this.tabPage8.Location = new System.Drawing.Point(4, 23);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.Size = new System.Drawing.Size(550, 524);
            this.tabPage8.TabIndex = 1;
            this.tabPage8.Text = "\u3000医療費\u3000";
            // 
            // laTextBox9
            // 
            this.laTextBox9.Cell = null;
            this.laTextBox9.CurrentRecordNum = 0;
            this.laTextBox9.DataItem = null;
            this.laTextBox9.IsInput = false;
            this.laTextBox9.Location = new System.Drawing.Point(54, 69);
            this.laTextBox9.Name = "laTextBox9";
            this.laTextBox9.Size = new System.Drawing.Size(100, 20);
            this.laTextBox9.TabIndex = 1;
            // 
            // row10
            // 
            this.row10.BackColor = System.Drawing.Color.LightGray;
            this.row10.CalcColor = Hand.Fendevio.Lambda.Controls.LaColorIndex.Memo;
            this.row10.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row10.Cells")));
            this.row10.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row10.Cells1")));
            this.row10.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row10.Cells2")));
            this.row10.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row10.Cells3")));
            this.row10.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row10.Cells4")));
            this.row10.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row10.Cells5")));
            this.row10.DataManager = null;
            this.row10.Editor = null;
            this.row10.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row10.FixedCells")));
            this.row10.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row10.FixedCells1")));
            this.row10.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row10.FixedCells2")));
            this.row10.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row10.FixedCells3")));
            this.row10.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row10.FixedCells4")));
            this.row10.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row10.FixedCells5")));
            this.row10.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row10.FixedCells6")));
            this.row10.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0x80)));
            this.row10.IsAtrCalc = false;
            this.row10.IsMoveControl = true;
            this.row10.IsScrollEx = false;
            this.row10.IsStopPaint = false;
            this.row10.Location = new System.Drawing.Point(3, 3);
            this.row10.MDI = null;
            this.row10.MinusCancelFNoList = ((System.Collections.ArrayList)(resources.GetObject("row10.MinusCancelFNoList")));
            this.row10.Name = "row10";
            this.row10.Size = new System.Drawing.Size(501, 147);
            this.row10.TabIndex = 0;
            this.row10.TabStop = false;
            this.row10.Text = "row10";
            // 
            // tabPage9
            // 
            this.tabPage9.BackColor = System.Drawing.Color.LightGray;
            this.tabPage9.Controls.Add(this.laTextBox10);
            this.tabPage9.Controls.Add(this.row11);
            this.tabPage9.Location = new System.Drawing.Point(4, 23);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Size = new System.Drawing.Size(550, 524);
            this.tabPage9.TabIndex = 2;
            this.tabPage9.Text = "\u3000寄附金\u3000";
            // 
            // laTextBox10
            // 
            this.laTextBox10.Cell = null;
            this.laTextBox10.CurrentRecordNum = 0;
            this.laTextBox10.DataItem = null;
            this.laTextBox10.IsInput = false;
            this.laTextBox10.Location = new System.Drawing.Point(290, 78);
            this.laTextBox10.Name = "laTextBox10";
            this.laTextBox10.Size = new System.Drawing.Size(100, 20);
            this.laTextBox10.TabIndex = 1;
            // 
            // row11
            // 
            this.row11.BackColor = System.Drawing.Color.LightGray;
            this.row11.CalcColor = Hand.Fendevio.Lambda.Controls.LaColorIndex.Memo;
            this.row11.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row11.Cells")));
            this.row11.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row11.Cells1")));
            this.row11.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row11.Cells2")));
            this.row11.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row11.Cells3")));
            this.row11.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row11.Cells4")));
            this.row11.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row11.Cells5")));
            this.row11.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row11.Cells6")));
            this.row11.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row11.Cells7")));
            this.row11.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row11.Cells8")));
            this.row11.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row11.Cells9")));
            this.row11.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row11.Cells10")));
            this.row11.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row11.Cells11")));
            this.row11.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row11.Cells12")));
            this.row11.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row11.Cells13")));
            this.row11.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row11.Cells14")));
            this.row11.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row11.Cells15")));
            this.row11.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row11.Cells16")));
            this.row11.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row11.Cells17")));
            this.row11.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row11.Cells18")));
            this.row11.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row11.Cells19")));
            this.row11.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row11.Cells20")));
            this.row11.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row11.Cells21")));
            this.row11.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row11.Cells22")));
            this.row11.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row11.Cells23")));
            this.row11.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row11.Cells24")));
            this.row11.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row11.Cells25")));
            this.row11.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row11.Cells26")));
            this.row11.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row11.Cells27")));
            this.row11.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row11.Cells28")));
            this.row11.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row11.Cells29")));
            this.row11.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row11.Cells30")));
            this.row11.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row11.Cells31")));
            this.row11.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row11.Cells32")));
            this.row11.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row11.Cells33")));
            this.row11.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row11.Cells34")));
            this.row11.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row11.Cells35")));
            this.row11.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row11.Cells36")));
            this.row11.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row11.Cells37")));
            this.row11.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row11.Cells38")));
            this.row11.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row11.Cells39")));
            this.row11.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row11.Cells40")));
            this.row11.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row11.Cells41")));
            this.row11.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row11.Cells42")));
            this.row11.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row11.Cells43")));
            this.row11.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row11.Cells44")));
            this.row11.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row11.Cells45")));
            this.row11.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row11.Cells46")));
            this.row11.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row11.Cells47")));
            this.row11.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row11.Cells48")));
            this.row11.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row11.Cells49")));
            this.row11.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row11.Cells50")));
            this.row11.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row11.Cells51")));
            this.row11.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row11.Cells52")));
            this.row11.Cells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("row11.Cells53")));
            this.row11.DataManager = null;
            this.row11.Editor = null;
            this.row11.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row11.FixedCells")));
            this.row11.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row11.FixedCells1")));
            this.row11.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row11.FixedCells2")));
            this.row11.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row11.FixedCells3")));
            this.row11.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row11.FixedCells4")));
            this.row11.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row11.FixedCells5")));
            this.row11.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row11.FixedCells6")));
            this.row11.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row11.FixedCells7")));
            this.row11.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row11.FixedCells8")));
            this.row11.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row11.FixedCells9")));
            this.row11.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row11.FixedCells10")));
            this.row11.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row11.FixedCells11")));
            this.row11.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row11.FixedCells12")));
            this.row11.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row11.FixedCells13")));
            this.row11.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row11.FixedCells14")));
            this.row11.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row11.FixedCells15")));
            this.row11.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row11.FixedCells16")));
            this.row11.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row11.FixedCells17")));
            this.row11.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row11.FixedCells18")));
            this.row11.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row11.FixedCells19")));
            this.row11.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row11.FixedCells20")));
            this.row11.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row11.FixedCells21")));
            this.row11.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row11.FixedCells22")));
            this.row11.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row11.FixedCells23")));
            this.row11.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row11.FixedCells24")));
            this.row11.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row11.FixedCells25")));
            this.row11.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row11.FixedCells26")));
            this.row11.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row11.FixedCells27")));
            this.row11.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row11.FixedCells28")));
            this.row11.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row11.FixedCells29")));
            this.row11.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row11.FixedCells30")));
            this.row11.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row11.FixedCells31")));
            this.row11.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row11.FixedCells32")));
            this.row11.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row11.FixedCells33")));
            this.row11.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row11.FixedCells34")));
            this.row11.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row11.FixedCells35")));
            this.row11.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row11.FixedCells36")));
            this.row11.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row11.FixedCells37")));
            this.row11.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row11.FixedCells38")));
            this.row11.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row11.FixedCells39")));
            this.row11.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row11.FixedCells40")));
            this.row11.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row11.FixedCells41")));
            this.row11.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row11.FixedCells42")));
            this.row11.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row11.FixedCells43")));
            this.row11.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row11.FixedCells44")));
            this.row11.FixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("row11.FixedCells45")));
            this.row11.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0x80)));
            this.row11.IsAtrCalc = false;
            this.row11.IsMoveControl = true;
            this.row11.IsScrollEx = false;
            this.row11.IsStopPaint = false;
            this.row11.Location = new System.Drawing.Point(3, 3);
            this.row11.MDI = null;
            this.row11.MinusCancelFNoList = ((System.Collections.ArrayList)(resources.GetObject("row11.MinusCancelFNoList")));
            this.row11.Name = "row11";
            this.row11.Size = new System.Drawing.Size(550, 524);
            this.row11.TabIndex = 0;
            this.row11.TabStop = false;
            this.row11.Text = "row11";
            // 
            // laCheckBox1
            // 
            this.laCheckBox1.AutoSize = true;
            this.laCheckBox1.Cell = null;
            this.laCheckBox1.CurrentRecordNum = 0;
            this.laCheckBox1.DataItem = null;
            this.laCheckBox1.Location = new System.Drawing.Point(30, 303);
            this.laCheckBox1.Name = "laCheckBox1";
            this.laCheckBox1.Size = new System.Drawing.Size(250, 17);
            this.laCheckBox1.TabIndex = 5;
            this.laCheckBox1.Text = "⑥欄から⑮欄までの記載省略（注）";
            this.laCheckBox1.UseVisualStyleBackColor = true;
            // 
            // laTextBox1
            // 
            this.laTextBox1.Cell = null;
            this.laTextBox1.CurrentRecordNum = 0;
            this.laTextBox1.DataItem = null;
            this.laTextBox1.IsInput = false;
            this.laTextBox1.Location = new System.Drawing.Point(137, 140);
            this.laTextBox1.Name = "laTextBox1";
            this.laTextBox1.Size = new System.Drawing.Size(100, 20);
            this.laTextBox1.TabIndex = 6;
            // 
            // Table_KOA012
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.ClientSize = new System.Drawing.Size(730, 711);
            this.Controls.Add(this.laTextBox1);
            this.Controls.Add(this.laCheckBox1);
            this.Controls.Add(this.tabControl2);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.row2);
            this.Controls.Add(this.row1);
            this.DefaultFieldNo = "KOA024_T_3_1_1";
            this.Name = "Table_KOA012";
            this.Shown += new System.EventHandler(this.Table_KOA012_Shown);
            this.BackColorChanged += new System.EventHandler(this.Table_KOA012_BackColorChanged);
            this.Controls.SetChildIndex(this.DummyScrollControl, 0);
            this.Controls.SetChildIndex(this.row1, 0);
            this.Controls.SetChildIndex(this.row2, 0);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.Controls.SetChildIndex(this.tabControl2, 0);
            this.Controls.SetChildIndex(this.laCheckBox1, 0);
            this.Controls.SetChildIndex(this.laTextBox1, 0);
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
            this.tabControl2.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            this.tabPage9.ResumeLayout(false);
            this.tabPage9.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
	}
}
