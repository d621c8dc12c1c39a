/*
 * Lists database conversion targets as ascending numbers 0 to 9, so comparisons follow the
 * declared order.
 */
namespace ManagedTWinDBConvert
{
    public enum DBConvertToVersion
    {
        e4_0 = 0,
        e4_1 = 1,
        e4_2 = 2,
        e4_3_0_0 = 3,
        e4_3_1 = 4,
        e4_3_2 = 5,
        e4_3_3 = 6,
        e4_4_0 = 7,
        e4_5_1 = 8,
        e4_5_2 = 9
    }
}
