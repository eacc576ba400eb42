/*
 * Groups the settings for welding along vectors: a keyhole block, the main profile and a wobble
 * block. Each block has its own converter, so it expands separately in a property grid. Two on
 * flags gate the optional blocks, and clearing a flag also resets a value in its block
 * (KeyHoleTime to 0, WobbleType to Off), so the child objects must exist before those setters run.
 * Both constructors build all the children, and the parent-taking one passes the parent to each.
 */
using DaltaNix.Helpers.UITypeEditors;
using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace DaltaNix.Helpers {
    [Serializable]
    [TypeConverter(typeof(VectorsWeldingDataConverter))]
    public class VectorsWeldingData {
        private WeldingData ParentWeldingData;

        /// <summary>
        /// Static, so one value is shared by every instance and is not part of any instance's
        /// serialized data.
        /// </summary>
        public static bool HideKeyHole { get; set; } = false;

        public VectorsWeldingData()
        {
            KeyHole = new KeyHoleProperties();
            Vectors = new WeldVectorsProperties();
            Wobble = new WobbleVectorsProperties();
            // Replaces the modulation child that the wobble constructor already made with another
            // empty one.
            Wobble.WobbleModulationProperties = new WobbleModulationProperties();
        }

        public VectorsWeldingData(WeldingData parentWeldingData) {
            ParentWeldingData = parentWeldingData;
            KeyHole = new KeyHoleProperties(parentWeldingData);
            Vectors = new WeldVectorsProperties(parentWeldingData);
            Wobble = new WobbleVectorsProperties(parentWeldingData);
            // Swaps in a modulation child that holds the parent, because the wobble constructor
            // builds its child without one.
            Wobble.WobbleModulationProperties = new WobbleModulationProperties(parentWeldingData);
        }

        /// <summary>
        /// KEY HOLE ON
        /// </summary>
        [TypeConverter(typeof(LocalizedBooleanConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "KeyHoleOnDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "KeyHoleOn")]
        public bool KeyHoleOn {
            get => keyHoleOn;
            // Clearing the flag zeroes KeyHole.KeyHoleTime, and setting it again restores nothing,
            // so a time entered earlier is lost after an off-on toggle.
            set {
                keyHoleOn = value;
                if (!keyHoleOn)
                    KeyHole.KeyHoleTime = 0.0f;
            }
        }
        /// <summary>
        /// KEY HOLE
        /// </summary>
        [DescriptionLocalized(typeof(Properties.Resources), "KeyHoleDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "KeyHole")]
        [TypeConverter(typeof(KeyHolePropertiesConverter))]
        public KeyHoleProperties KeyHole { get; set; }
        /// <summary>
        /// MAIN PROFILE
        /// </summary>
        [DescriptionLocalized(typeof(Properties.Resources), "VectorsWeldingDataDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "VectorsWeldingData")]
        [TypeConverter(typeof(WeldVectorsPropertiesConverter))]
        public WeldVectorsProperties Vectors { get; set; }
        /// <summary>
        /// WOBBLE ON
        /// </summary>
        [TypeConverter(typeof(LocalizedBooleanConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "WobbleOnDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "WobbleOn")]
        public bool WobbleOn {
            get => wobbleOn;
            // Clearing the flag forces Wobble.WobbleType to Off; turning the flag back on leaves
            // the type at Off until someone sets it again.
            set {
                wobbleOn = value;
                if (!wobbleOn)
                    Wobble.WobbleType = eWobbleType.Off;
            }
        }
        /// <summary>
        /// WOBBLE
        /// </summary>
        [DescriptionLocalized(typeof(Properties.Resources), "WobbleWeldingDataDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "WobbleWeldingData")]
        [TypeConverter(typeof(WobbleVectorsPropertiesConverter))]
        public WobbleVectorsProperties Wobble { get; set; }

        private bool keyHoleOn;
        private bool wobbleOn;
    }
}
