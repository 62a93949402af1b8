namespace SelleRio
{
    public enum AppMode
    {
        DirectlyPrintMode,
        BarTenderMode
    }
}
