/*
 * Paints a small picture for a Laser value in the property grid, choosing either the weld or the
 * no-weld image, and offers a modal edit style.
 */
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Design;
using ScanPackHelper;

namespace DaltaNix.Helpers.UITypeEditors
{
    public class LaserTypeUITypeEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {           
            return UITypeEditorEditStyle.Modal;
        }

        public override bool GetPaintValueSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override void PaintValue(PaintValueEventArgs e)
        {
            if (e.Value == null)
                return;

            Image img = null;
            Laser tmp = (Laser)e.Value;
            switch (tmp)
            {
                case Laser.NoWeld :
                    img = Resources.NoWeld;
                    break;
                case Laser.Weld :
                    img = Resources.Weld;
                    break;
                // Any other value falls back to the no-weld image.
                default :
                    img = Resources.NoWeld;
                    break;
            }

            Rectangle rect = e.Bounds;
            // The image is made square using the shorter side of the bounds, so a 20 by 16 box
            // gets a 16 by 16 image at its top-left corner.
            int side = rect.Width > rect.Height ? rect.Height : rect.Width;
            rect = new Rectangle(rect.Location.X, rect.Location.Y, side, side);

            e.Graphics.DrawImage(img, rect);
            e.Graphics.ExcludeClip(e.Bounds);
        }
    }
}
