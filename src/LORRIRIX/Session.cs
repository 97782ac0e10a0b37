namespace LORRIRIX
{
    /// <summary>
    /// One call line: the engine's session id, whether a call is in progress on it, whether an
    /// incoming call is waiting to be answered, and whether it is on hold.
    /// </summary>
    public class Session
    {
        private int sessionId;
        private bool sessionState;
        private bool recvCallState;
        private bool holdState;

        public Session()
        {
            reset();
        }

        public void reset()
        {
            sessionId = 0;
            sessionState = false;
            recvCallState = false;
            holdState = false;
        }

        public int getSessionId() { return sessionId; }

        public void setSessionId(int id) { sessionId = id; }

        public bool getSessionState() { return sessionState; }

        public void setSessionState(bool state) { sessionState = state; }

        public bool getRecvCalState() { return recvCallState; }

        public void setRecvCallState(bool state) { recvCallState = state; }

        public bool getHoldState() { return holdState; }

        public void setHoldState(bool state) { holdState = state; }
    }
}
