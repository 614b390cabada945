/// <summary>
/// Sets up a JScript global scope that registers a script function named say, builds a script
/// object whose alert member wraps a message-box function, and then calls that member to show a
/// Windows Forms dialog. ShowAlert does all the setup and the call. It imports System.Windows.Forms
/// into the engine and keeps the function and the object in static fields shared by every instance.
/// It then invokes alert through late binding with a fixed message and title. ShowMessageBox does
/// the actual display, and say builds a greeting from the current date and a random number.
/// </summary>
[System.Runtime.CompilerServices.CompilerGlobalScope]
public class AlertScope : Microsoft.JScript.GlobalScope
{
    public static Microsoft.JScript.ScriptFunction SayFunction;
    public static object AlertObject;
    /// <summary>
    /// The engine comes from the parent scope, so a null parent throws here.
    /// </summary>
    public AlertScope(Microsoft.JScript.GlobalScope parent) : base (parent, parent.engine)
    {
    }
    public object ShowAlert()
    {
        // The namespace import lets the script text refer to MessageBox and its enums by short
        // name.
        Microsoft.JScript.Import.JScriptImport("System.Windows.Forms", this.engine);
        // Binds the static say method as a parameterless script function, and its local fields map
        // d, n and the return value to slots 0, 1 and 2.
        SayFunction = Microsoft.JScript.FunctionDeclaration.JScriptFunctionDeclaration(typeof(AlertScope).TypeHandle, "say", "say", new System.String[] {}, new Microsoft.JScript.JSLocalField[] {new Microsoft.JScript.JSLocalField("d", typeof(Microsoft.JScript.DateObject).TypeHandle, 0), new Microsoft.JScript.JSLocalField("n", typeof(System.Double).TypeHandle, 1), new Microsoft.JScript.JSLocalField("return value", typeof(System.String).TypeHandle, 2)}, false, false, "function say() {\r\n    var d = new Date();\r\n    var n = Math.random();\r\n    return 'Hello, \\ntoday is ' + d + '\\nand this is random - ' + n;\r\n}", null, this.engine);
        // Wraps ShowMessageBox as an anonymous function whose two untyped parameters, msg and
        // title, map to slots 0 and 1.
        Microsoft.JScript.FunctionObject messageBoxFunction = Microsoft.JScript.FunctionExpression.JScriptFunctionExpression(typeof(AlertScope).TypeHandle, "anonymous 0", "ShowMessageBox", new System.String[] {"msg", "title"}, new Microsoft.JScript.JSLocalField[] {new Microsoft.JScript.JSLocalField("msg", typeof(System.Object).TypeHandle, 0), new Microsoft.JScript.JSLocalField("title", typeof(System.Object).TypeHandle, 1)}, false, false, "function(msg,title){\r\n        MessageBox.Show(\r\n                msg,\r\n                title||\"Alert!\",\r\n                MessageBoxButtons.OK,\r\n                MessageBoxIcon.Exclamation\r\n        )        \r\n    }", this.engine);
        
        // putting the anonymous `messageBoxFunction` into the object literal {alert:messageBoxFunction}

        Microsoft.JScript.LateBinding lb = new Microsoft.JScript.LateBinding("alert");
        Microsoft.JScript.JSObject jso = this.engine.GetOriginalObjectConstructor().ConstructObject();
        // Storing the closure under alert makes it a callable member of the new object.
        jso.SetMemberValue2("alert", new Microsoft.JScript.Closure(messageBoxFunction));

        AlertObject = jso;
        
        
        lb.obj = Microsoft.JScript.Convert.ToObject(AlertObject, this.engine);
        // Late binding looks up alert on the object at call time, and the two arguments fill msg
        // and title; the call's result is discarded.
        lb.Call(new System.Object[] { "This is a message Box", "messageBox title!" }, false, false, this.engine);
        return null; 
    }
    
    /// <summary>
    /// These flags account for the leading this and engine parameters that come before any script
    /// arguments.
    /// </summary>
    [Microsoft.JScript.JSFunction(Microsoft.JScript.JSFunctionAttributeEnum.HasThisObject|Microsoft.JScript.JSFunctionAttributeEnum.HasEngine)]
    public static System.String say(System.Object @this, Microsoft.JScript.Vsa.VsaEngine vsaEngine)
    {
      /* var */ Microsoft.JScript.DateObject d = Microsoft.JScript.GlobalObject.Date.CreateInstance(new System.Object[] {});
      /* var */ System.Double n = Microsoft.JScript.MathObject.random();
      /* return */ System.String return_value = System.String.Concat("Hello, \ntoday is ", Microsoft.JScript.Convert.ToString(d, true), "\nand this is random - ", Microsoft.JScript.Convert.ToString(n));
      return return_value;
    }
    
    [Microsoft.JScript.JSFunction(Microsoft.JScript.JSFunctionAttributeEnum.HasThisObject|Microsoft.JScript.JSFunctionAttributeEnum.HasEngine)]
    public static void ShowMessageBox(System.Object @this, Microsoft.JScript.Vsa.VsaEngine vsaEngine, System.Object msg, System.Object title)
    {
        System.String __msg = Microsoft.JScript.Convert.ToString(msg, true);
        System.Object __title = title;
        // A falsy title such as null, an empty string or 0 becomes "Alert!", whereas "messageBox
        // title!" is kept as it is.
        if(!Microsoft.JScript.Convert.ToBoolean(title, true))
            __title = "Alert!";
        System.Windows.Forms.MessageBox.Show(__msg, Microsoft.JScript.Convert.ToString(__title, true), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
     }
}
