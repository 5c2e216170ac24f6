using ImageSharp.Maths;
using System;
using System.Drawing;
using System.Drawing.Imaging;


namespace ImageSharp.Images
{
    //# Комплексное изображение
    class ImageComplex : IImage
    {
        // Ширина и высота изображения
        private int height;
        /// <summary>
        /// Height and width are padded up to powers of two, which FFT2 requires; the original size
        /// is kept separately.
        /// </summary>
        private int width;
        // Исходные ширина и высота (до изменения)
        private int heightOrg, widthOrg;
        // Режим изображения (прямое/обратное БПФ)
        private bool fmode;
        // Массив данных изображения (комплексные числа)
        private Complex[,] data;



        public int Height { get { return height; } }
        public int Width { get { return width; } }
        public int HeightOrg { get { return heightOrg; } }
        public int WidthOrg { get { return widthOrg; } }
        public bool Fmode { get { return fmode; } }
        public Complex[,] Data { get { return data; } }



        // Инициализация из прочитанного файла изображения Bitmap
        public unsafe ImageComplex(Bitmap img)
        {
            // Определение размера изображения
            heightOrg = img.Height;
            widthOrg = img.Width;

            // Расчёт длины стороны кадра (должно быть целое число в степени равной основанию ДПФ)
            int pom = 1;
            // Rounds up to the next power of two, for example a height of 300 gives 512 and a
            // height of 256 stays 256.
            while (pom < heightOrg)
                pom <<= 1;
            height = pom;

            pom = 1;
            while (pom < widthOrg)
                pom <<= 1;
            width = pom;

            // Выделение памяти под данные изображения
            data = new Complex[height, width];

            // Создание BitmapData и Lock всего Bitmap для записи
            GraphicsUnit units = GraphicsUnit.Pixel;
            RectangleF bounds = img.GetBounds(ref units);
            Rectangle rectangle = new Rectangle((int)bounds.X, (int)bounds.Y, (int)bounds.Width, (int)bounds.Height);
            // The bitmap is read as 32-bit RGB so each pixel maps onto one RGBData struct.
            BitmapData bitmapData = img.LockBits(rectangle, ImageLockMode.ReadOnly, PixelFormat.Format32bppRgb);
            RGBData* scan0 = (RGBData*)bitmapData.Scan0.ToPointer();

            // Привести изображения Bitmap к формату Complex[]
            int i, j;
            RGBData* pixel;
            for (i = 0; i < heightOrg; i++)
            {
                for (j = 0; j < widthOrg; j++)
                {
                    // The row stride is taken as rectangle.Width pixels, which is exact for a
                    // 4-byte format.
                    pixel = scan0 + j + i * rectangle.Width;
                    // Неравномерный весовой коэффициент в соответствии с коэффициентом чувствительности человеческого глаза
                    data[i, j].Re = (0.6375f * pixel->R + 2.1462f * pixel->G + 0.2163f * pixel->B) / 765;
                }
            }

            img.UnlockBits(bitmapData);
        }



        // Инициализация из изображения в оттенках серого
        public ImageComplex(ImageGray img)
        {
            heightOrg = img.Height;
            widthOrg = img.Width;

            int pom = 1;
            while (pom < heightOrg)
                pom <<= 1;
            height = pom;

            pom = 1;
            while (pom < widthOrg)
                pom <<= 1;
            width = pom;

            data = new Complex[height, width];

            for (int i = 0; i < heightOrg; i++)
            {
                for (int j = 0; j < widthOrg; j++)
                {
                    // Gray values 0..255 become 0..1, the same scale as the Bitmap constructor.
                    data[i, j].Re = (float)img.Data[i, j] / 255;
                }
            }
        }



        // Инициализация из изображения ImageComplex
        public ImageComplex(ImageComplex img)
        {
            height = img.Height;
            width = img.Width;
            heightOrg = img.HeightOrg;
            widthOrg = img.WidthOrg;
            fmode = img.Fmode;
            // The array is cloned so the copy and the source never share pixel data.
            data = (Complex[,])img.Data.Clone();
        }



