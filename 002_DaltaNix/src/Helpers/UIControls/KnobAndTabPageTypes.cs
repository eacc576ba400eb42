using System;

namespace DaltaNix.Helpers.UIControls
{
    /// <summary>
    /// Backed by short, so values must fit in 16 bits when cast or serialized.
    /// </summary>
    public enum KnobStyle : short
    {
        FlatBorder,
        RibbedBorder,
        Transparent,
        FlatBorder3D,
        RibbedBorder3D
    }

    public delegate void SelectedTabPageChangeEventHandler(object sender, TabPageChangeEventArgs e);

    /// <summary>
    /// The data of a change of the selected tab page.
    /// </summary>
    public class TabPageChangeEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Placement of the caption relative to the knob; values are positional and backed by short.
    /// </summary>
    public enum TextKnobRelation : short
    {
        TextAboveKnob,
        KnobAboveText,
        TextTopCenter,
        TextBottomCenter
    }
}
