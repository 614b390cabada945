// Stand-in for Microsoft.JScript, the JScript .NET runtime, which Mono lacks: only the members
// that src/ calls.
namespace Microsoft.JScript.Vsa
{
    public class VsaEngine
    {
        public Microsoft.JScript.ObjectConstructor GetOriginalObjectConstructor()
        {
            return new Microsoft.JScript.ObjectConstructor();
        }
    }
}

namespace Microsoft.JScript
{
    public enum JSFunctionAttributeEnum
    {
        HasThisObject = 1,
        HasEngine = 2
    }

    public class JSFunctionAttribute : System.Attribute
    {
        public JSFunctionAttribute(JSFunctionAttributeEnum value)
        {
        }
    }

    public class GlobalScope
    {
        public Vsa.VsaEngine engine;
        public GlobalScope(GlobalScope parent, Vsa.VsaEngine engine)
        {
            this.engine = engine;
        }
    }

    public class JSLocalField
    {
        public JSLocalField(string name, System.RuntimeTypeHandle type, int slot)
        {
        }
    }

    public class ScriptFunction
    {
        internal System.Reflection.MethodInfo method;
        internal Vsa.VsaEngine engine;
        // The compiled body takes the this object and the engine first; a missing argument is null.
        internal object Invoke(object thisObject, object[] arguments)
        {
            object[] values = new object[this.method.GetParameters().Length];
            values[0] = thisObject;
            values[1] = this.engine;
            System.Array.Copy(arguments, 0, values, 2, System.Math.Min(arguments.Length, values.Length - 2));
            return this.method.Invoke(null, values);
        }
    }

    public class FunctionObject : ScriptFunction
    {
        internal FunctionObject(System.RuntimeTypeHandle handle, string methodName, Vsa.VsaEngine engine)
        {
            this.method = System.Type.GetTypeFromHandle(handle).GetMethod(methodName);
            this.engine = engine;
        }
    }

    public class Closure : ScriptFunction
    {
        public Closure(FunctionObject function)
        {
            this.method = function.method;
            this.engine = function.engine;
        }
    }

    public class FunctionDeclaration
    {
        /// <summary>
        /// Only handle, method_name and engine are used; the real declaration also records the
        /// name, parameters, fields and source text.
        /// </summary>
        public static FunctionObject JScriptFunctionDeclaration(System.RuntimeTypeHandle handle, string name, string method_name, string[] formal_parameters, JSLocalField[] fields, bool must_save_stack_locals, bool hasArgumentsObject, string text, object declaringObject, Vsa.VsaEngine engine)
        {
            return new FunctionObject(handle, method_name, engine);
        }
    }

    public class FunctionExpression
    {
        public static FunctionObject JScriptFunctionExpression(System.RuntimeTypeHandle handle, string name, string method_name, string[] formal_parameters, JSLocalField[] fields, bool must_save_stack_locals, bool hasArgumentsObject, string text, Vsa.VsaEngine engine)
        {
            return new FunctionObject(handle, method_name, engine);
        }
    }

    public class Import
    {
        public static void JScriptImport(string name, Vsa.VsaEngine engine)
        {
            // Compiled bodies bind their types themselves, so nothing is left here to resolve.
        }
    }

    public class JSObject
    {
        internal System.Collections.Hashtable members = new System.Collections.Hashtable();
        public void SetMemberValue2(string name, object value)
        {
            this.members[name] = value;
        }
    }

    public class ObjectConstructor
    {
        public JSObject ConstructObject()
        {
            return new JSObject();
        }
    }

    public class LateBinding
    {
        public object obj;
        private string name;
        public LateBinding(string name)
        {
            this.name = name;
        }
        /// <summary>
        /// Construct and brackets are ignored, and obj must be a JSObject holding a ScriptFunction
        /// under name; the real late binding resolves members on any object.
        /// </summary>
        public object Call(object[] arguments, bool construct, bool brackets, Vsa.VsaEngine engine)
        {
            return ((ScriptFunction)((JSObject)this.obj).members[this.name]).Invoke(this.obj, arguments);
        }
    }

    public class DateObject
    {
        private System.DateTime time = System.DateTime.Now;
        public override string ToString()
        {
            return this.time.ToString("ddd MMM d HH:mm:ss 'UTC'zzz yyyy", System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    public class GlobalObject
    {
        public static class Date
        {
            /// <summary>
            /// The arguments are ignored, so this always gives the current time, unlike the real
            /// Date, which builds the date from them.
            /// </summary>
            public static DateObject CreateInstance(object[] arguments)
            {
                return new DateObject();
            }
        }
    }

    public class MathObject
    {
        private static System.Random generator = new System.Random();
        public static double random()
        {
            return generator.NextDouble();
        }
    }

    public class Convert
    {
        public static object ToObject(object value, Vsa.VsaEngine engine)
        {
            return value;
        }
        // JScript's rule: null, "", 0, NaN and false are false.
        public static bool ToBoolean(object value, bool explicitConversion)
        {
            if (value is bool)
                return (bool)value;
            if (value is string)
                return ((string)value).Length != 0;
            // Only double counts as a number here, so a boxed int 0 gives true, where the real
            // conversion gives false.
            if (value is double)
                return (double)value != 0 && !System.Double.IsNaN((double)value);
            return value != null;
        }
        public static string ToString(object value)
        {
            return ToString(value, true);
        }
        public static string ToString(object value, bool explicitOK)
        {
            if (value == null)
                return "undefined";
            if (value is double)
                return ((double)value).ToString("R", System.Globalization.CultureInfo.InvariantCulture);
            return value.ToString();
        }
    }
}
