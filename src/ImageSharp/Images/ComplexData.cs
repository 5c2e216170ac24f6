/*
 * Wraps one Complex value as pixel data; comparison and equality against a bare Complex are
 * delegated straight to the stored Value field.
 */
using ImageSharp.Maths;

namespace ImageSharp.Images
{
    using System;

    internal class ComplexData : IPixelData, IComparable<Complex>, IEquatable<Complex>
    {
        public Complex Value;

        public ComplexData() {}

        public ComplexData(Complex c)
        {
            this.Value = c;
        }

        public int CompareTo(Complex other)
        {
            return this.Value.CompareTo(other);
        }

        public bool Equals(Complex other)
        {
            return this.Value.Equals(other);
        }
    }
}
