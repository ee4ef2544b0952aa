-- Lua entry of the start data: fills the callbacks the C# side calls, connects to the game server and says Lua is up.
local XLuaManager = CS.BRASABEX.Engine.Common.XLuaManager
local filled = {}

local function slot(name, fn)
    local ok, err = pcall(function() XLuaManager.notifyCallback[name] = fn end)
    if ok then
        filled[#filled + 1] = name
    else
        print("main.lua: callback " .. name .. " not set: " .. tostring(err):match("[^\n]*"))
    end
end

slot("GameMain_m_lfOnApplicationFocus", function(focus) print("main.lua: application focus " .. tostring(focus)) end)
slot("GameMain_m_lfOnApplicationPause", function(pause) print("main.lua: application pause " .. tostring(pause)) end)
slot("GameMain_m_lfOnApplicationQuit", function() print("main.lua: application quit") end)
slot("LocalizeText_GetLocalizeDesignData", function(key, default, language) return default or key end)
slot("LocalizeFont_GetLocalizeDesignData", function(key, default, language) return default or key end)
slot("LocalizeFont_LocalizeKeyIsAvailable", function(key, language) return false end)

-- Globals UIManager.RegLuaGlobalFunctions picks up.
function ServerListDownloadOk(text) print("main.lua: server list " .. tostring(text)) end
function ServerListDownloadFailed() print("main.lua: server list failed") end
function LoadWidgetOkCallback() end
function LoadWidgetFailCallback() end
function ShowWndCallFromCSharp() end
function ShowSimpleMessageFromCSharp(text) print("main.lua: message " .. tostring(text)) end
function SendVoiceMessageFromCSharp() end
function RequestBroadcastTranslationFromCSharp() end
function UpdateRecordPermissionState() end
function LoadCompOkCallback() end
function LoadCompFailCallback() end
function traceback(msg) return debug.traceback(msg) end

-- The game server: RPC 1 carries a string; the server stand-in answers with the same frame.
local ip, port = CS.Utilities.ServerIP, CS.Utilities.ServerPort
local ok, err = pcall(function()
    local conn = CS.BRASABEX.Engine.RPC.RPCConnection(function(c) c:Send(1, "s", "hello") end, nil, nil)
    conn:AddUnPackFunc(1, "main", "OnEcho", "s", function(text) print("main.lua: game server answered " .. text) end)
    conn:Connect(ip, port)
    CS.BRASABEX.Engine.CAppClient.GasConn = conn
end)
print("main.lua: game server " .. tostring(ip) .. ":" .. tostring(port) .. (ok and "" or (" not reached: " .. tostring(err):match("[^\n]*"))))

-- The start's analytics record, posted to the analytics address build_config.txt names.
CS.BRASABEX.Engine.CAppClient.SentDRPFLogInfo("start", '{"event":"lua_up"}')

print("main.lua: Lua is up, " .. #filled .. " callbacks set")
