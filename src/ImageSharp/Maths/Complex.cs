/*
 * A single-precision complex number value type with arithmetic, int and float scalar overloads,
 * polar readouts and an ordering. The overloads with the scalar on the left either forward to
 * their mirror or turn the scalar into a complex with zero imaginary part, so the real work sits
 * in the Complex-Complex and Complex-scalar operators.
 */
using System;

namespace ImageSharp.Maths
{
	public struct Complex : IComparable<Complex>, IEquatable<Complex>
	{
		public static Complex Zero { get { return new Complex(0, 0); } }

		public float Magnitude { get { return (float)Math.Sqrt((Re * Re) + (Im * Im)); } }

		/// <summary>
		/// Atan2 takes the imaginary part first and gives radians from -π to π; for Zero it gives
		/// 0.
		/// </summary>
		public float Phase { get { return (float)Math.Atan2(Im, Re); } }

		public float SquaredMagnitude { get { return Re * Re + Im * Im; } }

		public float Re;

		public float Im;

		public Complex(float re, float im)
		{
			this.Re = re;
			this.Im = im;
		}

		public Complex(Complex c)
		{
			this.Re = c.Re;
			this.Im = c.Im;
		}

		public static Complex operator +(Complex a, Complex b)
		{
			return new Complex(a.Re + b.Re, a.Im + b.Im);
		}

		public static Complex operator -(Complex a, Complex b)
		{
			return new Complex(a.Re - b.Re, a.Im - b.Im);
		}

		public static Complex operator *(Complex a, Complex b)
		{
			// (a+bi)(c+di) = (ac−bd) + (ad+bc)i; for example, (1+2i)(3+4i) gives 3−8 = −5 and 4+6
			// = 10, so the result is −5+10i.
			return new Complex(((a.Re * b.Re) - (a.Im * b.Im)), ((a.Re * b.Im) + (a.Im * b.Re)));
		}

		public static Complex operator /(Complex a, Complex b)
		{
			// Multiplies by the conjugate of b and divides by |b|²; for example, (1+2i)/(3+4i)
			// gives div 25, real part (3+8)/25 = 0.44 and imaginary part (6−4)/25 = 0.08.
			float div = b.Re * b.Re + b.Im * b.Im;

			// Throws here instead of returning the infinities or NaN that plain float division
			// would give.
			if (div == 0) 
                throw new DivideByZeroException();

			return new Complex((a.Re * b.Re + a.Im * b.Im) / div, (a.Im * b.Re - a.Re * b.Im) / div);
		}

		public static Complex operator +(Complex a, int b)
		{
			return new Complex(a.Re + b, a.Im);
		}

		public static Complex operator +(int a, Complex b)
		{
			return b + a;
		}

		public static Complex operator -(Complex a, int b)
		{
			return new Complex(a.Re - b, a.Im);
		}

		public static Complex operator -(int a, Complex b)
		{
			// Scalar minus complex also negates the imaginary part: 5 − (1+2i) gives 4−2i.
			return new Complex(a - b.Re, -b.Im);
		}

		public static Complex operator *(Complex a, int b)
		{
			return new Complex(a.Re * b, a.Im * b);
		}

		public static Complex operator *(int a, Complex b)
		{
			return b * a;
		}

		public static Complex operator /(Complex a, int b)
		{
			if (b == 0)
				throw new DivideByZeroException();

			return new Complex(a.Re / b, a.Im / b);
		}

		public static Complex operator /(int a, Complex b)
		{
			return new Complex(a, 0) / b;
		}

		public static Complex operator +(Complex a, float b)
		{
			return new Complex(a.Re + b, a.Im);
		}

		public static Complex operator +(float a, Complex b)
		{
			return b + a;
		}

		public static Complex operator -(Complex a, float b)
		{
			return new Complex(a.Re - b, a.Im);
		}

		public static Complex operator -(float a, Complex b)
		{
			return new Complex(a - b.Re, -b.Im);
		}

		public static Complex operator *(Complex a, float b)
		{
			return new Complex(a.Re * b, a.Im * b);
		}

		public static Complex operator *(float a, Complex b)
		{
			return b * a;
		}

		public static Complex operator /(Complex a, float b)
		{
			if (b == 0)
				throw new DivideByZeroException();

			return new Complex(a.Re / b, a.Im / b);
		}

		public static Complex operator /(float a, Complex b)
		{
			return new Complex(a, 0) / b;
		}

		public override string ToString()
		{
			// The sign is written on its own and the imaginary part as its absolute value, so 1−2i
			// prints as "1-2i" and not "1+-2i".
			return string.Format("{0}{1}{2}i", Re, Im < 0 ? '-' : '+', Math.Abs(Im));
		}

		public int CompareTo(Complex other)
		{
			// Compares the real parts first and uses the imaginary parts only to break ties, so
			// 1+5i sorts before 2+0i.
			var comparison = Re.CompareTo(other.Re);

			if (comparison == 0)
				return Im.CompareTo(other.Im);

			return comparison;
		}

		public bool Equals(Complex other)
		{
			return Re.Equals(other.Re) && Im.Equals(other.Im);
		}
	}
}
