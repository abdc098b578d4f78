//******************************************************************************
//
//	ダウンロードページが返す、更新できるプログラムファイルの一覧
//
//******************************************************************************
using System.Collections.Generic;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 更新できるプログラムファイルの一覧
    /// </summary>
    public class ProgramFiles
    {
        /// <summary>
        /// Starts as an empty list rather than null, so a new instance can be iterated or filled
        /// right away. Entries keep the order in which they are added, and duplicate file names are
        /// not rejected.
        /// </summary>
        public List<ProgramFile> Programs = new List<ProgramFile>();
    }

    /// <summary>
    /// 更新できるプログラムファイル
    /// </summary>
    public class ProgramFile
    {
        /// <summary>ファイル名（パスを含まない）</summary>
        public string FileName;

        /// <summary>サーバーにあるバージョン</summary>
        public string Version;
    }
}
