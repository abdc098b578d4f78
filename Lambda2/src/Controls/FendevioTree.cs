using Infragistics.Win.UltraWinTree;

namespace Hand.Fendevio.Lambda.Controls
{
    /// <summary>
    /// 帳票メニューのツリー（ルートは帳票区分、その下に "ID_KUBUN" をキーとする帳票）
    /// </summary>
    public class FendevioTree : UltraTree
    {
        public FendevioTree()
        {
            HideSelection = false;
            FullRowSelect = true;
        }
    }
}
