/*
 * Two price labels, held as static fields that can be reassigned.
 */
namespace nortaLix.Utils
{
    public static class SalePriceRelative
    {
        public static string SalePriceForDollar30 = "$30";
        public static string SalePriceForDollar40 = "$40";
    }
}
