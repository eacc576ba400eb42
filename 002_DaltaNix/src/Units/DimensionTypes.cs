namespace DaltaNix.Units
{
    /// <summary>
    /// List of valid dimension units which determines how to calculate size
    /// </summary>
    public enum DimensionTypes
    {
        /// <summary>
        /// Millimeter
        /// </summary>
        Millimeter,

        /// <summary>
        /// Centimeter
        /// </summary>
        Centimeter,

        /// <summary>
        /// Meter
        /// </summary>
        Meter,

        /// <summary>
        /// Kilometer
        /// </summary>
        Kilometer,

        /// <summary>
        /// Mile
        /// </summary>
        Mile,

        /// <summary>
        /// Yard
        /// </summary>
        Yard,

        /// <summary>
        /// Inch
        /// </summary>
        Inch,

        /// <summary>
        /// Foot
        /// </summary>
        Foot,

        /// <summary>
        /// ThirtySecond
        /// </summary>
        ThirtySecond,

        /// <summary>
        /// Sixteenth
        /// </summary>
        Sixteenth,

        /// <summary>
        /// Micron symbolizes μ
        /// </summary>
        Micron
    }
}
