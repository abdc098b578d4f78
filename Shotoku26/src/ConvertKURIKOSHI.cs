namespace Hand.Fendevio.Shotoku26
{
    /// <summary>
    /// 帳变換プログラムクラス
    /// </summary>
    public partial class ConvertKurikoshi
    {
    }
}
