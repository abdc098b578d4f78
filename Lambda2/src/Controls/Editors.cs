using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Hand.Fendevio.Lambda.Controls
{
    /// <summary>
    /// Row・RowList のセルに重ねて使う入力ボックス（コンテナごとに１つ）
    /// </summary>
    public class laTextBox : TextBox
    {
        public Cell Cell { get; set; }
        public int CurrentRecordNum { get; set; }
        public DataItem DataItem { get; set; }
        /// <summary>セルを編集中か</summary>
        public bool IsInput { get; set; }
        internal RowBase Host;

        protected override bool IsInputKey(Keys keyData)
        {
            // Tab・Enter もセル移動のため KeyDown で受ける
            Keys k = keyData & Keys.KeyCode;
            return (Host != null && (k == Keys.Tab || k == Keys.Return)) || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (Host != null && !e.Handled) Host.EditorKeyDown(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r' || e.KeyChar == '\t')
            {
                e.Handled = true;
                return;
            }
            // 上書きモードでは次の１文字を置き換える
            if (RowBase.OverWrite && !char.IsControl(e.KeyChar) && SelectionLength == 0 && SelectionStart < TextLength)
            {
                SelectionLength = 1;
            }
            base.OnKeyPress(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            if (Host != null) Host.Commit();
        }
    }

    /// <summary>
    /// リスト（D[項目].L）から選ぶ入力ボックス
    /// </summary>
    public class laComboBox : ComboBox
    {
        public Cell Cell { get; set; }
        public int CurrentRecordNum { get; set; }
        public DataItem DataItem { get; set; }
        public bool IsInput { get; set; }
        public bool IsNoChangeBeforeCalc { get; set; }
        internal RowBase Host;

        protected override bool IsInputKey(Keys keyData)
        {
            Keys k = keyData & Keys.KeyCode;
            return (Host != null && (k == Keys.Tab || k == Keys.Return)) || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (Host != null && !e.Handled) Host.EditorKeyDown(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r' || e.KeyChar == '\t') e.Handled = true;
            base.OnKeyPress(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            if (Host != null) Host.Commit();
        }
    }

    /// <summary>
    /// チェック項目（値 "True"／"False"）。同じ位置の Check セルに実行時に結び付く
    /// </summary>
    public class laCheckBox : CheckBox
    {
        public Cell Cell { get; set; }
        public int CurrentRecordNum { get; set; }
        public DataItem DataItem { get; set; }
        internal RowBase Host;

        protected override bool IsInputKey(Keys keyData)
        {
            Keys k = keyData & Keys.KeyCode;
            return (Host != null && (k == Keys.Tab || k == Keys.Return)) || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (Host != null && !e.Handled) Host.EditorKeyDown(e);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (Host != null && Cell != null) Host.Input(Cell, CurrentRecordNum, Checked ? "True" : "False");
        }
    }

    /// <summary>
    /// 項目に結び付くボタン（Tag に項目番号）
    /// </summary>
    public class laButton : Button
    {
        public laButton()
        {
            // 項目の１行（20）の高さまで：AutoSize で文字に合わせて伸びても下の行のボタンに重なりません
            MaximumSize = new Size(0, 20);
        }

        public laButton(IContainer container) : this()
        {
            container.Add(this);
        }

        /// <summary>
        /// 文字は枠からはみ出しても描きます（Mono は文字の高さが枠に収まらないボタンの文字を描かないため）
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            ButtonRenderer.DrawButton(e.Graphics, ClientRectangle, Enabled ? PushButtonState.Normal : PushButtonState.Disabled);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoClipping);
        }

        public Cell Cell { get; set; }
        public int CurrentRecordNum { get; set; }
        public DataItem DataItem { get; set; }
    }
}
