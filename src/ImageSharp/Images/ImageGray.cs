/*
 * Holds an 8-bit grayscale image as a byte array indexed [row, column], with its height and width
 * kept in separate fields. The constructors and CopyFrom overloads convert other sources into that
 * array: byte arrays are stored as given, float arrays are clamped, bitmaps and color images are
 * collapsed from RGB by a weighted sum, and complex images by their scaled magnitude. ToBitmap
 * writes the bytes back out as equal R, G and B channels. Operators receive the whole image
 * through Apply and edit Data in place.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace ImageSharp.Images
{
    /// <summary>
    /// Represents a grayscale image.
    /// </summary>
    class ImageGray : IImage
    {
        private int height;
        private int width;
        private byte[,] data;

        public int Height
        {
            get
            {
                return height;
            }
        }

        public int Width
        {
            get
            {
                return width;
            }
        }

        public byte[,] Data
        {
            get
            {
                return data;
            }
            set
            {
                // Only total element counts are compared; the values are then copied into the
                // existing array instead of replacing it, so anyone already holding the array sees
                // the new pixels.
                if (value.Length != data.Length)
                    throw new FormatException("Data lengths must be the same");

                for (int i = 0; i < data.GetLength(0); i++)
                    for (int j = 0; j < data.GetLength(1); j++)
                        data[i, j] = value[i, j];
            }
        }



        /// <summary>
        /// Constructs a new ImageGray instance using the data provided.
        /// </summary>
        /// <param name="data">The pixel data, indexed by row and column.</param>
        public ImageGray(byte[,] data)
        {            
            this.height = data.GetLength(0);
            this.width = data.GetLength(1);
            // The caller's array is kept, not copied, so later writes through either reference
            // show in both.
            this.data = data;
        }


        /// <summary>
        /// Constructs a new ImageGray instance.
        /// </summary>
        /// <param name="data">The pixel data, indexed by row and column, clamped to 0..255.</param>
        public ImageGray(float[,] data)
        {
            this.height = data.GetLength(0);
            this.width = data.GetLength(1);
            this.data = new byte[height, width];

            for (int i = 0; i < height; i++)
            {
                for (int j = 0; j < width; j++)
                {
                    // Values are clamped before the cast truncates them, e.g. -3 becomes 0, 12.7
                    // becomes 12 and 300 becomes 255.
                    this.data[i, j] = (byte)Math.Max(0, Math.Min(255, data[i, j]));
                }
            }
        }


        /// <summary>
        /// Constructs a new ImageGray instance.
        /// </summary>
        /// <param name="width">The image width in pixels.</param>
        /// <param name="height">The image height in pixels.</param>
        public ImageGray(int width, int height)
        {
            this.height = height;
            this.width = width;
            // The parameters come width first, but the array is allocated [height, width] to match
            // the row/column indexing used everywhere else.
            this.data = new byte[this.height, this.width];
        }


        /// <summary>
        /// Constructs a new ImageGray instance from another ImageGray.
        /// </summary>
        /// <param name="img"></param>
        public ImageGray(ImageGray img)
        {
            this.height = img.Height;
            this.width = img.Width;
            // Clone gives this image its own array, so operators that modify one image leave the
            // source untouched.
            this.data = (byte[,])img.Data.Clone();
        }

        public unsafe ImageGray(Bitmap img)
        {
            height = img.Height;
            width = img.Width;
            data = new byte[height, width];

            GraphicsUnit units = GraphicsUnit.Pixel;
            RectangleF rf = img.GetBounds(ref units);
            Rectangle rect = new Rectangle((int)rf.X, (int)rf.Y, (int)rf.Width, (int)rf.Height);
            // Locking as 32bpp RGB makes each pixel one RGBData entry, whatever the bitmap's
            // stored format.
            BitmapData bmd = img.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format32bppRgb);
            RGBData* ptr = (RGBData*)bmd.Scan0.ToPointer();

            RGBData* pixel;
            for (int i = 0; i < rect.Height; i++)
                for (int j = 0; j < rect.Width; j++)
                {
                    // Pixel (row i, column j) is read at offset j + i * rect.Width in the locked
                    // buffer.
                    pixel = ptr + j + i * (rect.Width);
                    // The three weights add up to 3.0, so dividing by 3 gives a weighted average;
                    // white (255, 255, 255) stays 255.
                    data[i, j] = (byte)((0.6375f * (*pixel).R + 2.1462f * (*pixel).G + 0.2163f * (*pixel).B) / 3.0);
                }
            img.UnlockBits(bmd);

        }

        public ImageGray(ImageColor img)
        {
            height = img.Height;
            width = img.Width;
            data = new byte[height, width];

            for (int i = 0; i < height; i++)
                for (int j = 0; j < width; j++)
                    data[i, j] = (byte)((0.6375f * img.Data[i, j].R +
                    2.1462f * img.Data[i, j].G +
                    0.2163f * img.Data[i, j].B) / 3.0);
        } 

        public ImageGray(ImageComplex img)
        {
            int height = img.HeightOrg;
            int width = img.WidthOrg;
            // In Fmode the full Height and Width are used; otherwise only HeightOrg by WidthOrg is
            // converted.
            if (img.Fmode)
            {
                height = img.Height;
                width = img.Width;
            }

            this.height = height;
            this.width = width;

            this.data = new byte[this.height, this.width];

            // Example: a 64 x 64 image in Fmode has scaleup 64, so a magnitude of 0.01 becomes
            // 0.01 * 64 * 255 = 163.2, stored as 163. Outside Fmode the magnitude is only
            // multiplied by 255 and clamped.
            float scaleup = (img.Fmode) ? (float)Math.Sqrt(width * height) : 1.0f;

            for (int i = 0; i < this.height; i++)
                for (int j = 0; j < this.width; j++)
                {
                    this.data[i, j] = (byte)Math.Max(0, Math.Min(255, img.Data[i, j].Magnitude * scaleup * 255));
                }
        }


        public unsafe Bitmap ToBitmap()
        {
            Bitmap img = new Bitmap(width, height);
            GraphicsUnit units = GraphicsUnit.Pixel;
            RectangleF rf = img.GetBounds(ref units);
            Rectangle rect = new Rectangle((int)rf.X, (int)rf.Y, (int)rf.Width, (int)rf.Height);

            // for fastest performance create Bitmap with Format32bppRgb, not Format32bppArgb
            BitmapData bmd = img.LockBits(rect, ImageLockMode.WriteOnly, PixelFormat.Format32bppRgb);
            RGBData* ptr = (RGBData*)bmd.Scan0.ToPointer();

            RGBData* pixel;
            for (int i = 0; i < rect.Height; i++)
                for (int j = 0; j < rect.Width; j++)
                {
                    // Writes use the same row-major offset as the Bitmap constructor reads.
                    pixel = ptr + j + i*(rect.Width);
                    
                    (*pixel).R = data[i, j];
                    (*pixel).G = data[i, j];
                    (*pixel).B = data[i, j];
                    // Alpha is written too: under Mono the locked buffer keeps whatever alpha it had.
                    (*pixel).A = 255;
                }

            img.UnlockBits(bmd);

            return img;

        }

        public IImage Clone()
        {
            return new ImageGray(this);
        }



        public void Apply(IGrayImgApplicable op)
        {
            op.Apply(this);
        }

        public IPixelData GetValueAt(int x, int y)
        {
            // x is the column and y the row, the reverse of the data array's index order.
            return new GrayData(data[y, x]);
        }

        public void SetValueAt(int x, int y, IPixelData value)
        {
            data[y, x] = ((GrayData)value).Value;
        }


        public void CopyFrom(ImageGray img)
        {
            // A fresh array is allocated, so this image stops sharing storage with any array it
            // was built from.
            data = new byte[img.height, img.width];
            for (int i = 0; i < img.height; i++)
                for (int j = 0; j < img.width; j++)
                {
                    data[i, j] = img.data[i, j];
                }

            height = img.height;
            width = img.width;
        }
        public void CopyFrom(byte[,] data)
        {
            int height = data.GetLength(0);
            int width = data.GetLength(1);
            this.data = new byte[height, width];
            for (int i = 0; i < height; i++)
                for (int j = 0; j < width; j++)
                {
                    this.data[i, j] = data[i, j];
                }

            this.height = height;
            this.width = width;
        }

        public void CopyFrom(IImage img)
        {
            ImageGray img2 = null;

            if (img is ImageGray)
            {
                // Each supported type is first converted through the matching constructor, then
                // its array is cloned below.
                img2 = new ImageGray((ImageGray)img);
            } 
            else if (img is ImageColor)
            {
                img2 = new ImageGray((ImageColor)img);
            }
            else if (img is ImageComplex)
            {
                img2 = new ImageGray((ImageComplex)img);
            }

            this.data = (byte[,])img2.data.Clone();
            this.height = img2.height;
            this.width = img2.width;

        }

        public void CreateFrom(int width, int height)
        {
            this.width = width;
            this.height = height;
            // Any previous pixels are dropped; the new array starts filled with zeros.
            this.data = new byte[height, width];
        }

    }
}
