/*
 * Declares a settable flag for whether a control is operationally enabled.
 */
namespace DaltaNix.Helpers.UIControls.OperationallyEnableable
{
    public interface IControlOperationallyEnabled
    {
        bool IsOperationallyEnabled { get; set; }

    }
}
