//******************************************************************************
//
//	データの削除
//
//******************************************************************************
using System;
using System.Collections.Generic;
using System.IO;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 選んだデータファイルを削除する画面（開いているデータは削除しません）
    /// </summary>
    public class FormDelete : FormOpen
    {
        public FormDelete()
        {
            Text = "データの削除";
            CheckUse = true;
            OKButton.Text = "削除(&D)";
        }

        /// <summary>
        /// Tries each chosen file in turn and adds one line per file to Results: either the name
        /// with "削除しました" or the name with the error message. A failure on one file does not stop
        /// the rest, and the method always returns true.
        /// </summary>
        protected override bool Execute()
        {
            Results = new List<string>();
            foreach (string path in FileNames)
            {
                string name = Path.GetFileName(path);
                try
                {
                    // Full paths are compared without case, so the open data file is refused even
                    // if it was chosen through a differently written path; a null FilePath becomes
                    // "".
                    if (DataManager != null && DataManager.IsDataAlive && string.Equals(Path.GetFullPath(path), Path.GetFullPath(DataManager.FilePath ?? ""), StringComparison.OrdinalIgnoreCase))
                    {
                        // Thrown only to reach the catch below, which records the message as this
                        // file's result.
                        throw new LambdaException("開いているデータは削除できません");
                    }
                    File.Delete(path);
                    Results.Add(name + "：削除しました");
                }
                catch (Exception ex)
                {
                    Results.Add(name + "：" + ex.Message);
                }
            }
            // Runs once after the loop, after all deletions are done.
            RefreshList();
            return true;
        }
    }
}
