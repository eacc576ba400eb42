// Stand-in for the maker's marking graphics library (IpgMarkingGraphicsLibrary): barcode symbols as
// marking vectors or points. The symbol is encoded with ZXing.Net; the GS1 check digit is computed
// here. Written from the program's callers.
using System;
using System.Collections.Generic;
using System.Linq;
using ZXing;
using ZXing.Common;

namespace IpgMarkingGraphicsLibrary
{
    /// <summary>A library failure; the cause is in InnerException.</summary>
    public class LibraryException : Exception
    {
        public LibraryException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    /// <summary>The GTIN after AI (01) cannot take a check digit.</summary>
    public class GTINCheckDigitInsertionException : Exception
    {
        public GTINCheckDigitInsertionException(string message, string gtin) : base(message)
        {
            Gtin = gtin;
        }

        public string Gtin { get; }

        /// <summary>format with the GTIN as {0}.</summary>
        public string ToFormattedString(IFormatProvider culture, string format) => string.Format(culture, format, Gtin);
    }

    public class GTINCheckDigitInsertionExceptionLengthTooSmall : GTINCheckDigitInsertionException
    {
        public GTINCheckDigitInsertionExceptionLengthTooSmall(string message, string gtin) : base(message, gtin)
        {
        }
    }

    public class GTINCheckDigitInsertionExceptionCharacterOutOfRange : GTINCheckDigitInsertionException
    {
        public GTINCheckDigitInsertionExceptionCharacterOutOfRange(string message, string gtin) : base(message, gtin)
        {
        }
    }

    /// <summary>A Width x Height symbol of Text, centred on the origin.</summary>
    public class BarcodeProperties
    {
        /// <param name="type">The caller's symbology, by name: DataMatrix, QRCode, Code39 or Code128.</param>
        public BarcodeProperties(Enum type, float width, float height, string text, BarcodePropertiesGS1DataMatrix gs1, bool invert)
        {
            switch (type.ToString())
            {
                case "QRCode": Type = BarcodeType.QR_CODE; break;
                case "Code39": Type = BarcodeType.CODE_39; break;
                case "Code128": Type = BarcodeType.CODE_128; break;
                default: Type = BarcodeType.DATA_MATRIX; break;
            }
            Width = width;
            Height = height;
            Text = text ?? "";
            GS1 = gs1;
            Invert = invert;
        }

        public BarcodeType Type { get; }
        public float Width { get; }
        public float Height { get; }
        public string Text { get; }
        public BarcodePropertiesGS1DataMatrix GS1 { get; }
        /// <summary>Mark the light modules instead of the dark ones.</summary>
        public bool Invert { get; }

