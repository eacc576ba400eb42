using System;
using System.Drawing;
using System.Windows.Forms;

namespace DaltaNix.Helpers.UIControls.Notification
{
    /// <summary>
    /// A small pop-up at the lower right of the screen with a title, a text and the icon of the
    /// message kind; it closes itself after the duration (seconds) or on a click.
    /// </summary>
    public class Notification : Form
    {
        private readonly Timer closeTimer = new Timer();

        public Notification(string title, string body, int duration, MessageBoxIcon icon, FormAnimator.AnimationMethod animation, FormAnimator.AnimationDirection direction)
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            Text = title;
            Size = new Size(320, 110);

            PictureBox picture = new PictureBox { Image = IconOf(icon)?.ToBitmap(), Location = new Point(10, 10), Size = new Size(32, 32) };
            Label text = new Label { Text = body, Location = new Point(52, 10), Size = new Size(250, 60), AutoEllipsis = true };
            Controls.Add(picture);
            Controls.Add(text);
            picture.Click += (s, e) => Close();
            text.Click += (s, e) => Close();

            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            Location = new Point(area.Right - Width, area.Bottom - Height);
            new FormAnimator(this, animation, direction);

            closeTimer.Interval = Math.Max(1, duration) * 1000;
            closeTimer.Tick += (s, e) => Close();
            Shown += (s, e) => closeTimer.Start();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                closeTimer.Dispose();
            base.Dispose(disposing);
        }

        private static Icon IconOf(MessageBoxIcon icon)
        {
            switch (icon)
            {
                case MessageBoxIcon.Error: return SystemIcons.Error;
                case MessageBoxIcon.Warning: return SystemIcons.Warning;
                case MessageBoxIcon.Question: return SystemIcons.Question;
                case MessageBoxIcon.Information: return SystemIcons.Information;
                default: return null;
            }
        }
    }

    /// <summary>
    /// Moves a form into its place when it is shown: sliding in from the left edge of the screen.
    /// </summary>
    public class FormAnimator
    {
        public enum AnimationMethod
        {
            Slide
        }

        public enum AnimationDirection
        {
            Left
        }

        private const int STEPS = 10;

        public FormAnimator(Form form, AnimationMethod method, AnimationDirection direction)
        {
            form.Shown += (s, e) =>
            {
                int targetX = form.Left;
                int startX = Screen.FromControl(form).WorkingArea.Left - form.Width;
                int step = 0;
                Timer timer = new Timer { Interval = 20 };
                timer.Tick += (ts, te) =>
                {
                    step++;
                    form.Left = startX + (targetX - startX) * step / STEPS;
                    if (step == STEPS)
                        timer.Dispose();
                };
                form.Left = startX;
                timer.Start();
            };
        }
    }
}
