/*
 * Shows a dialog with a row of check buttons above an error list. There is one button per error
 * tab group, plus a last button with an empty group key. A click runs the shared bulk check for
 * that key and passes the returned errors to the list control. When the button row is hidden, the
 * full check runs as soon as the form is shown. Closing from the error list closes the dialog.
 */
using System;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.SchemaCheck
{
    /// <summary>
    /// データチェック画面: グループ(または全帳票)をチェックしてエラーを表示する
    /// </summary>
    public class FormSchemaCheck : FormBase
    {
        private SchemaClass _schema;
        private SchemaIkkatsuCheck _ikkatsu;
        private FlowLayoutPanel groupBox;
        private UCSchemaError ucSchemaError;
        private bool _isgroupBoxVisible = true;
        private bool _isSizeChange = false;

        public FormSchemaCheck(SchemaClass schema_, DataManager dm_, SchemaIkkatsuCheck ikkatsu_)
        {
            _schema = schema_;
            _ikkatsu = ikkatsu_;

            this.Text = "データチェック";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Size = new System.Drawing.Size(700, 400);
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;

            this.ucSchemaError = new UCSchemaError();
            this.ucSchemaError.Dock = DockStyle.Fill;
            this.ucSchemaError.IkkatsuCheck = _ikkatsu;
            this.ucSchemaError.SetTabPageSetting(_schema.ErrorTabPages.ToArray());
            this.ucSchemaError.SchemaErrorDockClose += delegate { this.Close(); };

            // グループごとのチェックボタンと全帳票のチェックボタン
            this.groupBox = new FlowLayoutPanel();
            this.groupBox.Dock = DockStyle.Top;
            this.groupBox.AutoSize = true;
            foreach (TabPageSetting setting in _schema.ErrorTabPages)
            {
                this.AddGroupButton(setting.DspText, setting.Key);
            }
            // The empty key makes the bulk check skip its group filter, so every group is checked.
            this.AddGroupButton("全帳票", "");

            // The fill control is added before the top-docked panel. WinForms docks later-added
            // controls first, so the panel takes the top and the list fills the rest.
            this.Controls.Add(this.ucSchemaError);
            this.Controls.Add(this.groupBox);
            this.Shown += new EventHandler(this.FormSchemaCheck_Shown);
        }

        /// <summary>グループボタンの表示 (非表示のときは開いてすぐ全帳票をチェック)</summary>
        public bool IsgroupBoxVisible
        {
            get { return _isgroupBoxVisible; }
            set
            {
                _isgroupBoxVisible = value;
                this.groupBox.Visible = value;
            }
        }

        /// <summary>画面サイズの変更を許す</summary>
        public bool IsSizeChange
        {
            get { return _isSizeChange; }
            set
            {
                _isSizeChange = value;
                this.FormBorderStyle = value ? FormBorderStyle.Sizable : FormBorderStyle.FixedDialog;
            }
        }

        private void AddGroupButton(string text_, string kubun_)
        {
            Button button = new Button();
            button.Text = text_;
            button.AutoSize = true;
            // Each handler captures its own kubun_ parameter, so every button checks its own
            // group.
            button.Click += delegate { this.Execute(kubun_); };
            this.groupBox.Controls.Add(button);
        }

        private void Execute(string kubun_)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The wait cursor shows while the whole check runs synchronously on the UI thread.
            this.ucSchemaError.SetErrorList(_ikkatsu.Execute(kubun_));
            Cursor.Current = Cursors.Default;
        }

        private void FormSchemaCheck_Shown(object sender, EventArgs e)
        {
            // This runs on Shown rather than in the constructor. That way a caller's change to
            // IsgroupBoxVisible after construction is seen, and the dialog is already on screen
            // when the check starts.
            if (!this.IsgroupBoxVisible)
            {
                this.Execute("");
            }
        }
    }
}
