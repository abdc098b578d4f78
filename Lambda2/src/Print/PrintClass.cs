using System.Collections.Generic;

namespace Hand.Fendevio.Lambda.Print
{
    /// <summary>
    /// 印刷クラスの目印です。
    /// </summary>
    public interface IPrintClass
    {
    }

    /// <summary>
    /// １つの文書（文書名と、印刷順に並んだ帳票 DrawClass）です。派生クラスが drawClasses に帳票を追加します。
    /// </summary>
    public class PrintClass : IPrintClass
    {
        protected List<DrawClass> drawClasses = new List<DrawClass>();
        private string documentName;

        /// <summary>
        /// 文書名の既定は文書番号です。派生クラスが帳票名を設定します。
        /// </summary>
        public PrintClass(string id_, DataManager dm_)
        {
            documentName = id_;
        }

        public string DocumentName
        {
            get { return documentName; }
            set { documentName = value; }
        }

        /// <summary>
        /// The sheets in print order. Each one takes this document's name, which A3Document
        /// shows as its caption.
        /// </summary>
        public List<DrawClass> DrawClasses
        {
            get
            {
                foreach (DrawClass dc in drawClasses)
                {
                    dc.DocumentName = documentName;
                }
                return drawClasses;
            }
        }
    }
}
