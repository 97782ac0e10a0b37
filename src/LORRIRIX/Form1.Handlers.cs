/*
 * Event handlers for the main form. The status label's text decides which popup appears: an
 * incoming-call alert, or a missed-call alert when a call closes with no elapsed time. Holding the
 * clear button deletes the dialed number one character at a time through timer_clear. Several
 * handlers keep pulling focus back to the phone-number box. Links open account pages in the
 * browser, menu items open modal dialogs, and a timer refreshes number details on background
 * threads.
 */
using CustomButton;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace LORRIRIX
{
    public partial class Form1 : Form
    {
        private void lbl_status_log_TextChanged(object sender, EventArgs e)
        {
            // Other code sets the label text, and that text is what drives these notifications. A
            // prefix match catches any caller text that follows "Call from".
            if (lbl_status_log.Text.StartsWith("Call from"))
            {
                this.WindowState = System.Windows.Forms.FormWindowState.Normal;
                this.Show();
                // Setting TopMost and then clearing it raises the restored window above other
                // windows without pinning it there.
                this.TopMost = true;
                this.TopMost = false;
                TestNotifyWindow.NotifyWindow wnd = new TestNotifyWindow.NotifyWindow();
                wnd.TextClicked += new System.EventHandler(this.textClick);
                wnd.TitleClicked += new System.EventHandler(this.titleClick);

                wnd.BackgroundStyle = TestNotifyWindow.NotifyWindow.BackgroundStyles.VerticalGradient;
                wnd.BackColor = Color.FromArgb(219, 219, 219);
                wnd.GradientColor = Color.White;
                wnd.TextColor = Color.Black;
                wnd.TitleColor = Color.Black;
                wnd.PressedColor = Color.Gray;
                wnd.Font = new System.Drawing.Font("Tahoma", 8.25f);
                wnd.TitleFont = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
                // 20 * 1000 gives 20000, a short wait for an incoming-call popup compared with the
                // missed-call one below.
                wnd.WaitTime = (20) * 1000;
                wnd.Title = "LORRIRIX";
                wnd.Text = lbl_status_log.Text;
                wnd.SetDimensions(250, 80);
                wnd.Notify();
                return;
            }
            if (lbl_status_log.Text.ToLower() == "call closed")
            {
                //call closed
                string[] dura = lbl_timer.Text.Split(':');
                // The call counts as missed when the timer label is empty, or when it has at least
                // three colon-separated parts and the first three are all zero. For example,
                // "00:00:00" gives 0, 0, 0, so it is missed; "00:01:05" is not. Non-empty text
                // with fewer than three parts is never treated as missed.
                if ((lbl_timer.Text == "") || (dura.Length > 2 && int.Parse(dura[0]) == 0 && int.Parse(dura[1]) == 0 && int.Parse(dura[2]) == 0))
                {
                    //missed call notification
                    TestNotifyWindow.NotifyWindow wnd = new TestNotifyWindow.NotifyWindow();
                    wnd.TextClicked += new System.EventHandler(this.textClick);
                    wnd.TitleClicked += new System.EventHandler(this.titleClick);

                    wnd.BackgroundStyle = TestNotifyWindow.NotifyWindow.BackgroundStyles.VerticalGradient;
                    wnd.BackColor = Color.FromArgb(219, 219, 219);
                    wnd.GradientColor = Color.White;
                    // Red text sets a missed call apart from the black incoming-call text.
                    wnd.TextColor = Color.Red;
                    wnd.TitleColor = Color.Black;
                    wnd.PressedColor = Color.Gray;
                    wnd.Font = new System.Drawing.Font("Tahoma", 8.25f);
                    wnd.TitleFont = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
                    // 14400 * 1000 = 14,400,000, which keeps a missed-call popup up far longer
                    // than the incoming-call popup's 20000.
                    wnd.WaitTime = (14400) * 1000;
                    wnd.Title = "LORRIRIX";
                    wnd.Text = "You have missed call from " + CallerNameStr + " (" + CallerNumberStr + ")";
                    wnd.SetDimensions(250, 80);
                    wnd.Notify();
                }
            }
        }
        /// <summary>
        /// Clicking the popup's text or its title restores and shows this form.
        /// </summary>
        protected void textClick(object sender, EventArgs e)
        {
            this.WindowState = System.Windows.Forms.FormWindowState.Normal;
            this.Show();
        }
        protected void titleClick(object sender, EventArgs e)
        {
            this.WindowState = System.Windows.Forms.FormWindowState.Normal;
            this.Show();
        }
        private void timer_clear_Tick(object sender, EventArgs e)
        {
            // Each tick removes the last character. The len > 0 guard stops Remove(-1) from
            // throwing once the box is empty, so holding the button simply clears everything.
            int len = TextBoxPhoneNumber.Text.Length;
            if (len > 0)
                TextBoxPhoneNumber.Text = TextBoxPhoneNumber.Text.Remove(len - 1);
        }

        private void but_clear_MouseDown(object sender, MouseEventArgs e)
        {
            // The timer runs only while the button is held. MouseUp stops it, and MouseLeave also
            // stops it, so dragging off the button ends the deletion.
            timer_clear.Enabled = true;
            timer_clear.Start();
        }

        private void but_clear_MouseUp(object sender, MouseEventArgs e)
        {
            timer_clear.Stop();
            setPhoneNumberFocuse();
        }

        private void but_clear_MouseEnter(object sender, EventArgs e)
        {
            // FromFile loads the image from the program folder on every hover and throws if the
            // file is absent. The image it replaces is let go.
            System.Drawing.Image img = System.Drawing.Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "delete_num_hover.png"));
            but_clear.BackgroundImage?.Dispose();
            but_clear.BackgroundImage = img;
            this.Cursor = System.Windows.Forms.Cursors.Hand;
        }

        private void but_clear_MouseLeave(object sender, EventArgs e)
        {
            System.Drawing.Image img = System.Drawing.Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "delete_num.png"));
            but_clear.BackgroundImage?.Dispose();
            but_clear.BackgroundImage = img;
            timer_clear.Stop();
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        private void lnk_renew_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The trimmed user name is escaped so that spaces or slashes stay inside one path
                // segment. Any failure to launch the browser is swallowed.
                System.Diagnostics.Process.Start("http://www.lorririx.example/renew/index/" + Uri.EscapeDataString(TextBoxUserName.Text.Trim()));
            }
            catch (Exception)
            { }
        }

        private void lnk_recharge_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.lorririx.example/recharge/index/" + Uri.EscapeDataString(TextBoxUserName.Text.Trim()));
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// After navigation, on leaving the box, and on each focus tick, focus is returned to the
        /// phone-number box.
        /// </summary>
        private void webBrowser2_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            setPhoneNumberFocuse();
        }

        private void TextBoxPhoneNumber_Leave(object sender, EventArgs e)
        {
            setPhoneNumberFocuse();
        }

        private void timer_focus_Tick(object sender, EventArgs e)
        {
            setPhoneNumberFocuse();
        }

        private void panel_call_VisibleChanged(object sender, EventArgs e)
        {
            // The focus timer runs only while the call panel is visible, so focus stealing stops
            // when the panel is hidden.
            if (panel_call.Visible)
            {
                timer_focus.Enabled = true;
                timer_focus.Start();
            }
            else
            {
                timer_focus.Stop();
            }
        }

        private void btn_fullHistory_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.lorririx.example/profile/index/" + Uri.EscapeDataString(TextBoxUserName.Text));
            }
            catch (Exception)
            { }
        }

        private void TextBoxPhoneNumber_Click(object sender, EventArgs e)
        {
            // can_clear makes this a one-shot reset: the first click after it is set clears the
            // number, status and timer, then lowers the flag. Clearing the status text fires its
            // TextChanged handler, but empty text matches neither branch, so no popup appears.
            if (can_clear == true)
            {
                TextBoxPhoneNumber.Text = "";
                lbl_status_log.Text = "";
                lbl_timer.Text = "";
                can_clear = false;
            }
        }

        private void updatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CheckUpdates o = new CheckUpdates();
            o.StartPosition = FormStartPosition.CenterScreen;
            // ShowDialog is modal and blocks this form until the dialog closes.
            o.ShowDialog();
        }

        private void minimizeSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form6 o = new Form6();
            o.StartPosition = FormStartPosition.CenterScreen;
            o.ShowDialog();
        }

        private void timer_renew_recharge_Tick(object sender, EventArgs e)
        {
            // Each tick starts a new thread, so the refresh runs off the UI thread. IsBackground
            // means these threads do not keep the process alive on exit.
            System.Threading.Thread worker = new System.Threading.Thread(BindNumberDetailsThread);
            worker.IsBackground = true;
            worker.Start();
        }

        private void BindNumberDetailsThread()
        {
            BindNumberDetails();
        }
    }
}
