/// <summary>
/// Builds a JScript global scope on a new engine and shows AlertScope's alert.
/// </summary>
public class Program
{
    [System.STAThread]
    public static void Main()
    {
        new AlertScope(new Microsoft.JScript.GlobalScope(null, new Microsoft.JScript.Vsa.VsaEngine())).ShowAlert();
    }
}
