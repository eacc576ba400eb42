using System.Drawing;
using System.Windows.Forms;

namespace DaltaNix.Helpers
{
    public static class RichTextBoxExtensions
    {
        /// <summary>
        /// Appends one coloured line and scrolls to it. Past maxLines lines the oldest are dropped so that
        /// trimLines remain, e.g. max 10000 and trim 500 keep the newest 500 lines.
        /// </summary>
        public static void AddRichTextBoxLine(this RichTextBox box, Color color, string line, int maxLines, int trimLines)
        {
            if (box.Lines.Length >= maxLines)
            {
                bool readOnly = box.ReadOnly;
                box.Select(0, box.GetFirstCharIndexFromLine(box.Lines.Length - trimLines));
                box.ReadOnly = false;
                box.SelectedText = string.Empty;
                box.ReadOnly = readOnly;
            }
            box.SelectionStart = box.TextLength;
            box.SelectionLength = 0;
            box.SelectionColor = color;
            box.AppendText(line + "\n");
            box.ScrollToCaret();
        }
    }
}
