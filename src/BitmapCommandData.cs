/*
 * Holds bitmap dimensions and data; width in dots is eight per byte, so 10 bytes give 80.
 */
namespace SelleRio
{
    public class BitmapCommandData
    {
        public int WidthInBytes { get; set; }
        public int WidthInDots { get { return WidthInBytes * 8; } }
        public int HeightInDots { get; set; }
        public string BitmapData { get; set; }
    }
}
