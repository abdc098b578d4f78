using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 財産債務調書 その他の財産の項目（HSZ900_T_1_2_7～9）の名前を変更するダイアログ（今の名前から編集します）
    /// </summary>
    public class Dialog_HSZ900Modify : Dialog_HSZ900New
    {
        public Dialog_HSZ900Modify(DataManager dataManager_, string fieldNo_)
            : base(dataManager_, fieldNo_)
        {
            this.Text = "その他の財産の項目の変更";
            // Prefills the box with the current name so the user edits it rather than retyping it.
            this.textBox.Text = dataManager_[fieldNo_].S;
        }
    }
}
