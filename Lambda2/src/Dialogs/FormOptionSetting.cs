//******************************************************************************
//
//	設定（スタート画面・入力画面の配色・ツールチップ・開発モード）
//
//******************************************************************************
using System;
using System.Windows.Forms;
using Hand.Fendevio.Lambda.Controls;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// プログラムの設定画面。OK で ConfigManager の設定に書き込み、設定ファイルに保存します。
    /// </summary>
    public class FormOptionSetting : FormBase
    {
        /// <summary>
        /// The order must follow LaColorIndex's numeric values, because the combo index and the
        /// enum are cast to each other.
        /// </summary>
        private static readonly string[] ColorNames = { "標準", "メモ", "黄色" };

        private readonly CheckBox checkStartPage = new CheckBox();
        private readonly CheckBox checkTooltip = new CheckBox();
        private readonly CheckBox checkDebug = new CheckBox();
        private readonly ComboBox comboColor = new ComboBox();
        private readonly Button buttonOK = new Button();

        /// <summary>
        /// A fixed-size dialog whose controls start from the saved settings.
        /// </summary>
        public FormOptionSetting()
        {
            Name = "FormOptionSetting";
            Text = "設定";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(320, 190);

            checkStartPage.Text = "起動時にスタート画面を表示する";
            checkStartPage.SetBounds(16, 12, 290, 24);
            checkTooltip.Text = "ツールチップを表示する";
            checkTooltip.SetBounds(16, 42, 290, 24);
            checkDebug.Text = "開発モード（デバッグメニューを表示する）";
            checkDebug.SetBounds(16, 72, 290, 24);
            Label label = new Label { Text = "入力画面の配色", AutoSize = true };
            label.Location = new System.Drawing.Point(16, 109);
            comboColor.DropDownStyle = ComboBoxStyle.DropDownList;
            comboColor.Items.AddRange(ColorNames);
            comboColor.SetBounds(140, 105, 160, 23);
            buttonOK.Text = "OK";
            buttonOK.SetBounds(144, 150, 75, 27);
            buttonOK.Click += buttonOK_Click;
            Button buttonCancel = new Button { Text = "キャンセル", DialogResult = DialogResult.Cancel };
            buttonCancel.SetBounds(227, 150, 80, 27);
            Controls.AddRange(new Control[] { checkStartPage, checkTooltip, checkDebug, label, comboColor, buttonOK, buttonCancel });
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;

            // The saved settings are read once, at construction. A caller can override them
            // through the properties below before showing the form.
            Setting setting = ConfigManager.GetInstance().Setting;
            checkStartPage.Checked = setting.IsStartPageShow;
            checkTooltip.Checked = setting.IsTooltipShow;
            checkDebug.Checked = setting.IsDebugMode;
            // The enum's numeric value is used directly as the list index. For example, value 1
            // selects the second name.
            comboColor.SelectedIndex = (int)setting.ColorIndex;
        }

        /// <summary>
        /// The properties below read and write only the controls. Nothing reaches the configuration
        /// until OK is pressed.
        /// </summary>
        public bool IsStartPageShow
        {
            get { return checkStartPage.Checked; }
            set { checkStartPage.Checked = value; }
        }

        public bool IsTooltipShow
        {
            get { return checkTooltip.Checked; }
            set { checkTooltip.Checked = value; }
        }

        public bool IsDebugMode
        {
            get { return checkDebug.Checked; }
            set { checkDebug.Checked = value; }
        }

        public LaColorIndex ColorIndex
        {
            // The reverse cast: the selected row index becomes the enum value.
            get { return (LaColorIndex)comboColor.SelectedIndex; }
            set { comboColor.SelectedIndex = (int)value; }
        }

        /// <summary>OK ボタン</summary>
        public Button OKButton
        {
            get { return buttonOK; }
        }

        /// <summary>
        /// All four values are copied into the shared settings and then written to the settings
        /// file. Cancel closes without touching either.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            ConfigManager config = ConfigManager.GetInstance();
            config.Setting.IsStartPageShow = IsStartPageShow;
            config.Setting.IsTooltipShow = IsTooltipShow;
            config.Setting.IsDebugMode = IsDebugMode;
            config.Setting.ColorIndex = ColorIndex;
            config.Save();
            DialogResult = DialogResult.OK;
        }
    }
}
