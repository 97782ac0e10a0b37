/*
 * Handles PortSIP SDK events for the softphone form, plus several login-screen and call-history
 * control events. The SDK callbacks change controls through Invoke or BeginInvoke, which run that
 * code on the UI thread. Call state lives in shared fields. onInviteIncoming claims a slot in
 * _CallSessions, onInviteAnswered marks it established, and failure, close or a completed transfer
 * resets it. The text of lbl_timer also serves as the call-duration counter: timer1_Tick advances
 * it, and onInviteClosed reads it to spot missed calls. CallerNumberStr and CallerNameStr carry
 * the last incoming caller into the missed-call history. Per-number login settings come from XML
 * files under AppData.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Text;
using System.Xml;

using PortSIP;

namespace LORRIRIX
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs when registration succeeds. It saves the account and sets the keep-alive and
        /// session timers, then swaps the login view for the call view, restores the volume sliders
        /// and starts the number-details refresh. Invoke waits until the UI thread has run each
        /// delegate, so the UI steps happen in the written order.
        /// </summary>
        public int onRegisterSuccess(int callbackObject, int statusCode, string statusText)
        {
            // Save account data
            SaveAccountData();

            // Passes 120 to the SDK keep-alive setting before the session timer is switched on.
            _core.setKeepAliveTime(120);

            // If the SDK refuses the 840 session timer, the handler logs out through the logout
            // button handler and returns at once. None of the panels below are switched and
            // _SIPLogined is not set.
            if (!_core.enableSessionTimer(840))
            {
                btn_Logout_Click(null, null);
                return 0;
            }

            this.lbl_status_log.Invoke(new MethodInvoker(
                    delegate()
                    {
                        lbl_status_log.Text = "Registration succeeded";
                    }
                ));
            // Marks the account as logged in and clears the hold and mute flags, then passes false
            // to EnabelHold and EnabelMute.
            this._SIPLogined = true;
            this.is_hold = false;
            this.is_mute = false;
            EnabelHold(false);
            EnabelMute(false);
 

            // Hide login panel
            this.panel_login.Invoke(new MethodInvoker(
                    delegate()
                    {
                        this.panel_login.Visible = false;
                    }
                ));
            this.panel_login_loading.Invoke(new MethodInvoker(
                    delegate()
                    {
                        this.panel_login_loading.Visible = false;
                    }
                ));


            // Show call panel
            this.panel_call.Invoke(new MethodInvoker(
                    delegate()
                    {
                        this.panel_call.Visible = true;
                    }
                ));

            this.panel_ads.Invoke(new MethodInvoker(
                    delegate()
                    {
                        this.panel_ads.Visible = true;
                    }
                ));


            this.panel_tabs.Invoke(new MethodInvoker(
                    delegate()
                    {
                        this.panel_tabs.Visible = true;
                    }
                ));

            this.panel_number_details.Invoke(new MethodInvoker(
                    delegate()
                    {
                        this.panel_number_details.Visible = true;
                    }
                ));

            // Show Menu
            this.menuStrip1.Invoke(new MethodInvoker(
                    delegate()
                    {
                        menuStrip1.Visible = true;
                    }
                ));

            this.Invoke(new MethodInvoker(showCallPanel));
            this._SIPLogined = true;

            // The sliders start from the saved volumes; the number details are fetched now and
            // refreshed by the timer.
            this.Invoke(new MethodInvoker(
                    delegate()
                    {
                        // int.Parse throws on a saved value that is not a whole number, and a
                        // TrackBar throws if Value falls outside its Minimum to Maximum range, so
                        // both saved settings must hold integers within the slider ranges.
                        TrackBarSpeaker.Value = int.Parse(GetXMLValue("TrackBarSpeaker"));
                        TrackBarMicrophone.Value = int.Parse(GetXMLValue("TrackBarMicrophone"));
                        timer_renew_recharge.Start();
                        timer_renew_recharge_Tick(null, null);
                    }
                ));

            // Moving focus to the phone-number box is the last step, after every panel is visible.
            this.TextBoxPhoneNumber.Invoke(new MethodInvoker(
                    delegate()
                    {
                        setPhoneNumberFocuse();
                    }
                ));


            return 0;
        }

        /// <summary>
        /// Runs when registration is rejected or cannot complete. It clears both the logged-in and
        /// initialised flags and hides the call view. It then turns the status text into a message
        /// for the user and returns to the login view.
        /// </summary>
        public int onRegisterFailure(int callbackObject, int statusCode, string statusText)
        {
            this._SIPLogined = false;
            this._SIPInited = false;
            this.panel_call.Invoke(new MethodInvoker(
                    delegate()
                    {
                        this.panel_call.Visible = false;
                    }
                ));


            string errorMessage = "";

            // The comparison is case-insensitive through ToLower, so "Unauthorized" and
            // "UNAUTHORIZED" both give the wrong-credentials text. Any other status, such as
            // "Request Timeout", is shown as received.
            if (statusText.ToLower() == "unauthorized")
            {
                errorMessage = "LORRIRIX number or password you entered is incorrect.";
            }
            else if (statusText.ToLower() == "registration ip denied")
            {
                errorMessage = "This LORRIRIX Number is Online from another device, Please try again later";
            }
            else
            {
                errorMessage = statusText;
            }

            // Show login panel
            this.panel_login.Invoke(new MethodInvoker(
                    delegate()
                    {
                        this.panel_login.Visible = true;
                        // This check is case-sensitive and can only match when the status fell
                        // through to the else branch, so exactly "DNS Timeout" gets the connection
                        // hint. MessageBox.Show is modal inside a synchronous Invoke, so this
                        // callback does not reach the loading-panel step until the user closes the
                        // box.
                        if (errorMessage == "DNS Timeout")
                        {
                            MessageBox.Show("There is an internet problem, please check your internet connection.");
                        }
                        else
                        {
                            MessageBox.Show(errorMessage, "Registration failure",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }                                                                 
                    }
                ));


            // Hide loading
            this.panel_login_loading.Invoke(new MethodInvoker(
                    delegate()
                    {
                        this.panel_login_loading.Visible = false;
                    }
                ));

            return 0;
        }

        /// <summary>
        /// Accepts a new incoming call only on the LINE_BASE slot and rejects the invite when that
        /// slot is taken. It records the caller for the status line and the missed-call history,
        /// plays the ringtone, resets the duration label and brings the call view forward.
        /// </summary>
        public int onInviteIncoming(
        int callbackObject,
        int sessionId,
        string caller,
        string callerDisplayName,
        string callee,
        string calleeDisplayName,
        string audioCodecName,
        string videoCodecName,
        bool hasVideo)
        {
            bool existIdleLine = false;
            // Find an idle line for the new coming call
            if (_CallSessions[LINE_BASE].getSessionState() == false
                    && _CallSessions[LINE_BASE].getRecvCalState() == false)
            {
                existIdleLine = true;
                _CallSessions[LINE_BASE].setRecvCallState(true);
            }

            if (!existIdleLine) // All line in busy, response 486 Busy Here.
            {
                // Sends 486 with the reason "Busy here" to the caller; no other part of the form
                // changes in this handler.
                _core.rejectCall(sessionId, 486, "Busy here");
                return 0;
            }

            // Storing the SDK session id here is what lets the answered, failure and closed
            // callbacks find this slot by id.
            _CallSessions[LINE_BASE].setSessionId(sessionId);

            // The number is the text before the first '@' in the caller string, so "1234@host"
            // gives "1234". A caller string with no '@' leaves the number empty. The display name
            // is stored exactly as given.
            CallerNumberStr = "";
            CallerNameStr = callerDisplayName;
            string[] numberAs = caller.Split('@');
            if (numberAs.Length > 1)
            {
                CallerNumberStr = numberAs[0];
            }

            // Because here is call back function, we needs use Invoke(Delegate).
            string strCallStatus = "Call from ";
            // Builds text such as "Call from Reception (1234)" from the display name and the
            // extracted number.
            strCallStatus += callerDisplayName;
            strCallStatus += " (";
            strCallStatus += CallerNumberStr;
            strCallStatus += ")";
            this.lbl_status_log.Invoke(new MethodInvoker(
                    delegate()
                    {
                        lbl_status_log.Text = strCallStatus;
                    }
                ));

            // Stops any sound already playing so the ringtone replaces it.
            this.Player.Stop();
            string soundFile = Application.StartupPath + "\\incoming.wav";
            // If incoming.wav in the startup folder is missing or cannot be read, the exception is
            // shown in a message box and the handler carries on with the call setup.
            try
            {
                Player.SoundLocation = soundFile;
                Player.Play();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error playing sound");
            }

            // The label must read 00:00:00 here, because onInviteClosed treats a call whose label
            // is still all zero as missed.
            this.lbl_timer.Invoke(new MethodInvoker(
                    delegate()
                    {
                        lbl_timer.Text = "00:00:00";
                    }
                ));

            // The view is switched only when the call panel is hidden, for example while the user
            // is on the history or SMS tab. Otherwise the current layout is kept.
            if (!this.panel_call.Visible)
            {
                this.panel_call.Invoke(new MethodInvoker(
                        delegate()
                        {
                            this.panel_call.Visible = true;
                        }
                    ));
                this.panel_history.Invoke(new MethodInvoker(
                        delegate()
                        {
                            this.panel_history.Visible = false;
                        }
                    ));
                this.panel_sms.Invoke(new MethodInvoker(
                        delegate()
                        {
                            this.panel_sms.Visible = false;
                        }
                    ));

                this.panel_tabs.Invoke(new MethodInvoker(
                        delegate()
                        {
                            this.panel_tabs.Visible = true;
                            // Loads the active-calls tab image from the startup folder and
                            // disposes the previous background first, which releases the image it
                            // held.
                            Image img = Image.FromFile(Path.Combine(Application.StartupPath, "taps_active_calls.png"));
                            this.panel_tabs.BackgroundImage?.Dispose();
                            this.panel_tabs.BackgroundImage = img;
                        }
                    ));
                this.btn_Call_Panel.Invoke(new MethodInvoker(
                        delegate()
                        {
                            // Disables the call tab button and enables the history and SMS
                            // buttons, matching the tab image just set.
                            this.btn_Call_Panel.Enabled = false;
                        }
                    ));
                this.btn_history_panel.Invoke(new MethodInvoker(
                        delegate()
                        {
                            btn_history_panel.Enabled = true;
                        }
                    ));
                this.btn_sms_panel.Invoke(new MethodInvoker(
                        delegate()
                        {
                            btn_sms_panel.Enabled = true;
                        }
                    ));
            }

            // EnabelHold and EnabelMute get true here, whereas registration and call close pass
            // false.
            EnabelHold(true);
            EnabelMute(true);

            return 0;
        }

        /// <summary>
        /// Updates the status line while an outgoing invite is being tried. Events for session ids
        /// that no slot holds are ignored.
        /// </summary>
        public int onInviteTrying(
        int callbackObject,
        int sessionId,
        string caller,
        string callee)
        {
            // Scans slots LINE_BASE through MAX_LINES - 1 for the session id. If none matches,
            // bFind stays false and the handler returns 0 without touching the form. The later
            // session callbacks repeat this same lookup.
            int findPos = 0;
            bool bFind = false;
            for (findPos = LINE_BASE; findPos < MAX_LINES; ++findPos)
            {
                if (_CallSessions[findPos].getSessionId() == sessionId)
                {
                    bFind = true;
                    break;
                }
            }

            if (!bFind)
            {
                return 0;
            }

            // The message uses the number currently in the dial box, not the callee argument.
            string strMessage = "trying call" + TextBoxPhoneNumber.Text + " ... ";

            this.lbl_status_log.Invoke(new MethodInvoker(
                    delegate()
                    {
                        lbl_status_log.Text = strMessage;
                    }
                ));

            return 0;
        }

        /// <summary>
        /// Handles the ringing stage of an outgoing call: it decides whether to play a local
        /// ringback and updates the status line.
        /// </summary>
        public int onInviteRinging(
        int callbackObject,
        int sessionId,
        bool hasEarlyMedia,
        bool hasVideo,
        string audioCodecName,
        string videoCodecName)
        {
            int findPos = 0;
            bool bFind = false;
            for (findPos = LINE_BASE; findPos < MAX_LINES; ++findPos)
            {
                if (_CallSessions[findPos].getSessionId() == sessionId)
                {
                    bFind = true;
                    break;
                }
            }

            if (!bFind)
            {
                return 0;
            }


            // A local ringback loops only when no early media is announced and the dialed number
            // does not begin with "00". For example, dialing 12345 without early media plays
            // calling.wav, while 00123 or any call with early media stays silent locally.
            if (!TextBoxPhoneNumber.Text.StartsWith("00") && !hasEarlyMedia)
            {
                string soundFile = Application.StartupPath + "\\calling.wav";
                // Loop sound
                try
                {
                    Player.SoundLocation = soundFile;
                    // PlayLooping repeats until Player.Stop is called, which onInviteAnswered,
                    // onInviteFailure and onInviteClosed each do.
                    Player.PlayLooping();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error playing sound");
                }
            }

            string strMessage = TextBoxPhoneNumber.Text + " Ringing...";
            this.lbl_status_log.Invoke(new MethodInvoker(
                    delegate()
                    {
                        lbl_status_log.Text = strMessage;
                    }
                ));

            return 0;
        }

        /// <summary>
        /// Marks the call established once the remote side answers. The ringback stops, the slot's
        /// session state is set, the duration label restarts at zero and timer1 starts counting.
        /// </summary>
        public int onInviteAnswered(int callbackObject, int sessionId, bool hasVideo,
            int statusCode, string statusText, string audioCodecName, string videoCodecName)
        {
            int findPos = 0;
            bool bFind = false;
            for (findPos = LINE_BASE; findPos < MAX_LINES; ++findPos)
            {
                if (_CallSessions[findPos].getSessionId() == sessionId)
                {
                    bFind = true;
                    break;
                }
            }

            if (!bFind)
            {
                return 0;
            }

            this.Player.Stop();
            // With the session state set, onInviteIncoming treats LINE_BASE as busy while this
            // call is up, when this call holds that slot.
            _CallSessions[findPos].setSessionState(true);
            this.lbl_status_log.Invoke(new MethodInvoker(
                    delegate()
                    {
                        lbl_status_log.Text = "Call established";
                    }
                ));

            this.lbl_timer.Invoke(new MethodInvoker(
                    delegate()
                    {
                        lbl_timer.Text = "00:00:00";
                        lbl_timer.Visible = true;
                    }
                ));
            // BeginInvoke queues the timer start on the UI thread without waiting; the label reset
            // above has already finished through Invoke.
            this.BeginInvoke(new MethodInvoker(
                    delegate()
                    {
                        timer1.Enabled = true;
                        timer1.Start();
                    }
                ));


            EnabelHold(true);
            EnabelMute(true);
            return 0;
        }

        /// <summary>
        /// Handles an invite that ended with an error status. The slot is released, sounds stop and
        /// the status line explains the outcome.
        /// </summary>
        public int onInviteFailure(int callbackObject,
        int sessionId,
        int statusCode,
        string statusText)
        {
            int findPos = 0;
            bool bFind = false;
            for (findPos = LINE_BASE; findPos < MAX_LINES; ++findPos)
            {
                if (_CallSessions[findPos].getSessionId() == sessionId)
                {
                    bFind = true;
                    break;
                }
            }

            if (!bFind)
            {
                return 0;
            }


            // Reset the call session.
            _CallSessions[findPos].reset();

            // Stopping the player here ends a looping ringback started in onInviteRinging.
            this.Player.Stop();

            // The default text appends the status, giving for example "Call failed Not Found"; the
            // branches below replace it for known statuses.
            String strMessage = "Call failed ";
            strMessage += statusText;

            this.lbl_status_log.Invoke(new MethodInvoker(
                    delegate()
                    {
                        lbl_status_log.Text = strMessage;
                        // Status matching is exact and case-sensitive. "Decline" and "Busy Here"
                        // show "Rejected" and play CallFailed.wav, "busy busy" shows the busy
                        // text, and any other status keeps the default text.
                        if (statusText == "Decline" || statusText == "Busy Here")
                        {
                            lbl_status_log.Text = "Rejected";

                            string soundFile = Application.StartupPath + "\\CallFailed.wav";
                            try
                            {
                                Player.SoundLocation = soundFile;
                                Player.Play();
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message, "Error playing sound");
                            }
                        }
                        else if (statusText == "busy busy")
                        {
                            lbl_status_log.Text = "The number you call is busy";
                        }

                    }
                ));

            // A "DNS Timeout" status also raises a connection-problem message box after the status
            // line is set.
            if (statusText == "DNS Timeout")
            {
                MessageBox.Show("There is an internet problem, please check your internet connection.");
            }

            return 0;
        }

        /// <summary>
        /// Tears down a finished call. It frees the slot, stops sounds and stops the duration
        /// timer, and it logs a missed call if the timer never advanced. It then refreshes number
        /// details in the background and turns hold and mute off.
        /// </summary>
        public int onInviteClosed(int callbackObject, int sessionId)
        {
            int findPos = 0;
            bool bFind = false;
            for (findPos = LINE_BASE; findPos < MAX_LINES; ++findPos)
            {
                if (_CallSessions[findPos].getSessionId() == sessionId)
                {
                    bFind = true;
                    break;
                }
            }

            if (!bFind)
            {
                return 0;
            }

            _CallSessions[findPos].reset();

            this.Player.Stop();

            this.lbl_status_log.Invoke(new MethodInvoker(
                    delegate()
                    {
                        lbl_status_log.Text = "Call closed";
                    }
                ));

            // Stopping timer1 first freezes the label, so the duration read next is final.
            timer1.Stop();
            // The label is split on ':' into hours, minutes and seconds. All three at zero means
            // timer1 never advanced the label for this call, as when an incoming call is closed
            // before it is answered; "00:00:07" is not logged.
            string[] callTime = lbl_timer.Text.Split(new char[] { ':' });
            if (callTime.Length > 0)
            {
                if (int.Parse(callTime[0]) == 0 && int.Parse(callTime[1]) == 0 && int.Parse(callTime[2]) == 0)
                {
                    // The history entry uses the caller stored by onInviteIncoming, and the grid
                    // is then rebound to show it.
                    logInHistory("missed", CallerNumberStr, CallerNameStr);
                    BindHistoryGrid();
                }
            }

            // Number details are rebound on a separate thread, so this callback returns without
            // waiting. IsBackground keeps that thread from holding the process open at exit.
            Thread th = new Thread(new ThreadStart(BindNumberDetailsThread));
            th.IsBackground = true;
            th.Start();

            // Clears the hold and mute flags and passes false to EnabelHold and EnabelMute, the
            // same state registration leaves.
            is_hold = false;
            is_mute = false;
            EnabelHold(false);
            EnabelMute(false);

            this.can_clear = true;

            return 0;
        }
        /// <summary>
        /// Reports on the status line that the session of a known call was updated.
        /// </summary>
        public int onInviteUpdated(int callbackObject, int sessionId, bool hasVideo, string audioCodecName, string videoCodecName)
        {
            int findPos = 0;
            bool bFind = false;
            for (findPos = LINE_BASE; findPos < MAX_LINES; ++findPos)
            {
                if (_CallSessions[findPos].getSessionId() == sessionId)
                {
                    bFind = true;
                    break;
                }
            }

            if (!bFind)
            {
                return 0;
            }

            this.lbl_status_log.Invoke(new MethodInvoker(
                    delegate()
                    {
                        lbl_status_log.Text = "Call is updated";
                    }
                ));

            return 0;
        }

        public int onInviteUASConnected(
        int callbackObject,
        int sessionId,
        int statusCode,
        string statusText)
        {
            return 0;
        }
        public int onInviteUACConnected(
        int callbackObject,
        int sessionId,
        int statusCode,
        string statusText)
        {
            return 0;
        }

        public int onInviteBeginingForward(
        int callbackObject,
        string forwardingTo)
        {
            String strMessage = "call has been forward to: ";
            strMessage += forwardingTo;
            return 0;
        }

        // Remote client hold the call
        public int onRemoteHold(int callbackObject, int sessionId)
        {
            int findPos = 0;
            bool bFind = false;
            for (findPos = LINE_BASE; findPos < MAX_LINES; ++findPos)
            {
                if (_CallSessions[findPos].getSessionId() == sessionId)
                {
                    bFind = true;
                    break;
                }
            }

            if (!bFind)
            {
                return 0;
            }


            return 0;
        }

        // Remote client unhold the call
        public int onRemoteUnHold(int callbackObject, int sessionId)
        {
            int findPos = 0;
            bool bFind = false;
            for (findPos = LINE_BASE; findPos < MAX_LINES; ++findPos)
            {
                if (_CallSessions[findPos].getSessionId() == sessionId)
                {
                    bFind = true;
                    break;
                }
            }

            if (!bFind)
            {
                return 0;
            }

            return 0;
        }

        // Someone want to transfer call to you
        public int onTransferTrying(int callbackObject, int sessionId, string referTo)
        {
            int findPos = 0;
            bool bFind = false;
            for (findPos = LINE_BASE; findPos < MAX_LINES; ++findPos)
            {
                if (_CallSessions[findPos].getSessionId() == sessionId)
                {
                    bFind = true;
                    break;
                }
            }

            if (!bFind)
            {
                return 0;
            }

            return 0;
        }

        public int onTransferRinging(int callbackObject, int sessionId, bool hasVideo)
        {
            int findPos = 0;
            bool bFind = false;
            for (findPos = LINE_BASE; findPos < MAX_LINES; ++findPos)
            {
                if (_CallSessions[findPos].getSessionId() == sessionId)
                {
                    bFind = true;
                    break;
                }
            }

            if (!bFind)
            {
                return 0;
            }

            return 0;
        }

        public int onPASVTransferSuccess(int callbackObject, int sessionId, bool hasVideo)
        {
            int findPos = 0;
            bool bFind = false;
            for (findPos = LINE_BASE; findPos < MAX_LINES; ++findPos)
            {
                if (_CallSessions[findPos].getSessionId() == sessionId)
                {
                    bFind = true;
                    break;
                }
            }

            if (!bFind)
            {
                return 0;
            }

            return 0;
        }

        public int onPASVTransferFailure(int callbackObject, int sessionId, int statusCode, string statusText)
        {
            int findPos = 0;
            bool bFind = false;
            for (findPos = LINE_BASE; findPos < MAX_LINES; ++findPos)
            {
                if (_CallSessions[findPos].getSessionId() == sessionId)
                {
                    bFind = true;
                    break;
                }
            }

            if (!bFind)
            {
                return 0;
            }

            return 0;
        }

        // For transferror only
        public int onACTVTransferSuccess(int callbackObject, int sessionId)
        {
            int findPos = 0;
            bool bFind = false;
            for (findPos = LINE_BASE; findPos < MAX_LINES; ++findPos)
            {
                if (_CallSessions[findPos].getSessionId() == sessionId)
                {
                    bFind = true;
                    break;
                }
            }

            if (!bFind)
            {
                return 0;
            }

            _CallSessions[findPos].reset();

            return 0;
        }

        // For transferror only
        public int onACTVTransferFailure(int callbackObject, int sessionId, int statusCode, string statusText)
        {
            int findPos = 0;
            bool bFind = false;
            for (findPos = LINE_BASE; findPos < MAX_LINES; ++findPos)
            {
                if (_CallSessions[findPos].getSessionId() == sessionId)
                {
                    bFind = true;
                    break;
                }
            }

            if (!bFind)
            {
                return 0;
            }

            return 0;
        }

        /// This event will be fired when your client received a SIP message (MESSAGE method)
        public int onRecvPagerMessage(
        int callbackObject,
        string from,
        string fromDisplayName,
        StringBuilder message)
        {
            String strMessage = "Received SIP pager message from ";
            strMessage += from;
            strMessage += " :";
            strMessage += message.ToString();

            return 0;
        }

        /// <summary>
        /// This event will be fired when your send SIP messge success.
        /// </summary>

        public int onSendPagerMessageSuccess(int callbackObject, string caller, string callerDisplayName, string callee, string calleeDisplayName)
        {
            return 0;
        }

        /// <summary>
        /// This event will be fire when your send SIP messge failure.
        /// </summary>

        public int onSendPagerMessageFailure(int callbackObject, string caller, string callerDisplayName, string callee, string calleeDisplayName, int statusCode, string statusText)
        {
            return 0;
        }

        public int onArrivedSignaling(int callbackObject, int sessionId, StringBuilder signaling)
        {
            return 0;
        }


        // Waiting voice message notify message received on the MWI server.
        // Indicates a waiting voice message on the MWI server

        public int onWaitingVoiceMessage(
        int callbackObject,
        string messageAccount,
        int urgentNewMessageCount,
        int urgentOldMessageCount,
        int newMessageCount,
        int oldMessageCount)
        {
            String strMessage = messageAccount;
            strMessage += " has voice message.";
            return 0;
        }

        // Waiting FAX message notify message received on the MWI server.
        // Indicates a waiting FAX message on the MWI server

        public int onWaitingFaxMessage(
        int callbackObject,
        string messageAccount,
        int urgentNewMessageCount,
        int urgentOldMessageCount,
        int newMessageCount,
        int oldMessageCount)
        {
            String strMessage = messageAccount;
            strMessage += " has FAX message.";
            return 0;
        }

        /// This event will be fired when your client received telephone events such as DTMF.

        public int onRecvDtmfTone(int callbackObject, int sessionId, int tone)
        {
            int findPos = 0;
            bool bFind = false;
            for (findPos = LINE_BASE; findPos < MAX_LINES; ++findPos)
            {
                if (_CallSessions[findPos].getSessionId() == sessionId)
                {
                    bFind = true;
                    break;
                }
            }

            if (!bFind)
            {
                return 0;
            }

            // Tone codes 10 and 11 become "*" and "#". Any other code is kept as its decimal text,
            // so 7 gives "7".
            String strMessage = tone.ToString();

            if (strMessage == "10")
            {
                strMessage = "*";
            }
            else if (strMessage == "11")
            {
                strMessage = "#";
            }

            String s = "Received DTMF Tone: ";
            s += strMessage;

            return 0;
        }


        public int onPresenceRecvSubscribe(int callbackObject, int subscribeId, string from, string fromDisplayName, string subject)
        {
            return 0;
        }


        public int onPresenceOnline(int callbackObject, string from, string fromDisplayName, string stateText)
        {
            return 0;
        }

        public int onPresenceOffline(int callbackObject, string from, string fromDisplayName)
        {
            return 0;
        }

        public int onRecvOptions(int callbackObject, StringBuilder optionsMessage)
        {
            return 0;
        }

        public int onRecvInfo(int callbackObject, long sessionId, StringBuilder infoMessage)
        {
            int findPos = 0;
            bool bFind = false;
            for (findPos = LINE_BASE; findPos < MAX_LINES; ++findPos)
            {
                if (_CallSessions[findPos].getSessionId() == sessionId)
                {
                    bFind = true;
                    break;
                }
            }

            if (!bFind)
            {
                return 0;
            }

            return 0;
        }

        public int onRecvMessage(int callbackObject, int sessionId, StringBuilder message)
        {
            int findPos = 0;
            bool bFind = false;
            for (findPos = LINE_BASE; findPos < MAX_LINES; ++findPos)
            {
                if (_CallSessions[findPos].getSessionId() == sessionId)
                {
                    bFind = true;
                    break;
                }
            }

            if (!bFind)
            {
                return 0;
            }
            return 0;
        }

        //This event will be fired when the SIP messages (in-dialog MESSAGE) received.

        public int onRecvBinaryMessage(int callbackObject, int sessionId, StringBuilder message, byte[] messageBody, int length)
        {
            int findPos = 0;
            bool bFind = false;
            for (findPos = LINE_BASE; findPos < MAX_LINES; ++findPos)
            {
                if (_CallSessions[findPos].getSessionId() == sessionId)
                {
                    bFind = true;
                    break;
                }
            }

            if (!bFind)
            {
                return 0;
            }
            return 0;
        }


        public int onRecvBinaryPagerMessage(int callbackObject, StringBuilder from, StringBuilder fromDisplayName, byte[] messageBody, int length)
        {
            return 0;
        }

        public int onAudioRawCallback(IntPtr callbackObject, int sessionId, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] byte[] data, int dataLength)
        {
            if (sessionId != 0 && sessionId != -1)
            {
            }

            return 0;
        }


        public int onVideoRawCallback(IntPtr callbackObject,
        int sessionId,
        int width,
        int height,
        [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 5)] byte[] data,
        int dataLength)
        {
            int findPos = 0;
            if (sessionId != 0)
            {
                for (findPos = LINE_BASE; findPos < MAX_LINES; ++findPos)
                {
                    if (_CallSessions[findPos].getSessionId() == sessionId)
                    {
                        break;
                    }
                }
            }
            return 0;
        }

        public int onPlayAviFileFinished(IntPtr callbackObject, string fileName)
        {
            return 0;
        }

        public int onPlayWaveFileFinished(IntPtr callbackObject, int sessionId, string fileName)
        {
            return 0;
        }

        /// <summary>
        /// Acts as a backspace for the dial box: "123" becomes "12", and an empty box is left as it
        /// is. timer_focus is stopped before focus is set back on the number box.
        /// </summary>
        private void but_clear_Click(object sender, EventArgs e)
        {
            int len = TextBoxPhoneNumber.Text.Length;
            if (len > 0)
            {
                TextBoxPhoneNumber.Text = TextBoxPhoneNumber.Text.Remove(len - 1);
            }

            timer_focus.Stop();
            setPhoneNumberFocuse();
        }

        /// <summary>
        /// Toggles the advanced login options between two layouts. Expanded shows the TLS checkbox
        /// at height 109 with login_settings2.png, and collapsed hides it at height 72 with
        /// login_settings.png. Each click loads the image from the startup folder again.
        /// </summary>
        private void btn_Advanced_Click(object sender, EventArgs e)
        {
            is_advanced = !is_advanced;
            if (is_advanced)
            {
                this.ch_TLS.Visible = true;
                panel_advance.Height = 109;

                this.panel_advance.BackgroundImage = Image.FromFile(Path.Combine(Application.StartupPath, "login_settings2.png"));
            }
            else
            {
                this.ch_TLS.Visible = false;
                panel_advance.Height = 72;

                this.panel_advance.BackgroundImage = Image.FromFile(Path.Combine(Application.StartupPath, "login_settings.png"));
            }
        }

        /// <summary>
        /// Advances the hh:mm:ss call-duration label by one second per tick. Seconds carry into
        /// minutes and minutes into hours. For example, "00:59:59" becomes 0 hours, 60 minutes and
        /// 0 seconds after the seconds carry, then "01:00:00" after the minutes carry.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            string timeStr = lbl_timer.Text;
            string[] timeParts = new string[3];
            int seconds = 0, minutes = 0, hours = 0;

            // An empty label, or one with fewer than three colon-separated parts, is left
            // unchanged.
            if (timeStr != "")
            {
                timeParts = timeStr.Split(new char[] { ':' });

                if (timeParts.Length > 2)
                {
                    // Convert.ToInt32 reads each part as a decimal number, so "07" gives 7.
                    seconds = Convert.ToInt32(timeParts[2]);
                    minutes = Convert.ToInt32(timeParts[1]);
                    hours = Convert.ToInt32(timeParts[0]);

                    seconds = seconds + 1;
                    if (seconds > 59)
                    {
                        minutes = minutes + 1;
                        seconds = 0;
                    }
                    if (minutes > 59)
                    {
                        hours = hours + 1;
                        minutes = 0;
                    }
                    string strHours = hours.ToString();
                    string strMinutes = minutes.ToString();
                    string strSeconds = seconds.ToString();

                    // Each part is padded on the left to two digits, so 5 gives "05". Hours above
                    // 99 keep all their digits, for example "100".
                    if (strHours.Length < 2)
                    {
                        strHours = "0" + strHours;
                    }
                    if (strMinutes.Length < 2)
                    {
                        strMinutes = "0" + strMinutes;
                    }
                    if (strSeconds.Length < 2)
                    {
                        strSeconds = "0" + strSeconds;
                    }

                    this.lbl_timer.Invoke(new MethodInvoker(
                            delegate()
                            {
                                lbl_timer.Text = strHours + ":"
                                        + strMinutes + ":"
                                        + strSeconds;
                            }
                        ));
                }
            }
        }

        /// <summary>
        /// Toggles microphone mute for the call. Nothing changes while the button is disabled. When
        /// the SIP stack is not initialised or not logged in, the method returns early and skips
        /// refocusing the number box.
        /// </summary>
        private void but_mute_Click(object sender, EventArgs e)
        {
            if (but_mute.Enabled)
            {
                if (!_SIPInited || !_SIPLogined)
                {
                    return;
                }

                // active_inactive_mute runs after the flag has flipped, and the SDK mute call then
                // follows with the same new value.
                is_mute = !is_mute;

                active_inactive_mute();

                if (is_mute == true)
                {
                    _core.muteMicrophone(true);
                }
                else
                {
                    _core.muteMicrophone(false);
                }
            }

            setPhoneNumberFocuse();
        }

        /// <summary>
        /// Auto login can be changed only while remember is ticked. Unticking remember disables the
        /// auto-login box but leaves its checked state as it was.
        /// </summary>
        private void ck_remember_Click(object sender, EventArgs e)
        {
            ck_auto_login.Enabled = ck_remember.Checked;
        }

        private void ck_auto_login_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reloads the saved login options every time the user-name text changes. The shared
        /// AppData\LORRIRIX\settings.xml names the auto-login user, and the number's own
        /// settings.xml supplies the transport and stored password. AppData\LORRIRIX is created if
        /// it is missing.
        /// </summary>
        private void TextBoxUserName_TextChanged(object sender, EventArgs e)
        {
            // newPath is reused: it holds the folder first, then the shared settings file inside
            // it.
            newPath = Path.Combine(AppData, "LORRIRIX");
            Directory.CreateDirectory(newPath);

            newPath = Path.Combine(newPath, "settings.xml");
            string autoLogin = "";
            if (File.Exists(newPath))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(newPath);

                XmlElement autoLoad = doc.SelectSingleNode(string.Format("settings/login/autoLoginUserName")) as XmlElement;
                // setting_autoLogin becomes "yes" only when the stored name equals the trimmed
                // user name, so " 1234 " typed in the box matches a stored "1234". If the element
                // is missing or empty, setting_autoLogin keeps its previous value.
                if (autoLoad != null)
                {
                    if (autoLoad.InnerText != "")
                    {
                        autoLogin = autoLoad.InnerText;
                        if (autoLogin == TextBoxUserName.Text.Trim())
                        {
                            setting_autoLogin = "yes";
                        }
                        else
                        {
                            setting_autoLogin = "no";
                        }
                    }
                }

                // Read UserName settings
                currentNumberPath = Path.Combine(AppData, "LORRIRIX/" + TextBoxUserName.Text.Trim());
                // Each number keeps its own file under AppData/LORRIRIX/<user name>/settings.xml.
                currentNumberPath = Path.Combine(currentNumberPath, "settings.xml");

                // The per-number file is read only when the shared settings file exists; otherwise
                // none of the login fields below are touched.
                if (File.Exists(currentNumberPath))
                {
                    doc.Load(currentNumberPath);

                    XmlElement transport = doc.SelectSingleNode(string.Format("settings/login/transport")) as XmlElement;
                    if (transport != null)
                    {
                        // bool.Parse accepts "True" or "False" in any letter case, and the result
                        // ticks or clears the TLS box.
                        ch_TLS.Checked = bool.Parse(transport.InnerText);
                    }

                    XmlElement settingKey = doc.SelectSingleNode(string.Format("settings/login/password")) as XmlElement;
                    if (settingKey != null)
                    {
                        // The stored password is passed through unprotectPassword before it fills
                        // the box.
                        TextBoxPassword.Text = unprotectPassword(settingKey.InnerText);
                    }
                    // Remember is ticked only when both the user name and the password are
                    // non-empty, and auto login then follows setting_autoLogin.
                    if (TextBoxUserName.Text.Trim() != "" && TextBoxPassword.Text.Trim() != "")
                    {
                        ck_remember.Checked = true;
                        if (setting_autoLogin == "yes")
                        {
                            ck_auto_login.Checked = true;
                        }
                        else
                        {
                            ck_auto_login.Checked = false;
                        }
                        ck_auto_login.Enabled = ck_remember.Checked;
                    }
                }
                else
                {
                    // A user name with no saved file clears the password and both checkboxes, so
                    // details from a previously typed number do not carry over.
                    TextBoxPassword.Text = "";
                    ck_remember.Checked = false;
                    ck_auto_login.Checked = false;
                }
            }

            // checkForTLS runs whenever the TLS box ends up unticked, whether or not any file was
            // read.
            if (!ch_TLS.Checked)
            {
                checkForTLS();
            }
        }

        /// <summary>
        /// Sets each row's icon from its status, e.g. status "missed" loads missed.png from the
        /// startup folder, once; later rows and binds share it.
        /// </summary>
        private void gdHistory_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            DataGridViewCell myCell = null;
            DataGridViewImageCell myImageCell = null;

            for (int i = 0; i < gdHistory.Rows.Count; i++)
            {
                // Rows are skipped while the grid has three or fewer columns, because the status
                // and img cells are looked up by column name.
                if (gdHistory.Columns.Count > 3)
                {
                    myCell = this.gdHistory["status", i];
                    myImageCell = (DataGridViewImageCell)this.gdHistory["img", i];
                    Image img;
                    if (!statusImages.TryGetValue(myCell.Value.ToString(), out img))
                    {
                        img = Image.FromFile(Path.Combine(Application.StartupPath, myCell.Value + ".png"));
                        statusImages[myCell.Value.ToString()] = img;
                    }
                    myImageCell.Value = img;
                }
            }
        }

        /// <summary>
        /// Handles clicks on the history grid's two action columns: column 6 deletes the record and
        /// column 2 redials its number. The row comes from the first selected cell, not from the
        /// event arguments.
        /// </summary>
        private void gdHistory_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int row = gdHistory.SelectedCells[0].RowIndex;

            if (e.ColumnIndex == 6)
            {
                DialogResult dr = MessageBox.Show("Are you sure you want to delete this record?", "Delete confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                // Any answer other than No goes ahead with the deletion.
                if (dr != DialogResult.No)
                {
                    string id = gdHistory["id", row].Value.ToString();
                    // int.Parse throws for an id that is not an integer, before the row is removed
                    // from the grid or the file.
                    int historyID = int.Parse(id);

                    // Delete from grid
                    gdHistory.Rows.RemoveAt(row);

                    // After the grid row is gone, every history element whose id attribute matches
                    // is removed from the file, last match first, and the file is saved once. If
                    // the file is missing, only the grid changes.
                    if (File.Exists(currentHistoryPath))
                    {
                        XmlDocument xml = new XmlDocument();
                        xml.Load(currentHistoryPath);
                        XmlNodeList nodelist = xml.SelectNodes("//history[@id='" + id + "']");
                        for (int i = nodelist.Count - 1; i >= 0; i--)
                        {
                            nodelist[i].ParentNode.RemoveChild(nodelist[i]);
                        }
                        xml.Save(currentHistoryPath);
                    }
                }
            }
            else if (e.ColumnIndex == 2)
            {
                string number = gdHistory["number", row].Value.ToString();

                // An empty number is ignored. Otherwise the call tab is opened, the number is put
                // in the dial box and dialing starts through the same handlers the buttons use.
                if (number != "")
                {
                    this.btn_Call_Panel_Click(null, null);
                    TextBoxPhoneNumber.Text = number;
                    ButtonDial_Click(null, null);
                }
            }

        }

        /// <summary>
        /// Shows a hand cursor over the same two columns that gdHistory_CellClick acts on, and the
        /// default cursor over other cells. Outside cells the cursor is left as it was.
        /// </summary>
        private void gdHistory_MouseMove(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo info = gdHistory.HitTest(e.X, e.Y);
            if (info.Type == DataGridViewHitTestType.Cell)
            {
                if (info.ColumnIndex == 6 || info.ColumnIndex == 2)
                {
                    gdHistory.Cursor = Cursors.Hand;
                }
                else
                {
                    gdHistory.Cursor = Cursors.Default;
                }
            }
        }
    }
}
