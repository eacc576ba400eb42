// Stand-in for the option enums of devDept.Eyeshot and devDept.Graphics (Eyeshot CAD library, not served here):
// the values the program and its designer files name.
namespace devDept.Eyeshot.Entities
{
    public enum colorMethodType { byLayer, byEntity, byParent }
}

namespace devDept.Eyeshot
{
    public enum actionType { None, SelectByPick, SelectByBox, SelectVisibleByPick, SelectVisibleByPickDynamic }
    public enum viewType { Top, Bottom, Front, Back, Left, Right, Isometric, Trimetric }
    /// <summary>Both spellings stand in the program (the designer's and the file writer's).</summary>
    public enum linearUnitsType { Millimeters, Centimeters, Meters, Inches, Feet, millimeters = Millimeters, centimeters = Centimeters, inches = Inches, feet = Feet }
    public enum modifierKeys { None, Shift, Ctrl, Control = Ctrl, Alt }
    public enum mouseButtonsZPR { None, Left, Middle, Right }
    public enum displayType { Wireframe, Shaded, Rendered, Flat, HiddenLines }
    public enum rotationType { Trackball, Turntable }
    public enum rotationCenterType { ViewportCenter, Point, CursorLocation }
    public enum zoomStyleType { AtCursorLocation, ViewportCenter }
    public enum originSymbolStyleType { Ball, CoordinateSystem }
    public enum silhouettesDrawingType { Never, LastFrame, Always }
    public enum edgeColorMethodType { EntityColor, SingleColor }
    public enum coordinateSystemPositionType { TopLeft, TopRight, BottomLeft, BottomRight }
    public enum toolBarPositionType { HorizontalTopCenter, HorizontalBottomCenter, RightBottom, RightTop }
    public enum toolBarButtonStyleType { PushButton, ToggleButton, Separator }
}

namespace devDept.Graphics
{
    public enum projectionType { Perspective, Orthographic }
    public enum shadowType { None, Playback, Realistic }
    public enum realisticShadowQualityType { Low, Medium, High }
    public enum backgroundStyleType { Solid, LinearGradient, CubicGradient, BottomHalfGradient, Image }
}
