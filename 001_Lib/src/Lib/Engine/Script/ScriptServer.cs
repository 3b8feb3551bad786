/*
 * Keeps a line-based text link to a script server and runs it as a state machine that advances
 * only when Update is called. Connection callbacks move the state forward, and received lines are
 * queued as commands that Update hands to ScriptManager one at a time while Connected. A handler
 * can call Wait to hold back its reply, which parks the machine in Waiting until ResumeScript or
 * ReturnScriptVariable answers or the timeout sends ERR. Failed connects fall to Idle and retry
 * after a pause, and a disconnect rebuilds the connection. Until Init is called, Update does
 * nothing.
 */
using Lib.Core.Logging;
using Lib.Core.Process;
using Lib.Core.Utils;
using Lib.Engine.Comms;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;

namespace Lib.Engine.Script {
    // Manages the connection to the script server
    public class ScriptServer : Singleton<ScriptServer>, IScriptComms {
        // Config variables
        const int CONNECTION_TIMEOUT_MS = 10000;
        /// <summary>
        /// Each timeout is in seconds and is compared against mTime, which restarts at zero on
        /// every state switch.
        /// </summary>
        const float IDLE_TIMEOUT_S = 10.0f;
        const float WAITING_TIMEOUT_S = 10.0f;
        const float CONNECTING_TIMEOUT_S = 15.0f;

        // Instance variables
        State mState = State.None;
        /// <summary>
        /// Holds the state before the last switch, so SwitchToPrev can go back exactly one step.
        /// </summary>
        State mPrevState;
        IConnection mConnection = null;
        IScriptDebug mBaseDebugCon = null;
        string mMockId;
        string mHost;
        int mPort;
        /// <summary>
        /// Seconds spent in the current state, added up by Update and reset by SwitchTo.
        /// </summary>
        float mTime = 0.0f;
        /// <summary>
        /// Only Waiting reads this value, and SwitchTo sets it on entering Waiting.
        /// </summary>
        float mTimeout = IDLE_TIMEOUT_S;

        /// <summary>
        /// Guards mCommands, because OnDataReceived adds entries from the connection's callback
        /// while Connected removes them during Update.
        /// </summary>
        protected object mCommandLock = new object();
        List<Command> mCommands = new List<Command>();

        public class Command {
            public string[] tokens;
            public Command(string[] t) {
                tokens = t;
            }
        }

        /// <summary>
        /// The declaration order matters: Init's guard and OnDisconnect compare states with &gt;=
        /// and &lt;.
        /// </summary>
        enum State {
            None,
            Init,
            Disconnected,
            Idle,
            Connecting,
            OnConnected,
            Connected,
            Waiting,
        };

        static LevelLogger log = Log.GetLevelLoggerForClass(typeof(ScriptServer));

        public void Wait() {
            isWaiting = true;
        }

        Call onTimeout;
        /// <summary>
        /// The callback runs at most once, and only if this wait reaches its timeout in Waiting.
        /// </summary>
        public void Wait(Call timeout) {
            onTimeout = timeout;
            isWaiting = true;
        }

        public void Init(string mockId, string param, IScriptDebug debug) {
            log.Level = Log.LogLevels.ERROR;
            // Any state from Init onward counts as already initialised, so a second call is
            // ignored.
            if (mState >= State.Init) {
                log.Warn("[", mState, "] unexpected init");
                return;
            }
            SwitchTo(State.Init);
            mBaseDebugCon = debug;
            mMockId = mockId;
            // For example, "host:1234" gives port 1234 and "host" gives 16661. "a:b:c" splits into
            // three parts, so it also falls back to 16661 with host "a". A non-numeric port makes
            // int.Parse throw.
            string[] addr = param.Split(':');
            mHost = addr[0];
            if (addr.Length == 2) {
                mPort = int.Parse(addr[1]);
            } else {
                mPort = 16661;
            }
        }

        private void Send(string data) {
            // The newline is appended here, so every message goes out as one line.
            byte[] bytes = Encoding.UTF8.GetBytes(data + "\n");
            mConnection.Send(bytes, 0, bytes.Count());
        }

