/*
 * Wraps one WeldVectorsCleaningProperties as a single expandable VectorsCleaning entry. Each
 * constructor creates the child, passing the parent down when one is given, so VectorsCleaning is
 * non-null after construction.
 */
using System;
using System.ComponentModel;

namespace DaltaNix.Helpers {
    [Serializable]
    [TypeConverter(typeof(VectorsCleaningWeldingDataConverter))]
    public class VectorsCleaningWeldingData {
        private WeldingData ParentWeldingData;
        public VectorsCleaningWeldingData()
        {
            // The child's parameterless constructor still gives it an empty LaserTable list, so
            // the table is not null here.
            VectorsCleaning = new WeldVectorsCleaningProperties();
        }

        public VectorsCleaningWeldingData(WeldingData parentWeldingData) {
            ParentWeldingData = parentWeldingData;
            VectorsCleaning = new WeldVectorsCleaningProperties(parentWeldingData);
        }

        /// <summary>
        /// VECTOR CLEANING
        /// </summary>
        [DescriptionLocalized(typeof(Properties.Resources), "VectorsCleaningWeldingDataDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "VectorsCleaningWeldingData")]
        [TypeConverter(typeof(WeldVectorsCleaningPropertiesConverter))]
        public WeldVectorsCleaningProperties VectorsCleaning { get; set; }
    }
}
