namespace SelleRio.Data
{
    public class CommodityNomenclatureItem
    {
        public string Code { get; set; }
    }
}
