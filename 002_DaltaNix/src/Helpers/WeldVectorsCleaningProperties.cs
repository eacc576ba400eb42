/*
 * Holds the settings for vector cleaning: a velocity profile, link timing, laser on and off
 * adjustments, and a laser table edited in its own dialog. It is a plain serializable holder with
 * no logic; VectorsCleaningWeldingData creates it and exposes it as its only child.
 */
using DaltaNix.Helpers.UITypeEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;

namespace DaltaNix.Helpers {
    /// <summary>
    /// Every float setting uses the float converter, with resource-keyed names and descriptions.
    /// The laser table has no converter; the grid edits it through LaserTableEditor, the
    /// UITypeEditor named in its Editor attribute.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(WeldVectorsCleaningPropertiesConverter))]
    public class WeldVectorsCleaningProperties {
        /// <summary>
        /// Owning WeldingData; it is null after the parameterless constructor.
        /// </summary>
        private WeldingData ParentWeldingData;

        public WeldVectorsCleaningProperties()
        {
            // Starting with an empty list rather than null lets the editor and callers add entries
            // without a null check. The setter is public, though, so a caller can still replace
            // the list or assign null.
            LaserTable = new List<LaserTableEntry>();
        }

        /// <summary>
        /// Behaves like the parameterless constructor apart from storing the parent: the settings
        /// start at zero and the table starts empty.
        /// </summary>
        public WeldVectorsCleaningProperties(WeldingData parentWeldingData) {
            ParentWeldingData = parentWeldingData;
            // Each instance gets its own list, so two cleaning objects built here never share
            // entries.
            LaserTable = new List<LaserTableEntry>();
        }


        /// <summary>
        /// INITIAL VELOCITY
        /// </summary>
        [TypeConverter(typeof(LocalizedFloatConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "VelocityInitialDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "VelocityInitial")]
        public float VelocityInitial { get; set; }
        /// <summary>
        /// MAXIMUM VELOCITY
        /// </summary>
        [TypeConverter(typeof(LocalizedFloatConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "VelocityMaximumDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "VelocityMaximum")]
        public float VelocityMaximum { get; set; }
        /// <summary>
        /// ACCELERATION
        /// </summary>
        [TypeConverter(typeof(LocalizedFloatConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "AccelerationDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "Acceleration")]
        public float Acceleration { get; set; }
        /// <summary>
        /// LINK RATE
        /// </summary>
        [TypeConverter(typeof(LocalizedFloatConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "LinkRateDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "LinkRate")]
        public float LinkRate { get; set; }
        /// <summary>
        /// LINK SETTLE
        /// </summary>
        [TypeConverter(typeof(LocalizedFloatConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "LinkSettleDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "LinkSettle")]
        public float LinkSettle { get; set; }
        /// <summary>
        /// LASER ON ADJUST
        /// </summary>
        [TypeConverter(typeof(LocalizedFloatConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "LaserOnAdjustDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "LaserOnAdjust")]
        public float LaserOnAdjust { get; set; }
        /// <summary>
        /// LASER OFF ADJUST
        /// </summary>
        [TypeConverter(typeof(LocalizedFloatConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "LaserOffAdjustDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "LaserOffAdjust")]
        public float LaserOffAdjust { get; set; }
        /// <summary>
        /// LASER TABLE
        /// </summary>
        [Editor(typeof(LaserTableEditor), typeof(UITypeEditor))]
        [DisplayNameLocalized(typeof(Properties.Resources), "LaserTable")]
        [DescriptionLocalized(typeof(Properties.Resources), "LaserTableDescription")]
        public List<LaserTableEntry> LaserTable { get; set; }
    }
}
