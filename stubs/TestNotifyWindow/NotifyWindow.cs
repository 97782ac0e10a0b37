// Stand-in for the TestNotifyWindow library's NotifyWindow (not to be had here): a small
// borderless, topmost pop-up at the bottom right of the screen's working area, with a title and a
// text, that closes by itself after WaitTime milliseconds.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace TestNotifyWindow
{
    public class NotifyWindow : Form
    {
        public enum BackgroundStyles { Solid, VerticalGradient }

        public event EventHandler TitleClicked;
        public event EventHandler TextClicked;

        public BackgroundStyles BackgroundStyle = BackgroundStyles.Solid;
        public Color GradientColor = Color.White;
        public Color TextColor = Color.Black;
        public Color TitleColor = Color.Black;
        public Color PressedColor = Color.Gray;
        public Font TitleFont = new Font("Tahoma", 8.25f, FontStyle.Bold);
        public int WaitTime = 10000;
        public string Title = "";

        private readonly Timer closeTimer = new Timer();
        private Rectangle titleRect, textRect;
        private Rectangle pressedRect = Rectangle.Empty;

        public NotifyWindow()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            closeTimer.Tick += delegate(object sender, EventArgs e) { closeTimer.Stop(); Close(); };
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        public void SetDimensions(int width, int height)
        {
            Size = new Size(width, height);
        }

        public void Notify()
        {
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            Location = new Point(area.Right - Width, area.Bottom - Height);
            titleRect = new Rectangle(8, 6, Width - 16, TitleFont.Height + 4);
            textRect = new Rectangle(8, titleRect.Bottom + 4, Width - 16, Height - titleRect.Bottom - 10);
            Show();
            closeTimer.Interval = Math.Max(1, WaitTime);
            closeTimer.Start();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (BackgroundStyle == BackgroundStyles.VerticalGradient)
            {
                using (Brush back = new LinearGradientBrush(ClientRectangle, BackColor, GradientColor, LinearGradientMode.Vertical))
                    e.Graphics.FillRectangle(back, ClientRectangle);
            }
            else
            {
                e.Graphics.Clear(BackColor);
            }
            e.Graphics.DrawRectangle(Pens.Gray, 0, 0, Width - 1, Height - 1);
            TextRenderer.DrawText(e.Graphics, Title, TitleFont, titleRect, pressedRect == titleRect ? PressedColor : TitleColor, TextFormatFlags.WordBreak);
            TextRenderer.DrawText(e.Graphics, Text, Font, textRect, pressedRect == textRect ? PressedColor : TextColor, TextFormatFlags.WordBreak);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            pressedRect = titleRect.Contains(e.Location) ? titleRect : textRect.Contains(e.Location) ? textRect : Rectangle.Empty;
            Invalidate();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            Rectangle pressed = pressedRect;
            pressedRect = Rectangle.Empty;
            Invalidate();
            if (pressed == titleRect && titleRect.Contains(e.Location) && TitleClicked != null)
                TitleClicked(this, EventArgs.Empty);
            else if (pressed == textRect && textRect.Contains(e.Location) && TextClicked != null)
                TextClicked(this, EventArgs.Empty);
            base.OnMouseUp(e);
        }
    }
}
