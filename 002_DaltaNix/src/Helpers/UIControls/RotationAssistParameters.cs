namespace DaltaNix.Helpers.UIControls
{
    /// <summary>
    /// Represents the parameters used to control the rotation assist algorithm.
    /// </summary>
    internal sealed class RotationAssistParameters
    {
        #region Public Members
        /// <summary>
        /// Gets or sets the minimum correlation score required to accept the rotation assist result.
        /// </summary>
        public double MinimumCorrelationScore { get; set; }

        /// <summary>
        /// Gets or sets the minimum ratio between the best and second best correlation peak.
        /// </summary>
        public double MinimumPeakRatio { get; set; }

        /// <summary>
        /// Gets or sets the maximum allowed shift error percentage between the predicted and measured shifts.
        /// </summary>
        public double MaximumShiftErrorPercent { get; set; }

        /// <summary>
        /// Gets or sets the number of correlation pixels to exclude around a detected peak.
        /// </summary>
        public int PeakExclusionRadius { get; set; }
        #endregion Public Members

        #region Construction
        /// <summary>
        /// Initializes a new instance with the default tuning values.
        /// </summary>
        public RotationAssistParameters()
        {
            // Every tuning value starts at its published default, so a fresh instance and one
            // reset to defaults behave the same way.
            MinimumCorrelationScore = DefaultMinimumCorrelationScore;
            MinimumPeakRatio = DefaultMinimumPeakRatio;
            MaximumShiftErrorPercent = DefaultMaximumShiftErrorPercent;
            PeakExclusionRadius = DefaultPeakExclusionRadius;
        }
        #endregion Construction

        #region Defaults
        /// <summary>
        /// With a score below 0.25 the rotation assist result is rejected.
        /// </summary>
        public const double DefaultMinimumCorrelationScore = 0.25;
        /// <summary>
        /// The best peak must beat the second by at least 2 percent, so a ratio of 1.0 (two equal
        /// peaks) fails.
        /// </summary>
        public const double DefaultMinimumPeakRatio = 1.02;
        public const double DefaultMaximumShiftErrorPercent = 35.0;
        /// <summary>
        /// This is measured in correlation pixels around the best peak, so a radius of 3 masks a 7
        /// by 7 block before the second peak is searched.
        /// </summary>
        public const int DefaultPeakExclusionRadius = 3;
        #endregion Defaults

        /// <summary>
        /// The flip flags have no default constants and are not set by the constructor, so a new
        /// instance always starts unflipped.
        /// </summary>
        public bool FlipX { get; set; } = false;
        public bool FlipY { get; set; } = false;

        /// <summary>
        /// Creates a copy of the current parameter values.
        /// </summary>
        /// <returns>A copy of the current parameters.</returns>
        public RotationAssistParameters Clone()
        {
            // All six properties are value types, so the copy shares no state with this instance.
            return new RotationAssistParameters
            {
                MinimumCorrelationScore = MinimumCorrelationScore,
                MinimumPeakRatio = MinimumPeakRatio,
                MaximumShiftErrorPercent = MaximumShiftErrorPercent,
                PeakExclusionRadius = PeakExclusionRadius,
                FlipX = FlipX,
                FlipY = FlipY
            };
        }
    }
}