        protected virtual void OnConnect(IConnection sender) {
            try {
                log.Info("[", mState, "] OnConnect");
                if (mState != State.Connecting) {
                    log.Warn("[", mState, "] unexpected connect");
                    return;
                }
                // Only the state changes here; the registration and greeting happen in OnConnected
                // on the next Update.
                SwitchTo(State.OnConnected);
            } catch (Exception e) {
                log.Remote("CRITICAL.ScriptServer.OnConnect", "Exception thrown during OnConnect: ", e);
            }
        }

        protected virtual void OnConnectFailed(IConnection sender) {
            log.Info("[", mState, "] OnConnectFailed");
            if (mState != State.Connecting) {
                log.Warn("[", mState, "] unexpected connect failed");
                return;
            }
            // A failed attempt goes to Idle, which waits IDLE_TIMEOUT_S before Disconnected builds
            // a new connection.
            SwitchTo(State.Idle);
        }

        protected virtual void OnConnectionError(Exception obj) {
            log.Info("[", mState, "] OnConnectionError");
            if (mState != State.Connecting) {
                log.Warn("[", mState, "] unexpected connect error");
                return;
            }
            SwitchTo(State.Idle);
        }

        protected virtual void OnDisconnect(IConnection sender) {
            log.Info("[", mState, "] OnDisconnected");
            // A disconnect is acted on only in Connected or Waiting.
            if (mState < State.Connected) {
                log.Warn("[", mState, "] unexpected disconnection");
                return;
            }
            SwitchTo(State.Disconnected);
        }

        protected virtual void OnDataReceived(IConnection sender, MemoryStream data) {
            try {
                string ascii = Encoding.ASCII.GetString(data.ToArray());
                // For example, " run foo bar " becomes ["run", "foo bar"], and the command tokens
                // are then crs, ss, 1, unknown, 0, run, foo bar.
                string[] tokens = ascii.Trim().Split(new[] { ' ' }, 2);

                // Empty or whitespace-only data yields an empty first token, so no command is
                // queued.
                if (tokens[0].Length > 0) {
                    List<string> tList = new List<string>();
                    tList.Add("crs");
                    tList.Add("ss");
                    tList.Add("1");
                    tList.Add("unknown");
                    tList.Add("0");
                    tList.AddRange(tokens);

                    lock (mCommandLock) {
                        mCommands.Add(new Command(tList.ToArray()));
                    }
                }
            } catch (Exception e) {
                log.Error("[", mState, "] got error: ", e);
            }
        }

        public void SkipTutorial() { }

        public void ResumeScript(string id, string responseId) {
            if (mState != State.Waiting) {
                log.Warn("[", mState, "] unexpected var, not waiting");
                return;
            }
            // This returns to the state that was current before Waiting, normally Connected, so
            // queued commands resume on the next Update.
            SwitchToPrev();
            Send("OK");
        }

        public void ReturnScriptVariable(string id, string responseId, string data) {
            if (mState != State.Waiting) {
                log.Warn("[", mState, "] unexpected var, not waiting:");
                return;
            }

            SwitchToPrev();
            // The variable goes out as its own line, followed by a separate OK line.
            Send(data);
            Send("OK");
        }

        public void SendClientScriptVersion(string id, int version) { }

        private void SwitchTo(State s) {
            log.Info("[", mState, "] switching to [", s, "]");
            mTime = 0.0f;

            mPrevState = mState;
            mState = s;

            // No other state changes mTimeout.
            if (s == State.Waiting) {
                mTimeout = WAITING_TIMEOUT_S;
            }
        }

        private void SwitchToPrev() {
            SwitchTo(mPrevState);
        }

        private void Init() {
            SwitchTo(State.Disconnected);
        }

        private void Idle() {
            // For example, Idle entered after a failed connect switches to Disconnected once more
            // than 10 seconds have passed.
            if (mTime > IDLE_TIMEOUT_S) {
                log.Warn("[", mState, "] idle timeout? ", mTime);
                SwitchTo(State.Disconnected);
            }
        }

