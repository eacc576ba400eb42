// Stand-in for DigitalRune.Windows.Docking (a docking-window library, not served here), on plain WinForms.
// A DockPanel holds its windows as non-top-level child forms: documents as pages of a tab control that fills
// the panel, the other dock states docked to the panel's edges, Float as a top-level window. The layout is
// written to and read back from an XML file (each window's persist string and dock state).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace DigitalRune.Windows.Docking
{
    [Flags]
    public enum DockAreas
    {
        Float = 1,
        DockLeft = 2,
        DockRight = 4,
        DockTop = 8,
        DockBottom = 16,
        Document = 32,
        // The program's designer files use both spellings.
        Left = DockLeft,
        Right = DockRight,
        Top = DockTop,
        Bottom = DockBottom
    }

    public enum DockState
    {
        Unknown,
        Float,
        DockTopAutoHide,
        DockLeftAutoHide,
        DockBottomAutoHide,
        DockRightAutoHide,
        Document,
        DockTop,
        DockLeft,
        DockBottom,
        DockRight,
        Hidden
    }

    public enum DockPaneAlignment { Top, Bottom, Left, Right }

    public enum DocumentStyle { DockingMdi, DockingWindow, DockingSdi, SystemMdi }

    /// <summary>Maps a persist string from a saved layout to the window it stands for (null: none).</summary>
    public delegate IDockableForm DeserializeDockableForm(string persistString);

    public interface IDockableForm
    {
        DockState DockState { get; }
        string GetPersistString();
        void Show(DockPanel dockPanel, DockState dockState);
    }

    /// <summary>The area of the panel a window is docked in.</summary>
    public class DockPane
    {
        public DockPanel DockPanel { get; }
        public DockState DockState { get; }

        internal DockPane(DockPanel dockPanel, DockState dockState)
        {
            DockPanel = dockPanel;
            DockState = dockState;
        }
    }

    public class DockPanel : Panel
    {
        private readonly TabControl documents = new TabControl { Dock = DockStyle.Fill };
        private readonly List<DockableForm> contents = new List<DockableForm>();
        private readonly Dictionary<DockStyle, Panel> areas = new Dictionary<DockStyle, Panel>();

        public DockPanel()
        {
            documents.SelectedIndexChanged += (s, e) => OnActiveDocumentChanged();
            // A middle click on a document's tab closes it, where the window allows.
            documents.MouseUp += (s, e) =>
            {
                if (e.Button != MouseButtons.Middle) return;
                for (int i = 0; i < documents.TabCount; i++)
                    if (documents.GetTabRect(i).Contains(e.Location))
                        documents.TabPages[i].Controls.OfType<DockableForm>().FirstOrDefault(f => f.CloseButton)?.Close();
            };
            Controls.Add(documents);
        }

        public Control ActiveAutoHideContent { get; set; }
        public Size DefaultFloatingWindowSize { get; set; } = new Size(300, 300);
        public DocumentStyle DocumentStyle { get; set; }
        public bool ShowDocumentIcon { get; set; }
        public bool ShowScrollButtons { get; set; }

        /// <summary>The windows shown in this panel, in the order they were first shown.</summary>
        public IList<DockableForm> Contents => contents.AsReadOnly();

        /// <summary>The window of the selected document page, or null.</summary>
        public DockableForm ActiveDocument => documents.SelectedTab?.Controls.OfType<DockableForm>().FirstOrDefault();

        public DockableForm ActiveContent { get; private set; }

        public event EventHandler ActiveDocumentChanged;
        public event EventHandler ActiveContentChanged;

        private void OnActiveDocumentChanged()
        {
            ActiveDocumentChanged?.Invoke(this, EventArgs.Empty);
            if (ActiveDocument != null) SetActiveContent(ActiveDocument);
        }

        internal void SetActiveContent(DockableForm form)
        {
            if (ActiveContent == form) return;
            ActiveContent = form;
            ActiveContentChanged?.Invoke(this, EventArgs.Empty);
        }

        public void ResumeLayout(bool performLayout, bool forceAllNewDocuments) => ResumeLayout(performLayout);

        /// <summary>Places the form as a child in the area of the dock state.</summary>
        internal void Place(DockableForm form, DockState state)
        {
            Remove(form);
            if (!contents.Contains(form)) contents.Add(form);
            form.SetDockState(state);
            if (state == DockState.Hidden) return;
            if (state == DockState.Float)
            {
                form.TopLevel = true;
                form.FormBorderStyle = FormBorderStyle.Sizable;
                if (form.Size.IsEmpty) form.Size = DefaultFloatingWindowSize;
                form.Show();
                return;
            }
            form.TopLevel = false;
            form.FormBorderStyle = FormBorderStyle.None;
            if (state == DockState.Document)
            {
                form.Dock = DockStyle.Fill;
                var page = new TabPage(string.IsNullOrEmpty(form.TabText) ? form.Text : form.TabText) { ToolTipText = form.ToolTipText };
                documents.ShowToolTips = true;
                page.Controls.Add(form);
                documents.TabPages.Add(page);
                form.Visible = true;
                documents.SelectedTab = page;
                OnActiveDocumentChanged();
                AddToWindowList(form, page);
                return;
            }
            // Each edge is one area; windows docked to the same edge share it side by side.
            DockStyle edge = EdgeOf(state);
            bool vertical = edge == DockStyle.Left || edge == DockStyle.Right;
            if (!areas.TryGetValue(edge, out Panel area))
            {
                area = new Panel { Dock = edge, Width = Math.Max(100, Width / 4), Height = Math.Max(80, Height / 4) };
                areas[edge] = area;
                area.Resize += (s, e) => Share(area, vertical);
                Controls.Add(area);
                // Docked after the panel's own strips (they lie behind), before the documents.
                area.BringToFront();
                documents.BringToFront();
            }
            area.Controls.Add(form);
            Share(area, vertical);
            form.Visible = true;
            SetActiveContent(form);
        }

        /// <summary>
        /// As MDI children are, a document is listed in the main menu's window list ("&amp;1 Text").
        /// </summary>
        private void AddToWindowList(DockableForm form, TabPage page)
        {
            ToolStripMenuItem list = (FindForm()?.MainMenuStrip)?.MdiWindowListItem;
            if (list == null) return;
            int number = list.DropDownItems.OfType<ToolStripItem>().Count(i => i.Tag is DockableForm) + 1;
            var item = new ToolStripMenuItem("&" + number + " " + form.Text) { Tag = form };
            item.Click += (s, e) => documents.SelectedTab = page;
            list.DropDownItems.Add(item);
            form.FormClosed += (s, e) => list.DropDownItems.Remove(item);
        }

        /// <summary>The windows of an area get equal parts of it; the first fills what the others leave.</summary>
        private static void Share(Panel area, bool vertical)
        {
            int share = (vertical ? area.Height : area.Width) / Math.Max(1, area.Controls.Count);
            foreach (Control c in area.Controls)
            {
                c.Dock = c == area.Controls[0] ? DockStyle.Fill : vertical ? DockStyle.Top : DockStyle.Left;
                if (vertical) c.Height = share; else c.Width = share;
            }
        }

        /// <summary>Takes the form out of its area (it stays one of the panel's contents).</summary>
        internal void Remove(DockableForm form)
        {
            var page = form.Parent as TabPage;
            if (page != null && page.Parent == documents)
            {
                page.Controls.Remove(form);
                documents.TabPages.Remove(page);
                page.Dispose();
                OnActiveDocumentChanged();
            }
            else if (form.Parent != null && areas.ContainsValue(form.Parent as Panel))
            {
                form.Parent.Controls.Remove(form);
            }
            if (ActiveContent == form) SetActiveContent(null);
        }

        internal void Forget(DockableForm form)
        {
            Remove(form);
            contents.Remove(form);
        }

        private static DockStyle EdgeOf(DockState state)
        {
            switch (state)
            {
                case DockState.DockLeft:
                case DockState.DockLeftAutoHide: return DockStyle.Left;
                case DockState.DockRight:
                case DockState.DockRightAutoHide: return DockStyle.Right;
                case DockState.DockTop:
                case DockState.DockTopAutoHide: return DockStyle.Top;
                default: return DockStyle.Bottom;
            }
        }

        /// <summary>Writes each window's persist string and dock state (documents are not saved).</summary>
        public void SaveAsXml(string fileName)
        {
            new XElement("DockPanel",
                contents.Where(c => !c.IsDisposed && c.DockState != DockState.Document)
                        .Select(c => new XElement("Content",
                            new XAttribute("PersistString", c.GetPersistString()),
                            new XAttribute("DockState", c.IsHidden ? DockState.Hidden : c.DockState))))
                .Save(fileName);
        }

        /// <summary>Shows each saved window again in its saved dock state. Throws on a file that is not a saved layout.</summary>
        public void LoadFromXml(string fileName, DeserializeDockableForm deserializeContent)
        {
            var root = XElement.Load(fileName);
            if (root.Name != "DockPanel") throw new FormatException("Not a dock panel layout: " + fileName);
            var entries = root.Elements("Content")
                .Select(e => new { Persist = (string)e.Attribute("PersistString"), State = (DockState)Enum.Parse(typeof(DockState), (string)e.Attribute("DockState")) })
                .ToList();
            foreach (var entry in entries)
            {
                var content = deserializeContent(entry.Persist);
                if (content != null) content.Show(this, entry.State);
            }
        }
    }

    /// <summary>A window that a DockPanel can hold.</summary>
    public class DockableForm : Form, IDockableForm
    {
        public DockableForm()
        {
            FormClosing += (s, e) =>
            {
                if (HideOnClose && e.CloseReason == CloseReason.UserClosing)
                {
                    e.Cancel = true;
                    Hide();
                }
            };
            FormClosed += (s, e) => DockPanel?.Forget(this);
            Enter += (s, e) => DockPanel?.SetActiveContent(this);
        }

        public DockAreas DockAreas { get; set; } = DockAreas.Float | DockAreas.DockLeft | DockAreas.DockRight | DockAreas.DockTop | DockAreas.DockBottom | DockAreas.Document;
        public bool HideOnClose { get; set; }
        /// <summary>Whether the user may drag the window to another dock state (kept; windows are not dragged here).</summary>
        public bool AllowUserDocking { get; set; } = true;
        /// <summary>Whether the user may close the window from its tab.</summary>
        public bool CloseButton { get; set; } = true;
        /// <summary>Whether this is the active window of its panel.</summary>
        public bool IsActivated => DockPanel != null && DockPanel.ActiveContent == this;
        public string TabText { get; set; }
        /// <summary>The tooltip of the window's tab.</summary>
        public string ToolTipText { get; set; }
        public DockPanel DockPanel { get; set; }

        /// <summary>
        /// A document of a DockingMdi panel has the panel's form as its MDI parent (here it is
        /// hosted on a tab page, so the form is reported rather than made its MDI parent).
        /// </summary>
        public new Form MdiParent => DockPanel != null && DockPanel.DocumentStyle == DocumentStyle.DockingMdi && DockState == DockState.Document ? DockPanel.FindForm() : base.MdiParent;
        public DockState DockState { get; private set; } = DockState.Unknown;
        public DockPane Pane => DockPanel == null ? null : new DockPane(DockPanel, DockState);

        /// <summary>True while the window is in a panel but not shown.</summary>
        public bool IsHidden => DockPanel != null && (DockState == DockState.Hidden || !Visible);

        internal void SetDockState(DockState state) => DockState = state;

        /// <summary>The string a saved layout knows this window by: its type's full name.</summary>
        public virtual string GetPersistString() => GetType().ToString();

        public void Show(DockPanel dockPanel)
        {
            Show(dockPanel, DockState == DockState.Unknown || DockState == DockState.Hidden ? DefaultState() : DockState);
        }

        public void Show(DockPanel dockPanel, DockState dockState)
        {
            DockPanel = dockPanel;
            dockPanel.Place(this, dockState);
        }

        /// <summary>Docks the window beside the pane, in the pane's area.</summary>
        public void Show(DockPane pane, DockPaneAlignment alignment, double proportion)
        {
            Show(pane.DockPanel, pane.DockState);
        }

        private DockState DefaultState()
        {
            if ((DockAreas & DockAreas.Document) != 0) return DockState.Document;
            if ((DockAreas & DockAreas.DockLeft) != 0) return DockState.DockLeft;
            if ((DockAreas & DockAreas.DockRight) != 0) return DockState.DockRight;
            if ((DockAreas & DockAreas.DockBottom) != 0) return DockState.DockBottom;
            if ((DockAreas & DockAreas.DockTop) != 0) return DockState.DockTop;
            return DockState.Float;
        }
    }

    /// <summary>A docked tool window (not a document).</summary>
    public class ToolWindow : DockableForm
    {
    }
}
