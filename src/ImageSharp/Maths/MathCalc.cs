/*
 * Static numeric helpers for the image code: line intercepts in normal (angle, radius) form, a
 * decimal parser that accepts either separator, Gaussian samples and masks, a Householder linear
 * solver, and discrete Fourier transforms. FFT2 copies each row and then each column into a buffer
 * and runs FFT on it. FFT reorders the buffer by bit reversal through ReorderData, then runs
 * radix-2 butterflies with twiddle factors from GetComplexRotation. Both the bit-reversal tables
 * and the twiddle tables live in static arrays, are built the first time a given size (and
 * direction) is needed, and are reused by every later call. DFT and DFT2 compute the same
 * transforms directly from the definition in O(N²) per line.
 */
using System;
using System.Drawing;
using System.Linq;


namespace ImageSharp.Maths
{
    //# Класс математических функций
    class MathCalc
    {
        // Минимальное/максимальное количество точек, для ДПФ с вычислением быстрого БПФ
        private const int minLength = 1 << 1;
        /// <summary>
        /// 1 &lt;&lt; 14 is 16384, so FFT2 and ReorderData accept line lengths from 2 to 16384
        /// only.
        /// </summary>
        private const int maxLength = 1 << 14;

        // Минимальное/максимальное количество бит, для получения индексов массива
        private const int minBits = 1;
        /// <summary>
        /// Matches maxLength. The cached tables are indexed by bit count minus one, so they have 14
        /// slots.
        /// </summary>
        private const int maxBits = 14;

        // Хранит индексы массива
        private static int[][] ReversedBits = new int[maxBits][];

        // Для КФ БПФ
        private static Complex[,][] complexRotation = new Complex[maxBits, 2][];

        //# Координата точки пересечения линии с прямой Y
        public static int GetInterceptCoord(double angle, double radius, int y)
        {
            // Solves the normal form x·cos(angle) + y·sin(angle) = radius for x on row y. Example:
            // angle 0 and radius 5 give x = 5 for every y.
            return (int)Math.Round((radius - y * Math.Sin(angle)) / Math.Cos(angle));
        }



        //# Координата точки пересечения линии через p1 p2 с прямой Y
        public static int GetInterceptCoord(Point p1, Point p2, int y)
        {
            // The normal's angle is the direction from p1 to p2 turned by 90°. Example: p1 (0,0)
            // and p2 (0,10) give atan2(10,0) = π/2, so angle = π.
            double angle = Math.PI / 2 + Math.Atan2(p2.Y - p1.Y, p2.X - p1.X);
            // Projecting p1 onto the normal gives the radius, so the line through p1 satisfies the
            // normal form. For the example above the radius is 0 and every row yields x = 0.
            double radius = p1.X * Math.Cos(angle) + p1.Y * Math.Sin(angle);
            return GetInterceptCoord(angle, radius, y);
        }



        //# Получить double: 121.210 или 7,23
        public static double ParseDouble(string number)
        {
            // A blank or whitespace-only string skips all parsing and returns 0.
            number = number.Trim();
            double res = 0;
            if (number != "")
            {
                // а сначала . или , ?
                int i1 = number.IndexOf('.');
                int i2 = number.IndexOf(',');
                // k is the first separator found. If both '.' and ',' occur it is the earlier one;
                // if only one occurs Max picks it; if neither occurs it stays -1.
                int k = i1 != -1 && i2 != -1 ? Math.Min(i1, i2) : Math.Max(i1, i2);
                i1 = number.LastIndexOf('.');
                i2 = number.LastIndexOf(',');
                // k2 is the last separator, and only the digits after it become the fraction.
                // Example: "121.210" gives k = k2 = 3, str1 "121", str2 "210".
                int k2 = Math.Max(i1, i2);

                string str1 = number;
                string str2 = "0";
                // Without a separator the whole string is the integer part and the fraction stays
                // "0".
                if (k != -1)
                {
                    str1 = number.Substring(0, k);
                }
                if (k2 != -1)
                {
                    str2 = number.Substring(k2 + 1);
                }

                // Input such as ".5" has an empty integer part, which is treated as "0".
                if (str1 == "")
                {
                    str1 = "0";
                }
                if (str2 == "")
                {
                    str2 = "0";
                }

                try
                {
                    // Dividing by 10 to the number of digits keeps leading zeros: "210" becomes
                    // 0.21 and "05" becomes 0.05.
                    double frac = double.Parse(str2) / Math.Pow(10, str2.Length);
                    // For a negative integer part the fraction is subtracted, so it moves away
                    // from zero. Example: "-7,23" gives -7 - 0.23 = -7.23, and "-0.5" works
                    // because str1 "-0" still starts with '-'.
                    res = str1.StartsWith("-") ? double.Parse(str1) - frac : double.Parse(str1) + frac;
                }
                catch
                {
                    // Any text that double.Parse rejects in either part makes the method return
                    // NaN instead of throwing.
                    return double.NaN;
                }
            }
            return res;
        }



