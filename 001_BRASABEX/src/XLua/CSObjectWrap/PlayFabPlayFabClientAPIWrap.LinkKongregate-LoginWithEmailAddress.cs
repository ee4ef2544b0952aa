/*
 * Exposes seven static PlayFab client calls, four account links and three logins, to Lua scripts
 * through xLua, with one static wrapper per call. Each wrapper looks up the translator bound to
 * the calling Lua state and reads how many arguments are on the Lua stack. It then picks the
 * five-, four- or three-argument form by exact count plus a type check on every slot. The matched
 * arguments are converted to C# objects and delegates and passed straight to the
 * PlayFab.PlayFabClientAPI method of the same name, with omitted trailing arguments filled with
 * null. Nothing is pushed back to Lua, so outcomes reach scripts only through the callbacks they
 * supplied, and conversion or call failures surface as Lua errors.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using XLua;

    public partial class PlayFabPlayFabClientAPIWrap
    {
        /// <summary>
        /// Lua-callable wrapper for PlayFabClientAPI.LinkKongregate. The attribute marks it as a
        /// lua_CSFunction callback so native Lua code can invoke this static method through a
        /// function pointer. Accepted shapes are (request, onResult, onError), the same plus
        /// customData, and the same plus customData and extraHeaders. Any other argument count, or
        /// a slot whose type does not fit, ends in the invalid-arguments error at the bottom.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_LinkKongregate_xlua_st_(IntPtr L)
        {
            // The translator tied to this Lua state does every Assignable check and every
            // GetObject and GetDelegate conversion below, so it is fetched once before any slot is
            // inspected.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // gettop is the number of arguments Lua passed, held in stack slots 1 to gettop. Each
            // branch demands an exact count, so a call with 2 or 6 arguments matches no branch.
            int gettop = LuaDLL.Lua.lua_gettop(L);
            try
            {
                // Full form: exactly 5 arguments, with slot 1 fitting the request type, slots 2
                // and 3 fitting the result and error delegate types, slot 4 taking any value as
                // object, and slot 5 fitting a string-to-string dictionary. The && chain stops at
                // the first failed check, and the shorter forms below then reject the call on
                // count.
                if (((gettop == 5) && translator.Assignable<PlayFab.ClientModels.LinkKongregateAccountRequest>(L, 1)) && (translator.Assignable<Action<PlayFab.ClientModels.LinkKongregateAccountResult>>(L, 2) && translator.Assignable<Action<PlayFab.PlayFabError>>(L, 3)) && translator.Assignable<object>(L, 4) && translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5))
                {
                    // The cast depends on the Assignable check for slot 1 having passed, since
                    // GetObject only returns object.
                    PlayFab.ClientModels.LinkKongregateAccountRequest arg = (PlayFab.ClientModels.LinkKongregateAccountRequest) translator.GetObject(L, 1, typeof(PlayFab.ClientModels.LinkKongregateAccountRequest));
                    // GetDelegate converts the slot 2 value into a typed Action that the PlayFab
                    // call can invoke with a LinkKongregateAccountResult.
                    Action<PlayFab.ClientModels.LinkKongregateAccountResult> resultCallback = translator.GetDelegate<Action<PlayFab.ClientModels.LinkKongregateAccountResult>>(L, 2);
                    Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<Action<PlayFab.PlayFabError>>(L, 3);
                    // customData is passed to the PlayFab call as given; this wrapper never reads
                    // it.
                    object customData = translator.GetObject(L, 4, typeof(object));
                    System.Collections.Generic.Dictionary<string, string> extraHeaders = (System.Collections.Generic.Dictionary<string, string>) translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    // All five converted values go to the PlayFab method in the same positional
                    // order as the Lua arguments.
                    PlayFab.PlayFabClientAPI.LinkKongregate(arg, resultCallback, errorCallback, customData, extraHeaders);

                    // Returning 0 tells Lua this function pushed no results, so the script hears
                    // back only through the delegates from slots 2 and 3.
                    return 0;
                }
                // Four-argument form: the same checks without the headers slot. A call such as
                // LinkKongregate(req, ok, err, tag) lands here and passes tag on as customData.
                if (((gettop == 4) && translator.Assignable<PlayFab.ClientModels.LinkKongregateAccountRequest>(L, 1)) && translator.Assignable<Action<PlayFab.ClientModels.LinkKongregateAccountResult>>(L, 2) && translator.Assignable<Action<PlayFab.PlayFabError>>(L, 3) && translator.Assignable<object>(L, 4))
                {
                    PlayFab.ClientModels.LinkKongregateAccountRequest request = (PlayFab.ClientModels.LinkKongregateAccountRequest) translator.GetObject(L, 1, typeof(PlayFab.ClientModels.LinkKongregateAccountRequest));
                    Action<PlayFab.ClientModels.LinkKongregateAccountResult> action = translator.GetDelegate<Action<PlayFab.ClientModels.LinkKongregateAccountResult>>(L, 2);
                    Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<Action<PlayFab.PlayFabError>>(L, 3);
                    object obj3 = translator.GetObject(L, 4, typeof(object));
                    // The omitted extraHeaders argument is filled with null.
                    PlayFab.PlayFabClientAPI.LinkKongregate(request, action, errorCallback, obj3, null);

                    return 0;
                }
                // Three-argument form, checking only the request and the two callbacks.
                if (((gettop == 3) && translator.Assignable<PlayFab.ClientModels.LinkKongregateAccountRequest>(L, 1)) && translator.Assignable<Action<PlayFab.ClientModels.LinkKongregateAccountResult>>(L, 2) && translator.Assignable<Action<PlayFab.PlayFabError>>(L, 3))
                {
                    PlayFab.ClientModels.LinkKongregateAccountRequest request = (PlayFab.ClientModels.LinkKongregateAccountRequest) translator.GetObject(L, 1, typeof(PlayFab.ClientModels.LinkKongregateAccountRequest));
                    Action<PlayFab.ClientModels.LinkKongregateAccountResult> action = translator.GetDelegate<Action<PlayFab.ClientModels.LinkKongregateAccountResult>>(L, 2);
                    Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<Action<PlayFab.PlayFabError>>(L, 3);
                    // Both omitted trailing arguments, customData and extraHeaders, are passed as
                    // null.
                    PlayFab.PlayFabClientAPI.LinkKongregate(request, action, errorCallback, null, null);

                    return 0;
                }
            }
            catch (Exception exception)
            {
                // An exception thrown while converting arguments or inside the PlayFab call is
                // reported to Lua as an error carrying the exception text. This keeps a C#
                // exception from travelling back through the native Lua call.
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
            // Reached only when no branch matched, for example a number in slot 1 where the
            // request object belongs, or only two arguments.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.LinkKongregate!");
        }
        /// <summary>
        /// Lua-callable wrapper for PlayFabClientAPI.LinkSteamAccount, built like the
        /// LinkKongregate wrapper but using the Steam request and result types. Unlike the other
        /// link calls in this class, the PlayFab method here carries the Account suffix, and so
        /// does the error text.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_LinkSteamAccount_xlua_st_(IntPtr L)
        {
            // The translator is looked up from the Lua state pointer on every call; this part of
            // the class declares no fields to cache it in.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            int gettop = LuaDLL.Lua.lua_gettop(L);
            try
            {
                // Five-argument check. A call LinkSteamAccount(req, ok, err, ctx, headers) passes
                // only if headers converts to a string-to-string dictionary; otherwise no branch
                // matches, because the four-argument form below requires a count of exactly 4.
                if (((gettop == 5) && translator.Assignable<PlayFab.ClientModels.LinkSteamAccountRequest>(L, 1)) && (translator.Assignable<Action<PlayFab.ClientModels.LinkSteamAccountResult>>(L, 2) && translator.Assignable<Action<PlayFab.PlayFabError>>(L, 3)) && translator.Assignable<object>(L, 4) && translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5))
                {
                    PlayFab.ClientModels.LinkSteamAccountRequest arg = (PlayFab.ClientModels.LinkSteamAccountRequest) translator.GetObject(L, 1, typeof(PlayFab.ClientModels.LinkSteamAccountRequest));
                    Action<PlayFab.ClientModels.LinkSteamAccountResult> resultCallback = translator.GetDelegate<Action<PlayFab.ClientModels.LinkSteamAccountResult>>(L, 2);
                    Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<Action<PlayFab.PlayFabError>>(L, 3);
                    object customData = translator.GetObject(L, 4, typeof(object));
                    // Slot 5 becomes the extraHeaders dictionary handed to the PlayFab call.
                    System.Collections.Generic.Dictionary<string, string> extraHeaders = (System.Collections.Generic.Dictionary<string, string>) translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    PlayFab.PlayFabClientAPI.LinkSteamAccount(arg, resultCallback, errorCallback, customData, extraHeaders);

                    return 0;
                }
                // Four-argument check; slot 4 is declared as object, so only the first three slots
                // can make this form fail.
                if (((gettop == 4) && translator.Assignable<PlayFab.ClientModels.LinkSteamAccountRequest>(L, 1)) && translator.Assignable<Action<PlayFab.ClientModels.LinkSteamAccountResult>>(L, 2) && translator.Assignable<Action<PlayFab.PlayFabError>>(L, 3) && translator.Assignable<object>(L, 4))
                {
                    PlayFab.ClientModels.LinkSteamAccountRequest request = (PlayFab.ClientModels.LinkSteamAccountRequest) translator.GetObject(L, 1, typeof(PlayFab.ClientModels.LinkSteamAccountRequest));
                    Action<PlayFab.ClientModels.LinkSteamAccountResult> action = translator.GetDelegate<Action<PlayFab.ClientModels.LinkSteamAccountResult>>(L, 2);
                    Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<Action<PlayFab.PlayFabError>>(L, 3);
                    object obj3 = translator.GetObject(L, 4, typeof(object));
                    // customData from slot 4 is kept, and extraHeaders defaults to null.
                    PlayFab.PlayFabClientAPI.LinkSteamAccount(request, action, errorCallback, obj3, null);

                    return 0;
                }
                // Three-argument check, the shortest form accepted; a call with fewer arguments
                // falls to the invalid-arguments error.
                if (((gettop == 3) && translator.Assignable<PlayFab.ClientModels.LinkSteamAccountRequest>(L, 1)) && translator.Assignable<Action<PlayFab.ClientModels.LinkSteamAccountResult>>(L, 2) && translator.Assignable<Action<PlayFab.PlayFabError>>(L, 3))
                {
                    PlayFab.ClientModels.LinkSteamAccountRequest request = (PlayFab.ClientModels.LinkSteamAccountRequest) translator.GetObject(L, 1, typeof(PlayFab.ClientModels.LinkSteamAccountRequest));
                    Action<PlayFab.ClientModels.LinkSteamAccountResult> action = translator.GetDelegate<Action<PlayFab.ClientModels.LinkSteamAccountResult>>(L, 2);
                    Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<Action<PlayFab.PlayFabError>>(L, 3);
                    // customData and extraHeaders are both null in this form.
                    PlayFab.PlayFabClientAPI.LinkSteamAccount(request, action, errorCallback, null, null);

                    return 0;
                }
            }
            catch (Exception exception)
            {
                // Conversion or call failures become a Lua error whose message starts with the c#
                // exception prefix followed by the exception text.
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
            // Fallthrough for a wrong argument count or a type mismatch in any checked slot.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.LinkSteamAccount!");
        }
        /// <summary>
        /// Lua-callable wrapper for PlayFabClientAPI.LinkTwitch, with the same three accepted
        /// shapes, using the Twitch request and result types.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_LinkTwitch_xlua_st_(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The argument count alone decides which branch can match; types are checked only
            // after the count agrees.
            int gettop = LuaDLL.Lua.lua_gettop(L);
            try
            {
                // Five-argument check. The result delegate type is Action of
                // LinkTwitchAccountResult, so slot 2 must convert to that exact delegate type.
                if (((gettop == 5) && translator.Assignable<PlayFab.ClientModels.LinkTwitchAccountRequest>(L, 1)) && (translator.Assignable<Action<PlayFab.ClientModels.LinkTwitchAccountResult>>(L, 2) && translator.Assignable<Action<PlayFab.PlayFabError>>(L, 3)) && translator.Assignable<object>(L, 4) && translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5))
                {
                    PlayFab.ClientModels.LinkTwitchAccountRequest arg = (PlayFab.ClientModels.LinkTwitchAccountRequest) translator.GetObject(L, 1, typeof(PlayFab.ClientModels.LinkTwitchAccountRequest));
                    Action<PlayFab.ClientModels.LinkTwitchAccountResult> resultCallback = translator.GetDelegate<Action<PlayFab.ClientModels.LinkTwitchAccountResult>>(L, 2);
                    Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<Action<PlayFab.PlayFabError>>(L, 3);
                    object customData = translator.GetObject(L, 4, typeof(object));
                    System.Collections.Generic.Dictionary<string, string> extraHeaders = (System.Collections.Generic.Dictionary<string, string>) translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    // Forwards all five arguments to the PlayFab call without changing them.
                    PlayFab.PlayFabClientAPI.LinkTwitch(arg, resultCallback, errorCallback, customData, extraHeaders);

                    // No values are returned to Lua; the outcome arrives through the callbacks.
                    return 0;
                }
                // Four-argument check. For LinkTwitch(req, ok, err, ctx), gettop is 4, so the
                // five-argument branch is skipped on count and this one runs.
                if (((gettop == 4) && translator.Assignable<PlayFab.ClientModels.LinkTwitchAccountRequest>(L, 1)) && translator.Assignable<Action<PlayFab.ClientModels.LinkTwitchAccountResult>>(L, 2) && translator.Assignable<Action<PlayFab.PlayFabError>>(L, 3) && translator.Assignable<object>(L, 4))
                {
                    PlayFab.ClientModels.LinkTwitchAccountRequest request = (PlayFab.ClientModels.LinkTwitchAccountRequest) translator.GetObject(L, 1, typeof(PlayFab.ClientModels.LinkTwitchAccountRequest));
                    Action<PlayFab.ClientModels.LinkTwitchAccountResult> action = translator.GetDelegate<Action<PlayFab.ClientModels.LinkTwitchAccountResult>>(L, 2);
                    Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<Action<PlayFab.PlayFabError>>(L, 3);
                    object obj3 = translator.GetObject(L, 4, typeof(object));
                    // extraHeaders is null because Lua supplied no fifth argument.
                    PlayFab.PlayFabClientAPI.LinkTwitch(request, action, errorCallback, obj3, null);

                    return 0;
                }
                // Three-argument check with only the required slots.
                if (((gettop == 3) && translator.Assignable<PlayFab.ClientModels.LinkTwitchAccountRequest>(L, 1)) && translator.Assignable<Action<PlayFab.ClientModels.LinkTwitchAccountResult>>(L, 2) && translator.Assignable<Action<PlayFab.PlayFabError>>(L, 3))
                {
                    PlayFab.ClientModels.LinkTwitchAccountRequest request = (PlayFab.ClientModels.LinkTwitchAccountRequest) translator.GetObject(L, 1, typeof(PlayFab.ClientModels.LinkTwitchAccountRequest));
                    Action<PlayFab.ClientModels.LinkTwitchAccountResult> action = translator.GetDelegate<Action<PlayFab.ClientModels.LinkTwitchAccountResult>>(L, 2);
                    Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<Action<PlayFab.PlayFabError>>(L, 3);
                    // Both optional trailing parameters are passed as null.
                    PlayFab.PlayFabClientAPI.LinkTwitch(request, action, errorCallback, null, null);

                    return 0;
                }
            }
            catch (Exception exception)
            {
                // Exceptions from conversion or from LinkTwitch itself are turned into a Lua
                // error.
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
            // No form matched the argument count and types.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.LinkTwitch!");
        }
        /// <summary>
        /// Lua-callable wrapper for PlayFabClientAPI.LinkWindowsHello. Unlike the other link
        /// wrappers, the success delegate here takes a LinkWindowsHelloAccountResponse rather than
        /// a type ending in Result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_LinkWindowsHello_xlua_st_(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Number of Lua arguments, which must be 3, 4 or 5 for any branch to match.
            int gettop = LuaDLL.Lua.lua_gettop(L);
            try
            {
                // Five-argument check. Slot 2 must fit Action of LinkWindowsHelloAccountResponse,
                // so a delegate typed for another result type fails here.
                if (((gettop == 5) && translator.Assignable<PlayFab.ClientModels.LinkWindowsHelloAccountRequest>(L, 1)) && (translator.Assignable<Action<PlayFab.ClientModels.LinkWindowsHelloAccountResponse>>(L, 2) && translator.Assignable<Action<PlayFab.PlayFabError>>(L, 3)) && translator.Assignable<object>(L, 4) && translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5))
                {
                    PlayFab.ClientModels.LinkWindowsHelloAccountRequest arg = (PlayFab.ClientModels.LinkWindowsHelloAccountRequest) translator.GetObject(L, 1, typeof(PlayFab.ClientModels.LinkWindowsHelloAccountRequest));
                    Action<PlayFab.ClientModels.LinkWindowsHelloAccountResponse> resultCallback = translator.GetDelegate<Action<PlayFab.ClientModels.LinkWindowsHelloAccountResponse>>(L, 2);
                    Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<Action<PlayFab.PlayFabError>>(L, 3);
                    object customData = translator.GetObject(L, 4, typeof(object));
                    System.Collections.Generic.Dictionary<string, string> extraHeaders = (System.Collections.Generic.Dictionary<string, string>) translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    // Hands request, both callbacks, customData and extraHeaders to the PlayFab
                    // call in Lua argument order.
                    PlayFab.PlayFabClientAPI.LinkWindowsHello(arg, resultCallback, errorCallback, customData, extraHeaders);

                    return 0;
                }
                // Four-argument check, with slot 4 accepted as any object.
                if (((gettop == 4) && translator.Assignable<PlayFab.ClientModels.LinkWindowsHelloAccountRequest>(L, 1)) && translator.Assignable<Action<PlayFab.ClientModels.LinkWindowsHelloAccountResponse>>(L, 2) && translator.Assignable<Action<PlayFab.PlayFabError>>(L, 3) && translator.Assignable<object>(L, 4))
                {
                    PlayFab.ClientModels.LinkWindowsHelloAccountRequest request = (PlayFab.ClientModels.LinkWindowsHelloAccountRequest) translator.GetObject(L, 1, typeof(PlayFab.ClientModels.LinkWindowsHelloAccountRequest));
                    Action<PlayFab.ClientModels.LinkWindowsHelloAccountResponse> action = translator.GetDelegate<Action<PlayFab.ClientModels.LinkWindowsHelloAccountResponse>>(L, 2);
                    Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<Action<PlayFab.PlayFabError>>(L, 3);
                    object obj3 = translator.GetObject(L, 4, typeof(object));
                    // The missing headers argument is passed as null.
                    PlayFab.PlayFabClientAPI.LinkWindowsHello(request, action, errorCallback, obj3, null);

                    return 0;
                }
                // Three-argument check.
                if (((gettop == 3) && translator.Assignable<PlayFab.ClientModels.LinkWindowsHelloAccountRequest>(L, 1)) && translator.Assignable<Action<PlayFab.ClientModels.LinkWindowsHelloAccountResponse>>(L, 2) && translator.Assignable<Action<PlayFab.PlayFabError>>(L, 3))
                {
                    PlayFab.ClientModels.LinkWindowsHelloAccountRequest request = (PlayFab.ClientModels.LinkWindowsHelloAccountRequest) translator.GetObject(L, 1, typeof(PlayFab.ClientModels.LinkWindowsHelloAccountRequest));
                    Action<PlayFab.ClientModels.LinkWindowsHelloAccountResponse> action = translator.GetDelegate<Action<PlayFab.ClientModels.LinkWindowsHelloAccountResponse>>(L, 2);
                    Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<Action<PlayFab.PlayFabError>>(L, 3);
                    // customData and extraHeaders default to null.
                    PlayFab.PlayFabClientAPI.LinkWindowsHello(request, action, errorCallback, null, null);

                    return 0;
                }
            }
            catch (Exception exception)
            {
                // Any C# exception is reported back to Lua as an error with the exception text.
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
            // Raised for an unsupported argument count or a type mismatch.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.LinkWindowsHello!");
        }
        /// <summary>
        /// Lua-callable wrapper for PlayFabClientAPI.LoginWithAndroidDeviceID. It and the other two
        /// login wrappers share the LoginResult success type, so one Lua success callback can serve
        /// all three.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_LoginWithAndroidDeviceID_xlua_st_(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Stack depth at entry, which equals the number of arguments from Lua.
            int gettop = LuaDLL.Lua.lua_gettop(L);
            try
            {
                // Five-argument check against the Android device ID request type, LoginResult and
                // PlayFabError delegates, any object and a string-to-string dictionary.
                if (((gettop == 5) && translator.Assignable<PlayFab.ClientModels.LoginWithAndroidDeviceIDRequest>(L, 1)) && (translator.Assignable<Action<PlayFab.ClientModels.LoginResult>>(L, 2) && translator.Assignable<Action<PlayFab.PlayFabError>>(L, 3)) && translator.Assignable<object>(L, 4) && translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5))
                {
                    PlayFab.ClientModels.LoginWithAndroidDeviceIDRequest arg = (PlayFab.ClientModels.LoginWithAndroidDeviceIDRequest) translator.GetObject(L, 1, typeof(PlayFab.ClientModels.LoginWithAndroidDeviceIDRequest));
                    Action<PlayFab.ClientModels.LoginResult> resultCallback = translator.GetDelegate<Action<PlayFab.ClientModels.LoginResult>>(L, 2);
                    Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<Action<PlayFab.PlayFabError>>(L, 3);
                    object customData = translator.GetObject(L, 4, typeof(object));
                    System.Collections.Generic.Dictionary<string, string> extraHeaders = (System.Collections.Generic.Dictionary<string, string>) translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    // Passes all five converted arguments through to the PlayFab call.
                    PlayFab.PlayFabClientAPI.LoginWithAndroidDeviceID(arg, resultCallback, errorCallback, customData, extraHeaders);

                    return 0;
                }
                // Four-argument check. LoginWithAndroidDeviceID(req, ok, err, ctx) gives gettop 4
                // and is handled here.
                if (((gettop == 4) && translator.Assignable<PlayFab.ClientModels.LoginWithAndroidDeviceIDRequest>(L, 1)) && translator.Assignable<Action<PlayFab.ClientModels.LoginResult>>(L, 2) && translator.Assignable<Action<PlayFab.PlayFabError>>(L, 3) && translator.Assignable<object>(L, 4))
                {
                    PlayFab.ClientModels.LoginWithAndroidDeviceIDRequest request = (PlayFab.ClientModels.LoginWithAndroidDeviceIDRequest) translator.GetObject(L, 1, typeof(PlayFab.ClientModels.LoginWithAndroidDeviceIDRequest));
                    Action<PlayFab.ClientModels.LoginResult> action = translator.GetDelegate<Action<PlayFab.ClientModels.LoginResult>>(L, 2);
                    Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<Action<PlayFab.PlayFabError>>(L, 3);
                    object obj3 = translator.GetObject(L, 4, typeof(object));
                    // extraHeaders is null in the four-argument form.
                    PlayFab.PlayFabClientAPI.LoginWithAndroidDeviceID(request, action, errorCallback, obj3, null);

                    return 0;
                }
                // Three-argument check.
                if (((gettop == 3) && translator.Assignable<PlayFab.ClientModels.LoginWithAndroidDeviceIDRequest>(L, 1)) && translator.Assignable<Action<PlayFab.ClientModels.LoginResult>>(L, 2) && translator.Assignable<Action<PlayFab.PlayFabError>>(L, 3))
                {
                    PlayFab.ClientModels.LoginWithAndroidDeviceIDRequest request = (PlayFab.ClientModels.LoginWithAndroidDeviceIDRequest) translator.GetObject(L, 1, typeof(PlayFab.ClientModels.LoginWithAndroidDeviceIDRequest));
                    Action<PlayFab.ClientModels.LoginResult> action = translator.GetDelegate<Action<PlayFab.ClientModels.LoginResult>>(L, 2);
                    Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<Action<PlayFab.PlayFabError>>(L, 3);
                    // customData and extraHeaders are both null.
                    PlayFab.PlayFabClientAPI.LoginWithAndroidDeviceID(request, action, errorCallback, null, null);

                    return 0;
                }
            }
            catch (Exception exception)
            {
                // A failure inside conversion or the login call becomes a Lua error instead of
                // escaping as a C# exception.
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
            // No form matched, for example when the request in slot 1 is a different request type.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.LoginWithAndroidDeviceID!");
        }
        /// <summary>
        /// Lua-callable wrapper for PlayFabClientAPI.LoginWithCustomID, following the same
        /// three-shape dispatch with the custom ID request type.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_LoginWithCustomID_xlua_st_(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Exact argument count used to select the branch.
            int gettop = LuaDLL.Lua.lua_gettop(L);
            try
            {
                // Five-argument check. Slot 1 must fit LoginWithCustomIDRequest, so passing, say,
                // an email request object makes every branch fail and produces the
                // invalid-arguments error.
                if (((gettop == 5) && translator.Assignable<PlayFab.ClientModels.LoginWithCustomIDRequest>(L, 1)) && (translator.Assignable<Action<PlayFab.ClientModels.LoginResult>>(L, 2) && translator.Assignable<Action<PlayFab.PlayFabError>>(L, 3)) && translator.Assignable<object>(L, 4) && translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5))
                {
                    PlayFab.ClientModels.LoginWithCustomIDRequest arg = (PlayFab.ClientModels.LoginWithCustomIDRequest) translator.GetObject(L, 1, typeof(PlayFab.ClientModels.LoginWithCustomIDRequest));
                    Action<PlayFab.ClientModels.LoginResult> resultCallback = translator.GetDelegate<Action<PlayFab.ClientModels.LoginResult>>(L, 2);
                    Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<Action<PlayFab.PlayFabError>>(L, 3);
                    object customData = translator.GetObject(L, 4, typeof(object));
                    System.Collections.Generic.Dictionary<string, string> extraHeaders = (System.Collections.Generic.Dictionary<string, string>) translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    // Forwards the five arguments unchanged.
                    PlayFab.PlayFabClientAPI.LoginWithCustomID(arg, resultCallback, errorCallback, customData, extraHeaders);

                    return 0;
                }
                // Four-argument check. The request type is checked again here because each branch
                // stands alone.
                if (((gettop == 4) && translator.Assignable<PlayFab.ClientModels.LoginWithCustomIDRequest>(L, 1)) && translator.Assignable<Action<PlayFab.ClientModels.LoginResult>>(L, 2) && translator.Assignable<Action<PlayFab.PlayFabError>>(L, 3) && translator.Assignable<object>(L, 4))
                {
                    PlayFab.ClientModels.LoginWithCustomIDRequest request = (PlayFab.ClientModels.LoginWithCustomIDRequest) translator.GetObject(L, 1, typeof(PlayFab.ClientModels.LoginWithCustomIDRequest));
                    Action<PlayFab.ClientModels.LoginResult> action = translator.GetDelegate<Action<PlayFab.ClientModels.LoginResult>>(L, 2);
                    Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<Action<PlayFab.PlayFabError>>(L, 3);
                    object obj3 = translator.GetObject(L, 4, typeof(object));
                    // extraHeaders is passed as null.
                    PlayFab.PlayFabClientAPI.LoginWithCustomID(request, action, errorCallback, obj3, null);

                    return 0;
                }
                // Three-argument check, the minimum the wrapper accepts.
                if (((gettop == 3) && translator.Assignable<PlayFab.ClientModels.LoginWithCustomIDRequest>(L, 1)) && translator.Assignable<Action<PlayFab.ClientModels.LoginResult>>(L, 2) && translator.Assignable<Action<PlayFab.PlayFabError>>(L, 3))
                {
                    PlayFab.ClientModels.LoginWithCustomIDRequest request = (PlayFab.ClientModels.LoginWithCustomIDRequest) translator.GetObject(L, 1, typeof(PlayFab.ClientModels.LoginWithCustomIDRequest));
                    Action<PlayFab.ClientModels.LoginResult> action = translator.GetDelegate<Action<PlayFab.ClientModels.LoginResult>>(L, 2);
                    Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<Action<PlayFab.PlayFabError>>(L, 3);
                    // Trace: LoginWithCustomID(req, ok, err) gives gettop 3, skips the 5- and
                    // 4-argument branches on count, and reaches this call with null customData and
                    // extraHeaders.
                    PlayFab.PlayFabClientAPI.LoginWithCustomID(request, action, errorCallback, null, null);

                    return 0;
                }
            }
            catch (Exception exception)
            {
                // Conversion and call exceptions are reported to Lua as an error string.
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
            // Reached for argument counts outside 3 to 5 or a failed type check.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.LoginWithCustomID!");
        }
        /// <summary>
        /// Lua-callable wrapper for PlayFabClientAPI.LoginWithEmailAddress, the last wrapper in
        /// this part, using the email login request type and LoginResult.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_LoginWithEmailAddress_xlua_st_(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Argument count that picks among the three forms.
            int gettop = LuaDLL.Lua.lua_gettop(L);
            try
            {
                // Five-argument check, covering the request, both callbacks, any customData and a
                // string-to-string headers dictionary.
                if (((gettop == 5) && translator.Assignable<PlayFab.ClientModels.LoginWithEmailAddressRequest>(L, 1)) && (translator.Assignable<Action<PlayFab.ClientModels.LoginResult>>(L, 2) && translator.Assignable<Action<PlayFab.PlayFabError>>(L, 3)) && translator.Assignable<object>(L, 4) && translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5))
                {
                    PlayFab.ClientModels.LoginWithEmailAddressRequest arg = (PlayFab.ClientModels.LoginWithEmailAddressRequest) translator.GetObject(L, 1, typeof(PlayFab.ClientModels.LoginWithEmailAddressRequest));
                    Action<PlayFab.ClientModels.LoginResult> resultCallback = translator.GetDelegate<Action<PlayFab.ClientModels.LoginResult>>(L, 2);
                    Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<Action<PlayFab.PlayFabError>>(L, 3);
                    object customData = translator.GetObject(L, 4, typeof(object));
                    System.Collections.Generic.Dictionary<string, string> extraHeaders = (System.Collections.Generic.Dictionary<string, string>) translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    // All five arguments are passed through in order.
                    PlayFab.PlayFabClientAPI.LoginWithEmailAddress(arg, resultCallback, errorCallback, customData, extraHeaders);

                    return 0;
                }
                // Four-argument check; slot 4 may hold any value.
                if (((gettop == 4) && translator.Assignable<PlayFab.ClientModels.LoginWithEmailAddressRequest>(L, 1)) && translator.Assignable<Action<PlayFab.ClientModels.LoginResult>>(L, 2) && translator.Assignable<Action<PlayFab.PlayFabError>>(L, 3) && translator.Assignable<object>(L, 4))
                {
                    PlayFab.ClientModels.LoginWithEmailAddressRequest request = (PlayFab.ClientModels.LoginWithEmailAddressRequest) translator.GetObject(L, 1, typeof(PlayFab.ClientModels.LoginWithEmailAddressRequest));
                    Action<PlayFab.ClientModels.LoginResult> action = translator.GetDelegate<Action<PlayFab.ClientModels.LoginResult>>(L, 2);
                    Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<Action<PlayFab.PlayFabError>>(L, 3);
                    object obj3 = translator.GetObject(L, 4, typeof(object));
                    // extraHeaders is null because no fifth argument was given.
                    PlayFab.PlayFabClientAPI.LoginWithEmailAddress(request, action, errorCallback, obj3, null);

                    return 0;
                }
                // Three-argument check.
                if (((gettop == 3) && translator.Assignable<PlayFab.ClientModels.LoginWithEmailAddressRequest>(L, 1)) && translator.Assignable<Action<PlayFab.ClientModels.LoginResult>>(L, 2) && translator.Assignable<Action<PlayFab.PlayFabError>>(L, 3))
                {
                    PlayFab.ClientModels.LoginWithEmailAddressRequest request = (PlayFab.ClientModels.LoginWithEmailAddressRequest) translator.GetObject(L, 1, typeof(PlayFab.ClientModels.LoginWithEmailAddressRequest));
                    Action<PlayFab.ClientModels.LoginResult> action = translator.GetDelegate<Action<PlayFab.ClientModels.LoginResult>>(L, 2);
                    Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<Action<PlayFab.PlayFabError>>(L, 3);
                    // customData and extraHeaders are passed as null.
                    PlayFab.PlayFabClientAPI.LoginWithEmailAddress(request, action, errorCallback, null, null);

                    return 0;
                }
            }
            catch (Exception exception)
            {
                // Exceptions during conversion or the login call reach Lua as an error with the
                // exception text.
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
            // No branch matched the argument count and types, so Lua receives the
            // invalid-arguments error naming LoginWithEmailAddress.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.LoginWithEmailAddress!");
        }
    }
}
