/*
 * Declares a two-member enum; 繰越 is implicitly 0 and 変換 is 1.
 */
namespace Hand.Fendevio.Shotoku26
{
    public enum ConvertType
    {
        繰越,
        変換,
    }
}
