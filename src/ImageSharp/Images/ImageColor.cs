using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;

using ImageSharp.GrayValueTransforms;

namespace ImageSharp.Images
{
    /// <summary>
    /// Represents an rgba image. This class should be used instead of the
    /// .NET Bitmap class for all image processing tasks.
    /// To get a deeper understanding of image processing algorithms it is
    /// advised not to us a lot of 3rd party libraries.
    /// </summary>
	// main difference to ImageGray: uses an array of pixel values
	// instead of a byte array, to encapsulate each color channel
    class ImageColor : IImage
    {
        /// <summary>
        /// Data is indexed as [row, column], that is [y, x], while GetValueAt and SetValueAt take x
        /// first.
        /// </summary>
        private int height;
        private int width;
        private RGBData[,] data;

        #region properties
        public RGBData[,] Data
        {
            get { return data; }
        }

        public int Height
        {
            get { return height; }
        }

        public int Width
        {
            get { return width; }
        }
        #endregion properties

        #region constructors
        /// <summary>
        /// Copy constructor.
        /// </summary>
        public ImageColor(ImageColor img)
        {
            height = img.Height;
            width = img.Width;
            // Array.Clone makes a shallow copy, which is enough to separate the two images only
            // because RGBData elements are copied by value in this array.
            data = (RGBData[,])img.Data.Clone();
        }

        /// <summary>
        /// Converts a gray image to a color image.
        /// </summary>
        public ImageColor(ImageGray img)
        {
            height = img.Height;
            width = img.Width;
            data = new RGBData[height, width];

            for(int r = 0; r < height; r++)
                for (int c = 0; c < width; c++)
                {
                    data[r, c].R = img.Data[r,c];
                    data[r, c].G = img.Data[r,c];
                    data[r, c].B = img.Data[r,c];
                    // Alpha is set to 0 here, while the Bitmap constructor keeps alpha as it was
                    // read from the bitmap.
                    data[r, c].A = 0;
                }
        }

        public ImageColor(Bitmap img)
        {
            height = img.Height;
            width = img.Width;
            data = new RGBData[height, width];

            GraphicsUnit unit = GraphicsUnit.Pixel;
            RectangleF boundsF = img.GetBounds(ref unit);
            Rectangle bounds = new Rectangle((int)boundsF.X, (int)boundsF.Y, (int)boundsF.Width, (int)boundsF.Height);
            // The bitmap is locked as 32 bits per pixel, so each pixel can be read as one RGBData;
            // this depends on RGBData being 4 bytes with its fields in the same order as the
            // bitmap's pixel memory.
            BitmapData imgData = img.LockBits(bounds, ImageLockMode.ReadOnly, PixelFormat.Format32bppRgb);

            unsafe
            {
                RGBData* ptrFirstPxData = (RGBData*)imgData.Scan0.ToPointer();
                for (int r = 0; r < bounds.Height; r++)
                    for (int c = 0; c < bounds.Width; c++)
                    {
                        // The offset uses bounds.Width and ignores imgData.Stride, which matches
                        // only because a 32 bpp row has no padding. For example, row 2, column 3
                        // of a 10-pixel-wide image sits at 3 + 2 * 10 = 23.
                        RGBData* pixelData = ptrFirstPxData + c + (r * bounds.Width);
                        data[r, c].R = pixelData->R;
                        data[r, c].G = pixelData->G;
                        data[r, c].B = pixelData->B;
                        data[r, c].A = pixelData->A;
                    }
            }
            // The bits have to be unlocked even though they were only read, otherwise the bitmap
            // stays locked.
            img.UnlockBits(imgData);
        }

        public ImageColor(RGBData[,] data)
        {
            this.height = data.GetLength(0);
            this.width = data.GetLength(1);
            // The array is stored without copying, so later changes made by the caller show up in
            // this image.
            this.data = data;
        }

        public ImageColor(int width, int height)
        {
            this.height = height;
            this.width = width;
            data = new RGBData[this.height, this.width];
        }
        #endregion constructors

