// Stand-in for the Unity engine: Android Java interop. No Java here: calls answer default values unless the host or a test registers an answer.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public delegate void AndroidJavaRunnable();

    public class AndroidJavaObject : IDisposable
    {
        static readonly Dictionary<string, Func<object[], object>> s_answers = new Dictionary<string, Func<object[], object>>();
        readonly Dictionary<string, object> m_fields = new Dictionary<string, object>();
        readonly string m_className;

        /// <summary>
        /// Any class name is accepted here, null included, while Unity throws when the Java class
        /// cannot be found.
        /// </summary>
        public AndroidJavaObject(string className, params object[] args)
        {
            m_className = className ?? "";
            Answer("<init>", args);
        }

        // Registers what a Java member (method, field or "<init>") of a class answers; null removes it.
        public static void RegisterAnswer(string className, string member, Func<object[], object> answer)
        {
            lock (s_answers)
            {
                if (answer == null)
                {
                    s_answers.Remove(className + "#" + member);
                }
                else
                {
                    s_answers[className + "#" + member] = answer;
                }
            }
        }

        public static void ClearAnswers()
        {
            lock (s_answers)
            {
                s_answers.Clear();
            }
        }

        public string ClassName { get { return m_className; } }

        object Answer(string member, object[] args)
        {
            Func<object[], object> f;
            lock (s_answers)
            {
                s_answers.TryGetValue(m_className + "#" + member, out f);
            }
            return f != null ? f(args ?? new object[0]) : null;
        }

        static T Convert<T>(object v)
        {
            if (v == null)
            {
                return default(T);
            }
            if (v is T)
            {
                return (T)v;
            }
            if (typeof(T) == typeof(string))
            {
                return (T)(object)v.ToString();
            }
            return (T)System.Convert.ChangeType(v, typeof(T), System.Globalization.CultureInfo.InvariantCulture);
        }

        public void Call(string methodName, params object[] args) { Answer(methodName, args); }
        public T Call<T>(string methodName, params object[] args) { return Convert<T>(Answer(methodName, args)); }
        public void CallStatic(string methodName, params object[] args) { Answer(methodName, args); }
        public T CallStatic<T>(string methodName, params object[] args) { return Convert<T>(Answer(methodName, args)); }

        public T Get<T>(string fieldName)
        {
            object v;
            return m_fields.TryGetValue(fieldName, out v) ? Convert<T>(v) : Convert<T>(Answer(fieldName, null));
        }

        /// <summary>
        /// The value stays in this C# object, where Get finds it before any registered answer,
        /// while Unity writes the Java field itself.
        /// </summary>
        public void Set<T>(string fieldName, T val)
        {
            m_fields[fieldName] = val;
        }

        public T GetStatic<T>(string fieldName)
        {
            return Convert<T>(Answer(fieldName, null));
        }

        /// <summary>
        /// Nothing is released here; Unity frees the underlying Java reference.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className)
            : base(className)
        {
        }
    }

    public class AndroidJavaProxy
    {
        public readonly AndroidJavaClass javaInterface;

        public AndroidJavaProxy(string javaInterface)
            : this(new AndroidJavaClass(javaInterface))
        {
        }

        public AndroidJavaProxy(AndroidJavaClass javaInterface)
        {
            this.javaInterface = javaInterface;
        }

        // What the Java side does: calls the C# method of that name, public or not.
        public virtual AndroidJavaObject Invoke(string methodName, object[] args)
        {
            args = args ?? new object[0];
            for (Type t = GetType(); t != null && t != typeof(AndroidJavaProxy); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name == methodName && m.GetParameters().Length == args.Length)
                    {
                        return m.Invoke(this, args) as AndroidJavaObject;
                    }
                }
            }
            throw new Exception("No such proxy method: " + javaInterface.ClassName + "." + methodName);
        }
    }
}
