using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Athena.DenshiMaster2;
namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 帳变換プログラムクラス
    /// </summary>
    public partial class ConvertKurikoshi
    {
    }
}
