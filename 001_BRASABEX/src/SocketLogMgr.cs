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
        _inst = this;
    }

    public void LogStart(string ip, ushort port)
    {
    }
    public void LogFilter(int type)
    {
        filterList.Add((LogType)type);
    }

    void LogCallback(string condition, string stackTrace, LogType type)
    {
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

        pipe.DropSend(false);
        Debug.Log("~~~~onConnected");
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
    }

    void TryReconnect()
    {

    }
}