        private void Disconnected() {
            if (mConnection != null) {
                // The old connection is dropped before a new one is built with fresh handler
                // subscriptions.
                mConnection.SilentDispose();
            }

            LevelLogger connLog = Log.GetLevelLoggerForClass(typeof(ScriptServer));
            connLog.Level = Log.LogLevels.ERROR;
            mConnection = new ConnectionAsync { log = connLog };

            mConnection.DataReceived += OnDataReceived;
            mConnection.Connected += OnConnect;
            mConnection.ConnectFailed += OnConnectFailed;
            mConnection.Errored += OnConnectionError;
            mConnection.Disconnected += OnDisconnect;


            // The state switches before Connect so that the callbacks, which accept only
            // Connecting, see the right state.
            SwitchTo(State.Connecting);

            mConnection.Connect("localhost", mHost, mPort, CONNECTION_TIMEOUT_MS);
        }

        private void Connecting() {
            if (mTime > CONNECTING_TIMEOUT_S) {
                log.Warn("[", mState, "] unexpected timeout waiting for connect");
                // The previous state here is Disconnected, so going back makes the next Update
                // build a new connection.
                SwitchToPrev();
            }
        }

        private void OnConnected() {
            SwitchTo(State.Connected);

            // The instance registers with ScriptManager under "ss" before the mock id greeting is
            // sent.
            Singleton<ScriptManager>.Inst.ResponseOnNewInstance("ss", this, true);

            Send("c," + mMockId);
        }

        private void Connected() {
            string cmdStr = string.Empty;
            try {
                // Each Update handles at most one queued command, taken in arrival order.
                if (mCommands.Count() > 0) {
                    Command cmd = null;
                    lock (mCommandLock) {
                        cmd = mCommands[0];
                        mCommands.RemoveAt(0);
                    }

                    // Cleared before dispatch so that a Wait() call made during Dispatch is seen
                    // afterwards and the reply is deferred, with only its own timeout callback.
                    isWaiting = false;
                    onTimeout = null;
                    cmdStr = string.Join(",", cmd.tokens);
                    log.Info("[", mState, "] Dispatch[", cmdStr, "]");
                    // If the handler called Wait, the reply is held back whether Dispatch
                    // succeeded or not. Otherwise OK or ERR is sent right away.
                    if (Singleton<ScriptManager>.Inst.Dispatch(cmd.tokens)) {
                        if (isWaiting) {
                            SwitchTo(State.Waiting);
                        } else {
                            Send("OK");
                        }
                    } else {
                        if (isWaiting) {
                            SwitchTo(State.Waiting);
                        } else {
                            Send("ERR");
                        }
                    }
                }
            } catch (Exception e) {
                log.Error("[", mState, "] [", cmdStr, "] error: ", e);
            }
        }

        bool isWaiting = false;

        private void Waiting() {
            if (mTime > mTimeout) {
                log.Warn("[", mState, "] unexpected timeout waiting resp");
                if (onTimeout != null) {
                    onTimeout.Process();
                    onTimeout = null;
                }
                // The wait that timed out is dropped, so it answers no later command.
                Singleton<ScriptManager>.Inst.DropWait("ss");
                // An ERR reply takes the place of the answer that never came, and the machine
                // returns to the state it had before Waiting.
                Send("ERR");
                isWaiting = false;
                SwitchToPrev();
            }
        }

        public void Update(float dt) {
            // The clamp keeps a long frame from tripping a timeout at once. For example, a
            // 3-second frame adds only 1 second to mTime.
            if (dt > 1.0f) {
                dt = 1.0f;
            }
            mTime += dt;

            switch (mState) {
                case State.Init:
                    Init();
                    break;
                case State.Idle:
                    Idle();
                    break;
                case State.Disconnected:
                    Disconnected();
                    break;
                case State.Connecting:
                    Connecting();
                    break;
                case State.OnConnected:
                    OnConnected();
                    break;
                case State.Connected:
                    Connected();
                    break;
                case State.Waiting:
                    Waiting();
                    break;
            }
        }

        public void SendBaseDebugCommand(string cmd) {
            // Forwards the command to the debug handler that Init received.
            mBaseDebugCon.DebugCommand(cmd);
        }
    }
}
