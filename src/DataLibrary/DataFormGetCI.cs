namespace DataLibrary
{
    public class DataFormGetCI
    {
        public int Quantity { get; set; } = 1;
        public int AvailableQuantity { get; set; }
        public string FileName { get; set; }
        public string LastBlockId { get; set; }
        public string CurrentBlockId { get; set; }
    }
}
