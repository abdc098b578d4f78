// Stand-in for the optional 決算書 import plug-in (TMSData.dll is not obtainable here): a dialog that
// names the statement form it was opened on and imports nothing.
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.TMSData
{
    public class FormTMSImport : FormBase
    {
        public FormTMSImport(DataManager dm_, MessageManager messageLambda_, MessageManager messageKobetu_, string formId_)
        {
            Text = "決算書データの取込（" + formId_ + "）";
            StartPosition = FormStartPosition.CenterParent;
            Button close = new Button { Text = "閉じる", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            Controls.Add(new Label { Text = "取込モジュールの代用品です。取込は行いません。", Dock = DockStyle.Fill });
            Controls.Add(close);
            CancelButton = close;
        }
    }
}
