/*
 * Exposes seven static PlayFab client API calls to Lua by turning a Lua call's stack arguments
 * into C# values and forwarding them to the matching PlayFab.PlayFabClientAPI overload. Each
 * wrapper follows one path: find the ObjectTranslator bound to the Lua state, count the arguments,
 * and test the five-, four- and three-argument shapes. The first shape whose count and slot types
 * all match gets its request, result callback, error callback and, where present, custom data and
 * extra headers converted and passed on. No value is pushed back onto the Lua stack, so API
 * results reach Lua only through the callbacks it supplied. Argument counts or types that fit no
 * shape, and C# exceptions thrown during the call, come back to Lua as Lua errors.
 */
using System;
using XLua;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public partial class PlayFabPlayFabClientAPIWrap 
    {
		
		
		/// <summary>
		/// The attribute marks the method as a native-callable lua_CSFunction, which ahead-of-time
		/// platforms need before a static C# method can be handed to the native Lua library as a
		/// callback.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetAllUsersCharacters_xlua_st_(RealStatePtr L)
        {
            // Conversions depend on the translator bound to this particular Lua state, so it is
            // looked up from L on every call rather than cached in a field.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Lua places a call's arguments at stack indices 1 through n, so the stack top equals
            // the number of arguments the Lua caller passed, counting explicit nils.
            int gen_param_count = LuaAPI.lua_gettop(L);
            
            // Both the type tests and the API call sit inside the try, so a throw from either one
            // is reported through luaL_error and never escapes into native code.
            try {
			
				// A branch matches only when the count is exactly five and every slot passes
				// Assignable. Because && short-circuits, the slot tests stop at the first failing
				// slot and are skipped entirely when the count differs.
				if(gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.ListUsersCharactersRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.ListUsersCharactersResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
				{
                    // GetObject takes the target type and returns object, so the explicit cast is
                    // required. The Assignable check above is what makes this cast expected to
                    // succeed.
                    PlayFab.ClientModels.ListUsersCharactersRequest _request = (PlayFab.ClientModels.ListUsersCharactersRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.ListUsersCharactersRequest));
                    // GetDelegate wraps the Lua value at slot 2 as a C# Action, so PlayFab can
                    // call back into Lua with the typed result object.
                    System.Action<PlayFab.ClientModels.ListUsersCharactersResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.ListUsersCharactersResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    // Custom data is read as plain System.Object and handed to PlayFab unchanged,
                    // so any Lua value the translator can convert is accepted in this slot.
                    System.Object _customData = translator.GetObject(L, 4, typeof(System.Object));
                    // Slot 5 must convert to a string-to-string Dictionary. A Lua value that fails
                    // the Assignable check here rejects the whole five-argument shape.
                    System.Collections.Generic.Dictionary<string, string> _extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
					// The PlayFab method is called with all five values. Its outcome reaches Lua
					// through _resultCallback or _errorCallback, not through this method's return
					// value.
					PlayFab.PlayFabClientAPI.GetAllUsersCharacters( _request, _resultCallback, _errorCallback, _customData, _extraHeaders );
					
					
                    // Returning 0 tells Lua that the call produced no results, so a Lua expression
                    // reading its value gets nothing back.
                    return 0;
                }
				// Four arguments select the overload without extra headers. With exactly four
				// values the five-argument branch above has already failed on its count test.
				if(gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.ListUsersCharactersRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.ListUsersCharactersResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)) 
				{
                    PlayFab.ClientModels.ListUsersCharactersRequest _request = (PlayFab.ClientModels.ListUsersCharactersRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.ListUsersCharactersRequest));
                    System.Action<PlayFab.ClientModels.ListUsersCharactersResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.ListUsersCharactersResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object _customData = translator.GetObject(L, 4, typeof(System.Object));
                    
					// This overload gets the same request, callbacks and custom data as the
					// five-argument one, only without headers.
					PlayFab.PlayFabClientAPI.GetAllUsersCharacters( _request, _resultCallback, _errorCallback, _customData );
					
					
                    return 0;
                }
				// Three arguments are the fewest accepted. A Lua call with only a request and one
				// callback has a count of 2, matches no branch, and reaches the invalid-arguments
				// error below.
				if(gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.ListUsersCharactersRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.ListUsersCharactersResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
				{
                    PlayFab.ClientModels.ListUsersCharactersRequest _request = (PlayFab.ClientModels.ListUsersCharactersRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.ListUsersCharactersRequest));
                    System.Action<PlayFab.ClientModels.ListUsersCharactersResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.ListUsersCharactersResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
					PlayFab.PlayFabClientAPI.GetAllUsersCharacters( _request, _resultCallback, _errorCallback );
					
					
                    return 0;
                }
            } catch(System.Exception gen_e) {
                // Concatenating the exception calls its ToString, so the Lua error text carries
                // the exception type, message and stack trace after the prefix.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached only when no branch matched. For example, six arguments, or five where slot
            // 5 is not a dictionary, both end here: the code never retries a shorter overload by
            // dropping extra values.
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.GetAllUsersCharacters!");
            
        }
        
		
		/// <summary>
		/// Catalog items use the same dispatch, with GetCatalogItemsRequest in slot 1 and an Action
		/// of GetCatalogItemsResult in slot 2.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetCatalogItems_xlua_st_(RealStatePtr L)
        {
            // Each wrapper fetches its own translator, so calls made from different Lua states
            // stay separate.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            int gen_param_count = LuaAPI.lua_gettop(L);
            
            try {
			
				// Example: a Lua call with five arguments whose first value is not a
				// GetCatalogItemsRequest fails here on slot 1. The count of 5 rules out the other
				// branches, so the result is the invalid-arguments error rather than a C#
				// exception.
				if(gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.GetCatalogItemsRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetCatalogItemsResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
				{
                    PlayFab.ClientModels.GetCatalogItemsRequest _request = (PlayFab.ClientModels.GetCatalogItemsRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetCatalogItemsRequest));
                    System.Action<PlayFab.ClientModels.GetCatalogItemsResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetCatalogItemsResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object _customData = translator.GetObject(L, 4, typeof(System.Object));
                    System.Collections.Generic.Dictionary<string, string> _extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
					// Every converted value is passed positionally, in the order the Lua caller
					// placed them on the stack.
					PlayFab.PlayFabClientAPI.GetCatalogItems( _request, _resultCallback, _errorCallback, _customData, _extraHeaders );
					
					
                    return 0;
                }
				// Only one branch can ever match a given call, because each one demands an exact
				// and different argument count. The order of the tests therefore does not change
				// which overload runs.
				if(gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.GetCatalogItemsRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetCatalogItemsResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)) 
				{
                    PlayFab.ClientModels.GetCatalogItemsRequest _request = (PlayFab.ClientModels.GetCatalogItemsRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetCatalogItemsRequest));
                    System.Action<PlayFab.ClientModels.GetCatalogItemsResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetCatalogItemsResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object _customData = translator.GetObject(L, 4, typeof(System.Object));
                    
					// Custom data is forwarded as given, and extra headers are omitted.
					PlayFab.PlayFabClientAPI.GetCatalogItems( _request, _resultCallback, _errorCallback, _customData );
					
					
                    return 0;
                }
				// The three-argument shape always includes both callbacks, so even the shortest
				// accepted Lua call must pass a request, a result handler and an error handler.
				if(gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.GetCatalogItemsRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetCatalogItemsResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
				{
                    PlayFab.ClientModels.GetCatalogItemsRequest _request = (PlayFab.ClientModels.GetCatalogItemsRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetCatalogItemsRequest));
                    System.Action<PlayFab.ClientModels.GetCatalogItemsResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetCatalogItemsResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
					// Nothing is read from stack slots above 3 in this branch.
					PlayFab.PlayFabClientAPI.GetCatalogItems( _request, _resultCallback, _errorCallback );
					
					
                    // No result is pushed, so the Lua stack holds only the caller's three
                    // arguments when control returns.
                    return 0;
                }
            } catch(System.Exception gen_e) {
                // Any exception thrown by argument conversion or by the PlayFab call while this
                // method runs is turned into a Lua error with the "c# exception:" prefix.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // The error text names GetCatalogItems, so a Lua traceback shows which wrapper
            // rejected its arguments.
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.GetCatalogItems!");
            
        }
        
		
		/// <summary>
		/// Character data requests use the same dispatch, with GetCharacterDataRequest in slot 1
		/// and a GetCharacterDataResult handler in slot 2.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetCharacterData_xlua_st_(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            int gen_param_count = LuaAPI.lua_gettop(L);
            
            try {
			
				// Example: four arguments fail the count test here and match the next branch. Five
				// arguments are tested here slot by slot, checking request, result handler, error
				// handler, custom data and headers in that order.
				if(gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.GetCharacterDataRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetCharacterDataResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
				{
                    PlayFab.ClientModels.GetCharacterDataRequest _request = (PlayFab.ClientModels.GetCharacterDataRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetCharacterDataRequest));
                    // The result callback's parameter type must be exactly GetCharacterDataResult,
                    // which is also the type GetCharacterReadOnlyData uses.
                    System.Action<PlayFab.ClientModels.GetCharacterDataResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetCharacterDataResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object _customData = translator.GetObject(L, 4, typeof(System.Object));
                    System.Collections.Generic.Dictionary<string, string> _extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
					// The call passes all five converted values. Errors reported through the
					// PlayFab error callback do not pass through the catch below, only exceptions
					// thrown during this call.
					PlayFab.PlayFabClientAPI.GetCharacterData( _request, _resultCallback, _errorCallback, _customData, _extraHeaders );
					
					
                    return 0;
                }
				// Four-argument shape: request, result handler, error handler and custom data,
				// with no headers.
				if(gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.GetCharacterDataRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetCharacterDataResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)) 
				{
                    PlayFab.ClientModels.GetCharacterDataRequest _request = (PlayFab.ClientModels.GetCharacterDataRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetCharacterDataRequest));
                    System.Action<PlayFab.ClientModels.GetCharacterDataResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetCharacterDataResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object _customData = translator.GetObject(L, 4, typeof(System.Object));
                    
					PlayFab.PlayFabClientAPI.GetCharacterData( _request, _resultCallback, _errorCallback, _customData );
					
					
                    return 0;
                }
				// Three-argument shape, the fallback for a Lua call that passes neither custom
				// data nor headers.
				if(gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.GetCharacterDataRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetCharacterDataResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
				{
                    PlayFab.ClientModels.GetCharacterDataRequest _request = (PlayFab.ClientModels.GetCharacterDataRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetCharacterDataRequest));
                    System.Action<PlayFab.ClientModels.GetCharacterDataResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetCharacterDataResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
					PlayFab.PlayFabClientAPI.GetCharacterData( _request, _resultCallback, _errorCallback );
					
					
                    return 0;
                }
            } catch(System.Exception gen_e) {
                // A thrown exception returns control to Lua as an error instead of letting the
                // exception cross the native boundary.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached when the argument count is not 3, 4 or 5, or when a slot fails its type
            // check in the branch matching that count.
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.GetCharacterData!");
            
        }
        
		
		/// <summary>
		/// Character inventory uses the same dispatch over GetCharacterInventoryRequest and
		/// GetCharacterInventoryResult.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetCharacterInventory_xlua_st_(RealStatePtr L)
        {
            // The translator owns the mapping between Lua values and C# objects for this state,
            // and every GetObject and GetDelegate call below goes through it.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            int gen_param_count = LuaAPI.lua_gettop(L);
            
            try {
			
				// All five slot checks must pass before any value is converted, so a failing check
				// leaves no partial conversion behind.
				if(gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.GetCharacterInventoryRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetCharacterInventoryResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
				{
                    PlayFab.ClientModels.GetCharacterInventoryRequest _request = (PlayFab.ClientModels.GetCharacterInventoryRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetCharacterInventoryRequest));
                    System.Action<PlayFab.ClientModels.GetCharacterInventoryResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetCharacterInventoryResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object _customData = translator.GetObject(L, 4, typeof(System.Object));
                    System.Collections.Generic.Dictionary<string, string> _extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
					// The PlayFab inventory call gets the request plus both handlers, custom data
					// and extra headers.
					PlayFab.PlayFabClientAPI.GetCharacterInventory( _request, _resultCallback, _errorCallback, _customData, _extraHeaders );
					
					
                    return 0;
                }
				// Same shape as the five-argument branch with the headers slot dropped.
				if(gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.GetCharacterInventoryRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetCharacterInventoryResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)) 
				{
                    PlayFab.ClientModels.GetCharacterInventoryRequest _request = (PlayFab.ClientModels.GetCharacterInventoryRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetCharacterInventoryRequest));
                    System.Action<PlayFab.ClientModels.GetCharacterInventoryResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetCharacterInventoryResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object _customData = translator.GetObject(L, 4, typeof(System.Object));
                    
					// The four-argument overload is called here, so PlayFab's handling of a call
					// without extra headers applies.
					PlayFab.PlayFabClientAPI.GetCharacterInventory( _request, _resultCallback, _errorCallback, _customData );
					
					
                    return 0;
                }
				// With three arguments, slots 4 and 5 are never read.
				if(gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.GetCharacterInventoryRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetCharacterInventoryResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
				{
                    PlayFab.ClientModels.GetCharacterInventoryRequest _request = (PlayFab.ClientModels.GetCharacterInventoryRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetCharacterInventoryRequest));
                    System.Action<PlayFab.ClientModels.GetCharacterInventoryResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetCharacterInventoryResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
					PlayFab.PlayFabClientAPI.GetCharacterInventory( _request, _resultCallback, _errorCallback );
					
					
                    return 0;
                }
            } catch(System.Exception gen_e) {
                // The exception message is embedded in the Lua error string, which Lua code can
                // catch with pcall.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // An argument shape that no branch accepts produces this message naming
            // GetCharacterInventory.
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.GetCharacterInventory!");
            
        }
        
		
		/// <summary>
		/// Character leaderboard requests use the same dispatch, with
		/// GetCharacterLeaderboardRequest and GetCharacterLeaderboardResult as the slot 1 and slot
		/// 2 types.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetCharacterLeaderboard_xlua_st_(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            int gen_param_count = LuaAPI.lua_gettop(L);
            
            try {
			
				// Example: a Lua call passing a request, two handler functions, a table of custom
				// data and a headers dictionary reaches this branch with a count of 5.
				if(gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.GetCharacterLeaderboardRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetCharacterLeaderboardResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
				{
                    PlayFab.ClientModels.GetCharacterLeaderboardRequest _request = (PlayFab.ClientModels.GetCharacterLeaderboardRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetCharacterLeaderboardRequest));
                    // The Lua function in slot 2 becomes the Action that receives the leaderboard
                    // result.
                    System.Action<PlayFab.ClientModels.GetCharacterLeaderboardResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetCharacterLeaderboardResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object _customData = translator.GetObject(L, 4, typeof(System.Object));
                    System.Collections.Generic.Dictionary<string, string> _extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
					// The call is made with all five converted values.
					PlayFab.PlayFabClientAPI.GetCharacterLeaderboard( _request, _resultCallback, _errorCallback, _customData, _extraHeaders );
					
					
                    return 0;
                }
				// Four arguments: the headers slot is absent, so only slots 1 to 4 are
				// type-checked.
				if(gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.GetCharacterLeaderboardRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetCharacterLeaderboardResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)) 
				{
                    PlayFab.ClientModels.GetCharacterLeaderboardRequest _request = (PlayFab.ClientModels.GetCharacterLeaderboardRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetCharacterLeaderboardRequest));
                    System.Action<PlayFab.ClientModels.GetCharacterLeaderboardResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetCharacterLeaderboardResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object _customData = translator.GetObject(L, 4, typeof(System.Object));
                    
					// The leaderboard overload without headers is called.
					PlayFab.PlayFabClientAPI.GetCharacterLeaderboard( _request, _resultCallback, _errorCallback, _customData );
					
					
                    return 0;
                }
				// Three arguments, the minimal leaderboard call shape.
				if(gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.GetCharacterLeaderboardRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetCharacterLeaderboardResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
				{
                    PlayFab.ClientModels.GetCharacterLeaderboardRequest _request = (PlayFab.ClientModels.GetCharacterLeaderboardRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetCharacterLeaderboardRequest));
                    System.Action<PlayFab.ClientModels.GetCharacterLeaderboardResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetCharacterLeaderboardResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
					PlayFab.PlayFabClientAPI.GetCharacterLeaderboard( _request, _resultCallback, _errorCallback );
					
					
                    return 0;
                }
            } catch(System.Exception gen_e) {
                // Exceptions are reported the same way as in every other wrapper in this class.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // The error names GetCharacterLeaderboard when no branch matched.
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.GetCharacterLeaderboard!");
            
        }
        
		
		/// <summary>
		/// The read-only variant accepts the same Lua arguments as GetCharacterData above. It uses
		/// GetCharacterDataRequest and GetCharacterDataResult too, and only the PlayFab method
		/// being called differs.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetCharacterReadOnlyData_xlua_st_(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            int gen_param_count = LuaAPI.lua_gettop(L);
            
            try {
			
				// The slot types are the GetCharacterData types, so a request object built for
				// GetCharacterData also passes these checks.
				if(gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.GetCharacterDataRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetCharacterDataResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
				{
                    PlayFab.ClientModels.GetCharacterDataRequest _request = (PlayFab.ClientModels.GetCharacterDataRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetCharacterDataRequest));
                    // The result handler must accept GetCharacterDataResult, because the read-only
                    // call reports through the same result type.
                    System.Action<PlayFab.ClientModels.GetCharacterDataResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetCharacterDataResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object _customData = translator.GetObject(L, 4, typeof(System.Object));
                    System.Collections.Generic.Dictionary<string, string> _extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
					// GetCharacterReadOnlyData is called here, not GetCharacterData, even though
					// the argument types are identical.
					PlayFab.PlayFabClientAPI.GetCharacterReadOnlyData( _request, _resultCallback, _errorCallback, _customData, _extraHeaders );
					
					
                    return 0;
                }
				// The four-argument branch has the same slot layout as in the other wrappers.
				if(gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.GetCharacterDataRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetCharacterDataResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)) 
				{
                    PlayFab.ClientModels.GetCharacterDataRequest _request = (PlayFab.ClientModels.GetCharacterDataRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetCharacterDataRequest));
                    System.Action<PlayFab.ClientModels.GetCharacterDataResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetCharacterDataResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object _customData = translator.GetObject(L, 4, typeof(System.Object));
                    
					// The read-only call is forwarded with custom data and without headers.
					PlayFab.PlayFabClientAPI.GetCharacterReadOnlyData( _request, _resultCallback, _errorCallback, _customData );
					
					
                    return 0;
                }
				// Three arguments select the shortest read-only overload.
				if(gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.GetCharacterDataRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetCharacterDataResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
				{
                    PlayFab.ClientModels.GetCharacterDataRequest _request = (PlayFab.ClientModels.GetCharacterDataRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetCharacterDataRequest));
                    System.Action<PlayFab.ClientModels.GetCharacterDataResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetCharacterDataResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
					// Only the request and the two handlers are passed.
					PlayFab.PlayFabClientAPI.GetCharacterReadOnlyData( _request, _resultCallback, _errorCallback );
					
					
                    return 0;
                }
            } catch(System.Exception gen_e) {
                // A thrown exception becomes a Lua error carrying the exception text.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // The message names GetCharacterReadOnlyData, which separates its failures from
            // GetCharacterData's even though they share argument types.
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.GetCharacterReadOnlyData!");
            
        }
        
		
		/// <summary>
		/// Character statistics use the same dispatch over GetCharacterStatisticsRequest and
		/// GetCharacterStatisticsResult.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetCharacterStatistics_xlua_st_(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            int gen_param_count = LuaAPI.lua_gettop(L);
            
            try {
			
				// Example: five arguments where slot 4 holds any convertible value and slot 5
				// holds a string dictionary select this branch, and all five are converted before
				// the call.
				if(gen_param_count == 5&& translator.Assignable<PlayFab.ClientModels.GetCharacterStatisticsRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetCharacterStatisticsResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, string>>(L, 5)) 
				{
                    PlayFab.ClientModels.GetCharacterStatisticsRequest _request = (PlayFab.ClientModels.GetCharacterStatisticsRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetCharacterStatisticsRequest));
                    // The slot 2 handler is typed to GetCharacterStatisticsResult. A Lua value the
                    // translator cannot treat as that delegate fails the Assignable test above.
                    System.Action<PlayFab.ClientModels.GetCharacterStatisticsResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetCharacterStatisticsResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object _customData = translator.GetObject(L, 4, typeof(System.Object));
                    System.Collections.Generic.Dictionary<string, string> _extraHeaders = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, string>));
                    
					// The statistics call with all five converted values. Its result reaches Lua
					// only through the handler in slot 2.
					PlayFab.PlayFabClientAPI.GetCharacterStatistics( _request, _resultCallback, _errorCallback, _customData, _extraHeaders );
					
					
                    return 0;
                }
				// Four arguments: request, both handlers and custom data.
				if(gen_param_count == 4&& translator.Assignable<PlayFab.ClientModels.GetCharacterStatisticsRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetCharacterStatisticsResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)&& translator.Assignable<System.Object>(L, 4)) 
				{
                    PlayFab.ClientModels.GetCharacterStatisticsRequest _request = (PlayFab.ClientModels.GetCharacterStatisticsRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetCharacterStatisticsRequest));
                    System.Action<PlayFab.ClientModels.GetCharacterStatisticsResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetCharacterStatisticsResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    System.Object _customData = translator.GetObject(L, 4, typeof(System.Object));
                    
					// The headerless statistics overload is called here.
					PlayFab.PlayFabClientAPI.GetCharacterStatistics( _request, _resultCallback, _errorCallback, _customData );
					
					
                    return 0;
                }
				// Three arguments, the final shape tested before falling through to the error.
				if(gen_param_count == 3&& translator.Assignable<PlayFab.ClientModels.GetCharacterStatisticsRequest>(L, 1)&& translator.Assignable<System.Action<PlayFab.ClientModels.GetCharacterStatisticsResult>>(L, 2)&& translator.Assignable<System.Action<PlayFab.PlayFabError>>(L, 3)) 
				{
                    PlayFab.ClientModels.GetCharacterStatisticsRequest _request = (PlayFab.ClientModels.GetCharacterStatisticsRequest)translator.GetObject(L, 1, typeof(PlayFab.ClientModels.GetCharacterStatisticsRequest));
                    System.Action<PlayFab.ClientModels.GetCharacterStatisticsResult> _resultCallback = translator.GetDelegate<System.Action<PlayFab.ClientModels.GetCharacterStatisticsResult>>(L, 2);
                    System.Action<PlayFab.PlayFabError> _errorCallback = translator.GetDelegate<System.Action<PlayFab.PlayFabError>>(L, 3);
                    
					// The shortest statistics overload gets the request and both handlers.
					PlayFab.PlayFabClientAPI.GetCharacterStatistics( _request, _resultCallback, _errorCallback );
					
					
                    return 0;
                }
            } catch(System.Exception gen_e) {
                // A C# exception thrown during conversion or during the call becomes a Lua error
                // here.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // The last return is reached only when none of the three argument shapes matched, and
            // it reports the failure against GetCharacterStatistics.
            return LuaAPI.luaL_error(L, "invalid arguments to PlayFab.PlayFabClientAPI.GetCharacterStatistics!");
            
        }
        
    }
}