        //# Значение усреднённой дискретной функции Гаусса в точке x
        public static float MeanGauss(float x, float sigma)
        {
            // Averages three samples at x and x ± 0.5 and folds the 1/(2πσ²) normalization into
            // the divisor: 3 · 2πσ² = 6πσ².
            return (Gauss(x, sigma) + Gauss(x + 0.5f, sigma) + Gauss(x - 0.5f, sigma)) / (6 * (float)Math.PI * sigma * sigma);
        }



        //# Значение дискретной функции Гаусса в точке x
        public static float Gauss(float x, float sigma)
        {
            // Unnormalized bell curve, so Gauss(0, σ) is always 1.
            return (float)Math.Exp(-(x * x) / (2 * sigma * sigma));
        }



        //# Строит матрицу размером (kernel mask) с Гауссианом
        public static double[,] GaussMask(double sigma)
        {
            // At most six one-sided samples (offsets 0 to 5) are taken. If none drops below 0.005
            // the mask is 11 wide.
            float[] vals = new float[6];
            int start = 6;
            int size = 6 * 2 - 1;
            for (int i = 0; i < 6; ++i)
            {
                vals[i] = Gauss(i, (float)sigma);

                // Чтобы листья Гауссиана были равны 0 (!==0.005)
                if (vals[i] < 0.005f)
                {
                    // The loop stops at the first sample below 0.005, and that sample still
                    // becomes the outermost tap. Example σ = 1: samples 1, 0.607, 0.135, 0.011,
                    // 0.0003 stop at i = 4, so start = 5 and size = 9.
                    start = i + 1;
                    size = i * 2 + 1;
                    break;
                }
            }

            float[] gmask = new float[size];
            // The 1D mask is mirrored around its centre at start - 1. For σ = 1 it is [v4, v3, v2,
            // v1, v0, v1, v2, v3, v4].
            gmask[start - 1] = vals[0];
            for (int i = 0; i < start - 1; ++i)
            {
                gmask[i] = gmask[size - i - 1] = vals[start - i - 1];
            }
            // The 2D mask is the outer product of the 1D mask with itself. Its centre value is 1
            // and the entries are not scaled to sum to 1.
            double[,] mask = new double[size, size];
            for (int i = 0; i < size; ++i)
            {
                for (int j = 0; j < size; ++j)
                {
                    mask[i, j] = gmask[i] * gmask[j];
                }
            }
            return mask;
        }



        //# Возвращает -1, если аргумент < 0
        public static int SignOwn(int val)
        {
            // Zero is treated as positive, so only negative values return -1.
            if (val < 0)
                return -1;
            return 1;
        }



        //# Решение системы линейных уравнений методом отражений Хаусхолдера
        // mat - матрица коэффициентов, b - свободные члены
        public static double[] SolveLinEqnSystem(double[,] mat, double[] b)
        {
            // Builds a rows × (cols + 1) augmented matrix with b as its last column, so house
            // transforms b together with the coefficients.
            int rows = mat.GetLength(0);
            int cols = mat.GetLength(1);
            double[,] A = new double[rows, cols + 1];
            double[] R = new double[cols];
            double[] res = new double[cols];

            for (int i = 0; i < rows; ++i)
            {
                for (int j = 0; j <= cols; ++j)
                {
                    A[i, j] = j == cols ? b[i] : mat[i, j];
                }
            }

            // Метод отражения Хаусхолдера
            house(A, R);

            // Вычисляем неизвестную хj=(rj-aj*x_(j+1)-...-an*xn)/Rj
            for (int j = cols - 1; j >= 0; --j)
            {
                // Back substitution on the upper triangle left by house. The diagonal is kept
                // separately in R, and the last column holds the transformed b. Rows beyond cols
                // take part only in the reflections, which gives the least-squares solution when
                // rows exceed cols.
                res[j] = A[j, cols];
                for (int i = j + 1; i < cols; ++i)
                {
                    res[j] -= A[j, i] * res[i];
                }
                // R[k] is ±√N with N > 0 whenever house returns, because house throws on a zero
                // column norm, so this division never divides by zero.
                res[j] /= R[j];
            }

            return res;
        }



