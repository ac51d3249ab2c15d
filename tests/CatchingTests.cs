using System;
using System.Windows.Forms;
using net.norlero;
using stubs;
using Xunit;

public class CatchingTests : Ui
{
    /// <summary>The password holds form-reserved characters, which the request must encode.</summary>
    private readonly RegisterApiStandIn api = new RegisterApiStandIn("reseller", "se&c+ret=");

    /// <summary>Starts catching behind the licence check, through the window's own start.</summary>
    private Form Catch(string domain, int startMinutes, int endMinutes, string url = null)
    {
        Form window = Open(out MainWindow mainWindow);
        main.RegisterDomainUrl = url ?? this.api.Url;
        main.LogicBoxesUserId = "reseller";
        main.LogicBoxesPassword = "se&c+ret=";
        AddDomains(window, domain);
        // Type fills the first two text boxes in grid order, which are the start and the end;
        // startMinutes -1 and endMinutes 10 put now inside the window.
        Type(window, DateTime.Now.AddMinutes(startMinutes).ToString("yyyy-MM-dd HH:mm"), DateTime.Now.AddMinutes(endMinutes).ToString("yyyy-MM-dd HH:mm"));
        main.isLicenseValid = true;
        window.Invoke((Action)(() => MainWindow.StartCatching(mainWindow)));
        return window;
    }

    private static string Status(Form window) => Rows(window)[0][1];

    [Fact]
    public void FreeNameIsCaught()
    {
        Form window = this.Catch("free.example", -1, 10);
        WaitUntil(() => Status(window) == "Caught");
        Assert.Equal(new[] { "free.example" }, this.api.Registered);
    }

    [Fact]
    public void TakenNameFailsWithTheApiErrorInTheTextArea()
    {
        this.api.Registered.Add("taken.example");
        Form window = this.Catch("taken.example", -1, 10);
        WaitUntil(() => Status(window) == "Failed");
        main.isLicenseValid = false;
        // The fourth text box holds the API's error; the box stores \r\n line ends, so \r is
        // removed before comparing.
        Assert.StartsWith("taken.example is already registered\n", Fields(window)[3].Text.Replace("\r", ""));
    }

    [Fact]
    public void AnUnreadableApiUrlFailsTheRow()
    {
        Form window = this.Catch("free.example", -1, 10, "not a url");
        WaitUntil(() => Status(window) == "Failed");
    }

    [Fact]
    public void OutsideTheWindowNothingIsSent()
    {
        Form window = this.Catch("later.example", 10, 20);
        WaitUntil(() => Status(window) == "Waiting");
        this.Catch("ended.example", -20, -10);
        // WaitForm takes the last shown form whose title holds version, which is the second
        // window, whose time window has already ended.
        WaitUntil(() => Rows(WaitForm("version"))[0][1] == "Stop catching, passed scheduled time");
        Assert.Equal(0, this.api.Requests);
    }

    public override void Dispose()
    {
        base.Dispose();
        this.api.Dispose();
    }
}
