//******************************************************************************
//
//	データの検索（データのフォルダから名前で絞り込み、複数のデータファイルを選ぶ画面）
//
//******************************************************************************
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 複数のデータファイルを選ぶ画面（バックアップ・リストア、税理士基本情報一括変更）。
    /// 検索文字列を入れると、ファイル名にそれを含むデータだけを表示します。
    /// </summary>
    public class FormSearch : FormOpen
    {
        /// <summary>
        /// The filter text. It is read each time RefreshList runs, not as the user types.
        /// </summary>
        private readonly TextBox textSearch = new TextBox();

        public FormSearch()
        {
            Text = "データの選択";
            // CheckUse is set in the constructor, so the base OnLoad adds the check column for
            // multi-select.
            CheckUse = true;
            OKButton.Text = "OK";
            Button buttonSearch = new Button { Text = "検索" };
            // Searching only reloads the list; checks made earlier are lost with the old rows.
            buttonSearch.Click += (s, e) => RefreshList();
            textSearch.Width = 160;
            // Added after the base buttons, these controls flow to the left of Print. Read from
            // left to right, the order is label, text box, then search button.
            panelButtons.Controls.AddRange(new Control[] { buttonSearch, textSearch, new Label { Text = "ファイル名", AutoSize = true, Padding = new Padding(0, 6, 0, 0) } });
        }

        /// <summary>検索文字列（ファイル名に含む文字）</summary>
        public string SearchText
        {
            get { return textSearch.Text; }
            set { textSearch.Text = value; }
        }

        /// <summary>フォルダのデータファイルのうち、ファイル名に検索文字列を含むものを表示します</summary>
        public override void RefreshList()
        {
            List<string> files = DataFileUtility.GetDataFiles(Folder);
            // Case-insensitive substring match on the file name only. For example, "abc" keeps
            // "xABCy.dat" and drops "test.dat". An empty search string matches at index 0, so
            // every file is kept.
            files.RemoveAll(f => Path.GetFileName(f).IndexOf(SearchText, StringComparison.OrdinalIgnoreCase) < 0);
            DataList.SetFileList(files);
        }
    }
}
