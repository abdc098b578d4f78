//******************************************************************************
//
//	税理士情報マスター（プログラムのフォルダの ZeirishiMaster.xml）
//
//******************************************************************************
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 税理士情報マスター：登録した税理士情報の編集と選択。既定の税理士は新規データに書き込まれます。
    /// </summary>
    public class FormZeirishiMaster : FormBase
    {
        /// <summary>マスターのファイル名（プログラムのフォルダ）</summary>
        public const string MASTER_FILENAME = "ZeirishiMaster.xml";

        /// <summary>メッセージ：登録名が入力されていない</summary>
        public const string MESSAGEID_NONAME = "M146";

        /// <summary>税理士情報の項目（所得税の税理士情報 KZKIHO）</summary>
        public static readonly string[] ZeirishiFields = {
            "KZKIHO_T_1_1_2", "KZKIHO_T_1_1_3", "KZKIHO_T_1_1_4", "KZKIHO_T_1_1_5", "KZKIHO_T_1_1_6", "KZKIHO_T_1_1_7", "KZKIHO_T_1_1_8" };

        /// <summary>
        /// Shows the entries in the same order as master.Entries, so a list index is also an entry
        /// index.
        /// </summary>
        private readonly ListBox listEntries = new ListBox();
        private readonly TextBox textName = new TextBox();
        /// <summary>
        /// One text box per item in ZeirishiFields, in the same order as ZeirishiEntry.Values.
        /// </summary>
        private readonly TextBox[] textValues = new TextBox[ZeirishiFields.Length];
        private readonly CheckBox checkDefault = new CheckBox();
        private readonly Button buttonOK = new Button();
        /// <summary>
        /// Null until OnLoad reads the file; the button handlers assume the form has loaded.
        /// </summary>
        private ZeirishiMaster master;

        public FormZeirishiMaster()
        {
            Name = "FormZeirishiMaster";
            Text = "税理士情報マスター";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(560, 360);

            listEntries.SetBounds(12, 12, 180, 300);
            listEntries.SelectedIndexChanged += (s, e) => ShowEntry(SelectedEntry);
            // The rows are 30 pixels apart: the name at y 12, then the seven fields at 42 through
            // 222. That leaves y at 252 for the default check box.
            int y = 12;
            AddRow("登録名", textName, y);
            for (int i = 0; i < ZeirishiFields.Length; i++)
            {
                textValues[i] = new TextBox();
                AddRow(ZeirishiFields[i], textValues[i], y += 30);
            }
            checkDefault.Text = "既定（新規データに設定）";
            checkDefault.SetBounds(320, y += 30, 220, 24);
            Button buttonAdd = new Button { Text = "追加" };
            buttonAdd.SetBounds(210, 286, 70, 27);
            // Add appends a blank entry and then fills it from the inputs, so the new entry is the
            // last one and becomes selected.
            buttonAdd.Click += (s, e) => { if (CheckName()) { master.Entries.Add(new ZeirishiEntry()); StoreEntry(master.Entries.Count - 1); } };
            Button buttonUpdate = new Button { Text = "更新" };
            buttonUpdate.SetBounds(288, 286, 70, 27);
            // Update requires both a selected entry and a non-blank name.
            buttonUpdate.Click += (s, e) => { if (listEntries.SelectedIndex >= 0 && CheckName()) StoreEntry(listEntries.SelectedIndex); };
            Button buttonDelete = new Button { Text = "削除" };
            buttonDelete.SetBounds(366, 286, 70, 27);
            buttonDelete.Click += (s, e) =>
            {
                if (listEntries.SelectedIndex >= 0)
                {
                    // After a delete nothing is selected, so the inputs are cleared.
                    master.Entries.RemoveAt(listEntries.SelectedIndex);
                    ShowList(-1);
                }
            };
            buttonOK.Text = "OK";
            buttonOK.SetBounds(384, 322, 80, 27);
            buttonOK.Click += buttonOK_Click;
            Button buttonCancel = new Button { Text = "キャンセル", DialogResult = DialogResult.Cancel };
            buttonCancel.SetBounds(470, 322, 80, 27);
            Controls.AddRange(new Control[] { listEntries, checkDefault, buttonAdd, buttonUpdate, buttonDelete, buttonOK, buttonCancel });
            CancelButton = buttonCancel;
        }

        /// <summary>
        /// The caption sits at x 210, 3 pixels lower to line up with the text box at x 320.
        /// </summary>
        private void AddRow(string caption_, TextBox textBox_, int y_)
        {
            Label label = new Label { Text = caption_, AutoSize = true };
            label.Location = new System.Drawing.Point(210, y_ + 3);
            textBox_.SetBounds(320, y_, 228, 23);
            Controls.AddRange(new Control[] { label, textBox_ });
        }

        /// <summary>マスターのファイル</summary>
        public static string MasterFilePath
        {
            // The master file lives in the program's startup folder.
            get { return Path.Combine(Application.StartupPath, MASTER_FILENAME); }
        }

        /// <summary>マスターを読み込みます（無ければ空）</summary>
        public static ZeirishiMaster LoadMaster()
        {
            // A missing file gives an empty master, not an error.
            if (!File.Exists(MasterFilePath))
            {
                return new ZeirishiMaster();
            }
            using (FileStream fs = File.OpenRead(MasterFilePath))
            {
                // Reads the master as XML into the ZeirishiMaster shape.
                return (ZeirishiMaster)new XmlSerializer(typeof(ZeirishiMaster)).Deserialize(fs);
            }
        }

        /// <summary>マスターを保存します</summary>
        public static void SaveMaster(ZeirishiMaster master_)
        {
            // File.Create replaces any existing file with the full master.
            using (FileStream fs = File.Create(MasterFilePath))
            {
                new XmlSerializer(typeof(ZeirishiMaster)).Serialize(fs, master_);
            }
        }

        /// <summary>
        /// 既定の税理士をデータに書き込みます（既定が無ければ何もしません）
        /// </summary>
        public static void DefaultZeirishiSet(DataManager dm_)
        {
            // Uses the first entry marked default.
            ZeirishiEntry entry = LoadMaster().Entries.Find(en => en.IsDefault);
            if (entry != null)
            {
                ZeirishiSet(dm_, entry);
            }
        }

        /// <summary>税理士情報をデータの項目に書き込みます</summary>
        public static void ZeirishiSet(DataManager dm_, ZeirishiEntry entry_)
        {
            for (int i = 0; i < ZeirishiFields.Length; i++)
            {
                // Items beyond the entry's stored values are written as "", so an entry with fewer
                // values clears the remaining fields.
                dm_[ZeirishiFields[i]].SS = i < entry_.Values.Count ? entry_.Values[i] : "";
            }
        }

        /// <summary>選択した税理士情報（OK の後も有効）</summary>
        public ZeirishiEntry SelectedEntry
        {
            // Reads from the in-memory master, which the form keeps after OK, so the entry stays
            // available to the caller.
            get { return listEntries.SelectedIndex < 0 ? null : master.Entries[listEntries.SelectedIndex]; }
        }

        /// <summary>選択を必須にする（税理士基本情報一括変更で書き込む税理士を選ぶとき）</summary>
        public bool IsSelectMode { get; set; }

        /// <summary>メッセージマネージャ</summary>
        public MessageManager MessageMan { get; set; }

        /// <summary>登録した税理士情報の一覧</summary>
        public ListBox EntryList
        {
            get { return listEntries; }
        }

        /// <summary>OK ボタン</summary>
        public Button OKButton
        {
            get { return buttonOK; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            master = LoadMaster();
            // Opens with the default entry selected. FindIndex gives -1 when there is no default,
            // which leaves nothing selected.
            ShowList(master.Entries.FindIndex(en => en.IsDefault));
        }

        private void ShowList(int selected_)
        {
            listEntries.Items.Clear();
            foreach (ZeirishiEntry entry in master.Entries)
            {
                // The default entry is marked in the list text only; the stored name does not
                // change.
                listEntries.Items.Add(entry.Name + (entry.IsDefault ? "（既定）" : ""));
            }
            // Setting the index can raise SelectedIndexChanged, but the event does not fire when
            // the index is unchanged. The explicit ShowEntry covers that case.
            listEntries.SelectedIndex = selected_;
            ShowEntry(SelectedEntry);
        }

        private void ShowEntry(ZeirishiEntry entry_)
        {
            textName.Text = entry_ == null ? "" : entry_.Name;
            checkDefault.Checked = entry_ != null && entry_.IsDefault;
            for (int i = 0; i < textValues.Length; i++)
            {
                textValues[i].Text = entry_ != null && i < entry_.Values.Count ? entry_.Values[i] : "";
            }
        }

        private bool CheckName()
        {
            // A name of only spaces counts as blank.
            if (textName.Text.Trim() != "")
            {
                return true;
            }
            if (MessageMan != null)
            {
                MessageMan.MessageShow(MESSAGEID_NONAME, this);
            }
            return false;
        }

        /// <summary>入力欄の内容を index_ の税理士情報にします（既定は一つだけ）</summary>
        private void StoreEntry(int index_)
        {
            // The values are replaced with a new list built from all the text boxes, in
            // ZeirishiFields order.
            ZeirishiEntry entry = master.Entries[index_];
            entry.Name = textName.Text.Trim();
            entry.Values = new List<string>();
            foreach (TextBox textBox in textValues)
            {
                entry.Values.Add(textBox.Text);
            }
            // Checking the default clears it on every other entry first, so this form leaves at
            // most one default. Unchecking clears only this entry.
            if (checkDefault.Checked)
            {
                master.Entries.ForEach(en => en.IsDefault = false);
            }
            entry.IsDefault = checkDefault.Checked;
            ShowList(index_);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // In select mode, OK requires a selected entry. Otherwise OK saves even when nothing
            // is selected.
            if (IsSelectMode && SelectedEntry == null)
            {
                if (MessageMan != null)
                {
                    MessageMan.MessageShow(FormOpen.MESSAGEID_NOSELECT, new string[] { Text }, this);
                }
                return;
            }
            // Edits, adds and deletes exist only in memory until this save; Cancel discards them.
            SaveMaster(master);
            DialogResult = DialogResult.OK;
        }
    }

    /// <summary>
    /// 税理士情報マスターのファイル
    /// </summary>
    public class ZeirishiMaster
    {
        /// <summary>
        /// A public field, so XmlSerializer writes and reads it.
        /// </summary>
        public List<ZeirishiEntry> Entries = new List<ZeirishiEntry>();
    }

    /// <summary>
    /// 登録した税理士情報（Values は FormZeirishiMaster.ZeirishiFields の順）
    /// </summary>
    public class ZeirishiEntry
    {
        /// <summary>
        /// Defaults to "" so a new entry shows an empty name rather than null.
        /// </summary>
        public string Name = "";
        public bool IsDefault;
        public List<string> Values = new List<string>();
    }
}
