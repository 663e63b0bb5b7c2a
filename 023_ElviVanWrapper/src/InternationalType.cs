/*
 * Sixteen options with implicit values 0 to 15 in declared order, so reordering them changes their
 * numbers.
 */
namespace ElviVanWrapper
{
    public enum InternationalType
    {
        Denmark,
        Denmark2,
        France,
        Germany,
        Ireland,
        Italy,
        Japan,
        Korea,
        LatinAmerica,
        Legal,
        Norway,
        Spain,
        Spain2,
        Sweden,
        Uk,
        Usa
    }
}
