/*
 * Lets Lua scripts running under xLua call seven PlayFabClientAPI methods: GetPurchase,
 * GetSharedGroupData, GetStoreItems, GetTime, GetTitleData, GetTitleNews and GetTitlePublicKey.
 * Each static entry point reads its arguments from the Lua stack. It picks one of three overloads
 * (three, four or five arguments) by checking the argument count and each argument's type. It then
 * converts the values with the state's object translator and forwards them to the matching PlayFab
 * method. Nothing is pushed back to Lua, so results reach the script only through the success or
 * error callbacks it supplied, and both managed exceptions and unmatched argument lists become Lua
 * errors.
 */
using XLua;
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

namespace XLua.CSObjectWrap
{
    public partial class PlayFabPlayFabClientAPIWrap
    {
        /// <summary>
        /// The attribute lets native Lua code call this static method, which ahead-of-time compiled
        /// Unity builds require before a managed function can be handed over as a native callback.
        /// The signature must stay static int taking the state pointer so it matches
        /// lua_CSFunction.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetPurchase_xlua_st_(RealStatePtr L)
        {
			// The translator is looked up by the state pointer, so each Lua state gets the
			// translator that holds its own object mappings. Every conversion below must go
			// through this same instance.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // For a static function the arguments sit in stack slots 1 through n with no receiver
            // in front, so the top index equals the number of arguments Lua passed. For example,
            // GetPurchase(req, onOk, onFail) gives 3 here.
            int __gen_param_count = LuaAPI.lua_gettop(L);
            
            // Every step that can throw, from argument conversion to the PlayFab call itself, is
            // inside this try, so no managed exception escapes back into native Lua code.
            try {
                // Overloads are tried from longest to shortest, and the count test comes first.
                // Because && short-circuits, a three-argument call skips all five Assignable
                // checks in this branch. Every slot must pass its type check, or control falls
                // through to the next branch.
                if(__gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.GetPurchaseRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetPurchaseResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    // The cast cannot fail for a type mismatch, because Assignable has already
                    // accepted slot 1 as a GetPurchaseRequest.
                    PlayFab.ClientModels.GetPurchaseRequest request = (PlayFab.ClientModels.GetPurchaseRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetPurchaseRequest));
                    // GetDelegate turns the Lua function in slot 2 into a C# Action, and that
                    // Action is how the script later receives the GetPurchaseResult.
                    System.Action<PlayFab.ClientModels.GetPurchaseResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetPurchaseResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    // customData is read as a plain object and forwarded untouched, so its shape
                    // is whatever the script chose to pass.
                    System.Object customData = translator.GetObject(L, 4, typeof(System.Object));
                    // Only this five-argument branch reads a header dictionary. The shorter forms
                    // call PlayFab without one.
                    System.Collections.Generic.Dictionary<string, string> extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    // From Lua's side the call only starts the request: its outcome arrives later
                    // through resultCallback or errorCallback, not through this method's return
                    // value.
                    PlayFab.PlayFabClientAPI.GetPurchase( request, resultCallback, errorCallback, customData, extraHeaders );
                    
                    
                    
                    // Returning 0 tells Lua that no values were pushed, so the script's call
                    // expression produces nothing.
                    return 0;
                }
                // This branch is reached when the count was not 5 or a slot failed its check. A
                // five-argument call whose fifth value is not a string dictionary does not land
                // here, because this test needs exactly 4; it ends in the invalid-arguments error
                // below.
                if(__gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.GetPurchaseRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetPurchaseResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)) 
                {
                    PlayFab.ClientModels.GetPurchaseRequest request = (PlayFab.ClientModels.GetPurchaseRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetPurchaseRequest));
                    System.Action<PlayFab.ClientModels.GetPurchaseResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetPurchaseResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object customData = translator.GetObject(L, 4, typeof(System.Object));
                    
                    // Same forwarding as the five-argument form, minus extraHeaders.
                    PlayFab.PlayFabClientAPI.GetPurchase( request, resultCallback, errorCallback, customData );
                    
                    
                    