        //# Вычисление одномерного ДПФ по определению
        public static void DFT(Complex[] data, FourierDirection direction)
        {
            // Works in place on data, with cost N² in trigonometric calls.
            int N = data.Length;

            double arg, cos, sin;
            // The results go to a separate buffer because every output element still needs all of
            // the original inputs.
            Complex[] dst = new Complex[N];

            for (int i = 0; i < N; ++i)
            {
                dst[i] = Complex.Zero;
                // The sign of the exponent comes from the integer value of direction. The angle
                // for input j is j·arg.
                arg = -(int)direction * 2.0 * Math.PI * i / N;

                for (int j = 0; j < N; ++j)
                {
                    cos = Math.Cos(j * arg);
                    sin = Math.Sin(j * arg);
                    dst[i].Re += (float)(data[j].Re * cos - data[j].Im * sin);
                    dst[i].Im += (float)(data[j].Re * sin + data[j].Im * cos);
                }
            }

            // Only the forward transform divides by N, so running Backward after Forward returns
            // the original values.
            if (direction == FourierDirection.Forward)
            {
                for (int i = 0; i < N; ++i)
                {
                    data[i].Re = dst[i].Re / N;
                    data[i].Im = dst[i].Im / N;
                }
            }
            else
            {
                for (int i = 0; i < N; ++i)
                {
                    data[i].Re = dst[i].Re;
                    data[i].Im = dst[i].Im;
                }
            }
        }



        //# Вычисление двумерного ДПФ по определению
        public static void DFT2(Complex[,] data, FourierDirection direction)
        {
            // Transforms every row and then every column. On the forward pass each 1D pass divides
            // by its own length, so the total scale is 1/(H·W).
            int H = data.GetLength(0);
            int W = data.GetLength(1);

            double arg, cos, sin;
            // One buffer, sized for the longer side, serves both the row pass and the column pass.
            Complex[] dst = new Complex[Math.Max(H, W)];

            // По x (по строчкам)
            for (int y = 0; y < H; y++)
            {
                for (int x = 0; x < W; x++)
                {
                    dst[x] = Complex.Zero;
                    // Same kernel as DFT, applied along x, with W as the period.
                    arg = -(int)direction * 2.0 * Math.PI * x / W;

                    for (int xx = 0; xx < W; xx++)
                    {
                        cos = Math.Cos(xx * arg);
                        sin = Math.Sin(xx * arg);
                        dst[x].Re += (float)(data[y, xx].Re * cos - data[y, xx].Im * sin);
                        dst[x].Im += (float)(data[y, xx].Re * sin + data[y, xx].Im * cos);
                    }
                }

                if (direction == FourierDirection.Forward)
                {
                    for (int x = 0; x < W; x++)
                    {
                        data[y, x].Re = dst[x].Re / W;
                        data[y, x].Im = dst[x].Im / W;
                    }
                }
                else
                {
                    for (int x = 0; x < W; x++)
                    {
                        data[y, x].Re = dst[x].Re;
                        data[y, x].Im = dst[x].Im;
                    }
                }
            }

            // По y (по столбцам)
            for (int x = 0; x < W; x++)
            {
                for (int y = 0; y < H; y++)
                {
                    dst[y] = Complex.Zero;
                    // Column pass with period H; it reads the values the row pass already
                    // transformed.
                    arg = -(int)direction * 2.0 * Math.PI * y / H;

                    for (int yy = 0; yy < H; ++yy)
                    {
                        cos = Math.Cos(yy * arg);
                        sin = Math.Sin(yy * arg);
                        dst[y].Re += (float)(data[yy, x].Re * cos - data[yy, x].Im * sin);
                        dst[y].Im += (float)(data[yy, x].Re * sin + data[yy, x].Im * cos);
                    }
                }

                if (direction == FourierDirection.Forward)
                {
                    for (int y = 0; y < H; ++y)
                    {
                        data[y, x].Re = dst[y].Re / H;
                        data[y, x].Im = dst[y].Im / H;
                    }
                }
                else
                {
                    for (int y = 0; y < H; ++y)
                    {
                        data[y, x].Re = dst[y].Re;
                        data[y, x].Im = dst[y].Im;
                    }
                }
            }
        }



