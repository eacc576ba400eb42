namespace DaltaNix.Welding
{
    using DaltaNix.Helpers;
    using DaltaNix.Properties;
    using System.Collections.Generic;

    /// <summary>
    /// Class containing the settings of a single monitored signal
    /// </summary>
    [System.Serializable]
    public class SignalConfig : System.ICloneable
    {
        /// <summary>
        /// Whether the signal can be selected to be trained
        /// </summary>
        [System.NonSerialized]
        public bool Editable = false;

        /// <summary>
        /// Whether the signal is actually used and its the full name instead of unknown
        /// </summary>
        [System.NonSerialized]
        public bool Enable = false;

        /// <summary>
        /// Confirmation that the signal should be trained
        /// </summary>
        [System.NonSerialized]
        public bool TrainConfirm = false;

        /// <summary>
        /// Unit of the signal
        /// </summary>
        [System.NonSerialized]
        public string Unit = string.Empty;

        /// <summary>
        /// Gets or sets the name of the probe
        /// </summary>
        [DescriptionLocalized(typeof(Resources), "SMProbeNameDescription")]
        [DisplayNameLocalized(typeof(Resources), "SMProbeName")]
        public string ProbeName { get; set; }

        /// <summary>
        /// Gets or sets the convolution
        /// </summary>
        [DescriptionLocalized(typeof(Resources), "SMConvolutionDescription")]
        [DisplayNameLocalized(typeof(Resources), "SMConvolution")]
        public float TimeTolerance { get; set; }

        /// <summary>
        /// Gets or sets the tolerance
        /// </summary>
        [DescriptionLocalized(typeof(Resources), "SMTolerenceDescription")]
        [DisplayNameLocalized(typeof(Resources), "SMTolerence")]
        public float AmplitudeTolerance { get; set; }

        /// <summary>
        /// Gets or sets the amplitude divisions
        /// </summary>
        [DescriptionLocalized(typeof(Resources), "SMAmplitudeDivisionsDescription")]
        [DisplayNameLocalized(typeof(Resources), "SMAmplitudeDivisions")]
        public float AmplitudeDivisions { get; set; }

        /// <summary>
        /// Gets or sets whether it is an error of a warning when this signal is activated
        /// </summary>
        [DescriptionLocalized(typeof(Resources), "SMErrorOrWarningDescription")]
        [DisplayNameLocalized(typeof(Resources), "SMErrorOrWarning")]
        public bool ErrorOrWarning { get; set; }

        /// <summary>
        /// Gets or sets the display name.
        /// </summary>
        /// <value>
        /// The name of the display.
        /// </value>
        public string DisplayName { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [prompt for re train].
        /// </summary>
        /// <value>
        /// <c>true</c> if [prompt for re train]; otherwise, <c>false</c>.
        /// </value>
        public bool PromptForReTrain { get; set; }

        /// <summary>
        /// Gets or sets the limit file names.
        /// </summary>
        /// <value>
        /// The limit file names.
        /// </value>
        public List<string> LimitFileNames { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SignalConfig"/> class.
        /// </summary>
        public SignalConfig()
        {
            // An empty probe name marks the slot as unconfigured for Configured, IsTrainable and
            // GetIndexFromProbeName.
            ProbeName = string.Empty;
            DisplayName = string.Empty;
            // Defaults of 0.002 for both tolerances, 10 amplitude divisions, and ErrorOrWarning
            // true.
            TimeTolerance = 0.002f;
            AmplitudeTolerance = 0.002f;
            AmplitudeDivisions = 10.0f;
            ErrorOrWarning = true;
            LimitFileNames = new List<string>();
            PromptForReTrain = false;
        }

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        public object Clone()
        {
            // Only the serialized settings are copied. Editable, Enable, TrainConfirm and Unit go
            // back to their field defaults in the copy.
            SignalConfig copy = new SignalConfig
            {
                ProbeName = ProbeName,
                DisplayName = DisplayName,
                TimeTolerance = TimeTolerance,
                AmplitudeTolerance = AmplitudeTolerance,
                AmplitudeDivisions = AmplitudeDivisions,
                ErrorOrWarning = ErrorOrWarning,
                PromptForReTrain = PromptForReTrain,
                LimitFileNames = LimitFileNames == null ? null : new List<string>(LimitFileNames),
            };
            return copy;
        }
    }
}
