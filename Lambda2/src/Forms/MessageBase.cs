/*
 * Builds the message dialog: MessageBase takes its texts, icon, buttons and check box through
 * properties, creates its controls in OnLoad, and reports the clicked button's ID in Result.
 * Closing without a button falls back to the cancel button's ID. NewMessageBase adds a top-most
 * option applied before the layout is built, and the extension method lets callers pass
 * replacement strings one by one.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// メッセージのアイコン
    /// </summary>
    public enum MessageIconType
    {
        None,
        Question,
        Information,
        Error,
        /// <summary>
        /// Shows the same system error icon as Error.
        /// </summary>
        エラー,
    }

    /// <summary>
    /// HMessageShow の画面の形
    /// </summary>
    public enum MessageFormType
    {
        デフォルト,
    }

    /// <summary>
    /// MessageManager のデザイナ
    /// </summary>
    public class MessageManagerDesigner : System.ComponentModel.Design.ComponentDesigner
    {
    }

    /// <summary>
    /// MessageManager に無い呼び方（置き換え文字列を並べて渡す）
    /// </summary>
    public static class MessageManagerExtensions
    {
        public static string MessageShow(this MessageManager manager_, string ID_, params string[] Argument_)
        {
            // params gathers the replacement strings into an array, which is forwarded to the
            // instance MessageShow.
            return manager_.MessageShow(ID_, Argument_);
        }
    }

    /// <summary>
    /// メッセージ画面：題名、本文、詳細、アイコン、ID ごとのボタン（Enter・Esc のボタン）、チェックボックス。
    /// Result は押されたボタンの ID
    /// </summary>
    public class MessageBase : FormBase
    {
        /// <summary>
        /// Owned by the form and disposed with it in Dispose.
        /// </summary>
        private readonly ToolTip toolTip = new ToolTip();

        public MessageBase()
        {
            // Text properties start as empty strings, so the layout and the closing check compare
            // them with "" without null tests.
            Title = "";
            MessageMain = "";
            MessageDetail = "";
            ID = "";
            CheckBoxText = "";
            Result = "";
            IsDetailMessageDisp = true;
            Button = new List<MessageButton>();
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        public string Title { get; set; }
        public string MessageMain { get; set; }
        public string MessageDetail { get; set; }
        public bool IsDetailMessageDisp { get; set; }
        public string ID { get; set; }
        public MessageIconType IconType { get; set; }
        public List<MessageButton> Button { get; set; }
        public string AcceptButtonID { get; set; }
        public string CancelButtonID { get; set; }
        public bool IsShowTooltip { get; set; }
        public string CheckBoxText { get; set; }
        public bool IsCheck { get; set; }
        /// <summary>押されたボタンの ID（閉じるボタンでは CancelButtonID）</summary>
        public string Result { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            // Controls are built only here, so properties must be set before the form is loaded;
            // later changes are not shown.
            BuildLayout();
            base.OnLoad(e);
        }

        private void BuildLayout()
        {
            Text = Title;
            // Question, Information and either error value choose a system icon; None gets no icon
            // and the text starts at the left margin.
            Icon icon = IconType == MessageIconType.Question ? SystemIcons.Question
                : IconType == MessageIconType.Information ? SystemIcons.Information
                : IconType == MessageIconType.Error || IconType == MessageIconType.エラー ? SystemIcons.Error : null;
            int x = 12;
            if (icon != null)
            {
                Controls.Add(new PictureBox { Image = icon.ToBitmap(), Bounds = new Rectangle(12, 12, 32, 32) });
                // With an icon the message text moves right to 56, past the 32-pixel icon.
                x = 56;
            }
            // MaximumSize with width 440 - x and height 0 lets AutoSize wrap the text at that
            // width while it grows downward without limit.
            Label main = new Label { Name = "MessageMain", Text = MessageMain, Location = new Point(x, 14), MaximumSize = new Size(440 - x, 0), AutoSize = true };
            Controls.Add(main);
            // Later content starts 10 pixels below the message or the icon area, whichever is
            // lower: a 20-pixel label at 14 ends at 34, so y is 44 + 10 = 54.
            int y = Math.Max(main.Bottom, 44) + 10;
            // The detail box appears only when enabled and non-empty, taking 90 pixels including
            // the gap.
            if (IsDetailMessageDisp && !string.IsNullOrEmpty(MessageDetail))
            {
                Controls.Add(new TextBox { Name = "MessageDetail", Text = MessageDetail, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Bounds = new Rectangle(12, y, 436, 80) });
                y += 90;
            }
            if (!string.IsNullOrEmpty(CheckBoxText))
            {
                CheckBox check = new CheckBox { Name = "MessageCheck", Text = CheckBoxText, Checked = IsCheck, AutoSize = true, Location = new Point(12, y) };
                // Keeps IsCheck in step with the box, so the caller can read it after the dialog
                // closes.
                check.CheckedChanged += delegate { IsCheck = check.Checked; };
                Controls.Add(check);
                y += 28;
            }
            // The message ID is shown in gray at the left of the button line.
            Controls.Add(new Label { Text = ID, AutoSize = true, ForeColor = Color.DimGray, Location = new Point(12, y + 6) });
            int right = 448;
            // Buttons are placed right to left from x 448, walking the list backwards so they
            // appear in list order: two 88-wide buttons land at 264 and 360.
            for (int i = Button.Count - 1; i >= 0; i--)
            {
                MessageButton b = Button[i];
                System.Windows.Forms.Button btn = new System.Windows.Forms.Button { Name = b.ID, Text = b.Text, AutoSize = true, MinimumSize = new Size(88, 26) };
                // The size is fixed to the preferred size, at least 88 by 26, before its width is
                // used for placement.
                btn.Size = btn.PreferredSize;
                right -= btn.Width;
                btn.Location = new Point(right, y);
                right -= 8;
                btn.Click += delegate
                {
                    Result = b.ID;
                    // Setting DialogResult closes a modal dialog; every button uses OK, so callers
                    // tell choices apart only through Result.
                    DialogResult = DialogResult.OK;
                };
                if (IsShowTooltip && !string.IsNullOrEmpty(b.Tooltip)) toolTip.SetToolTip(btn, b.Tooltip);
                if (b.ID == AcceptButtonID) AcceptButton = btn;
                if (b.ID == CancelButtonID) CancelButton = btn;
                Controls.Add(btn);
            }
            // Leaves 40 pixels below y for the button row.
            ClientSize = new Size(460, y + 40);
            // Focus starts on the Enter button when one was named.
            if (AcceptButton != null) ActiveControl = (Control)AcceptButton;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Closing without a button, for example from the title bar, reports CancelButtonID,
            // but only when a button with that ID exists; otherwise Result stays empty.
            if (Result == "" && Button.Exists(b => b.ID == CancelButtonID)) Result = CancelButtonID;
            base.OnFormClosing(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) toolTip.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// HMessageShow のメッセージ画面（最前面表示の指定あり）
    /// </summary>
    public class NewMessageBase : MessageBase
    {
        public MessageFormType IsMessageFormType { get; set; }
        public bool IsTopMost { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            // Set before base.OnLoad, which runs the layout and shows the form.
            TopMost = IsTopMost;
            base.OnLoad(e);
        }
    }
}
