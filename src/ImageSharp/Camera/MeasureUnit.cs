namespace ImageSharp.Camera
{
    /// <summary>
    /// An enum to define the units
    /// </summary>
    enum MeasureUnit
    {
        /// <summary>
        /// The base unit which is saved internal
        /// </summary>
        Millimeter = None,
        /// <summary>
        /// No unit, unspecified
        /// </summary>
        None = 0,
        /// <summary>
        /// A centimeter (cm)
        /// </summary>
        Centimeter,
        /// <summary>
        /// A decimeter (dm)
        /// </summary>
        Decimeter,
        /// <summary>
        /// A meter
        /// </summary>
        Meter,
        /// <summary>
        /// Kilometer
        /// </summary>
        Kilometer,
        /// <summary>
        /// The highest unit
        /// </summary>
        HighestUnit = Kilometer,
    }
}