        //# Вычисление одномерного ДПФ через быстрое преобразование Фурье
        public static void FFT(Complex[] data, FourierDirection direction)
        {
            // n must be a power of two from 2 to 16384, or ReorderData throws before any butterfly
            // runs. Log2 then gives the stage count, for example 3 for n = 8.
            int n = data.Length;
            int m = Log2(n);

            // Переупорядочить массив
            ReorderData(data);

            // Считаем
            int nn = 1;
            // Stage i merges pairs of blocks of size 2^(i-1) into blocks of size nn = 2^i. For n =
            // 8 the half sizes mmax are 1, 2 and 4.
            for (int i = 1; i <= m; i++)
            {
                // The twiddle table for stage i has mmax entries, the successive powers of one
                // unit rotation by π/mmax.
                Complex[] rotation = GetComplexRotation(i, direction);

                int mmax = nn;
                nn <<= 1;

                for (int _mmax = 0; _mmax < mmax; ++_mmax)
                {
                    Complex c = rotation[_mmax];

                    // Each butterfly pairs element k with element k + mmax in every block, using
                    // the same twiddle for the same offset inside each block.
                    for (int k = _mmax; k < n; k += nn)
                    {
                        int j = k + mmax;
                        // c1 saves the old data[k], because data[k] is updated before data[j] is
                        // written from its old value.
                        Complex c1 = data[k];
                        Complex c2 = data[j];
                        float re = c2.Re * c.Re - c2.Im * c.Im;
                        float im = c2.Re * c.Im + c2.Im * c.Re;
                        data[k].Re += re;
                        data[k].Im += im;
                        data[j].Re = c1.Re - re;
                        data[j].Im = c1.Im - im;
                    }
                }
            }

            // Если прямое преобразование - нормировка
            if (direction == FourierDirection.Forward)
            {
                // Forward results are divided by n, matching DFT's scaling, so Backward restores
                // the input.
                for (int i = 0; i < n; ++i)
                {
                    data[i].Re /= n;
                    data[i].Im /= n;
                }
            }
        }



        //# Вычисление двумерного ДПФ через быстрое преобразование Фурье
        public static void FFT2(Complex[,] data, FourierDirection direction)
        {
            int H = data.GetLength(0);
            int W = data.GetLength(1);

            // Both sides must be powers of two between 2 and 16384. Otherwise ArgumentException is
            // thrown before data is touched, so an image of 512 × 300 is rejected as it stands.
            if (!IsPowerOf2(H) || !IsPowerOf2(W) || H < minLength || H > maxLength || W < minLength || W > maxLength)
                throw new ArgumentException();


            // По x (по строчкам)
            Complex[] row = new Complex[W];
            // One row buffer is reused for every row. Each row is copied out, transformed and
            // copied back before the columns are processed.
            for (int y = 0; y < H; y++)
            {
                // Скопировать строчки
                for (int x = 0; x < W; x++)
                    row[x] = data[y, x];

                // Вычислить фурье по строчкам
                FFT(row, direction);

                // Копируем результат в data
                for (int x = 0; x < W; x++)
                    data[y, x] = row[x];
            }


            // По y (по столбцам)
            Complex[] column = new Complex[H];
            // The column pass runs on the row-transformed data, which completes the separable 2D
            // transform.
            for (int x = 0; x < W; x++)
            {
                // Скопировать столбцы
                for (int y = 0; y < H; y++)
                    column[y] = data[y, x];

                // Вычислить фурье по столбцам
                FFT(column, direction);

                // Копируем результат в data
                for (int y = 0; y < H; ++y)
                    data[y, x] = column[y];
            }
        }



