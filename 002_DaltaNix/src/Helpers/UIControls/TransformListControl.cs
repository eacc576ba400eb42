/*
 * Shows a scrollable, top-to-bottom list of transforms with one collapsible panel per transform,
 * and keeps each panel in step with its transform. SetTransforms rebuilds the list and subscribes
 * to each transform's NameChanged and PropertyChanged events. Either event finds the matching
 * panel through the dictionary and refreshes it with logging on. Clicking a panel's name toggles
 * it, and panel widths follow the control's width. ExpandablePanel shows the name and, when
 * expanded, a six-row table of X, Y, Z, RX, RY, RZ taken from KinematicsHelper's adjusted pose,
 * updated through Invoke once a window handle exists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DaltaNix.Helpers.Log;
using DaltaNix.Factories;

namespace DaltaNix.Helpers.UIControls
{
    public class TransformListControl : UserControl
    {
        private FlowLayoutPanel flowLayoutPanel;
        private List<BindableTransform> transforms;
        /// <summary>
        /// Keyed by transform instance so change events can find their panel; the list passed in
        /// must not hold the same transform twice, since Dictionary.Add throws on a duplicate key.
        /// </summary>
        private Dictionary<BindableTransform, ExpandablePanel> transformPanels;

        public TransformListControl()
        {
            InitializeComponent();
            transforms = new List<BindableTransform>();
            transformPanels = new Dictionary<BindableTransform, ExpandablePanel>();
            BackColor = Color.White;
        }

        private void InitializeComponent()
        {
            flowLayoutPanel = new FlowLayoutPanel
            {
                Dock = DockStyle.Fill,
                AutoScroll = true,
                FlowDirection = FlowDirection.TopDown
            };
            this.Controls.Add(flowLayoutPanel);
        }

        /// <summary>
        /// The unsubscribe loop must run before transforms is cleared, otherwise the old transforms
        /// keep handlers pointing into this control.
        /// </summary>
        internal void SetTransforms(List<BindableTransform> transformList)
        {
            // The handlers added below are removed from the transforms shown so far.
            foreach (var transform in transforms)
            {
                transform.NameChanged -= Transform_Changed;
                transform.PropertyChanged -= Transform_Changed;
            }
            transforms.Clear();
            transformPanels.Clear();
            // Clearing removes the old panels from the layout but does not dispose them.
            flowLayoutPanel.Controls.Clear();

            // Items are copied into the control's own list, so later edits to the caller's list
            // change neither what is shown nor what gets unsubscribed next time.
            transforms.AddRange(transformList);

            foreach (var transform in transforms)
            {
                var panel = CreateTransformPanel(transform);
                transformPanels.Add(transform, panel);
                flowLayoutPanel.Controls.Add(panel);

                // Subscribing only after the panel is registered means any event raised from here
                // on finds its panel.
                transform.NameChanged += Transform_Changed;
                transform.PropertyChanged += Transform_Changed;
            }
        }

        /// <summary>A transform raises both events with itself as the sender.</summary>
        private void Transform_Changed(object sender, PropertyChangedEventArgs e)
        {
            // Refreshes with logging on, so every name or value change is traced and its values
            // are rewritten even while the panel is collapsed.
            UpdateTransformPanel((BindableTransform)sender);
        }

        private ExpandablePanel CreateTransformPanel(BindableTransform transform)
        {
            // Leaves room for a vertical scrollbar plus 5 pixels so panels fit without horizontal
            // scrolling; for example a 200-pixel client width with a 17-pixel scrollbar gives 178.
            var panel = new ExpandablePanel(transform)
            {
                Width = flowLayoutPanel.ClientSize.Width - SystemInformation.VerticalScrollBarWidth - 5,
                Margin = new Padding(3)
            };

            // The sender is the panel itself, because ExpandablePanel raises NameClicked with
            // this.
            panel.NameClicked += (s, e) => { TogglePanelExpansion(s as ExpandablePanel); };

            return panel;
        }

        private void TogglePanelExpansion(ExpandablePanel panel)
        {
            // The IsExpanded setter redraws the panel and sets its height; the next call only
            // resets widths.
            panel.IsExpanded = !panel.IsExpanded;
            UpdatePanelSizes();
        }

        private void UpdateTransformPanel(BindableTransform transform)
        {
            // A sender with no panel is ignored instead of throwing.
            if (transformPanels.TryGetValue(transform, out var panel))
            {
                panel.UpdateDisplay(true);
            }
        }

        private void UpdatePanelSizes()
        {
            foreach (var panel in transformPanels.Values)
            {
                panel.Width = flowLayoutPanel.ClientSize.Width - SystemInformation.VerticalScrollBarWidth - 5;
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdatePanelSizes();
        }

        /// <summary>
        /// Each assignment triggers a redraw through the IsExpanded setter; unlike
        /// TogglePanelExpansion, widths are not recomputed here.
        /// </summary>
        public void ExpandAll()
        {
            foreach (var panel in transformPanels.Values)
            {
                panel.IsExpanded = true;
            }
        }

        public void CollapseAll()
        {
            foreach (var panel in transformPanels.Values)
            {
                panel.IsExpanded = false;
            }
        }
    }

    internal class ExpandablePanel : Panel
    {
        #region Events
        public event EventHandler NameClicked;
        #endregion Events

        #region Properties
        /// <summary>
        /// Setting always redraws, even when the value does not change.
        /// </summary>
        public bool IsExpanded
        {
            get => isExpanded;
            set
            {
                isExpanded = value;
                UpdateDisplay();
            }
        }
        #endregion Properties

        #region Construction
        public ExpandablePanel(BindableTransform transform)
        {
            this.transform = transform;
            DoubleBuffered = true;
            BorderStyle = BorderStyle.FixedSingle;
            Padding = new Padding(0);
            Margin = new Padding(0);
            AutoSize = true;
            BackColor = Color.White;

            nameLabel = new Label
            {
                Font = new Font("Arial", 8, FontStyle.Bold),
                Cursor = Cursors.Hand,
                Padding = new Padding(0),
                Margin = new Padding(0),
                Text = transform.Name,
                Width = 70,
                Height = 15
            };
            // Re-raises the click with the panel as sender so the list control knows which panel
            // to toggle.
            nameLabel.Click += (s, e) => { NameClicked?.Invoke(this, EventArgs.Empty); };

            // Column 0 holds fixed axis names and column 1 the value labels that UpdateDisplay
            // finds by position (1, row), so this layout and that lookup must stay in step.
            detailsTable = new TableLayoutPanel
            {
                ColumnCount = 2,
                RowCount = 6,
                Visible = false,
                Padding = new Padding(0, 0, 0, 0),
                Margin = new Padding(0),
                Width = 70,
                Height = 90
            };
            detailsTable.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            detailsTable.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));

            // Add representation for X, Y, Z, RX, RY, RZ
            string[] labels = { "X", "Y", "Z", "RX", "RY", "RZ" };
            for (int i = 0; i < 6; i++)
            {
                detailsTable.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                var label = new Label
                {
                    AutoSize = true,
                    Font = new Font("Arial", 8),
                    Text = labels[i]
                };
                var valueLabel = new Label
                {
                    AutoSize = true,
                    Font = new Font("Arial", 8)
                };
                detailsTable.Controls.Add(label, 0, i);
                detailsTable.Controls.Add(valueLabel, 1, i);
            }

            this.Controls.Add(nameLabel);
            this.Controls.Add(detailsTable);

            // A new control has no window handle yet, so this call does nothing; the first state
            // comes from the initializers above, with the name shown and the table hidden.
            UpdateDisplay();
        }

        #endregion Construction

        #region Public Members
        /// <summary>
        /// bLog forces a value refresh and a trace line even when collapsed. With isExpanded false
        /// and bLog true, values are written and logged but the visibility and height stay as they
        /// were; only with both false is the collapsed layout applied.
        /// </summary>
        internal void UpdateDisplay(bool bLog = false)
        {
            // Invoke runs the update synchronously on the UI thread, so events raised on other
            // threads can still change the labels; without a handle the update is skipped.
            if(this.IsHandleCreated)
                this.Invoke((MethodInvoker)(() =>
                {
                    nameLabel.Text = transform.Name;
                    if (isExpanded || bLog)
                    {
                        RobotPose pose = KinematicsHelper.GetAdjustedPoseFromXform(transform.Value);

                        // Update the values in the detailsTable
                        var values = new double[] { pose.X, pose.Y, pose.Z, pose.RX, pose.RY, pose.RZ };
                        for (int i = 0; i < 6; i++)
                        {
                            ((Label)detailsTable.GetControlFromPosition(1, i)).Text = $"{values[i]:F3}";
                        }

                        if (bLog)
                        {
                            string msg = $"X:{pose.X} Y:{pose.Y} Z:{pose.Z} RX:{pose.RX} RY:{pose.RY} RZ:{pose.RZ}";
                            Logger.TraceInformation(this, "TransformUpdated", $"Transform Updated - {transform.Name}" + ":" + msg);
                        }

                        if (isExpanded)
                        {
                            detailsTable.Visible = true;
                            detailsTable.Location = new Point(0, nameLabel.Height);
                            Height = nameLabel.Height + detailsTable.Height + Padding.Vertical;
                        }
                    }
                    else
                    {
                        detailsTable.Visible = false;
                        Height = nameLabel.Height + Padding.Vertical;
                    }
                }));
        }
        #endregion Public Members

        #region Data
        private readonly Label nameLabel;
        private readonly TableLayoutPanel detailsTable;
        private readonly BindableTransform transform;
        private bool isExpanded;
        #endregion Data
    }
}
