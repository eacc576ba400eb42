using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DigitalRune.Windows.Docking;

namespace DaltaNix.SystemStatus
{
    /// <summary>
    /// A system status page that shows its values as a two-column list of names and values.
    /// </summary>
    public class SystemStatusListWindow : ToolWindow
    {
        private readonly ListView listView;

        public SystemStatusListWindow(string title)
        {
            Text = title;
            listView = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HeaderStyle = ColumnHeaderStyle.None };
            listView.Columns.Add(string.Empty, 160);
            listView.Columns.Add(string.Empty, 200);
            Controls.Add(listView);
        }

        /// <summary>Replaces the rows; may be called from any thread.</summary>
        protected void SetRows(IEnumerable<KeyValuePair<string, string>> rows)
        {
            ListViewItem[] items = rows.Select(r => new ListViewItem(new[] { r.Key, r.Value })).ToArray();
            MethodInvoker fill = () =>
            {
                listView.BeginUpdate();
                listView.Items.Clear();
                listView.Items.AddRange(items);
                listView.EndUpdate();
            };
            if (InvokeRequired)
                BeginInvoke(fill);
            else
                fill();
        }

        protected static KeyValuePair<string, string> Row(string name, object value)
        {
            return new KeyValuePair<string, string>(name, value?.ToString() ?? string.Empty);
        }

        /// <summary>The value as hex and one row per set bit, e.g. 0x5 gives rows for bits 0 and 2.</summary>
        protected static IEnumerable<KeyValuePair<string, string>> BitRows(uint value)
        {
            yield return Row("Value", "0x" + value.ToString("X8"));
            for (int bit = 0; bit < 32; bit++)
                if ((value & (1u << bit)) != 0)
                    yield return Row("Bit " + bit, "1");
        }

        /// <summary>The public fields of a record, e.g. "x=1 y=2 z=0".</summary>
        protected static string FieldsOf(object record)
        {
            return string.Join(" ", record.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Select(f => f.Name + "=" + f.GetValue(record)));
        }
    }
}
