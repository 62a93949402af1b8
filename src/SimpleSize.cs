/*
 * Width and height pair whose equality and hash ignore CanUseEAN13, so it can key dictionaries by
 * dimensions alone.
 */
namespace SelleRio
{
    public class SimpleSize
    {
        public int Width { get; set; }
        public int Height { get; set; }
        public bool CanUseEAN13 { get; set; }

        public SimpleSize()
        {
        }

        public SimpleSize(int width, int height, bool canUseEAN13)
        {
            this.CanUseEAN13 = canUseEAN13;
            Width = width;
            Height = height;
        }

        public override string ToString()
        {
            // Formats as "58x30", the same form as the LabelSizeMap strings.
            return string.Format("{0}x{1}", Width, Height);
        }
        public override bool Equals(object obj)
        {
            SimpleSize size = obj as SimpleSize;
            return size != null && this.Width == size.Width && this.Height == size.Height;
        }

        public override int GetHashCode()
        {
            // Multiplication binds before XOR: for 58x30, 58 × 397 = 23026, and 23026 ^ 30 =
            // 23020.
            return Width * 397 ^ Height;
        }
    }
}
