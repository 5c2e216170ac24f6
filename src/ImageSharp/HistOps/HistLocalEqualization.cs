/*
 * Replaces each gray pixel with its cumulative-histogram value inside a square neighbourhood of
 * the given width, scaled by that neighbourhood's pixel count to 0..255.
 */
using ImageSharp.Images;

namespace ImageSharp.HistOps
{
    class HistLocalEqualization : IGrayImgApplicable
    {
        int maskWidth = 3;

        public HistLocalEqualization()
        {
        }

        public HistLocalEqualization(int maskWidth)
        {
            this.maskWidth = maskWidth;
        }

        public void Apply(ImageGray img)
        {
            ImageGray src = new ImageGray(img);

            for (int r = 0; r < src.Height; r++)
                for (int c = 0; c < src.Width; c++)
                {
                    // Windows are clipped at the image edge, and area counts only the pixels kept;
                    // width 3 spans c-1..c+1, while width 4 spans c-1..c+2.
                    int left = System.Math.Max(c - (maskWidth - 1) / 2, 0);
                    int top = System.Math.Max(r - (maskWidth - 1) / 2, 0);
                    int right = System.Math.Min(c + maskWidth / 2, src.Width - 1);
                    int bottom = System.Math.Min(r + maskWidth / 2, src.Height - 1);

                    int area = (bottom - top + 1) * (right - left + 1);
                    ImageGray window = new ImageGray(right - left + 1, bottom - top + 1);
                    for (int wr = top; wr <= bottom; wr++)
                        for (int wc = left; wc <= right; wc++)
                            window.Data[wr - top, wc - left] = src.Data[wr, wc];

                    int[] transf = HistogramOps.CalcCumulativeHist(window);
                    // Example: in a full 3x3 window whose cumulative count at the centre's level
                    // is 5, the pixel becomes 255*5/9 = 141 by integer division.
                    img.Data[r, c] = (byte)(255 * transf[src.Data[r, c]] / area);
                }
        }
    }
}
