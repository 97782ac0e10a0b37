/*
 * Holds one public method per job, each driving the real forms as a user would through Harness
 * helpers. Get reads a named field, Click presses a named control and Call invokes a named method.
 * FarEnd feeds PortSIPCore a far-end move (invite, ringing, answer, fail, bye), WaitSent and Sent
 * check the lines the engine printed, WaitFor polls a condition, and Answer replies to the message
 * box an action raises and returns its text. LogIn and Start each return a new Form1, and a
 * scenario needing a second window hides the first.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Xunit;
using static LORRIRIX.Tests.Harness;

namespace LORRIRIX.Tests
{
    /// <summary>
    /// The jobs, each run by Harness in a process of its own (see JobTests).
    /// </summary>
    public static class Scenarios
    {
        /// <summary>
        /// The status starting "trying call" comes from onInviteTrying, which PortSIPCore.call
        /// posts about 100 ms after printing the INVITE. Waiting for it means the call's session id
        /// is already stored.
        /// </summary>
        static void Dial(Form1 form, string number)
        {
            Get<TextBox>(form, "TextBoxPhoneNumber").Text = number;
            Click(form, "ButtonDial");
            WaitFor(() => Status(form).StartsWith("trying call"), "trying");
        }

        /// <summary>
        /// The far end answers the latest call, and the window must report it established before
        /// the caller goes on.
        /// </summary>
        static void Established(Form1 form, string number)
        {
            Dial(form, number);
            FarEnd("answer");
            WaitFor(() => Status(form) == "Call established", "the call to be established");
        }

        /// <summary>
        /// A first login with remember on must let a new window fill in the number, password and
        /// remember box, still on the login panel. The plain password must never appear in that
        /// number's settings file, neither before nor after logging in with it.
        /// </summary>
        public static void RestoresSavedNumber()
        {
            Form1 first = LogIn("5550100", "secret", true);
            first.Hide();
            Form1 form = Start();
            Assert.Equal("5550100", Get<TextBox>(form, "TextBoxUserName").Text);
            Assert.Equal("secret", Get<TextBox>(form, "TextBoxPassword").Text);
            Assert.True(Get<CheckBox>(form, "ck_remember").Checked);
            Assert.True(Get<Panel>(form, "panel_login").Visible);
            Assert.DoesNotContain("secret", Settings("5550100"));
            Click(form, "Button1");
            WaitFor(() => Get<Panel>(form, "panel_call").Visible, "the login with the saved password");
            Assert.DoesNotContain("secret", Settings("5550100"));
        }

        /// <summary>
        /// A wrong password must raise the error box and leave the call panel hidden. The right one
        /// must show the tabs, number details, ads and menu, hide the login panel and create a
        /// history file holding a calls element.
        /// </summary>
        public static void LogInWrongThenRight()
        {
            Form1 form = Start();
            Get<TextBox>(form, "TextBoxUserName").Text = "5550100";
            Get<TextBox>(form, "TextBoxPassword").Text = "wrong";
            string message = Answer(delegate { Click(form, "Button1"); }, DialogResult.OK);
            Assert.Equal("LORRIRIX number or password you entered is incorrect.", message);
            Assert.False(Get<Panel>(form, "panel_call").Visible);
            form.Hide();

            // With remember off, the number's settings keep an empty password element.
            form = LogIn("5550100", "secret", false);
            foreach (string shown in new[] { "panel_tabs", "panel_number_details", "panel_ads" })
                Assert.True(Get<Panel>(form, shown).Visible, shown);
            Assert.True(Get<MenuStrip>(form, "menuStrip1").Visible);
            Assert.False(Get<Panel>(form, "panel_login").Visible);
            Assert.Contains("<calls>", File.ReadAllText(Get<string>(form, "currentHistoryPath")));
            Assert.Contains("<password />", Settings("5550100"));
        }

        /// <summary>
        /// The second window must log in by itself, with no click, from the remember and auto-login
        /// choices saved by the first.
        /// </summary>
        public static void AutoLogin()
        {
            Form1 first = Start();
            Get<TextBox>(first, "TextBoxUserName").Text = "5550100";
            Get<TextBox>(first, "TextBoxPassword").Text = "secret";
            Get<CheckBox>(first, "ck_remember").Checked = true;
            Get<CheckBox>(first, "ck_auto_login").Checked = true;
            Click(first, "Button1");
            WaitFor(() => Get<Panel>(first, "panel_call").Visible, "the first login");
            first.Hide();
            Form1 form = Start();
            WaitFor(() => Get<Panel>(form, "panel_call").Visible, "the automatic login");
        }

        /// <summary>
        /// The Advanced button toggles the TLS box's visibility. A TLS login must register over TLS
        /// and save the transport as True, and a new window must then show TLS for a number with no
        /// settings of its own.
        /// </summary>
        public static void TlsTransport()
        {
            Form1 form = Start();
            CheckBox tls = Get<CheckBox>(form, "ch_TLS");
            Click(form, "btn_Advanced");
            Assert.True(tls.Visible);
            tls.Checked = true;
            Get<TextBox>(form, "TextBoxUserName").Text = "5550111";
            Get<TextBox>(form, "TextBoxPassword").Text = "tls-pass";
            Click(form, "Button1");
            // PortSIPCore prints TLS only when it was initialized with TRANSPORT_TLS, and UDP for
            // anything else.
            WaitSent("REGISTER 5550111@sip.voice-portal.example over TLS: 200 OK");
            // The settings are written after the login, so the test waits for the file before
            // reading it.
            WaitFor(() => File.Exists(Get<string>(form, "currentNumberPath")), "the settings");
            Assert.Contains("<transport>True</transport>", Settings("5550111"));
            Click(form, "btn_Advanced");
            Assert.False(tls.Visible);
            form.Hide();

            // A number with no settings of its own takes the transport of the last number.
            form = Start();
            Get<TextBox>(form, "TextBoxUserName").Text = "5550100";
            Assert.True(Get<CheckBox>(form, "ch_TLS").Checked);
        }

        /// <summary>
        /// The number's details arrive from the provider after login, so the test waits for the
        /// expiry text before checking the name, the 0.00 balance, the red expiry link and the
        /// running refresh timer.
        /// </summary>
        public static void NumberDetails()
        {
            Form1 form = LogIn("5550100", "secret", false);
            LinkLabel expiry = Get<LinkLabel>(form, "lnk_renew");
            WaitFor(() => expiry.Text == "31-12-2026", "the number details");
            Assert.Equal("John Smith (5550100)", Get<Label>(form, "lbl_name").Text);
            Assert.Equal("0.00", Get<LinkLabel>(form, "lnk_recharge").Text);
            Assert.Equal(Color.Red, expiry.LinkColor);
            Assert.True(Get<Timer>(form, "timer_renew_recharge").Enabled);

            // Sends every later web request through a proxy on port 1, where nothing is expected
            // to listen, so the provider is unreachable for the rest of this run.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:1");
            // Calls the refresh handler directly instead of waiting for the timer; a failed fetch
            // must turn both links to N/A.
            Call(form, "timer_renew_recharge_Tick", null, EventArgs.Empty);
            WaitFor(() => expiry.Text == "N/A", "N/A");
            Assert.Equal("N/A", Get<LinkLabel>(form, "lnk_recharge").Text);
        }

        public static void ProviderPages()
        {
            // Mono's Process.Start of a URL fails here even with xdg-open present, so the page is
            // not seen to open; the links must stay wired and harmless.
            Form1 form = LogIn("5550100", "secret", false);
            LinkLabel renew = Get<LinkLabel>(form, "lnk_renew");
            WaitFor(() => renew.Text != "", "the number details");
            // The renew handler gets the link's first Link, as a real click passes it.
            Call(form, "lnk_renew_LinkClicked", renew, new LinkLabelLinkClickedEventArgs(renew.Links[0]));
            // The recharge handler gets a null sender and null arguments, so the test passes only
            // if it does not fail on them.
            Call(form, "lnk_recharge_LinkClicked", null, null);
            Click(form, "btn_fullHistory");
            Assert.True(form.Visible);
        }

        public static void DialPad()
        {
            Form1 form = LogIn("5550100", "secret", false);
            TextBox number = Get<TextBox>(form, "TextBoxPhoneNumber");
            // Keys in the order that types 1 to 9, then *, 0 and #.
            string[] keys = { "Button3", "Button4", "Button5", "Button8", "Button7", "Button6", "Button11", "Button10", "Button9", "Button14", "Button13", "Button12" };
            foreach (string key in keys)
                Click(form, key);
            Assert.Equal("123456789*0#", number.Text);
            // Clear removes only the last character, and each clear-timer tick removes one more.
            Click(form, "but_clear");
            Assert.Equal("123456789*0", number.Text);
            Call(form, "timer_clear_Tick", null, EventArgs.Empty);
            Assert.Equal("123456789*", number.Text);

            // The flag panel must follow the number: an image for +93700 and 222, none for 0099.
            Panel flag = Get<Panel>(form, "panel_flag");
            number.Text = "+93700";
            Assert.NotNull(flag.BackgroundImage);
            number.Text = "0099";
            Assert.Null(flag.BackgroundImage);
            number.Text = "222";
            Assert.NotNull(flag.BackgroundImage);
        }

        /// <summary>
        /// An empty number must raise a prompt. The scenario then walks one call from ringing
        /// through answer to its running clock, and two calls that fail with different codes.
        /// </summary>
        public static void PlaceCall()
        {
            Form1 form = LogIn("5550100", "secret", false);
            Get<TextBox>(form, "TextBoxPhoneNumber").Text = "";
            Assert.Equal("Please enter number to call", Answer(delegate { Click(form, "ButtonDial"); }, DialogResult.OK));

            Dial(form, "+44700");
            // The leading + is sent as 00: +44700 goes out as 0044700. The default codecs, echo
            // and gain control on, voice detection and comfort noise off, and device 0 for both
            // microphone and speaker show in the same line.
            WaitSent("INVITE 0044700@sip.voice-portal.example codecs G729,G723,PCMU,PCMA,GSM AEC on AGC on VAD off CNG off microphone 0 speaker 0");
            FarEnd("ringing");
            // The ringing status shows the number as typed, with its +.
            WaitFor(() => Status(form) == "+44700 Ringing...", "ringing");
            FarEnd("answer");
            WaitFor(() => Status(form) == "Call established", "established");
            Label clock = Get<Label>(form, "lbl_timer");
            WaitFor(() => clock.Text == "00:00:01", "the call clock");
            Click(form, "ButtonHangUp");

            Dial(form, "5551000");
            // The reason is the rest of the line after the code, so this fails with 486 and "Busy
            // Here". The window must show 486 simply as Rejected.
            FarEnd("fail 486 Busy Here");
            WaitFor(() => Status(form) == "Rejected", "rejected");
            Dial(form, "5551000");
            // Any other code must show "Call failed" followed by the reason.
            FarEnd("fail 503 Service Unavailable");
            WaitFor(() => Status(form) == "Call failed Service Unavailable", "call failed");
            // Failed outgoing calls still go into the history, with status invite.
            Assert.Contains("<status>invite</status>", File.ReadAllText(Get<string>(form, "currentHistoryPath")));
        }

        /// <summary>
        /// Each tick adds one second to the HH:MM:SS text and carries into minutes and hours. Hours
        /// are not capped: 99:59:59 becomes 100:00:00.
        /// </summary>
        public static void CallClockCarries()
        {
            Form1 form = Start();
            Label clock = Get<Label>(form, "lbl_timer");
            clock.Text = "00:59:59";
            Call(form, "timer1_Tick", null, EventArgs.Empty);
            Assert.Equal("01:00:00", clock.Text);
            clock.Text = "99:59:59";
            Call(form, "timer1_Tick", null, EventArgs.Empty);
            Assert.Equal("100:00:00", clock.Text);
        }

        /// <summary>
        /// A local hang up must print a BYE, show "Hang up" and disable Hold. A far-end bye must
        /// show "Call closed" and stop the call clock.
        /// </summary>
        public static void HangUp()
        {
            Form1 form = LogIn("5550100", "secret", false);
            Established(form, "5551000");
            Click(form, "ButtonHangUp");
            WaitSent("BYE: call");
            Assert.Equal("Hang up", Status(form));
            Assert.False(Get<Button>(form, "ButtonHold").Enabled);

            Established(form, "5551001");
            FarEnd("bye");
            WaitFor(() => Status(form) == "Call closed", "the far end to hang up");
            Assert.False(Get<Timer>(form, "timer1").Enabled);
        }

        /// <summary>
        /// Session ids in PortSIPCore count up from 1 in this process: Alice's call is 1, Bob's 2
        /// and Carol's 3. Hence the rejection expected for "call 3".
        /// </summary>
        public static void IncomingCall()
        {
            Form1 form = LogIn("5550100", "secret", false);
            FarEnd("invite 5551234 Alice");
            WaitFor(() => Status(form) == "Call from Alice (5551234)", "the incoming call");
            // Exactly one notice window must be open, with the same text as the status.
            Form notice = Application.OpenForms.OfType<TestNotifyWindow.NotifyWindow>().Single();
            Assert.Equal("Call from Alice (5551234)", notice.Text);
            // On a waiting incoming call, the dial button answers it.
            Click(form, "ButtonDial");
            WaitSent("200 OK: call");
            Assert.Equal("Call established", Status(form));

            // A second call during an established one must be rejected as busy while the first
            // call goes on. PortSIPCore's rejectCall then points its latest session back to
            // Alice's call.
            FarEnd("invite 5559999 Bob");
            WaitSent("486 Busy here: call");
            Assert.Equal("Call established", Status(form));
            Click(form, "ButtonHangUp");

            FarEnd("invite 5557777 Carol");
            WaitFor(() => Status(form) == "Call from Carol (5557777)", "the second incoming call");
            // Hanging up a call that is still ringing rejects it instead of sending a BYE.
            Click(form, "ButtonHangUp");
            WaitSent("486 Busy here: call 3 rejected");
            Assert.Equal("Rejected call", Status(form));
        }

        /// <summary>
        /// The far end hangs up before the call is answered. That must leave a missed-call notice
        /// and a history entry with status missed.
        /// </summary>
        public static void MissedCall()
        {
            Form1 form = LogIn("5550100", "secret", false);
            FarEnd("invite 5551234 Alice");
            WaitFor(() => Status(form) == "Call from Alice (5551234)", "the incoming call");
            FarEnd("bye");
            WaitFor(() => Application.OpenForms.OfType<TestNotifyWindow.NotifyWindow>().Any(n => n.Text == "You have missed call from Alice (5551234)"), "the missed-call notice");
            Assert.Contains("<status>missed</status>", File.ReadAllText(Get<string>(form, "currentHistoryPath")));
        }

        public static void Dtmf()
        {
            Form1 form = LogIn("5550100", "secret", false);
            // A key pressed with no call must send no tone.
            Click(form, "Button7");
            Assert.DoesNotContain("DTMF", Sent());
            Established(form, "5551000");
            Click(form, "Button7");
            // During a call, Button7 sends 5 and Button12 sends #, matching the keypad order used
            // in DialPad.
            Click(form, "Button12");
            WaitSent("DTMF 5: call");
            WaitSent("DTMF #: call");
        }

        /// <summary>
        /// Hold toggles between HOLD and UNHOLD with the matching status, and mute toggles between
        /// MUTE on and MUTE off.
        /// </summary>
        public static void HoldAndMute()
        {
            Form1 form = LogIn("5550100", "secret", false);
            Established(form, "5551000");
            Click(form, "ButtonHold");
            WaitSent("HOLD: call");
            Assert.Equal("hold", Status(form));
            Click(form, "ButtonHold");
            WaitSent("UNHOLD: call");
            Assert.Equal("Un-Hold", Status(form));
            Click(form, "but_mute");
            WaitSent("MUTE on");
            Click(form, "but_mute");
            WaitSent("MUTE off");
        }

        public static void VolumeSliders()
        {
            Form1 form = LogIn("5550100", "secret", false);
            // The audio dialog shares the window's device manager and leaves it working.
            using (Form2 settings = new Form2())
            {
                settings.Show();
                settings.Close();
            }
            // Moving a slider must save its value in the shared settings and set the device volume
            // at once. Device 0's volumes read back through the window's device manager give the
            // same values.
            Get<TrackBar>(form, "TrackBarSpeaker").Value = 30000;
            Get<TrackBar>(form, "TrackBarMicrophone").Value = 45000;
            Assert.Contains("<TrackBarSpeaker>30000</TrackBarSpeaker>", Settings(null));
            Assert.Contains("<TrackBarMicrophone>45000</TrackBarMicrophone>", Settings(null));
            object devices = Get<object>(form, "_deviceManager");
            Assert.Equal(30000, Call(devices, "getAudioOutputVolume", 0));
            Assert.Equal(45000, Call(devices, "getAudioInputVolume", 0));
            form.Hide();
            // A new login must restore the saved speaker volume.
            form = LogIn("5550100", "secret", false);
            WaitFor(() => Get<TrackBar>(form, "TrackBarSpeaker").Value == 30000, "the saved speaker volume");
        }

        /// <summary>
        /// No history at first must show the empty label. Two calls then fill the grid, with the
        /// name in column 2 and the delete button in column 6.
        /// </summary>
        public static void HistoryTab()
        {
            Form1 form = LogIn("5550100", "secret", false);
            Click(form, "btn_history_panel");
            Assert.True(Get<Label>(form, "lbl_NoHistory").Visible);
            Click(form, "btn_Call_Panel");
            Dial(form, "5551000");
            Click(form, "ButtonHangUp");
            Dial(form, "5552000");
            Click(form, "ButtonHangUp");
            Click(form, "btn_history_panel");
            DataGridView grid = Get<DataGridView>(form, "gdHistory");
            Assert.Equal(2, grid.Rows.Count);
            Assert.NotNull(grid["img", 0].Value);
            Assert.Equal(6, grid.Columns["delete"].Index);
            Assert.Equal(2, grid.Columns["name"].Index);

            // Row 1 is 5551000 because the newest call is listed first. Clicking its name column
            // redials it, and the status then reads "trying call" directly followed by the number.
            grid.CurrentCell = grid[2, 1];
            Call(form, "gdHistory_CellClick", null, new DataGridViewCellEventArgs(2, 1));
            WaitFor(() => Status(form).StartsWith("trying call5551000"), "the redial");
            Assert.True(Get<Panel>(form, "panel_call").Visible);
            Click(form, "ButtonHangUp");

            Click(form, "btn_history_panel");
            Assert.Equal(3, grid.Rows.Count);
            grid.CurrentCell = grid[2, 1];
            // After the redial the rows are 5551000, 5552000 and 5551000, newest first. Confirming
            // a delete on row 1 removes the only 5552000 entry, leaving two in the file.
            Answer(delegate { Call(form, "gdHistory_CellClick", null, new DataGridViewCellEventArgs(6, 1)); }, DialogResult.Yes);
            string history = File.ReadAllText(Get<string>(form, "currentHistoryPath"));
            Assert.Equal(2, history.Split(new[] { "<history " }, StringSplitOptions.None).Length - 1);
            Assert.DoesNotContain("5552000", history);

            // Deleting all must ask first, then empty both the grid and the file.
            Assert.Equal("Are you sure you want to delete all records?", Answer(delegate { Click(form, "btn_DeleteAllHistory"); }, DialogResult.Yes));
            Assert.True(Get<Label>(form, "lbl_NoHistory").Visible);
            Assert.DoesNotContain("<history", File.ReadAllText(Get<string>(form, "currentHistoryPath")));
        }

        /// <summary>
        /// The SMS button shows its panel in place of the call panel and is disabled while that
        /// panel is shown.
        /// </summary>
        public static void SmsTab()
        {
            Form1 form = LogIn("5550100", "secret", false);
            Click(form, "btn_sms_panel");
            Assert.True(Get<Panel>(form, "panel_sms").Visible);
            Assert.False(Get<Panel>(form, "panel_call").Visible);
            Assert.False(Get<Button>(form, "btn_sms_panel").Enabled);
        }

        public static void AudioSettings()
        {
            // With no settings file yet, a change is not saved and does not fail.
            using (Form2 settings = new Form2())
                Get<CheckBox>(settings, "checkBoxVAD").Checked = true;
            Form1 form = LogIn("5550100", "secret", false);
            // A saved speaker past the end of the list falls back to the first one.
            string path = Path.Combine(Environment.GetEnvironmentVariable("XDG_CONFIG_HOME"), "LORRIRIX", "settings.xml");
            // On Mono, ApplicationData resolves to XDG_CONFIG_HOME, so this is the settings.xml
            // the forms use. Index 5 is past the only speaker, index 0.
            File.WriteAllText(path, Settings(null).Replace("<ComboBoxSpeakers>0<", "<ComboBoxSpeakers>5<"));
            using (Form2 settings = new Form2())
            {
                Assert.Equal("Stand-in speaker", Get<ComboBox>(settings, "ComboBoxSpeakers").Text);
                Get<CheckBox>(settings, "checkBoxPCMU").Checked = false;
                Get<CheckBox>(settings, "checkBoxILBC").Checked = true;
                Get<CheckBox>(settings, "checkBoxVAD").Checked = true;
            }
            // The codec choices must be saved as they change, with no save button, and read back
            // by a new dialog.
            using (Form2 settings = new Form2())
            {
                Assert.False(Get<CheckBox>(settings, "checkBoxPCMU").Checked);
                Assert.True(Get<CheckBox>(settings, "checkBoxILBC").Checked);
            }
            Dial(form, "5551000");
            // PCMU is dropped, ILBC is appended after GSM and voice detection is on for the next
            // INVITE.
            WaitSent("INVITE 5551000@sip.voice-portal.example codecs G729,G723,PCMA,GSM,ILBC AEC on AGC on VAD on CNG off");
        }

        public static void TestAudio()
        {
            string record = Path.Combine(Path.GetTempPath(), "record.wav");
            // Deleting any earlier recording first keeps an old file from passing the size check.
            File.Delete(record);
            using (Form2 settings = new Form2())
            {
                settings.Show();
                Button test = Get<Button>(settings, "ButtonTestAudio");
                test.PerformClick();
                Assert.Equal("Stop Recording", test.Text);
                System.Threading.Thread.Sleep(500);
                test.PerformClick();
                Assert.Equal("Speak to Test Audio", test.Text);
                // A WAV header takes 44 bytes, so more than 5000 bytes past it shows that the half
                // second was recorded.
                Assert.True(new FileInfo(record).Length > 44 + 5000);
            }
        }

        public static void UpdatesLatest() { Assert.Equal("You have the latest version of LORRIRIX (1.0.0.0).", UpdateStatus()); }

        public static void UpdatesNewer() { Assert.Equal("A newer version of LORRIRIX is available: 1.2.0", UpdateStatus()); }

        public static void UpdatesUnreachable()
        {
            // With no connection through the dead proxy, the request throws and CheckUpdates shows
            // its failure message.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:1");
            Assert.Equal("Could not check for updates. Please try again later.", UpdateStatus());
        }

        static string UpdateStatus()
        {
            using (CheckUpdates updates = new CheckUpdates())
            {
                // Show raises Load, which runs the whole check synchronously, so the label holds
                // the result as soon as Show returns.
                updates.Show();
                return Get<Label>(updates, "lbl_update_status").Text;
            }
        }

        public static void MinimizeSettings()
        {
            // Form6 loads settings.xml and throws without it, so the main window is started first,
            // which leaves that file in place.
            Form1 form = Start();
            using (Form6 minimize = new Form6())
            {
                minimize.Show();
                Assert.True(Get<RadioButton>(minimize, "rb_exit").Checked);
                Get<RadioButton>(minimize, "rb_minimize").Checked = true;
                Click(minimize, "btn_save");
            }
            using (Form6 minimize = new Form6())
                Assert.True(Get<RadioButton>(minimize, "rb_minimize").Checked);
            // With minimize chosen, closing the main window must hide it without disposing it, and
            // textClick must bring it back.
            form.Close();
            Assert.False(form.IsDisposed);
            Assert.False(form.Visible);
            Call(form, "textClick", null, EventArgs.Empty);
            Assert.True(form.Visible);
        }

        public static void AboutAndExit()
        {
            Form1 form = Start();
            Assert.Equal("LORRIRIX 1.0.0.0", Answer(delegate { Call(form, "aboutStripMenuItem_Click", null, EventArgs.Empty); }, DialogResult.OK));
            Call(form, "exitToolStripMenuItem_Click", null, EventArgs.Empty);
            // Exit must dispose the window, not just hide it.
            Assert.True(form.IsDisposed);
        }

        /// <summary>
        /// Logging out must print UNREGISTER, hide every logged-in panel and the menu, and show the
        /// login panel again.
        /// </summary>
        public static void LogOut()
        {
            Form1 form = LogIn("5550100", "secret", false);
            Click(form, "btn_Logout");
            WaitSent("UNREGISTER 5550100@sip.voice-portal.example");
            Assert.True(Get<Panel>(form, "panel_login").Visible);
            foreach (string hidden in new[] { "panel_call", "panel_tabs", "panel_number_details", "panel_ads" })
                Assert.False(Get<Panel>(form, hidden).Visible, hidden);
            Assert.False(Get<MenuStrip>(form, "menuStrip1").Visible);
            // Unregistering cleared PortSIPCore's registered engine, so a far-end move now only
            // gets "not registered".
            FarEnd("invite 5551234 Alice");
            WaitSent("not registered");
        }
    }
}
