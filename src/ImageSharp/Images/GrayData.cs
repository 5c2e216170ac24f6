/*
 * Holds one byte gray level as pixel data; comparison and equality against a bare byte are
 * delegated to the stored Value field.
 */
using System;

namespace ImageSharp.Images
{
    internal class GrayData : IPixelData, IComparable<byte>, IEquatable<byte>
    {
        public byte Value;

        public GrayData() {}

        public GrayData(byte g)
        {
            this.Value = g;
        }

        public int CompareTo(byte other)
        {
            return this.Value.CompareTo(other);
        }

        public bool Equals(byte other)
        {
            return this.Value.Equals(other);
        }
    }
}
