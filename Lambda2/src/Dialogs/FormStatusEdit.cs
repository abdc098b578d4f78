//******************************************************************************
//
//	ステータス変更
//
//******************************************************************************
using System;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 選んだデータファイルのステータス（X_STATUS）を変更する画面
    /// </summary>
    public class FormStatusEdit : FormOpen
    {
        /// <summary>
        /// The order must follow DataStatusType's numeric values, because the index is cast to and
        /// from the enum.
        /// </summary>
        private static readonly string[] StatusNames = { "通常", "完了", "申告済" };

        private readonly ComboBox comboStatus = new ComboBox();

        public FormStatusEdit()
        {
            Text = "ステータス変更";
            CheckUse = true;
            OKButton.Text = "変更(&C)";
            comboStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            comboStatus.Items.AddRange(StatusNames);
            // The first status is preselected, so the combo always has a value.
            comboStatus.SelectedIndex = 0;
            panelButtons.Controls.AddRange(new Control[] { comboStatus, new Label { Text = "新しいステータス", AutoSize = true, Padding = new Padding(0, 6, 0, 0) } });
        }

        /// <summary>
        /// ステータスの表示名（X_STATUS の値が DataStatusType の名前でなければその値）
        /// </summary>
        public static string GetStatusName(string value_)
        {
            DataStatusType status;
            // IsDefined with a string accepts only an exact member name, so a numeric string such
            // as "1" is not treated as a status, though TryParse alone would accept it. Null
            // becomes "" before the check.
            if (Enum.IsDefined(typeof(DataStatusType), value_ ?? "") && Enum.TryParse(value_, out status))
            {
                return StatusNames[(int)status];
            }
            // A value that is not a member name is shown as stored, and null stays null.
            return value_;
        }

        /// <summary>新しいステータス</summary>
        public DataStatusType Status
        {
            get { return (DataStatusType)comboStatus.SelectedIndex; }
            set { comboStatus.SelectedIndex = (int)value; }
        }

        protected override bool Execute()
        {
            // The enum member name is written to X_STATUS. This is the form that GetStatusName
            // recognizes.
            string status = Status.ToString();
            // DataFileUtility.Execute applies the status change to each checked file, using the
            // open DataManager's settings. One result line per file is returned and stored in
            // Results.
            Results = DataFileUtility.Execute(DataManager, FileNames, dm => dm["X_STATUS"].SS = status, path => path);
            // Reloading rereads X_STATUS into the status column. Returning true lets the form
            // close.
            RefreshList();
            return true;
        }
    }
}
