namespace SelleRio
{
    public enum СharacteristicType
    {
        Female,
        Male,
        Unisex,
        Child,
        Adult,
        WithoutAge
    }
}
