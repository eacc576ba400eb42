/*
 * Shows a popup Notification from the given body and icon plus the static Title and Duration,
 * which every call shares and so must be set beforehand; the animation is fixed to Slide with
 * direction Left.
 */
using System.Windows.Forms;

namespace DaltaNix.Helpers.UIControls.Notification
{
    public static class NotificationLauncher
    {
        public static int Duration { get; set; }
        public static string Title { get; set; }

        public static void ShowNotification(string body, MessageBoxIcon icon)
        {
            FormAnimator.AnimationMethod animation = FormAnimator.AnimationMethod.Slide;
            FormAnimator.AnimationDirection direction = FormAnimator.AnimationDirection.Left;
            Notification popup = new Notification(Title, body, Duration, icon, animation, direction);
            popup.Show();
        }
    }
}