        /// <summary>
        /// Returns a bitmap for the user interface.
        /// </summary>
        public Bitmap ToBitmap()
        {
            Bitmap bm = new Bitmap(this.width, this.height);
            GraphicsUnit unit = GraphicsUnit.Pixel;
            RectangleF boundsF = bm.GetBounds(ref unit);
            Rectangle bounds = new Rectangle((int)boundsF.X, (int)boundsF.Y, (int)boundsF.Width, (int)boundsF.Height);
            // The write uses the same layout rules as the reading constructor, so the bytes of
            // each RGBData go straight into the bitmap.
            BitmapData imgData = bm.LockBits(bounds, ImageLockMode.WriteOnly, PixelFormat.Format32bppRgb);

            unsafe
            {
                RGBData* ptrFirstPxData = (RGBData*)imgData.Scan0.ToPointer();
                for (int r = 0; r < bounds.Height; r++)
                    for (int c = 0; c < bounds.Width; c++)
                    {
                        RGBData* pixelData = ptrFirstPxData + c + (r * bounds.Width);
                        pixelData->R = data[r, c].R;
                        pixelData->G = data[r, c].G;
                        pixelData->B = data[r, c].B;
                        pixelData->A = data[r, c].A;
                    }
            }
            bm.UnlockBits(imgData);

            return bm;
        }

        #region ImageProcessor

        /// <summary>
        /// Clone the image.
        /// </summary>
        public IImage Clone()
        {
            return new ImageColor(this);
        }

        /// <summary>
        /// Applies the given image operation to the image.
        /// </summary>
        public void Apply(IColorImgApplicable op)
        {
            op.Apply(this);
        }
        #endregion ImageProcessor

        /// <summary>
        /// Returns the value for a specific pixel.
        /// </summary>
        public IPixelData GetValueAt(int x, int y)
        {
            // The arguments are swapped into [y, x] to match the row-major storage.
            return data[y,x];
        }

        /// <summary>
        /// Sets the value for a specific pixel.
        /// </summary>
        public void SetValueAt(int x, int y, IPixelData value)
        {
            // The cast throws if value is not RGBData.
            data[y, x] = (RGBData)value;
        }

        #region CreateFrom / CopyFrom

        /// <summary>
        /// Copy data from another ImageColor object.
        /// </summary>
        public void CopyFrom(ImageColor img)
        {
            data = new RGBData[img.height, img.width];
            for(int r = 0; r < img.height; r++)
                for (int c = 0; c < img.width; c++)
                {
                    data[r, c] = img.data[r, c];
                }
            height = img.height;
            width = img.width;
        }

        /// <summary>
        /// Copy data from a given color image data array.
        /// </summary>
        public void CopyFrom(RGBData[,] data)
        {
            int rows = data.GetLength(0);
            int cols = data.GetLength(1);

            this.data = new RGBData[rows, cols];
            for(int r = 0; r < rows; r++)
                for (int c = 0; c < cols; c++)
                {
                    this.data[r, c] = data[r, c];
                }
            height = rows;
            width = cols;
        }

        /// <summary>
        /// Copy a given image to this image. The data is adapted to the specific image class format.
        /// </summary>
        public void CopyFrom(IImage img)
        {
            ImageColor dataImg = null;
            if (img is ImageColor)
            {
                dataImg = new ImageColor((ImageColor)img);
            }
            else if (img is ImageGray)
            {
                dataImg = new ImageColor((ImageGray)img);
            }
            else if (img is ImageComplex)
            {
                // A complex image is first turned into a gray one and then spread to three
                // channels.
                dataImg = new ImageColor(new ImageGray((ImageComplex)img));
            }
            // If img is none of the three known types, dataImg stays null and this line throws
            // NullReferenceException.
            data = (RGBData[,])dataImg.data.Clone();
            height = dataImg.height;
            width = dataImg.width;
        }

        /// <summary>
        /// Create a new, empty image fitting its class type and given dimensions.
        /// </summary>
        public void CreateFrom(int width, int height)
        {
            this.width = width;
            this.height = height;
            // All pixels start at their default value, so R, G, B and A are all 0.
            data = new RGBData[height, width];
        }
        #endregion CreateFrom / CopyFrom
    }
}
