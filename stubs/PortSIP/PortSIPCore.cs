// Stand-in for the PortSIP VoIP engine (its native library can't be had here). Registration is
// checked against accounts.txt beside the program. The far end of every call is the program's
// console: each thing the engine sends is printed as one line, and the far end's moves are read
// from standard input, each on the latest call:
//   invite <number> <name>   ringing   answer   fail <code> <reason>   bye
// Callbacks come on the engine's own thread, as the native engine's do.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace PortSIP
{
    public enum AUDIOCODEC_TYPE
    {
        G729, G723, PCMU, PCMA, GSM, G722, AMRWB, SPEEXWB, SPEEX, G7221, ILBC
    }

    /// <summary>
    /// The engine's events that the program handles.
    /// </summary>
    public interface SIPCallbackEvents
    {
        int onRegisterSuccess(int callbackObject, int statusCode, string statusText);
        int onRegisterFailure(int callbackObject, int statusCode, string statusText);
        int onInviteIncoming(int callbackObject, int sessionId, string caller, string callerDisplayName, string callee, string calleeDisplayName, string audioCodecName, string videoCodecName, bool hasVideo);
        int onInviteTrying(int callbackObject, int sessionId, string caller, string callee);
        int onInviteRinging(int callbackObject, int sessionId, bool hasEarlyMedia, bool hasVideo, string audioCodecName, string videoCodecName);
        int onInviteAnswered(int callbackObject, int sessionId, bool hasVideo, int statusCode, string statusText, string audioCodecName, string videoCodecName);
        int onInviteFailure(int callbackObject, int sessionId, int statusCode, string statusText);
        int onInviteClosed(int callbackObject, int sessionId);
    }

    public class PortSIPCore
    {
        static Thread _farEndReader;
        static PortSIPCore _registered;
        static int _lastSessionId;

        readonly SIPCallbackEvents _events;
        BlockingCollection<Action> _engine;
        TRANSPORT_TYPE _transport;
        string _userName, _password, _sipServer;
        int _microphone, _speaker;
        readonly List<AUDIOCODEC_TYPE> _codecs = new List<AUDIOCODEC_TYPE>();
        bool _aec, _agc, _vad, _cng;
        int _latestSession, _previousSession;

        public PortSIPCore(SIPCallbackEvents events)
        {
            _events = events;
        }

        public int initialize(TRANSPORT_TYPE transport)
        {
            unInitialize();
            _transport = transport;
            _engine = new BlockingCollection<Action>();
            BlockingCollection<Action> engine = _engine;
            Thread worker = new Thread(delegate()
            {
                foreach (Action action in engine.GetConsumingEnumerable())
                    action();
            });
            worker.IsBackground = true;
            worker.Start();
            lock (typeof(PortSIPCore))
            {
                if (_farEndReader == null)
                {
                    _farEndReader = new Thread(readFarEnd);
                    _farEndReader.IsBackground = true;
                    _farEndReader.Start();
                }
            }
            return 0;
        }

        public void unInitialize()
        {
            if (_engine == null)
                return;
            if (_registered == this)
                _registered = null;
            _engine.CompleteAdding();
            _engine = null;
        }

        public void setUser(string userName, string password, string sipServer)
        {
            _userName = userName;
            _password = password;
            _sipServer = sipServer;
        }

        public void registerServer()
        {
            post(delegate()
            {
                string transport = _transport == TRANSPORT_TYPE.TRANSPORT_TLS ? "TLS" : "UDP";
                if (!accountExists(_userName, _password))
                {
                    send("REGISTER " + _userName + "@" + _sipServer + " over " + transport + ": 401 Unauthorized");
                    _events.onRegisterFailure(0, 401, "Unauthorized");
                    return;
                }
                send("REGISTER " + _userName + "@" + _sipServer + " over " + transport + ": 200 OK");
                _registered = this;
                _events.onRegisterSuccess(0, 200, "OK");
            });
        }

        public void unRegisterServer()
        {
            if (_registered == this)
                send("UNREGISTER " + _userName + "@" + _sipServer);
            _registered = null;
        }

        static bool accountExists(string userName, string password)
        {
            string accounts = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "accounts.txt");
            foreach (string line in File.ReadAllLines(accounts))
            {
                string[] fields = line.Split(',');
                if (fields.Length > 1 && fields[0].Trim() == userName && fields[1].Trim() == password)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Ignored here, whereas the native engine sends keep-alive messages at this interval.
        /// </summary>
        public void setKeepAliveTime(int keepAliveTime) { }

        /// <summary>
        /// Here no timer is started and the call always succeeds.
        /// </summary>
        public bool enableSessionTimer(int timerSeconds) { return true; }

        public void clearAudioCodec() { _codecs.Clear(); }

        public void addAudioCodec(AUDIOCODEC_TYPE codec) { _codecs.Add(codec); }

        public bool isAudioCodecEmpty() { return _codecs.Count == 0; }

        public void enableAEC(bool enable) { _aec = enable; }

        public void enableAGC(bool enable) { _agc = enable; }

        public void enableVAD(bool enable) { _vad = enable; }

        public void enableCNG(bool enable) { _cng = enable; }

        public void setAudioDeviceId(int microphoneId, int speakerId)
        {
            _microphone = microphoneId;
            _speaker = speakerId;
        }

        public int call(string callee, bool sendSdp)
        {
            if (_registered != this || _codecs.Count == 0)
                return -1;
            int sessionId = Interlocked.Increment(ref _lastSessionId);
            _latestSession = sessionId;
            send("INVITE " + callee + "@" + _sipServer + " codecs " + string.Join(",", _codecs)
                + " AEC " + onOff(_aec) + " AGC " + onOff(_agc) + " VAD " + onOff(_vad) + " CNG " + onOff(_cng)
                + " microphone " + _microphone + " speaker " + _speaker);
            // As over a network, trying comes a moment after the INVITE, once the caller has
            // stored the session id that call() returns.
            post(delegate()
            {
                Thread.Sleep(100);
                _events.onInviteTrying(0, sessionId, _userName, callee);
            });
            return sessionId;
        }

        public bool answerCall(int sessionId)
        {
            send("200 OK: call " + sessionId + " answered");
            return true;
        }

        public void rejectCall(int sessionId, int code, string reason)
        {
            send(code + " " + reason + ": call " + sessionId + " rejected");
            if (sessionId == _latestSession)
                _latestSession = _previousSession;
        }

        public void terminateCall(int sessionId) { send("BYE: call " + sessionId); }

        public void hold(int sessionId) { send("HOLD: call " + sessionId); }

        public void unHold(int sessionId) { send("UNHOLD: call " + sessionId); }

        public void sendDtmf(int sessionId, char tone) { send("DTMF " + tone + ": call " + sessionId); }

        public void muteMicrophone(bool mute) { send("MUTE " + onOff(mute)); }

        public void sendVideoStream(int sessionId, bool send) { }

        static string onOff(bool value) { return value ? "on" : "off"; }

        static void send(string line) { Console.WriteLine("SIP> " + line); }

        void post(Action action)
        {
            BlockingCollection<Action> engine = _engine;
            if (engine != null && !engine.IsAddingCompleted)
                engine.Add(action);
        }

        static void readFarEnd()
        {
            string line;
            while ((line = Console.In.ReadLine()) != null)
            {
                PortSIPCore core = _registered;
                if (core == null)
                    Console.WriteLine("SIP> not registered");
                else
                    core.post(delegate() { core.farEnd(line.Trim()); });
            }
        }

        void farEnd(string line)
        {
            string[] words = line.Split(new char[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
            string move = words.Length > 0 ? words[0].ToLower() : "";
            int code;
            if (move == "invite" && words.Length > 1)
            {
                _previousSession = _latestSession;
                _latestSession = Interlocked.Increment(ref _lastSessionId);
                string name = words.Length > 2 ? words[2] : words[1];
                _events.onInviteIncoming(0, _latestSession, words[1] + "@" + _sipServer, name, _userName, _userName, "PCMU", "", false);
            }
            else if (move == "ringing")
                _events.onInviteRinging(0, _latestSession, false, false, "PCMU", "");
            else if (move == "answer")
                _events.onInviteAnswered(0, _latestSession, false, 200, "OK", "PCMU", "");
            else if (move == "fail" && words.Length > 2 && int.TryParse(words[1], out code))
                _events.onInviteFailure(0, _latestSession, code, words[2]);
            else if (move == "bye")
                _events.onInviteClosed(0, _latestSession);
            else
                Console.WriteLine("SIP> far end moves: invite <number> <name> | ringing | answer | fail <code> <reason> | bye");
        }
    }
}
