/*
 * Stores one pixel as four byte channels; the constructor takes them in R, G, B, A order, unlike
 * the field order.
 */
namespace ImageSharp.Images
{
    internal struct RGBData : IPixelData
    {
        public byte B;

        public byte G;

        public byte R;

        public byte A;

        public RGBData(byte r, byte g, byte b, byte a)
        {
            this.R = r;
            this.G = g;
            this.B = b;
            this.A = a;
        }
    }
}