        //# 2 в степени exp
        public static int Pow2(int exp)
        {
            // Exponents outside 0 to 30 return 0 instead of throwing; 1 << 31 would set the sign
            // bit.
            if (exp < 0 || exp > 30)
            {
                return 0;
            }
            return 1 << exp;
        }



        //# Является ли x степенью двойки
        public static bool IsPowerOf2(int x)
        {
            // x & (x - 1) clears the lowest set bit, so the result is zero only when at most one
            // bit is set. That includes 0, which the callers exclude with their minimum-length
            // check.
            return ((x & (x - 1)) == 0);
        }



        //# Целая часть (в большую сторону) Log2(x)
        public static int Log2(int x)
        {
            // Binary search over power-of-two thresholds gives the ceiling of log2. For example 4
            // gives 2, 5 gives 3, and any x ≤ 1, including zero and negative values, gives 0.
            if (x <= 0x00010000)
            {
                if (x <= 0x00000100)
                {
                    if (x <= 0x00000010)
                    {
                        if (x <= 0x00000004)
                        {
                            if (x <= 0x00000002)
                            {
                                if (x <= 0x00000001)
                                    return 0;
                                return 1;
                            }
                            return 2;
                        }
                        if (x <= 0x00000008)
                            return 3;
                        return 4;
                    }
                    if (x <= 0x00000040)
                    {
                        if (x <= 0x00000020)
                            return 5;
                        return 6;
                    }
                    if (x <= 0x00000080)
                        return 7;
                    return 8;
                }
                if (x <= 0x00001000)
                {
                    if (x <= 0x00000400)
                    {
                        if (x <= 0x00000200)
                            return 9;
                        return 10;
                    }
                    if (x <= 0x00000800)
                        return 11;
                    return 12;
                }
                if (x <= 0x00004000)
                {
                    if (x <= 0x00002000)
                        return 13;
                    return 14;
                }
                if (x <= 0x00008000)
                    return 15;
                return 16;
            }
            if (x <= 0x01000000)
            {
                if (x <= 0x00100000)
                {
                    if (x <= 0x00040000)
                    {
                        if (x <= 0x00020000)
                            return 17;
                        return 18;
                    }
                    if (x <= 0x00080000)
                        return 19;
                    return 20;
                }
                if (x <= 0x00400000)
                {
                    if (x <= 0x00200000)
                        return 21;
                    return 22;
                }
                if (x <= 0x00800000)
                    return 23;
                return 24;
            }
            if (x <= 0x10000000)
            {
                if (x <= 0x04000000)
                {
                    if (x <= 0x02000000)
                        return 25;
                    return 26;
                }
                if (x <= 0x08000000)
                    return 27;
                return 28;
            }
            if (x <= 0x40000000)
            {
                if (x <= 0x20000000)
                    return 29;
                return 30;
            }
            return 31;
        }



        //# Получает массив индексов
        private static int[] GetReversedBits(int numberOfBits)
        {
            // Only 1 to 14 bits have cache slots; other counts throw ArgumentOutOfRangeException.
            if (numberOfBits < minBits || numberOfBits > maxBits)
                throw new ArgumentOutOfRangeException();

            // Check if the array is already calculated
            if (ReversedBits[numberOfBits - 1] == null)
            {
                // Built on the first request for this bit count and stored, so later calls return
                // the same array.
                int n = Pow2(numberOfBits);
                int[] rBits = new int[n];

                // Заполнить массив
                for (int i = 0; i < n; ++i)
                {
                    int oldBits = i;
                    int newBits = 0;

                    for (int j = 0; j < numberOfBits; ++j)
                    {
                        // Shifts the low bit of the old index into the new index numberOfBits
                        // times. With 3 bits, 1 (001) becomes 4 (100) and 6 (110) becomes 3 (011).
                        newBits = (newBits << 1) | (oldBits & 1);
                        oldBits = (oldBits >> 1);
                    }
                    rBits[i] = newBits;
                }
                ReversedBits[numberOfBits - 1] = rBits;
            }
            return ReversedBits[numberOfBits - 1];
        }



