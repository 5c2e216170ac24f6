using System.Threading;
using ImageSharp.Detections.EdgeDetectors.Optimal;
using ImageSharp.Images;
using Xunit;

namespace ImageSharp.Tests
{
    public class EdgeDetectorTests
    {
        /// <summary>
        /// A bright band of 8 columns that winds across the image, so its outline is one edge
        /// about 80000 pixels long.
        /// </summary>
        private static ImageGray Serpentine(int n)
        {
            ImageGray img = new ImageGray(n, n);
            for (int y = 6; y < n - 6; y++)
                for (int x = 6; x < n - 6; x++)
                {
                    bool band = x % 16 < 8 || (y < 20 && x % 32 < 24) || (y >= n - 20 && x >= 16 && (x - 16) % 32 < 24);
                    img.Data[y, x] = (byte)(band ? 200 : 20);
                }
            return img;
        }

        [Fact]
        public void LongEdgesAreTracedWithinTheStackOfAWindowsMainThread()
        {
            // 1 MB is the stack the .NET Framework gives the program's main thread
            ImageGray shen = Serpentine(800), canny = Serpentine(800);
            Thread thread = new Thread(() =>
            {
                shen.Apply(new ShenCastanDetector(0.6f, 20, 70, 5, 1));
                canny.Apply(new CannyDetector(1, 10, 20, false));
            }, 1 << 20);
            thread.Start();
            thread.Join();

            Assert.Equal(255, shen.Data[400, 8]);
            Assert.Equal(255, canny.Data[400, 8]);
        }

        [Fact]
        public void CannyTracesEveryWeakPixelJoinedToAStrongEdge()
        {
            // a weak horizontal edge that is strong only in its middle, so the trace must go
            // both ways from there
            ImageGray img = new ImageGray(40, 24);
            for (int y = 12; y < 24; y++)
                for (int x = 0; x < 40; x++)
                    img.Data[y, x] = (byte)(x >= 18 && x < 22 ? 255 : 20);
            ImageGray mag = new ImageGray(img);
            new CannyDetector(1, 10, 200, true).Apply(mag);
            new CannyDetector(1, 10, 200, false).Apply(img);

            // hysteresis leaves no pixel at or above the low threshold next to a traced one
            for (int y = 0; y < 24; y++)
                for (int x = 0; x < 40; x++)
                    for (int k = -1; k <= 1; k++)
                        for (int l = -1; l <= 1; l++)
                            if (img.Data[y, x] == 255 && y + k >= 0 && y + k < 24 && x + l >= 0 && x + l < 40 && mag.Data[y + k, x + l] >= 10)
                                Assert.Equal(255, img.Data[y + k, x + l]);
        }
    }
}
