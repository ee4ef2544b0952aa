/*
 * Exposes AccelerationRotate to Lua through xLua. __Register installs a constructor, two instance
 * methods, and read and write access to nine fields on the Lua side. Every member callback looks
 * up the ObjectTranslator for the Lua state it receives, takes the C# object from stack slot 1,
 * converts any further stack values to C# types, and returns how many results it left for Lua.
 * Exceptions raised inside the try blocks become Lua errors carrying the exception text.
 */
#pragma warning disable 414, 219
namespace XLua.CSObjectWrap
{
    using LuaAPI = XLua.LuaDLL.Lua;
    using RealStatePtr = System.IntPtr;
    using System;
    using XLua;

    public class AccelerationRotateWrap 
    {
		public static void __Register(RealStatePtr L)
		{
			// The translator is found from L, and every callback below repeats the same lookup.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(AccelerationRotate);
			// The 2, 9 and 9 match the two methods, nine getters and nine setters registered next.
			Utils.BeginObjectRegister(type, L, translator, 0, 2, 9, 9, -1);
			
			// Lua calls these methods with colon syntax, so the object arrives in slot 1 and any
			// arguments follow from slot 2.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "StartApplyAccelerationForLua", _m_StartApplyAccelerationForLua);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ClearData", _m_ClearData);
			
			
			// Getters and setters are registered under the same nine field names, so each field
			// can be both read and written from Lua.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "camTran", _g_get_camTran);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "canvasTran", _g_get_canvasTran);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "horizontalFactor", _g_get_horizontalFactor);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "verticalFactor", _g_get_verticalFactor);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "changeThreshold", _g_get_changeThreshold);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "lerpFactor", _g_get_lerpFactor);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "AvgCount", _g_get_AvgCount);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "xRange", _g_get_xRange);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "yRange", _g_get_yRange);
            
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "camTran", _s_set_camTran);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "canvasTran", _s_set_canvasTran);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "horizontalFactor", _s_set_horizontalFactor);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "verticalFactor", _s_set_verticalFactor);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "changeThreshold", _s_set_changeThreshold);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "lerpFactor", _s_set_lerpFactor);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "AvgCount", _s_set_AvgCount);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "xRange", _s_set_xRange);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "yRange", _s_set_yRange);
            
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // Class-level table: __CreateInstance serves as the constructor, and the single static
		    // entry is UnderlyingSystemType, which gives Lua the C# Type object.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(AccelerationRotate));
			Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                // Calling the class with no arguments leaves one value on the stack. Any other
                // count falls through to the invalid-arguments error below; for example, passing
                // one argument gives a top of 2.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    // Uses the parameterless constructor; there is no overload that takes Lua
                    // arguments.
                    AccelerationRotate gen_ret = new AccelerationRotate();
                    translator.Push(L, gen_ret);
                    // One result, the new object, is left for Lua.
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                // Exception.ToString supplies the type, message and stack trace, so the Lua error
                // shows where the C# side failed.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to AccelerationRotate constructor!");
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_StartApplyAccelerationForLua(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                AccelerationRotate _gen_to_be_invoked = (AccelerationRotate)translator.FastGetCSObj(L, 1);
            
            
            try {
                {
                    // Argument order matters: slot 2 is the canvas and slot 3 is the orientation
                    // camera, each converted to a GameObject.
                    UnityEngine.GameObject _canvas = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                    UnityEngine.GameObject _orientationCamera = (UnityEngine.GameObject)translator.GetObject(L, 3, typeof(UnityEngine.GameObject));
                    
                    _gen_to_be_invoked.StartApplyAccelerationForLua( _canvas, _orientationCamera );
                    
                    
                    
                    // Zero results, because the wrapped method returns nothing.
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ClearData(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                AccelerationRotate _gen_to_be_invoked = (AccelerationRotate)translator.FastGetCSObj(L, 1);
            
            
            try {
                {
                    
                    // ClearData takes no arguments, and extra Lua values on the stack are not
                    // read.
                    _gen_to_be_invoked.ClearData(  );
                    
                    
                    
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_camTran(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                
			    AccelerationRotate gen_to_be_invoked = (AccelerationRotate)translator.FastGetCSObj(L, 1);
                // Getters run when Lua reads a field, with the object in slot 1, and each leaves
                // one value. Reference-type fields use the generic Push, while the numeric and
                // vector fields below use specialised pushers.
                translator.Push(L, gen_to_be_invoked.camTran);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_canvasTran(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                
			    AccelerationRotate gen_to_be_invoked = (AccelerationRotate)translator.FastGetCSObj(L, 1);
                // canvasTran is read the same way as camTran.
                translator.Push(L, gen_to_be_invoked.canvasTran);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_horizontalFactor(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                
			    AccelerationRotate gen_to_be_invoked = (AccelerationRotate)translator.FastGetCSObj(L, 1);
                // The float is widened to a Lua number, so 0.1f reads back in Lua as about
                // 0.100000001 rather than 0.1.
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.horizontalFactor);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_verticalFactor(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                
			    AccelerationRotate gen_to_be_invoked = (AccelerationRotate)translator.FastGetCSObj(L, 1);
                // Same float widening as horizontalFactor.
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.verticalFactor);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_changeThreshold(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                
			    AccelerationRotate gen_to_be_invoked = (AccelerationRotate)translator.FastGetCSObj(L, 1);
                // changeThreshold is a Vector3 pushed with its type-specific pusher; lerpFactor,
                // xRange and yRange below are Vector2.
                translator.PushUnityEngineVector3(L, gen_to_be_invoked.changeThreshold);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_lerpFactor(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                
			    AccelerationRotate gen_to_be_invoked = (AccelerationRotate)translator.FastGetCSObj(L, 1);
                translator.PushUnityEngineVector2(L, gen_to_be_invoked.lerpFactor);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_AvgCount(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                
			    AccelerationRotate gen_to_be_invoked = (AccelerationRotate)translator.FastGetCSObj(L, 1);
                // AvgCount is an int, pushed as a Lua integer.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.AvgCount);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_xRange(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                
			    AccelerationRotate gen_to_be_invoked = (AccelerationRotate)translator.FastGetCSObj(L, 1);
                // xRange and yRange are pushed as Vector2, the same way as lerpFactor.
                translator.PushUnityEngineVector2(L, gen_to_be_invoked.xRange);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_yRange(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                
			    AccelerationRotate gen_to_be_invoked = (AccelerationRotate)translator.FastGetCSObj(L, 1);
                translator.PushUnityEngineVector2(L, gen_to_be_invoked.yRange);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_camTran(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
            try {
                
			    AccelerationRotate gen_to_be_invoked = (AccelerationRotate)translator.FastGetCSObj(L, 1);
				// Setters take the object from slot 1 and the assigned value from slot 2. They
				// return 0 because an assignment gives Lua no result.
				gen_to_be_invoked.camTran = (UnityEngine.Transform)translator.GetObject(L, 2, typeof(UnityEngine.Transform));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_canvasTran(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
            try {
                
			    AccelerationRotate gen_to_be_invoked = (AccelerationRotate)translator.FastGetCSObj(L, 1);
				// canvasTran is converted to Transform the same way as camTran.
				gen_to_be_invoked.canvasTran = (UnityEngine.Transform)translator.GetObject(L, 2, typeof(UnityEngine.Transform));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_horizontalFactor(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
            try {
                
			    AccelerationRotate gen_to_be_invoked = (AccelerationRotate)translator.FastGetCSObj(L, 1);
				// lua_tonumber gives 0 for a value that is neither a number nor a numeric string,
				// so assigning "abc" stores 0 while "1.5" stores 1.5. The double is then narrowed
				// to float.
				gen_to_be_invoked.horizontalFactor = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_verticalFactor(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
            try {
                
			    AccelerationRotate gen_to_be_invoked = (AccelerationRotate)translator.FastGetCSObj(L, 1);
				// Same conversion as horizontalFactor, so non-numeric values store 0.
				gen_to_be_invoked.verticalFactor = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_changeThreshold(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
            try {
                
			    AccelerationRotate gen_to_be_invoked = (AccelerationRotate)translator.FastGetCSObj(L, 1);
				// translator.Get fills a local Vector3, which is then stored in one assignment.
				UnityEngine.Vector3 gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.changeThreshold = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_lerpFactor(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
            try {
                
			    AccelerationRotate gen_to_be_invoked = (AccelerationRotate)translator.FastGetCSObj(L, 1);
				// lerpFactor is read as a Vector2 in the same two-step way.
				UnityEngine.Vector2 gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.lerpFactor = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_AvgCount(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
            try {
                
			    AccelerationRotate gen_to_be_invoked = (AccelerationRotate)translator.FastGetCSObj(L, 1);
				// xlua_tointeger converts slot 2 to an int before it is stored.
				int gen_value = LuaAPI.xlua_tointeger(L, 2);
				gen_to_be_invoked.AvgCount = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_xRange(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			

            try {
                
			    AccelerationRotate gen_to_be_invoked = (AccelerationRotate)translator.FastGetCSObj(L, 1);
                    // xRange and yRange are Vector2 values, read the same way as lerpFactor.
                    UnityEngine.Vector2 gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.xRange = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_yRange(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			

            try {
                
			    AccelerationRotate gen_to_be_invoked = (AccelerationRotate)translator.FastGetCSObj(L, 1);
                    UnityEngine.Vector2 gen_value;translator.Get(L, 2, out gen_value);
				// yRange is the last field. A new field needs a getter and a setter written like
				// these, plus registrations in __Register.
				gen_to_be_invoked.yRange = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
		
		
		
		
    }
}