                    return 0;
                }
                // This is the minimal form: the request plus both callbacks, with no custom data
                // or headers passed on.
                if(__gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.GetPurchaseRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetPurchaseResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.GetPurchaseRequest request = (PlayFab.ClientModels.GetPurchaseRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetPurchaseRequest));
                    System.Action<PlayFab.ClientModels.GetPurchaseResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetPurchaseResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.GetPurchase( request, resultCallback, errorCallback );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                // The exception's full text, which with Exception.ToString includes its type,
                // message and stack trace, is appended to the "c# exception:" prefix and raised as
                // a Lua error. A pcall in the script can therefore catch failures from conversion
                // or from PlayFab itself.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // This is reached only when no branch matched: an argument count outside 3 to 5, or an
            // allowed count with a slot of the wrong type. For example, six arguments, or a number
            // in slot 1, both end here.
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.GetPurchase!");
        }
        
        /// <summary>
        /// This uses the same count-then-type dispatch as above, for GetSharedGroupData. Only the
        /// request type and the result type inside the success callback differ; the error callback
        /// is always Action&lt;PlayFabError&gt;.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetSharedGroupData_xlua_st_(RealStatePtr L)
        {
			// The translator is fetched again on every call rather than cached, so the lookup
			// always matches whichever Lua state is calling now.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // With four arguments, for example (request, onOk, onFail, tag), this is 4. The
            // five-argument branch is then rejected on the count alone, and the second branch
            // checks slots 1 to 4.
            int __gen_param_count = LuaAPI.lua_gettop(L);
            
            try {
                // Slot order is fixed: request, success callback, error callback, custom data,
                // headers. Swapping the two callbacks in Lua makes slot 2 fail its Assignable
                // check, because the result and error actions take different parameter types.
                if(__gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.GetSharedGroupDataRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetSharedGroupDataResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.GetSharedGroupDataRequest request = (PlayFab.ClientModels.GetSharedGroupDataRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetSharedGroupDataRequest));
                    // The success delegate is typed to GetSharedGroupDataResult. A Lua function
                    // registered for another PlayFab call can still be passed, because the type is
                    // fixed by this slot and not by the function.
                    System.Action<PlayFab.ClientModels.GetSharedGroupDataResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetSharedGroupDataResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object customData = translator.GetObject(L, 4, typeof(System.Object));
                    System.Collections.Generic.Dictionary<string, string> extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    // Headers from slot 5 are handed to PlayFab exactly as the translator produced
                    // them.
                    PlayFab.PlayFabClientAPI.GetSharedGroupData( request, resultCallback, errorCallback, customData, extraHeaders );
                    
                    
                    
                    return 0;
                }
                // This is the four-argument form. Custom data is forwarded, and no header
                // dictionary is involved.
                if(__gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.GetSharedGroupDataRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetSharedGroupDataResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)) 
                {
                    PlayFab.ClientModels.GetSharedGroupDataRequest request = (PlayFab.ClientModels.GetSharedGroupDataRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetSharedGroupDataRequest));
                    System.Action<PlayFab.ClientModels.GetSharedGroupDataResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetSharedGroupDataResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object customData = translator.GetObject(L, 4, typeof(System.Object));
                    
                    PlayFab.PlayFabClientAPI.GetSharedGroupData( request, resultCallback, errorCallback, customData );
                    
                    
                    
                    return 0;
                }
                // This is the three-argument form. If this check also fails, the try block ends
                // without a return and control falls to the invalid-arguments error.
                if(__gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.GetSharedGroupDataRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetSharedGroupDataResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.GetSharedGroupDataRequest request = (PlayFab.ClientModels.GetSharedGroupDataRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetSharedGroupDataRequest));
                    System.Action<PlayFab.ClientModels.GetSharedGroupDataResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetSharedGroupDataResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.GetSharedGroupData( request, resultCallback, errorCallback );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                // Any failure inside the chosen branch surfaces in Lua as an error message, not as
                // a return value, so scripts cannot tell failure apart by what the call returns.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // The message names the PlayFab method so the script author can tell which binding
            // rejected the arguments.
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.GetSharedGroupData!");
        }
        
        /// <summary>
        /// This entry point does the same for GetStoreItems, with GetStoreItemsRequest and an
        /// Action&lt;GetStoreItemsResult&gt; success callback.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetStoreItems_xlua_st_(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The count is read once, before any conversion. Nothing in the branches pushes or
            // pops values, so it stays accurate for all three tests.
            int __gen_param_count = LuaAPI.lua_gettop(L);
            
            try {
                // The checks inspect slot types only; nothing is converted until every check in
                // the branch has passed. A mismatch therefore leaves no half-built request behind.
                if(__gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.GetStoreItemsRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetStoreItemsResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.GetStoreItemsRequest request = (PlayFab.ClientModels.GetStoreItemsRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetStoreItemsRequest));
                    // The Lua function in slot 2 becomes a typed C# delegate that PlayFab can
                    // invoke with the store items result.
                    System.Action<PlayFab.ClientModels.GetStoreItemsResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetStoreItemsResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object customData = translator.GetObject(L, 4, typeof(System.Object));
                    System.Collections.Generic.Dictionary<string, string> extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    // This is the five-argument call with custom data and extra headers.
                    PlayFab.PlayFabClientAPI.GetStoreItems( request, resultCallback, errorCallback, customData, extraHeaders );
                    
                    
                    
                    return 0;
                }
                // This is the four-argument form. Overloads are told apart by count first, so a
                // five-argument call never reaches this branch.
                if(__gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.GetStoreItemsRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetStoreItemsResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)) 
                {
                    PlayFab.ClientModels.GetStoreItemsRequest request = (PlayFab.ClientModels.GetStoreItemsRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetStoreItemsRequest));
                    System.Action<PlayFab.ClientModels.GetStoreItemsResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetStoreItemsResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object customData = translator.GetObject(L, 4, typeof(System.Object));
                    
                    PlayFab.PlayFabClientAPI.GetStoreItems( request, resultCallback, errorCallback, customData );
                    
                    
                    
                    return 0;
                }
                // This is the three-argument form with the request and both callbacks.
                if(__gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.GetStoreItemsRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetStoreItemsResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.GetStoreItemsRequest request = (PlayFab.ClientModels.GetStoreItemsRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetStoreItemsRequest));
                    System.Action<PlayFab.ClientModels.GetStoreItemsResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetStoreItemsResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.GetStoreItems( request, resultCallback, errorCallback );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                // The exception message goes to Lua as an error, and this method does not return
                // normally past this point.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // This error is raised when the arguments fit none of the three forms.
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.GetStoreItems!");
        }
        
        /// <summary>
        /// This entry point does the same for GetTime, with GetTimeRequest and an
        /// Action&lt;GetTimeResult&gt; success callback.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetTime_xlua_st_(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The argument count decides which of the three branches is considered. Counts of 0,
            // 1, 2, or 6 and above match none of them.
            int __gen_param_count = LuaAPI.lua_gettop(L);
            
            try {
                // Slot 1 must accept a GetTimeRequest. A table built for another request type
                // fails this check, and the call is rejected rather than converted.
                if(__gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.GetTimeRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetTimeResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.GetTimeRequest request = (PlayFab.ClientModels.GetTimeRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetTimeRequest));
                    // This result delegate is typed to GetTimeResult.
                    System.Action<PlayFab.ClientModels.GetTimeResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetTimeResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object customData = translator.GetObject(L, 4, typeof(System.Object));
                    System.Collections.Generic.Dictionary<string, string> extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    // The full form forwards every value Lua provided.
                    PlayFab.PlayFabClientAPI.GetTime( request, resultCallback, errorCallback, customData, extraHeaders );
                    
                    
                    
                    return 0;
                }
                // The four-argument form omits headers.
                if(__gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.GetTimeRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetTimeResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)) 
                {
                    PlayFab.ClientModels.GetTimeRequest request = (PlayFab.ClientModels.GetTimeRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetTimeRequest));
                    System.Action<PlayFab.ClientModels.GetTimeResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetTimeResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object customData = translator.GetObject(L, 4, typeof(System.Object));
                    
                    PlayFab.PlayFabClientAPI.GetTime( request, resultCallback, errorCallback, customData );
                    
                    
                    
                    return 0;
                }
                // The three-argument form passes only the request and callbacks.
                if(__gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.GetTimeRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetTimeResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.GetTimeRequest request = (PlayFab.ClientModels.GetTimeRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetTimeRequest));
                    System.Action<PlayFab.ClientModels.GetTimeResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetTimeResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.GetTime( request, resultCallback, errorCallback );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                // A C# exception becomes a Lua error prefixed with "c# exception:".
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // The invalid-arguments error names PlayFab.PlayFabClientAPI.GetTime.
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.GetTime!");
        }
        
        /// <summary>
        /// This entry point does the same for GetTitleData, with GetTitleDataRequest and an
        /// Action&lt;GetTitleDataResult&gt; success callback.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetTitleData_xlua_st_(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // This is the argument count Lua passed. Since the call is static, there is no self
            // slot to subtract.
            int __gen_param_count = LuaAPI.lua_gettop(L);
            
            try {
                // The five-argument form requires slot 5 to be assignable to Dictionary<string,
                // string>.
                if(__gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.GetTitleDataRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetTitleDataResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.GetTitleDataRequest request = (PlayFab.ClientModels.GetTitleDataRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetTitleDataRequest));
                    // The success callback is converted to Action<GetTitleDataResult>.
                    System.Action<PlayFab.ClientModels.GetTitleDataResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetTitleDataResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object customData = translator.GetObject(L, 4, typeof(System.Object));
                    System.Collections.Generic.Dictionary<string, string> extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    // Everything read from the stack, including custom data and headers, goes to
                    // GetTitleData.
                    PlayFab.PlayFabClientAPI.GetTitleData( request, resultCallback, errorCallback, customData, extraHeaders );
                    
                    
                    
                    return 0;
                }
                // The four-argument form keeps custom data but drops headers.
                if(__gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.GetTitleDataRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetTitleDataResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)) 
                {
                    PlayFab.ClientModels.GetTitleDataRequest request = (PlayFab.ClientModels.GetTitleDataRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetTitleDataRequest));
                    System.Action<PlayFab.ClientModels.GetTitleDataResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetTitleDataResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object customData = translator.GetObject(L, 4, typeof(System.Object));
                    
                    PlayFab.PlayFabClientAPI.GetTitleData( request, resultCallback, errorCallback, customData );
                    
                    
                    
                    return 0;
                }
                // The three-argument form is the last one tried before the invalid-arguments
                // error.
                if(__gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.GetTitleDataRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetTitleDataResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.GetTitleDataRequest request = (PlayFab.ClientModels.GetTitleDataRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetTitleDataRequest));
                    System.Action<PlayFab.ClientModels.GetTitleDataResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetTitleDataResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.GetTitleData( request, resultCallback, errorCallback );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                // The error text joins the prefix with the exception's string form.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // This is reached only if none of the three GetTitleData forms matched.
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.GetTitleData!");
        }
        
        /// <summary>
        /// This entry point does the same for GetTitleNews, with GetTitleNewsRequest and an
        /// Action&lt;GetTitleNewsResult&gt; success callback.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetTitleNews_xlua_st_(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // For example, five arguments make this 5, and the first branch is checked slot by
            // slot.
            int __gen_param_count = LuaAPI.lua_gettop(L);
            
            try {
                // All five slots must pass, or the branch is skipped; the next branches then also
                // fail on count, leading to the invalid-arguments error.
                if(__gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.GetTitleNewsRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetTitleNewsResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.GetTitleNewsRequest request = (PlayFab.ClientModels.GetTitleNewsRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetTitleNewsRequest));
                    // Slot 2 becomes an Action<GetTitleNewsResult>.
                    System.Action<PlayFab.ClientModels.GetTitleNewsResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetTitleNewsResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object customData = translator.GetObject(L, 4, typeof(System.Object));
                    System.Collections.Generic.Dictionary<string, string> extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    // PlayFab receives the request, both callbacks, custom data and headers.
                    PlayFab.PlayFabClientAPI.GetTitleNews( request, resultCallback, errorCallback, customData, extraHeaders );
                    
                    
                    
                    return 0;
                }
                // The four-argument GetTitleNews form has no headers.
                if(__gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.GetTitleNewsRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetTitleNewsResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)) 
                {
                    PlayFab.ClientModels.GetTitleNewsRequest request = (PlayFab.ClientModels.GetTitleNewsRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetTitleNewsRequest));
                    System.Action<PlayFab.ClientModels.GetTitleNewsResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetTitleNewsResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object customData = translator.GetObject(L, 4, typeof(System.Object));
                    
                    PlayFab.PlayFabClientAPI.GetTitleNews( request, resultCallback, errorCallback, customData );
                    
                    
                    
                    return 0;
                }
                // The three-argument GetTitleNews form has only the request and callbacks.
                if(__gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.GetTitleNewsRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetTitleNewsResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.GetTitleNewsRequest request = (PlayFab.ClientModels.GetTitleNewsRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetTitleNewsRequest));
                    System.Action<PlayFab.ClientModels.GetTitleNewsResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetTitleNewsResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.GetTitleNews( request, resultCallback, errorCallback );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                // Exceptions thrown by conversion or by the PlayFab call are reported to Lua here.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // This error is raised when no GetTitleNews overload fits the passed arguments.
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.GetTitleNews!");
        }
        
        /// <summary>
        /// This entry point does the same for GetTitlePublicKey, with GetTitlePublicKeyRequest and
        /// an Action&lt;GetTitlePublicKeyResult&gt; success callback.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetTitlePublicKey_xlua_st_(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The count selects among the five-, four- and three-argument forms below.
            int __gen_param_count = LuaAPI.lua_gettop(L);
            
            try {
                // The five-argument check also verifies that slot 5 holds a string-to-string
                // dictionary.
                if(__gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.GetTitlePublicKeyRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetTitlePublicKeyResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
                {
                    PlayFab.ClientModels.GetTitlePublicKeyRequest request = (PlayFab.ClientModels.GetTitlePublicKeyRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetTitlePublicKeyRequest));
                    // The success delegate is built for GetTitlePublicKeyResult.
                    System.Action<PlayFab.ClientModels.GetTitlePublicKeyResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetTitlePublicKeyResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object customData = translator.GetObject(L, 4, typeof(System.Object));
                    System.Collections.Generic.Dictionary<string, string> extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
                    // The full form forwards every value to GetTitlePublicKey.
                    PlayFab.PlayFabClientAPI.GetTitlePublicKey( request, resultCallback, errorCallback, customData, extraHeaders );
                    
                    
                    
                    return 0;
                }
                // The four-argument form drops headers.
                if(__gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.GetTitlePublicKeyRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetTitlePublicKeyResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)) 
                {
                    PlayFab.ClientModels.GetTitlePublicKeyRequest request = (PlayFab.ClientModels.GetTitlePublicKeyRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetTitlePublicKeyRequest));
                    System.Action<PlayFab.ClientModels.GetTitlePublicKeyResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetTitlePublicKeyResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object customData = translator.GetObject(L, 4, typeof(System.Object));
                    
                    PlayFab.PlayFabClientAPI.GetTitlePublicKey( request, resultCallback, errorCallback, customData );
                    
                    
                    
                    return 0;
                }
                // The three-argument form passes the request and both callbacks.
                if(__gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.GetTitlePublicKeyRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetTitlePublicKeyResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
                {
                    PlayFab.ClientModels.GetTitlePublicKeyRequest request = (PlayFab.ClientModels.GetTitlePublicKeyRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetTitlePublicKeyRequest));
                    System.Action<PlayFab.ClientModels.GetTitlePublicKeyResult> resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetTitlePublicKeyResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
                    PlayFab.PlayFabClientAPI.GetTitlePublicKey( request, resultCallback, errorCallback );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                // A managed exception is surfaced as a Lua error with the "c# exception:" prefix.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // This final error covers any argument list that matched none of the GetTitlePublicKey
            // forms.
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.GetTitlePublicKey!");
        }
        
    }
}
