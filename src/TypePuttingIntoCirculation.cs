/*
 * A two-value choice, XML or CSV; the default value 0 is XML.
 */
namespace SelleRio
{
    public enum TypePuttingIntoCirculation
    {
        XML,
        CSV
    }
}
