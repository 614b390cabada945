/// <summary>
/// Checks the alert under xUnit: ShownTitle starts a Windows Forms timer that, every 100 ms, reads
/// the title of the first open form and closes it, so each test gets back the title that was shown.
/// The remaining test checks say's greeting text and that its random part parses into the range 0
/// to just below 1.
/// </summary>
public class Tests
{
    // Runs show with a timer that reads the open message box's title and closes it.
    private static string ShownTitle(System.Action show)
    {
        string title = null;
        using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
        {
            timer.Interval = 100;
            timer.Tick += delegate
            {
                if (System.Windows.Forms.Application.OpenForms.Count > 0)
                {
                    title = System.Windows.Forms.Application.OpenForms[0].Text;
                    System.Windows.Forms.Application.OpenForms[0].Close();
                }
            };
            timer.Start();
            show();
        }
        // The title stays null if no form was open when a tick ran.
        return title;
    }

    [Xunit.Fact]
    public void StartShowsTheAlert()
    {
        Xunit.Assert.Equal("messageBox title!", ShownTitle(Program.Main));
    }

    [Xunit.Fact]
    public void EmptyTitleFallsBackToAlert()
    {
        Xunit.Assert.Equal("Alert!", ShownTitle(delegate { AlertScope.ShowMessageBox(null, null, "msg", ""); }));
    }

    [Xunit.Fact]
    public void SayGreetsWithDateAndRandomNumber()
    {
        System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match(AlertScope.say(null, null), "^Hello, \ntoday is .+\nand this is random - (.+)$");
        Xunit.Assert.True(match.Success);
        double n = double.Parse(match.Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture);
        // 0.9999999999999999 is the largest double below 1, the top of NextDouble's range.
        Xunit.Assert.InRange(n, 0, 0.9999999999999999);
    }
}
