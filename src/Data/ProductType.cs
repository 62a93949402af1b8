namespace SelleRio.Data
{
    public class ProductType
    {
        public string Name { get; set; }

        public ProductType(string name)
        {
            Name = name;
        }
    }
}
