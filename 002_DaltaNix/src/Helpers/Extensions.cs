using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DaltaNix.Welding;

namespace DaltaNix.Helpers
{
    /// <summary>
    /// Extension methods of the job editor: read-only views for users without editing rights,
    /// list swaps and clones, angle conversion.
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// Marks the object read-only for property grids when editing is not allowed, and takes a
        /// mark set earlier back when it is. The map keeps the providers so a later call can
        /// remove them.
        /// </summary>
        public static object SetReadOnlyAttribute(this object item, Dictionary<object, TypeDescriptionProvider> map, bool editAllowed)
        {
            if (item == null)
                return null;
            if (map.TryGetValue(item, out TypeDescriptionProvider provider))
            {
                TypeDescriptor.RemoveProvider(provider, item);
                map.Remove(item);
            }
            if (!editAllowed)
            {
                map[item] = TypeDescriptor.AddAttributes(item, new ReadOnlyAttribute(true));
            }
            return item;
        }

        /// <summary>
        /// Applies SetReadOnlyAttribute to each item; a group's simulated trajectory point needs
        /// the simulated-trajectory right as well.
        /// </summary>
        public static List<object> SetReadOnlyAttributeForList<T>(this IEnumerable<T> items, Dictionary<object, TypeDescriptionProvider> map, bool editJobAllowed, bool editSimulatedTrajectoryAllowed)
        {
            return items.Select(item =>
            {
                if (item is GroupData groupData && groupData.SimulatedTrajectoryPoint != null)
                {
                    groupData.SimulatedTrajectoryPoint.SetReadOnlyAttribute(map, editJobAllowed && editSimulatedTrajectoryAllowed);
                }
                return item.SetReadOnlyAttribute(map, editJobAllowed);
            }).ToList();
        }

        /// <summary>
        /// Marks the item (normally a clone) read-only for property grids unless editing is allowed.
        /// </summary>
        public static T MakeItemReadOnlyIfApplicable<T>(this T item, bool editAllowed)
        {
            if (item != null && !editAllowed)
            {
                TypeDescriptor.AddAttributes(item, new ReadOnlyAttribute(true));
            }
            return item;
        }

        public static void Swap<T>(this IList<T> list, int index1, int index2)
        {
            T item = list[index1];
            list[index1] = list[index2];
            list[index2] = item;
        }

        /// <summary>A list of clones of the items.</summary>
        public static List<T> Clone<T>(this List<T> list) where T : ICloneable
        {
            return list.Select(item => (T)item.Clone()).ToList();
        }

        /// <summary>
        /// Centres the form on its owner, moved as little as needed to stay inside the working
        /// area of the owner's screen.
        /// </summary>
        public static void LimitedCenterToOwner(this Form form, Form owner)
        {
            Rectangle area = Screen.FromControl(owner).WorkingArea;
            int left = owner.Left + (owner.Width - form.Width) / 2;
            int top = owner.Top + (owner.Height - form.Height) / 2;
            form.Left = Math.Max(area.Left, Math.Min(left, area.Right - form.Width));
            form.Top = Math.Max(area.Top, Math.Min(top, area.Bottom - form.Height));
        }

        /// <summary>Degrees to radians.</summary>
        public static double ToRad(this double degrees)
        {
            return HelperMethods.DegreesToRadians(degrees);
        }
    }
}
