/*
 * Exposes seven static login calls of PlayFab.PlayFabClientAPI to Lua scripts through xLua, each
 * as a native-callable function that reads its arguments off the Lua stack. Every function looks
 * up the ObjectTranslator for the calling Lua state, counts the arguments, and tries the five-,
 * four- and three-argument shapes in that order, checking each slot's type before converting
 * anything. The matching shape decides which overload of the login method is called. The request
 * object, result callback, error callback, optional custom data and optional extra headers are
 * passed on in the same positions. Nothing is returned to Lua; outcomes arrive later through the
 * converted callbacks, while unmatched argument shapes and C# exceptions become Lua errors.
 */
using System;
using System.Collections.Generic;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
namespace XLua.CSObjectWrap
{
    public partial class PlayFabPlayFabClientAPIWrap 
    {
        /// <summary>
        /// The attribute lets this static method be handed to native Lua as a lua_CSFunction; the
        /// int it returns is the number of results it leaves on the Lua stack for the caller.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_LoginWithFacebook_xlua_st_(RealStatePtr L)
        {
		    // The translator belongs to this Lua state L and does every slot-to-object and
		    // function-to-delegate conversion below; it is looked up before the try, so only the
		    // work after it is covered by the catch.
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            // Any C# exception raised while checking, converting or calling is caught here and
            // reported to Lua as an error instead of leaving the native callback.
            try {
                // For a call from Lua, lua_gettop is the argument count, and the arguments sit at
                // stack indices 1 through gen_param_count.
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Five values: request, result callback, error callback, custom data and extra
                // headers. Every slot passes Assignable before any conversion starts, so a
                // mismatch in any position drops to the next branch instead of failing halfway.
                // For example, five values whose fifth cannot become Dictionary<string, string>
                // skip this branch, and since the others need exactly four or three values, the
                // call ends at the invalid-arguments error.
                if(gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.LoginWithFacebookRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.LoginResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)&& translator.Assignable<Dictionary<string, string>>(L, 5)) 
                {
                    // GetObject with the target type converts slot 1 to the request model; the
                    // cast relies on the Assignable check that has just passed.
                    PlayFab.ClientModels.LoginWithFacebookRequest _request = (PlayFab.ClientModels.LoginWithFacebookRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.LoginWithFacebookRequest));
                    // The Lua functions in slots 2 and 3 are wrapped as C# delegates so the login
                    // call can invoke them when it finishes, after this function has already
                    // returned.
                    System.Action<PlayFab.ClientModels.LoginResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.LoginResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    // The headers must arrive as something the translator can turn into a
                    // string-to-string dictionary.
                    Dictionary<string, string> _extraHeaders = (Dictionary<string, string>)translator.GetObject(L, 5, typeof(Dictionary<string, string>));
                    
                    // The request and callbacks are forwarded in the same order they had on the
                    // Lua stack.
                    PlayFab.PlayFabClientAPI.LoginWithFacebook( _request, _resultCallback, _errorCallback, _customData, _extraHeaders );
                    
                    
                    
                    // Zero tells Lua nothing was pushed, so the Lua caller gets no return values
                    // and must rely on the callbacks for the outcome.
                    return 0;
                }
                // Four values: the same slots without headers, which selects the four-parameter
                // overload. The count test comes first, so the type checks run only when the count
                // fits.
                if(gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.LoginWithFacebookRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.LoginResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)) 
                {
                    PlayFab.ClientModels.LoginWithFacebookRequest _request = (PlayFab.ClientModels.LoginWithFacebookRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.LoginWithFacebookRequest));
                    System.Action<PlayFab.ClientModels.LoginResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.LoginResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    
                    PlayFab.PlayFabClientAPI.LoginWithFacebook( _request, _resultCallback, _errorCallback, _customData );
                    
                    
                    
