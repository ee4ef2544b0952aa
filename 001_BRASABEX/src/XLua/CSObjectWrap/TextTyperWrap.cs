/*
 * Exposes TextTyper to Lua through xLua: __Register fills an instance metatable with four methods
 * and two getters, and builds a class table whose call creates a new TextTyper. Each callback
 * looks up the ObjectTranslator for the Lua state and reads the target object from stack slot 1.
 * It then checks the argument count and Lua types to pick an overload, calls the C# member, and
 * returns how many values it pushed. Trailing arguments that scripts leave out are filled with
 * false and -1f. A C# exception becomes a Lua error carrying the exception text, and so does an
 * argument list that matches no case.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
namespace XLua.CSObjectWrap
{
    public class TextTyperWrap
    {
        public TextTyperWrap()
        {
		}
		
		
		public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// The trailing counts are 0 metamethods, 4 methods, 2 getters and 0 setters, matching
			// the registrations that follow; changing the registered members means updating these
			// numbers too.
			Utils.BeginObjectRegister(typeof(TextTyper), L, translator, 0, 4, 2, 0);
			
			
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "TypeText", _m_TypeText);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "TypeTextWithPre", _m_TypeTextWithPre);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Skip", _m_Skip);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsSkippable", _m_IsSkippable);
			// Only getters are registered for the two events, so scripts can read the event
			// objects but no setter is provided for them here.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "PrintCompleted", _g_get_PrintCompleted);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "CharacterPrinted", _g_get_CharacterPrinted);
			
			Utils.EndObjectRegister(typeof(TextTyper), L, translator, null, null,
			    null, null, null);

		    // __CreateInstance becomes the call handler of the class table; the single class field
		    // is UnderlyingSystemType, registered below.
		    Utils.BeginClassRegister(typeof(TextTyper), L, __CreateInstance, 1, 0, 0);
			
			
            
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(TextTyper));
			
			
			Utils.EndClassRegister(typeof(TextTyper), L, translator);
        }
		
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			try {
				// Calling TextTyper() from Lua leaves only the class table on the stack, so a top
				// of 1 means no constructor arguments; any extra argument falls through to the
				// invalid-arguments error.
				if(LuaAPI.lua_gettop(L) == 1)
				{
					
					TextTyper gen_ret = new TextTyper();
					translator.Push(L, gen_ret);
                    
					return 1;
				}
				
			} catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return LuaAPI.luaL_error(L, "invalid arguments to TextTyper constructor!");
            
        }
        
		
        
		
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_TypeText(RealStatePtr L)
        {
            
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Slot 1 is the receiver, which is what colon-call syntax such as typer:TypeText(...)
            // supplies.
            TextTyper gen_to_be_invoked = (TextTyper)translator.FastGetCSObj(L, 1);
            
            
            
			
			// The count includes the receiver, so 4 means three script arguments.
			int gen_param_count = LuaAPI.lua_gettop(L);
            
            try {
                // Overloads are tried longest first, and text may be nil or a string. For example,
                // typer:TypeText("Hi", true, 0.05) gives a top of 4 and takes this branch with a
                // delay of 0.05f.
                if(gen_param_count == 4&& (LuaAPI.lua_isnil(L, 2) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 2))&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 3)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 4))
                {
                    string _text = LuaAPI.lua_tostring(L, 2);
                    bool _skippable = LuaAPI.lua_toboolean(L, 3);
                    // Lua numbers arrive as double and are narrowed to float here.
                    float _delayBetweenChar = (float)LuaAPI.lua_tonumber(L, 4);
                    
                        gen_to_be_invoked.TypeText( _text, _skippable, _delayBetweenChar );
                    
                    
                    
                    return 0;
                }
                // A call such as typer:TypeText("Hi", true) omits the delay, and -1f is passed in
                // its place.
                if(gen_param_count == 3&& (LuaAPI.lua_isnil(L, 2) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 2))&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 3))
                {
                    string _text = LuaAPI.lua_tostring(L, 2);
                    bool _skippable = LuaAPI.lua_toboolean(L, 3);
                    
                        gen_to_be_invoked.TypeText( _text, _skippable, -1f );
                    
                    
                    
                    return 0;
                }
                // With only text given, skippable defaults to false and the delay to -1f, the same
                // defaults as the branch above.
                if(gen_param_count == 2&& (LuaAPI.lua_isnil(L, 2) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 2)))
                {
                    string _text = LuaAPI.lua_tostring(L, 2);
                    
                        gen_to_be_invoked.TypeText( _text, false, -1f );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            // Reached when no branch matched, for example when a number is passed as skippable, or
            // when text is a number, because lua_type reports a number and not a string.
            return LuaAPI.luaL_error(L, "invalid arguments to TextTyper.TypeText!");
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_TypeTextWithPre(RealStatePtr L)
        {
            
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            TextTyper gen_to_be_invoked = (TextTyper)translator.FastGetCSObj(L, 1);
            
            
            
			
			int gen_param_count = LuaAPI.lua_gettop(L);
            
            try {
                // Five slots are the receiver, text, pretext, skippable and delay, in that order;
                // both strings may be nil.
                if(gen_param_count == 5&& (LuaAPI.lua_isnil(L, 2) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 2))&& (LuaAPI.lua_isnil(L, 3) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 3))&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 4)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 5))
                {
                    string _text = LuaAPI.lua_tostring(L, 2);
                    string _pretext = LuaAPI.lua_tostring(L, 3);
                    bool _skippable = LuaAPI.lua_toboolean(L, 4);
                    float _delayBetweenChar = (float)LuaAPI.lua_tonumber(L, 5);
                    
                        gen_to_be_invoked.TypeTextWithPre( _text, _pretext, _skippable, _delayBetweenChar );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 4&& (LuaAPI.lua_isnil(L, 2) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 2))&& (LuaAPI.lua_isnil(L, 3) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 3))&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 4))
                {
                    string _text = LuaAPI.lua_tostring(L, 2);
                    string _pretext = LuaAPI.lua_tostring(L, 3);
                    bool _skippable = LuaAPI.lua_toboolean(L, 4);
                    
                        // The delay is omitted, so -1f is passed as in the three-argument TypeText
                        // branch.
                        gen_to_be_invoked.TypeTextWithPre( _text, _pretext, _skippable, -1f );
                    
                    
                    
                    return 0;
                }
                // Only the two strings are given, so skippable becomes false and the delay -1f.
                if(gen_param_count == 3&& (LuaAPI.lua_isnil(L, 2) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 2))&& (LuaAPI.lua_isnil(L, 3) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 3)))
                {
                    string _text = LuaAPI.lua_tostring(L, 2);
                    string _pretext = LuaAPI.lua_tostring(L, 3);
                    
                        gen_to_be_invoked.TypeTextWithPre( _text, _pretext, false, -1f );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            // Same fallback as TypeText: a wrong count or a wrong type in any checked slot ends
            // here.
            return LuaAPI.luaL_error(L, "invalid arguments to TextTyper.TypeTextWithPre!");
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Skip(RealStatePtr L)
        {
		    try {
            
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            TextTyper gen_to_be_invoked = (TextTyper)translator.FastGetCSObj(L, 1);
            
            
                
                    // The argument count is never checked, so any extra Lua arguments after the
                    // receiver are ignored.
                    gen_to_be_invoked.Skip(  );
                    
                    
                    return 0;
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_IsSkippable(RealStatePtr L)
        {
		    try {
            
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            TextTyper gen_to_be_invoked = (TextTyper)translator.FastGetCSObj(L, 1);
            
            
                
                    bool gen_ret = gen_to_be_invoked.IsSkippable(  );
                    // The result goes back as a Lua boolean, and the return value of 1 tells Lua
                    // one value was pushed.
                    LuaAPI.lua_pushboolean(L, gen_ret);
                        
                    
                    
                    
                    return 1;
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_PrintCompleted(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                TextTyper gen_to_be_invoked = (TextTyper)translator.FastGetCSObj(L, 1);
                // Pushes whatever object the PrintCompleted property returns, converted by the
                // translator, so scripts work with that C# object through its own wrapper.
                translator.Push(L, gen_to_be_invoked.PrintCompleted);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // One value, the pushed event object, is returned to Lua; on an exception the error
            // path returns instead.
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_CharacterPrinted(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                TextTyper gen_to_be_invoked = (TextTyper)translator.FastGetCSObj(L, 1);
                // Works like the PrintCompleted getter, but reads the CharacterPrinted property
                // instead.
                translator.Push(L, gen_to_be_invoked.CharacterPrinted);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Like the getter above, exactly one value is left for the caller.
            return 1;
        }
        
		
		
		
		
    }
}
