//******************************************************************************
//
//	帳票メニューの編集パネル
//
//******************************************************************************
using System.Data;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 帳票メニュー（MainMenu テーブル）の編集パネル
    /// </summary>
    public partial class MenuEditPanel : UserControl
    {
        /// <summary>
        /// 帳票の表示/非表示をその子帳票（PARENT_ID/PARENT_KUBUN が指す行）へ孫まで反映します。
        /// </summary>
        /// <param name="T">MainMenu テーブルを持つデータセット</param>
        /// <param name="kubun">親帳票の区分</param>
        /// <param name="id">親帳票のID</param>
        /// <param name="visible">表示するかどうか</param>
        public static void ChildMenuSet(DataSet T, string kubun, string id, bool visible)
        {
            DataTable menu = T.Tables["MainMenu"];
            // Single quotes are doubled so that IDs containing ' stay valid in the filter
            // expression.
            foreach (DataRow row in menu.Select("PARENT_KUBUN = '" + kubun.Replace("'", "''") + "' AND PARENT_ID = '" + id.Replace("'", "''") + "'"))
            {
                row["VISIBLE"] = visible;
                // The call recurses depth first with the child's own KUBUN and ID, so every
                // descendant gets the parent's value: for a chain A→B→C, both B and C receive the
                // same VISIBLE.
                ChildMenuSet(T, row["KUBUN"].ToString(), row["ID"].ToString(), visible);
            }
        }
    }
}
