/*
 * A two-value choice, Imported or Local; the default value 0 is Imported.
 */
namespace SelleRio
{
    public enum Produced
    {
        Imported,
        Local
    }
}
