/*
 * A PropertyGrid that, each time its selected objects change once its window handle exists, calls
 * Utils.BlurringFunc through EventHelper.AsyncFire with itself, Timeout and ColorToChange. The
 * constructor's InitializeComponent call attaches that handler. ColorToRetain is only stored and
 * exposed by this class.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DaltaNix.Helpers.UIControls
{
  public class BlurringPropertyGrid : PropertyGrid
  {
    private IContainer components;
    private Color m_colorToRetain = Color.White;
    private Color m_colorToChange = Color.Orange;
    /// <summary>
    /// Passed to BlurringFunc unchanged as its int argument, so that function determines how the
    /// value is read.
    /// </summary>
    private int m_timeOut = 1000;
    public BlurringPropertyGrid()
    {
      InitializeComponent();
    }

    [Category("Appearance")]
    [Description("Sets or gets the Color to be retained after the timeout")]
    public Color ColorToRetain
    {
      get
      {
        return m_colorToRetain;
      }
      set
      {
        m_colorToRetain = value;
      }
    }

    [Category("Appearance")]
    [Description("Sets or gets the Color to be Changed on the text change")]
    public Color ColorToChange
    {
      get
      {
        return m_colorToChange;
      }
      set
      {
        m_colorToChange = value;
      }
    }

    [Category("Appearance")]
    [Description("Sets or gets the timeout after which the color has to be retained (seconds)")]
    public int Timeout
    {
      get
      {
        return m_timeOut;
      }
      set
      {
        m_timeOut = value;
      }
    }

    /// <summary>
    /// Changes made before the handle is created, such as setting SelectedObject before the control
    /// is shown, trigger no call.
    /// </summary>
    private void BlurringPropertyGrid_SelectedObjectsChanged(object sender, EventArgs e)
    {
      // changed... call the custom delegate
      if (IsHandleCreated)
      {
        EventHelper.AsyncFire<Control, int, Color>(Utils.BlurringFunc, this, m_timeOut, m_colorToChange);
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      SuspendLayout();
      SelectedObjectsChanged += BlurringPropertyGrid_SelectedObjectsChanged;
      ResumeLayout(false);
    }
  }
}