                    return 0;
                }
                // Three values is the minimum shape: request and both callbacks. Calls with fewer
                // than three or more than five values match no branch.
                if(gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.LoginWithFacebookRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.LoginResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.LoginWithFacebookRequest _request = (PlayFab.ClientModels.LoginWithFacebookRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.LoginWithFacebookRequest));
                    System.Action<PlayFab.ClientModels.LoginResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.LoginResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.LoginWithFacebook( _request, _resultCallback, _errorCallback );
                    
                    
                    
                    return 0;
                }
                
			}
			catch(System.Exception gen_e) {
				// Concatenating the exception uses its ToString text, so the Lua error carries the
				// C# exception type, message and stack trace after the "c# exception:" prefix.
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            // Reached only when no branch matched, because of a wrong argument count or a slot
            // failing its Assignable check; the message names the target method so the Lua side
            // can tell which binding rejected the call.
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.LoginWithFacebook!");
        }
        
        /// <summary>
        /// Same dispatch as the function above, forwarding to LoginWithGameCenter with a
        /// LoginWithGameCenterRequest in slot 1; a change to one argument shape needs the same
        /// change in each of the seven functions to keep them consistent.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_LoginWithGameCenter_xlua_st_(RealStatePtr L)
        {
		    // Found per call rather than cached, so the function works for whichever Lua state
		    // invokes it.
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                // The branches below compare against this count exactly; Lua does not pad missing
                // arguments, so omitting trailing values changes which overload runs.
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // A Lua call LoginWithGameCenter(req, onOk, onErr, tag, headers) gives a count of
                // 5; if all five slots pass Assignable, this branch calls the five-parameter
                // overload.
                if(gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.LoginWithGameCenterRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.LoginResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)&& translator.Assignable<Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.LoginWithGameCenterRequest _request = (PlayFab.ClientModels.LoginWithGameCenterRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.LoginWithGameCenterRequest));
                    System.Action<PlayFab.ClientModels.LoginResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.LoginResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    // Custom data is converted to a plain object and forwarded as given, without
                    // further checks on its type.
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    Dictionary<string, string> _extraHeaders = (Dictionary<string, string>)translator.GetObject(L, 5, typeof(Dictionary<string, string>));
                    
                    // The login call only starts the request; the delegates built from slots 2 and
                    // 3 receive its result or error.
                    PlayFab.PlayFabClientAPI.LoginWithGameCenter( _request, _resultCallback, _errorCallback, _customData, _extraHeaders );
                    
                    
                    
                    return 0;
                }
                // With four values, slot 4 is still the custom data, so a Lua caller that wants
                // headers without custom data must pass a fourth value to reach the five-value
                // branch.
                if(gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.LoginWithGameCenterRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.LoginResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)) 
                {
                    PlayFab.ClientModels.LoginWithGameCenterRequest _request = (PlayFab.ClientModels.LoginWithGameCenterRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.LoginWithGameCenterRequest));
                    System.Action<PlayFab.ClientModels.LoginResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.LoginResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    
                    PlayFab.PlayFabClientAPI.LoginWithGameCenter( _request, _resultCallback, _errorCallback, _customData );
                    
                    
                    
                    return 0;
                }
                // Only request, result callback and error callback are read here, so the call
                // reaches the three-parameter overload.
                if(gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.LoginWithGameCenterRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.LoginResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.LoginWithGameCenterRequest _request = (PlayFab.ClientModels.LoginWithGameCenterRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.LoginWithGameCenterRequest));
                    System.Action<PlayFab.ClientModels.LoginResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.LoginResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.LoginWithGameCenter( _request, _resultCallback, _errorCallback );
                    
                    
                    
                    return 0;
                }
                
			}
			catch(System.Exception gen_e) {
				// Exceptions from the conversions or from LoginWithGameCenter itself end up here,
				// not just errors in the login work.
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            // The final fallback after all three shapes fail, reported to Lua as an error naming
            // LoginWithGameCenter.
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.LoginWithGameCenter!");
        }
        
        /// <summary>
        /// Bridges Lua calls to LoginWithGoogleAccount, keeping slot 1 typed as
        /// LoginWithGoogleAccountRequest and the other slots as in the other six functions.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_LoginWithGoogleAccount_xlua_st_(RealStatePtr L)
        {
		    // The same translator pool lookup as elsewhere; all conversions in this call go
		    // through the translator it returns.
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Branches are tried from most to fewest arguments, but since each demands an
                // exact count, at most one of them can match a given call.
                if(gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.LoginWithGoogleAccountRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.LoginResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)&& translator.Assignable<Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.LoginWithGoogleAccountRequest _request = (PlayFab.ClientModels.LoginWithGoogleAccountRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.LoginWithGoogleAccountRequest));
                    System.Action<PlayFab.ClientModels.LoginResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.LoginResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    // Slot 5 is only converted after every earlier slot has passed its check, so a
                    // bad header value never triggers a partial conversion.
                    Dictionary<string, string> _extraHeaders = (Dictionary<string, string>)translator.GetObject(L, 5, typeof(Dictionary<string, string>));
                    
                    PlayFab.PlayFabClientAPI.LoginWithGoogleAccount( _request, _resultCallback, _errorCallback, _customData, _extraHeaders );
                    
                    
                    
                    return 0;
                }
                // Four values, for example (req, onOk, onErr, tag): the count is 4, so the
                // five-value test fails on its count and this branch checks the four slots.
                if(gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.LoginWithGoogleAccountRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.LoginResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)) 
                {
                    PlayFab.ClientModels.LoginWithGoogleAccountRequest _request = (PlayFab.ClientModels.LoginWithGoogleAccountRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.LoginWithGoogleAccountRequest));
                    System.Action<PlayFab.ClientModels.LoginResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.LoginResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    
                    PlayFab.PlayFabClientAPI.LoginWithGoogleAccount( _request, _resultCallback, _errorCallback, _customData );
                    
                    
                    
                    return 0;
                }
                // A call (req, onOk, onErr) has count 3, fails the first two tests on their
                // counts, and lands here.
                if(gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.LoginWithGoogleAccountRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.LoginResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.LoginWithGoogleAccountRequest _request = (PlayFab.ClientModels.LoginWithGoogleAccountRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.LoginWithGoogleAccountRequest));
                    System.Action<PlayFab.ClientModels.LoginResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.LoginResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    // Three-parameter overload: neither custom data nor extra headers are
                    // forwarded.
                    PlayFab.PlayFabClientAPI.LoginWithGoogleAccount( _request, _resultCallback, _errorCallback );
                    
                    
                    
                    // Returning zero right after the call leaves the Lua stack for the caller to
                    // clear; no result value is pushed.
                    return 0;
                }
                
			}
			catch(System.Exception gen_e) {
				// The "c# exception:" prefix marks errors thrown in C#, as opposed to the
				// argument-mismatch message below.
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            // Reached when the count is outside three to five or a type check failed.
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.LoginWithGoogleAccount!");
        }
        
        /// <summary>
        /// Forwards to LoginWithIOSDeviceID; the argument shapes and error paths are the same as in
        /// the other login bindings in this class.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_LoginWithIOSDeviceID_xlua_st_(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                // The stack top here counts only the arguments of this call.
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Five-value shape: if slot 1 is not a LoginWithIOSDeviceIDRequest, none of the
                // three branches can match, since each checks slot 1 first after the count.
                if(gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.LoginWithIOSDeviceIDRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.LoginResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)&& translator.Assignable<Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.LoginWithIOSDeviceIDRequest _request = (PlayFab.ClientModels.LoginWithIOSDeviceIDRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.LoginWithIOSDeviceIDRequest));
                    System.Action<PlayFab.ClientModels.LoginResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.LoginResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    // Converted from slot 5 just before the call, after every check in the
                    // condition above has passed.
                    Dictionary<string, string> _extraHeaders = (Dictionary<string, string>)translator.GetObject(L, 5, typeof(Dictionary<string, string>));
                    
                    PlayFab.PlayFabClientAPI.LoginWithIOSDeviceID( _request, _resultCallback, _errorCallback, _customData, _extraHeaders );
                    
                    
                    
                    return 0;
                }
                // Four values reach the four-parameter overload, with custom data but no headers.
                if(gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.LoginWithIOSDeviceIDRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.LoginResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)) 
                {
                    PlayFab.ClientModels.LoginWithIOSDeviceIDRequest _request = (PlayFab.ClientModels.LoginWithIOSDeviceIDRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.LoginWithIOSDeviceIDRequest));
                    System.Action<PlayFab.ClientModels.LoginResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.LoginResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    
                    PlayFab.PlayFabClientAPI.LoginWithIOSDeviceID( _request, _resultCallback, _errorCallback, _customData );
                    
                    
                    
                    return 0;
                }
                // Three values: only the request and both callbacks are read from the stack.
                if(gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.LoginWithIOSDeviceIDRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.LoginResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.LoginWithIOSDeviceIDRequest _request = (PlayFab.ClientModels.LoginWithIOSDeviceIDRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.LoginWithIOSDeviceIDRequest));
                    System.Action<PlayFab.ClientModels.LoginResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.LoginResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    // Called with just the three converted values; anything else the login needs
                    // is left to the overload.
                    PlayFab.PlayFabClientAPI.LoginWithIOSDeviceID( _request, _resultCallback, _errorCallback );
                    
                    
                    
                    return 0;
                }
                
			}
			catch(System.Exception gen_e) {
				// Any exception thrown by the translator or by the login call becomes a Lua error
				// with the full exception text.
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            // An argument count outside three to five, or a slot failing its check, always ends at
            // this message.
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.LoginWithIOSDeviceID!");
        }
        
        /// <summary>
        /// Lua binding for LoginWithKongregate, with a LoginWithKongregateRequest in slot 1 and the
        /// same three overload shapes as the other functions.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_LoginWithKongregate_xlua_st_(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                // Arguments occupy stack slots 1 to this count; slot numbers in the checks below
                // refer to those positions.
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // For example, five values whose second is a Lua function that cannot become
                // Action<LoginResult> fail here at slot 2, then fall past the four- and
                // three-value branches on count alone.
                if(gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.LoginWithKongregateRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.LoginResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)&& translator.Assignable<Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.LoginWithKongregateRequest _request = (PlayFab.ClientModels.LoginWithKongregateRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.LoginWithKongregateRequest));
                    System.Action<PlayFab.ClientModels.LoginResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.LoginResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    Dictionary<string, string> _extraHeaders = (Dictionary<string, string>)translator.GetObject(L, 5, typeof(Dictionary<string, string>));
                    
                    // The five-parameter overload receives headers along with custom data.
                    PlayFab.PlayFabClientAPI.LoginWithKongregate( _request, _resultCallback, _errorCallback, _customData, _extraHeaders );
                    
                    
                    
                    return 0;
                }
                // Four-value shape; slots 1 through 4 must each pass their check before anything
                // is converted.
                if(gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.LoginWithKongregateRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.LoginResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)) 
                {
                    PlayFab.ClientModels.LoginWithKongregateRequest _request = (PlayFab.ClientModels.LoginWithKongregateRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.LoginWithKongregateRequest));
                    System.Action<PlayFab.ClientModels.LoginResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.LoginResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    
                    PlayFab.PlayFabClientAPI.LoginWithKongregate( _request, _resultCallback, _errorCallback, _customData );
                    
                    
                    
                    return 0;
                }
                // Three-value shape, the last one tried before the invalid-arguments error.
                if(gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.LoginWithKongregateRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.LoginResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.LoginWithKongregateRequest _request = (PlayFab.ClientModels.LoginWithKongregateRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.LoginWithKongregateRequest));
                    System.Action<PlayFab.ClientModels.LoginResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.LoginResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.LoginWithKongregate( _request, _resultCallback, _errorCallback );
                    
                    
                    
                    return 0;
                }
                
			}
			catch(System.Exception gen_e) {
				// Exceptions become Lua errors so the script sees the failure at the call site
				// instead of the exception leaving this native callback.
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            // Message naming LoginWithKongregate for calls whose arguments fit none of the three
            // shapes.
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.LoginWithKongregate!");
        }
        
        /// <summary>
        /// Lua binding for LoginWithPlayFab, taking a LoginWithPlayFabRequest in slot 1 with the
        /// shared dispatch used by each login function here.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_LoginWithPlayFab_xlua_st_(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // All five slots are tested in a single condition; && stops at the first failing
                // test, so later slots are not examined once one fails.
                if(gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.LoginWithPlayFabRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.LoginResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)&& translator.Assignable<Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.LoginWithPlayFabRequest _request = (PlayFab.ClientModels.LoginWithPlayFabRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.LoginWithPlayFabRequest));
                    System.Action<PlayFab.ClientModels.LoginResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.LoginResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    // The dictionary from slot 5 is forwarded to the five-parameter overload as
                    // the extra headers.
                    Dictionary<string, string> _extraHeaders = (Dictionary<string, string>)translator.GetObject(L, 5, typeof(Dictionary<string, string>));
                    
                    // The login runs with callbacks that can fire after this function has returned
                    // zero to Lua.
                    PlayFab.PlayFabClientAPI.LoginWithPlayFab( _request, _resultCallback, _errorCallback, _customData, _extraHeaders );
                    
                    
                    
                    return 0;
                }
                // Four values: a call such as (req, onOk, onErr, tag) arrives here and forwards
                // tag as custom data.
                if(gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.LoginWithPlayFabRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.LoginResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)) 
                {
                    PlayFab.ClientModels.LoginWithPlayFabRequest _request = (PlayFab.ClientModels.LoginWithPlayFabRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.LoginWithPlayFabRequest));
                    System.Action<PlayFab.ClientModels.LoginResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.LoginResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    
                    PlayFab.PlayFabClientAPI.LoginWithPlayFab( _request, _resultCallback, _errorCallback, _customData );
                    
                    
                    
                    return 0;
                }
                // Three values: a call (req, onOk, onErr) is forwarded with just those three.
                if(gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.LoginWithPlayFabRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.LoginResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.LoginWithPlayFabRequest _request = (PlayFab.ClientModels.LoginWithPlayFabRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.LoginWithPlayFabRequest));
                    System.Action<PlayFab.ClientModels.LoginResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.LoginResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.LoginWithPlayFab( _request, _resultCallback, _errorCallback );
                    
                    
                    
                    return 0;
                }
                
			}
			catch(System.Exception gen_e) {
				// Wraps any C# exception from this binding into a Lua error whose text begins with
				// "c# exception:".
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            // Reached when no shape matched, including calls with zero, one, two or six or more
            // arguments.
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.LoginWithPlayFab!");
        }
        
        /// <summary>
        /// Lua binding for LoginWithSteam, taking a LoginWithSteamRequest in slot 1 and following
        /// the same five-, four- and three-value dispatch.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_LoginWithSteam_xlua_st_(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                // The exact count chosen here decides which of the three branches below is even
                // considered.
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Five values with every slot passing its check select the five-parameter
                // LoginWithSteam overload.
                if(gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.LoginWithSteamRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.LoginResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)&& translator.Assignable<Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.LoginWithSteamRequest _request = (PlayFab.ClientModels.LoginWithSteamRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.LoginWithSteamRequest));
                    System.Action<PlayFab.ClientModels.LoginResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.LoginResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    Dictionary<string, string> _extraHeaders = (Dictionary<string, string>)translator.GetObject(L, 5, typeof(Dictionary<string, string>));
                    
                    // The five converted values go to LoginWithSteam in stack order.
                    PlayFab.PlayFabClientAPI.LoginWithSteam( _request, _resultCallback, _errorCallback, _customData, _extraHeaders );
                    
                    
                    
                    return 0;
                }
                // Four values: identical checks to the five-value branch minus the header slot.
                if(gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.LoginWithSteamRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.LoginResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<object>(L, 4)) 
                {
                    PlayFab.ClientModels.LoginWithSteamRequest _request = (PlayFab.ClientModels.LoginWithSteamRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.LoginWithSteamRequest));
                    System.Action<PlayFab.ClientModels.LoginResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.LoginResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    object _customData = translator.GetObject(L, 4, typeof(object));
                    
                    PlayFab.PlayFabClientAPI.LoginWithSteam( _request, _resultCallback, _errorCallback, _customData );
                    
                    
                    
                    return 0;
                }
                // Three values: only the request and both callbacks are read and forwarded.
                if(gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.LoginWithSteamRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.LoginResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.LoginWithSteamRequest _request = (PlayFab.ClientModels.LoginWithSteamRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.LoginWithSteamRequest));
                    System.Action<PlayFab.ClientModels.LoginResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.LoginResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.LoginWithSteam( _request, _resultCallback, _errorCallback );
                    
                    
                    
                    // Zero results are pushed; the Steam login outcome reaches Lua only through
                    // the callbacks.
                    return 0;
                }
                
			}
			catch(System.Exception gen_e) {
				// The catch covers the type checks, conversions and the LoginWithSteam call alike.
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            // Final fallback for LoginWithSteam when the argument count or a slot type matches
            // none of the three shapes.
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.LoginWithSteam!");
        }
        
        
    }
}
