/*
 * Tests the median filter and the gradient operators directly on small ImageGray grids. No window
 * or dialog is involved, so each filter's Apply is called on the image itself. Each test then
 * reads exact pixel values, including corners and border rows.
 */
using ImageSharp.Filtering.Linear;
using ImageSharp.Filtering.NonLinear;
using ImageSharp.Images;
using Xunit;

namespace ImageSharp.Tests
{
    public class FilterTests
    {
        /// <summary>
        /// Fills a width by height gray image with one value. Rows are the first index of Data.
        /// </summary>
        private static ImageGray Flat(int width, int height, byte value)
        {
            ImageGray img = new ImageGray(width, height);
            for (int r = 0; r < height; r++)
                for (int c = 0; c < width; c++)
                    img.Data[r, c] = value;
            return img;
        }

        [Fact]
        public void MedianRemovesSpikeKeepsEdgeAndHandlesBorder()
        {
            // left half 0, right half 200, a spike inside the dark half and one in the corner
            ImageGray img = new ImageGray(8, 8);
            for (int r = 0; r < 8; r++)
                for (int c = 4; c < 8; c++)
                    img.Data[r, c] = 200;
            // One spike sits inside the dark half and one in the corner (0, 0), so the filter's
            // handling at the image border is checked too.
            img.Data[3, 1] = 255;
            img.Data[0, 0] = 255;

            new MedianFilter().Apply(img);

            Assert.Equal(0, img.Data[3, 1]);
            Assert.Equal(0, img.Data[0, 0]);
            for (int r = 0; r < 8; r++)
            {
                // Columns 3 and 4 sit on either side of the 0/200 boundary. Every row must keep
                // them, so the median does not shift the edge.
                Assert.Equal(0, img.Data[r, 3]);
                Assert.Equal(200, img.Data[r, 4]);
                Assert.Equal(200, img.Data[r, 7]);
            }
        }

        [Fact]
        public void GradientOperatorsRespondAtStepAndGiveZeroOnFlatArea()
        {
            // The same checks run for each of the three operators on a fresh 50/150 step image,
            // with the step between columns 4 and 5.
            foreach (GradientFilter op in new[] { GradientFilters.Sobel, GradientFilters.Prewitt, GradientFilters.Roberts })
            {
                ImageGray img = Flat(10, 10, 50);
                for (int r = 0; r < 10; r++)
                    for (int c = 5; c < 10; c++)
                        img.Data[r, c] = 150;

                op.Apply(img);

                // 100 is the full difference between the two levels, the least response allowed at
                // the step.
                Assert.True(img.Data[5, 4] >= 100);
                Assert.Equal(0, img.Data[5, 1]);
                // Corner (0, 0) and (9, 8) on the last row must be 0, so border pixels of a flat
                // area get no false response.
                Assert.Equal(0, img.Data[0, 0]);
                Assert.Equal(0, img.Data[9, 8]);
            }
        }
    }
}