        /// <summary>The modules of the symbol, [column, row] true where marked.</summary>
        internal bool[,] Encode()
        {
            try
            {
                var hints = new Dictionary<EncodeHintType, object> { { EncodeHintType.MARGIN, 0 } };
                string text = Text;
                BarcodeFormat format;
                switch (Type)
                {
                    case BarcodeType.QR_CODE: format = BarcodeFormat.QR_CODE; break;
                    case BarcodeType.CODE_39: format = BarcodeFormat.CODE_39; break;
                    case BarcodeType.CODE_128: format = BarcodeFormat.CODE_128; break;
                    default:
                        format = BarcodeFormat.DATA_MATRIX;
                        hints[EncodeHintType.DATA_MATRIX_SHAPE] = ZXing.Datamatrix.Encoder.SymbolShapeHint.FORCE_NONE;
                        if (GS1 != null)
                        {
                            if (GS1.IsCalculateGTINCheckDigit)
                                text = InsertGTINCheckDigit(text);
                            hints[EncodeHintType.GS1_FORMAT] = GS1.IsGS1Format;
                            if (GS1.IsEnableFormatSelection && GS1.BarcodeSymbolRows > 0 && GS1.BarcodeSymbolColumns > 0)
                            {
                                var size = new Dimension(GS1.BarcodeSymbolColumns, GS1.BarcodeSymbolRows);
                                hints[EncodeHintType.MIN_SIZE] = size;
                                hints[EncodeHintType.MAX_SIZE] = size;
                            }
                        }
                        break;
                }
                BitMatrix bits = new MultiFormatWriter().encode(text, format, 0, 0, hints);
                int columns = bits.Width, rows = format == BarcodeFormat.CODE_39 || format == BarcodeFormat.CODE_128 ? 1 : bits.Height;
                var modules = new bool[columns, rows];
                for (int x = 0; x < columns; x++)
                    for (int y = 0; y < rows; y++)
                        modules[x, y] = bits[x, y] != Invert;
                return modules;
            }
            catch (Exception ex)
            {
                throw new LibraryException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Appends the mod-10 check digit to the 13 digits after AI (01), written "(01)" or "01" at
        /// the start of the text.
        /// </summary>
        internal static string InsertGTINCheckDigit(string text)
        {
            string prefix = text.StartsWith("(01)") ? "(01)" : text.StartsWith("01") ? "01" : null;
            if (prefix == null)
                throw new GTINCheckDigitInsertionException("No GTIN (AI 01) at the start of the text.", text);
            string gtin = new string(text.Substring(prefix.Length).TakeWhile(c => c != '(').Take(13).ToArray());
            if (gtin.Length < 13)
                throw new GTINCheckDigitInsertionExceptionLengthTooSmall("The GTIN needs 13 digits before its check digit.", gtin);
            if (gtin.Any(c => c < '0' || c > '9'))
                throw new GTINCheckDigitInsertionExceptionCharacterOutOfRange("The GTIN may hold digits only.", gtin);
            int sum = gtin.Select((c, i) => (c - '0') * (i % 2 == 0 ? 3 : 1)).Sum();
            int check = (10 - sum % 10) % 10;
            return prefix + gtin + check + text.Substring(prefix.Length + 13);
        }
    }

    public partial class VectorList
    {
        /// <summary>
        /// The symbol as closed outlines, which the caller's fill hatches: for a linear code one
        /// full-height rectangle per bar (a run of marked module columns), for a 2D code one
        /// rectangle per run of marked modules in a row.
        /// </summary>
        public VectorList(BarcodeProperties barcode)
        {
            vectors = new List<Vector>();
            bool[,] modules = barcode.Encode();
            int columns = modules.GetLength(0), rows = modules.GetLength(1);
            EncodedColumns = columns;
            float cell = barcode.Width / columns, rowHeight = barcode.Height / rows, left = -barcode.Width / 2, top = barcode.Height / 2;
            for (int y = 0; y < rows; y++)
            {
                for (int x = 0; x < columns; x++)
                {
                    if (!modules[x, y])
                        continue;
                    int end = x;
                    while (end + 1 < columns && modules[end + 1, y])
                        end++;
                    float x1 = left + x * cell, x2 = left + (end + 1) * cell, y1 = top - y * rowHeight, y2 = top - (y + 1) * rowHeight;
                    var corners = new[] { new Point(x1, y1, 0), new Point(x2, y1, 0), new Point(x2, y2, 0), new Point(x1, y2, 0) };
                    for (int i = 0; i < 4; i++)
                        vectors.Add(new Vector(corners[i], corners[(i + 1) % 4]));
                    x = end;
                }
            }
        }
    }

    public partial class PointList
    {
        /// <summary>The centre of each marked module, row by row from the top.</summary>
        public PointList(BarcodeProperties barcode)
        {
            bool[,] modules = barcode.Encode();
            int columns = modules.GetLength(0), rows = modules.GetLength(1);
            EncodedColumns = columns;
            float cell = barcode.Width / columns, rowHeight = barcode.Height / rows;
            for (int y = 0; y < rows; y++)
                for (int x = 0; x < columns; x++)
                    if (modules[x, y])
                        points.Add(new Point(-barcode.Width / 2 + (x + 0.5f) * cell, barcode.Height / 2 - (y + 0.5f) * rowHeight, 0));
        }
    }
}
