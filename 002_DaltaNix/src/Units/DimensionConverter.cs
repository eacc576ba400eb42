using ScanPackHelper;
using System;
using DaltaNix.Properties;

namespace DaltaNix.Units
{
    /// <summary>
    /// This class contains all dimensional units and is
    /// used to convert between supported unit types.
    /// </summary>
    static class DimensionConverter
    {
        /// <summary>
        /// This method will convert the passed value from it's defined unit type
        /// into the requested unit type. It converts to millimeters
        /// and then to the requested unit type.
        /// </summary>
        /// <param name="typeConvertingFrom">User Units that we are converting the value from</param>
        /// <param name="passedValue">This is the passed value that has User Units associated with it</param>
        /// <param name="typeConvertingTo">User Units that we are converting the value to</param>
        /// <returns>the new converted value</returns>
        public static double ConvertDimension(UserUnits typeConvertingFrom, double passedValue, UserUnits typeConvertingTo)
        {
            // Both go through DimensionTypes so that a single table of factors holds every
            // conversion.
            DimensionTypes convertFrom = DimensionTypes.Millimeter;
            DimensionTypes convertTo = DimensionTypes.Millimeter;

            switch (typeConvertingFrom)
            {
                case UserUnits.Meter:
                    convertFrom = DimensionTypes.Meter;
                    break;
                case UserUnits.Inches:
                    convertFrom = DimensionTypes.Inch;
                    break;
                case UserUnits.mm:
                    convertFrom = DimensionTypes.Millimeter;
                    break;
                case UserUnits.Micron:
                    convertFrom = DimensionTypes.Micron;
                    break;
                // Only Meter, Inches, mm and Micron are mapped; any other UserUnits value
                // throws.
                default:
                    throw new Exception("Unknown Unit");
            }

            switch (typeConvertingTo)
            {
                case UserUnits.Meter:
                    convertTo = DimensionTypes.Meter;
                    break;
                case UserUnits.Inches:
                    convertTo = DimensionTypes.Inch;
                    break;
                case UserUnits.mm:
                    convertTo = DimensionTypes.Millimeter;
                    break;
                case UserUnits.Micron:
                    convertTo = DimensionTypes.Micron;
                    break;
                default:
                    throw new Exception("Unknown Unit");
            }

            // Example: 2 Inch to Micron gives 2 * 25.4 = 50.8 mm, then 50.8 * 1000 = 50800.
            return DimensionConverter.ConvertDimension(convertFrom, passedValue, convertTo);
        }

        /// <summary>
        /// This method will convert the passed value from it's defined unit type
        /// into the requested unit type. It converts to millimeters
        /// and then to the requested unit type.
        /// </summary>
        /// <param name="typeConvertingFrom">DimensionTypes that we are converting the value from</param>
        /// <param name="passedValue">This is the passed value that has DimensionTypes associated with it</param>
        /// <param name="typeConvertingTo">DimensionTypes that we are converting the value to</param>
        /// <returns>the new converted value</returns>
        public static double ConvertDimension(DimensionTypes typeConvertingFrom, double passedValue, DimensionTypes typeConvertingTo)
        {
            // Stays 0.0 if the target type matches no case below, so an unhandled target returns
            // zero.
            double convertedValue = 0.0;
            
            //Conversion to mm
            double valueMillimeters = 0.0;      // Value of Millimeters 
            // Step one brings every unit to millimeters; an unmatched source type leaves the value
            // at 0.0.
            switch (typeConvertingFrom)
            {
                // Example: 8 thirty-seconds is 8 / 32 = 0.25 inch, which is 6.35 mm.
                case DimensionTypes.ThirtySecond:   //32nd     Odd Decimal: .03125 inch        Fraction: 1/32 inch
                    valueMillimeters = (passedValue / 32.0) * 25.4;
                    break;
                case DimensionTypes.Sixteenth:
                    valueMillimeters = (passedValue / 16.0) * 25.4;   //16th     Odd Decimal: .0625 inch         Fraction: 1/16 inch
                    break;
                case DimensionTypes.Inch:
                    valueMillimeters = passedValue * 25.4;                           //1 Inch
                    break;
                case DimensionTypes.Foot:
                    valueMillimeters = passedValue * 304.8;            //304.8 mm
                    break;
                case DimensionTypes.Yard:
                    valueMillimeters = passedValue * 914.4;            //914.4 mm
                    break;
                case DimensionTypes.Mile:
                    // 1609344 is 5280 feet * 304.8 mm.
                    valueMillimeters = passedValue * 1609344.0;            //1609344 mm
                    break;
                case DimensionTypes.Millimeter:
                    valueMillimeters = passedValue;                     //1 mm
                    break;
                case DimensionTypes.Centimeter:
                    valueMillimeters = passedValue * 10.0;      //10 mm
                    break;
                case DimensionTypes.Meter:
                    valueMillimeters = passedValue * 1000.0;              //1000mm
                    break;
                case DimensionTypes.Kilometer:
                    valueMillimeters = passedValue * 1000000.0;       //1000000mm
                    break;
                case DimensionTypes.Micron:
                    // A micron is a thousandth of a millimeter, so this divides here and
                    // multiplies in the reverse step.
                    valueMillimeters = passedValue / 1000.0;       //.001mm 
                    break;
                    
            }

            //Conversion to requested unit 
            switch (typeConvertingTo)
            {
                // Example: 6.35 mm / 25.4 = 0.25 inch, times 32 gives 8.
                case DimensionTypes.ThirtySecond:   //32nd     Odd Decimal: .03125 inch        Fraction: 1/32 inch
                    convertedValue = (valueMillimeters / 25.4) * 32.0;
                    break;
                case DimensionTypes.Sixteenth:
                    convertedValue = (valueMillimeters / 25.4) * 16.0;   //16th     Odd Decimal: .0625 inch         Fraction: 1/16 inch
                    break;
                case DimensionTypes.Inch:
                    convertedValue = (valueMillimeters / 25.4);                           //1 Inch
                    break;
                case DimensionTypes.Foot:
                    convertedValue = (valueMillimeters / 304.8);            //304.8 mm
                    break;
                case DimensionTypes.Yard:
                    convertedValue = (valueMillimeters / 914.4);            //914.4 mm
                    break;
                case DimensionTypes.Mile:
                    convertedValue = (valueMillimeters / 1609344.0);            //1609344 mm
                    break;
                case DimensionTypes.Millimeter:
                    convertedValue = valueMillimeters;                     //1 mm
                    break;
                case DimensionTypes.Centimeter:
                    convertedValue = (valueMillimeters / 10.0);      //10 mm
                    break;
                case DimensionTypes.Meter:
                    convertedValue = (valueMillimeters / 1000.0);              //1000mm
                    break;
                case DimensionTypes.Kilometer:
                    convertedValue = (valueMillimeters / 1000000.0);       //1000000mm
                    break;
                case DimensionTypes.Micron:
                    convertedValue =  (valueMillimeters * 1000.0);       //.001mm 
                    break;
            }

            return convertedValue;
        }
    }
}
