/*
 * Forwards each Unity log message whose type is not filtered to a remote log server over an
 * RPCConnection, and buffers lines while not connected. LogStart sets the address, creates the
 * connection once, hooks Application.logMessageReceived and connects. onConnected then replays the
 * buffer. onDisconnected reconnects straight away to the same address, while a failed connect is
 * not retried.
 */
using UnityEngine;
using BRASABEX.Engine.RPC;
using BRASABEX.Engine;
using System.Collections.Generic;
using UObject = UnityEngine.Object;
using XLua;

[ReflectionUse]
public class SocketLogMgr : MonoBehaviour {
    static SocketLogMgr _inst = null;
    public static SocketLogMgr Inst
    {
        get
        {
            return _inst;
        }
    }

    RPCConnection pipe;
    // The log server gets each line as RPC LOG_RPC_ID with one u16-length string ("w").
    public const ushort LOG_RPC_ID = 1;
    /// <summary>
    /// Caps the number of buffered lines; once the buffer is full, the oldest line is dropped, so
    /// the 1001st line evicts the 1st.
    /// </summary>
    const int MAX_RECORD = 1000;
    bool inLog = false;

    enum ConnectState
    {
        Connectting,
        Connected,
        ConnectFailed,
        Disconnect,
    }
    ConnectState connectState = ConnectState.Connectting;

    class IpConfig
    {
        public string ip;
        public ushort port;

        public IpConfig(string _ip, ushort _port)
        {
            ip = _ip;
            port = _port;
        }
    }
    IpConfig ipConfig = null;

    List<string> logRecord = new List<string>();
    List<LogType> filterList = new List<LogType>();

    void Start()
    {
        // Inst stays null until Start has run.
        _inst = this;
    }

    void OnDestroy()
    {
        Application.logMessageReceived -= LogCallback;
        if (pipe != null)
            pipe.Close();
    }

    public void LogStart(string ip, ushort port)
    {
        ipConfig = new IpConfig(ip, port);
        // The pipe and log hook are created only once; later calls only replace the address and
        // reconnect.
        if (pipe == null)
        {
            pipe = new RPCConnection(onConnected, onConnectFailed, onDisconnected);
            Application.logMessageReceived += LogCallback;
        }
        TryReconnect();
    }
    public void LogFilter(int type)
    {
        filterList.Add((LogType)type);
    }

    void LogCallback(string condition, string stackTrace, LogType type)
    {
        // Filtered types are dropped; only the message text is forwarded, never the stack trace.
        for (int i = 0; i < filterList.Count; i++)
        {
            if (type == filterList[i])
            {
                return;
            }
        }

        Log(condition);
    }

    void onConnected(RPCConnection _pipe)
    {
        connectState = ConnectState.Connected;

        _pipe.DropSend(false);
        Debug.Log("~~~~onConnected");
        // Replays from a copy because Log re-buffers any line whose send fails, and adding to
        // logRecord while iterating over it would throw.
        List<string> record = new List<string>(logRecord);
        logRecord.Clear();
        foreach (string line in record)
            Log(line);
    }

    void onConnectFailed(RPCConnection _pipe)
    {
        connectState = ConnectState.ConnectFailed;

        Debug.Log("~~~~onConnectFailed");
    }

    void onDisconnected(RPCConnection _pipe)
    {
        connectState = ConnectState.Disconnect;

        Debug.Log("~~~~onDisconnected");

        TryReconnect();
    }

    public void Log(string _log)
    {
        // Blocks re-entry: a log raised during the send comes back here through LogCallback and is
        // dropped instead of recursing.
        if (inLog)
            return;
        inLog = true;
        // The state check short-circuits, so pipe is never touched before a connection exists;
        // lines logged before LogStart are buffered.
        if (connectState != ConnectState.Connected || !pipe.Send(LOG_RPC_ID, "w", _log))
        {
            if (logRecord.Count >= MAX_RECORD)
                logRecord.RemoveAt(0);
            logRecord.Add(_log);
        }
        inLog = false;
    }

    void TryReconnect()
    {
        // Does nothing until LogStart has stored an address.
        if (ipConfig == null)
            return;
        connectState = ConnectState.Connectting;
        pipe.Connect(ipConfig.ip, ipConfig.port);
    }
}
