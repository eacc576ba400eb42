/*
 * Wraps a single MarkingProperties so that it shows as one expandable Marking entry. Both
 * constructors create that child, so Marking is non-null after construction unless a caller later
 * assigns null.
 */
using System;
using System.ComponentModel;

namespace DaltaNix.Helpers {
    [Serializable]
    [TypeConverter(typeof(MarkingWeldingDataConverter))]
    public class MarkingWeldingData {
        private WeldingData ParentWeldingData;

        public MarkingWeldingData()
        {
            Marking = new MarkingProperties();
        }

        public MarkingWeldingData(WeldingData parentWeldingData) {
            ParentWeldingData = parentWeldingData;
            // The same parent reference is handed down to the child.
            Marking = new MarkingProperties(parentWeldingData);
        }

        /// <summary>
        /// MARKING
        /// </summary>
        [DescriptionLocalized(typeof(Properties.Resources), "MarkingWeldingDataDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "MarkingWeldingData")]
        [TypeConverter(typeof(MarkingPropertiesConverter))]
        public MarkingProperties Marking { get; set; }
    }
}