        //# Комплексные повороты для быстрого преобразования Фурье (коэффициенты)
        private static Complex[] GetComplexRotation(int numberOfBits, FourierDirection direction)
        {
            // The two directions use opposite rotation signs, so they are cached in separate
            // slots.
            int directionIndex = (direction == FourierDirection.Forward) ? 0 : 1;

            // check if the array is already calculated
            if (complexRotation[numberOfBits - 1, directionIndex] == null)
            {
                // n is half the block size for this stage, and the unit rotation angle is π/n with
                // the sign taken from direction. Example: 2 bits give n = 2 and the table [1, w]
                // with w at angle ±π/2.
                int n = 1 << (numberOfBits - 1);
                float uR = 1.0f;
                float uI = 0.0f;
                double angle = Math.PI / n * (int)direction;
                float wR = (float)Math.Cos(angle);
                float wI = (float)Math.Sin(angle);

                float t;
                Complex[] rotation = new Complex[n];

                // Each entry is the previous one multiplied by w, so no cos or sin call is needed
                // after the first.
                for (int i = 0; i < n; i++)
                {
                    rotation[i] = new Complex(uR, uI);
                    // The new imaginary part is held in t because both new parts depend on the old
                    // uR.
                    t = uR * wI + uI * wR;
                    uR = uR * wR - uI * wI;
                    uI = t;
                }
                complexRotation[numberOfBits - 1, directionIndex] = rotation;
            }
            return complexRotation[numberOfBits - 1, directionIndex];
        }



        //# Переупорядочить массив
        private static void ReorderData(Complex[] data)
        {
            int len = data.Length;

            // проверить длину
            if ((len < minLength) || (len > maxLength) || (!IsPowerOf2(len)))
                throw new ArgumentException();

            // After the length check, Log2 gives the exact bit count for a power of two, for
            // example 3 for 8.
            int[] rBits = GetReversedBits(Log2(len));

            for (int i = 0; i < len; i++)
            {
                int s = rBits[i];

                // Swapping only when s > i exchanges each pair once. Swapping again at the
                // mirrored index would undo the first swap. Indices that equal their own reversal
                // stay in place.
                if (s > i)
                {
                    Complex t = data[i];
                    data[i] = data[s];
                    data[s] = t;
                }
            }
        }



        //# Метод отражения Хаусхолдера
        // А - расширенная матрица системы, R - вспомогательный вектор
        private static void house(double[,] A, double[] R)
        {
            int rows = A.GetLength(0);
            int cols = A.GetLength(1) - 1;
            double[] U = new double[cols + 1];

            double N, N2;
            // Column k's part from row k down is turned into a reflection vector v stored in
            // place. The diagonal value goes to R[k], and every later column, including b, is
            // reflected.
            for (int k = 0; k < cols; k++)
            {
                N = 0;
                for (int i = k; i < rows; ++i)
                {
                    N += A[i, k] * A[i, k];
                }

                // A zero norm means the column has no nonzero entry at or below the diagonal, so
                // no reflection exists and an Exception is thrown.
                if (N == 0)
                {
                    throw new Exception("Singularitätstest nicht bestanden.");
                }
                else
                {
                    // R[k] takes the sign opposite to A[k,k], so A[k,k] - R[k] adds two magnitudes
                    // and avoids cancellation.
                    R[k] = A[k, k] < 0 ? Math.Sqrt(N) : -(Math.Sqrt(N));
                }
                // N2 = N - R[k]·A[k,k] equals half of v·v, so the reflection is I - v·vᵀ/N2.
                N2 = N - R[k] * A[k, k];
                A[k, k] -= R[k];

                // Reflects each later column s: U[s] = v·a_s / N2, then a_s is reduced by v·U[s].
                // When s equals cols, that column is b.
                for (int s = k + 1; s <= cols; s++)
                {
                    U[s] = 0;
                    for (int i = k; i < rows; i++)
                    {
                        U[s] += A[i, k] * A[i, s];
                    }

                    U[s] /= N2;
                    for (int i = k; i < rows; i++)
                    {
                        A[i, s] -= A[i, k] * U[s];
                    }
                }
            }
        }
    }
}