        // Преобразование изображения из Complex[] в формат Bitmap
        public unsafe Bitmap ToBitmap()
        {
            // Размер изображения
            int currHeight = heightOrg, currWidth = widthOrg;
            // In frequency mode the whole padded spectrum is shown; otherwise only the original
            // area is shown.
            if (fmode)
            {
                currHeight = height;
                currWidth = width;
            }

            // Создание нового изображения Bitmap
            Bitmap img = new Bitmap(currWidth, currHeight);

            // Создание BitmapData и Lock всего Bitmap для записи
            GraphicsUnit units = GraphicsUnit.Pixel;
            RectangleF bounds = img.GetBounds(ref units);
            Rectangle rectangle = new Rectangle((int)bounds.X, (int)bounds.Y, (int)bounds.Width, (int)bounds.Height);
            BitmapData bitmapData = img.LockBits(rectangle, ImageLockMode.WriteOnly, PixelFormat.Format32bppRgb);
            RGBData* scan0 = (RGBData*)bitmapData.Scan0.ToPointer();

            // Нормировка для БПФ
            double scaleup = fmode ? Math.Sqrt(currHeight * currWidth) : 1;

            // Сформировать изображение Bitmap
            int y, x;
            RGBData* pixel;
            byte val;
            for (y = 0; y < currHeight; y++)
            {
                for (x = 0; x < currWidth; x++)
                {
                    pixel = scan0 + x + y * rectangle.Width;

                    // The magnitude is clamped to 0..255 before the byte cast, so large values
                    // saturate instead of wrapping.
                    val = (byte)Math.Max(0, Math.Min(255, data[y, x].Magnitude * scaleup * 255));
                    pixel->R = val;
                    pixel->G = val;
                    pixel->B = val;
                    // Alpha is written too: under Mono the locked buffer keeps whatever alpha it had.
                    pixel->A = 255;
                }
            }

            // Unlock the bits.
            img.UnlockBits(bitmapData);

            return img;
        }



        // Клонирует текущее комплексное изображение
        public IImage Clone()
        {
            return new ImageComplex(this);
        }



        // Вычисляет прямое ДПФ
        public void MakeForwardFourierTransform()
        {
            // Does nothing if the image is already a spectrum, so repeated calls do not transform
            // twice.
            if (!fmode)
            {
                // Свёртка с mask[i,j]=(-1)^(i+j)
                for (int i = 0; i < height; i++)
                    for (int j = 0; j < width; j++)
                        if (((i + j) & 0x1) != 0)
                        {
                            data[i, j].Re *= -1;
                            data[i, j].Im *= -1;
                        }

                // Быстрое преобразование Фурье
                MathCalc.FFT2(data, FourierDirection.Forward);

                fmode = true;
            }
        }



        // Вычисляет ОДПФ
        public void MakeBackwardFourierTransform()
        {
            // Does nothing unless the image is already a spectrum.
            if (fmode)
            {
                // Обратное быстрое преобразование Фурье
                MathCalc.FFT2(data, FourierDirection.Backward);

                fmode = false;

                // Свёртка с mask[i,j]=(-1)^(i+j)
                for (int i = 0; i < height; i++)
                    for (int j = 0; j < width; j++)
                        if (((i + j) & 0x1) != 0)
                        {
                            data[i, j].Re *= -1;
                            data[i, j].Im *= -1;
                        }
            }
        }



        // Применяет фильтр img -> img
        public void Apply(IComplexImgApplicable filter)
        {
            // The filter changes this image directly.
            filter.Apply(this);
        }



        // Возвращает значения пикселя
        public IPixelData GetValueAt(int x, int y)
        {
            // x is the column and y the row, while data is indexed [row, column].
            return new ComplexData(data[y, x]);
        }



        // Устанавливает значения пикселя
        public void SetValueAt(int x, int y, IPixelData value)
        {
            // The value must be a ComplexData, otherwise the cast throws InvalidCastException.
            data[y, x] = ((ComplexData)value).Value;
        }



        // Заменяет поля данного изображения на поля переданного
        public void CopyFrom(IImage img)
        {
            // Any other image type leaves curr null, and the clone below then throws
            // NullReferenceException.
            ImageComplex curr = null;
            // ImageComplex to ImageComplex
            if(img is ImageComplex)
            {
                curr = new ImageComplex((ImageComplex)img);
            }
            // ImageGray to ImageComplex
            else if(img is ImageGray)
            {
                curr = new ImageComplex((ImageGray)img);
            }
            // ImageColor to ImageComplex
            else if(img is ImageColor)
            {
                curr = new ImageComplex(new ImageGray((ImageColor)img));
            }

            // Обновляем поля объекта
            data = (Complex[,])curr.data.Clone();
            height = curr.height;
            width = curr.width;
            heightOrg = curr.heightOrg;
            widthOrg = curr.widthOrg;
            fmode = curr.fmode;
        }
    }
}
