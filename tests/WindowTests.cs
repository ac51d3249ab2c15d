/*
 * Tests the main window and its dialogs against preferences and main's static settings. Before
 * each test, the constructor stores known values under the program's preferences node. The tests
 * open the window and drive its dialogs through Ui, then compare the settings, table rows and
 * message boxes shown, and reload the settings to check what was saved.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using java.util;
using java.util.prefs;
using net.norlero;
using Xunit;

public class WindowTests : Ui
{
    private static readonly string[] Keys = { "logicboxesauthuserid", "logicboxesauthpassword", "logicboxescustomerid", "logicboxescontactid", "logicboxesns1", "logicboxesns2", "license" };

    /// <summary>
    /// Stored[i] is the value for Keys[i], and Settings lists main's fields in the same order, so
    /// after a load Settings() equals Stored.
    /// </summary>
    private static readonly string[] Stored = { "user", "password", "customer", "contact", "ns1.example", "ns2.example", "code" };

    private static string[] Settings() => new[] { main.LogicBoxesUserId, main.LogicBoxesPassword, main.CustomerId, main.ContactId, main.Nameserver1, main.Nameserver2, main.License };

    /// <summary>
    /// xUnit makes a new instance for each test, so every test starts with these values in the
    /// node.
    /// </summary>
    public WindowTests()
    {
        Preferences node = Preferences.userRoot().node("/net/norlero/dropgrabber");
        for (int i = 0; i < Keys.Length; i++)
        {
            node.put(Keys[i], Stored[i]);
        }
    }

    [Fact]
    public void StartFillsSettingsAndShowsMainWindow()
    {
        main.StartApplication(new string[0]);
        Form window = WaitForm("version " + main.Version);
        Assert.Equal(Stored, Settings());
    }

    [Fact]
    public void ApiSettingsShowsAndSavesEachValueOnItsOwnRowAndKey()
    {
        Form window = Open(out _);
        Click(window, "API settings");
        Form dialog = WaitForm("API Access Information");
        Assert.Equal(Stored, Fields(dialog).Select(f => f.Text));
        string[] typed = { "user2", "password2", "customer2", "contact2", "ns1.changed", "ns2.changed", "code2" };
        Type(dialog, typed);
        Click(dialog, "Save");
        // Click does not wait, so the test polls for the last field's new value before comparing
        // them all.
        WaitUntil(() => main.License == "code2");
        Assert.Equal(typed, Settings());
        main.LogicBoxesUserId = main.ContactId = "";
        // Blanking two fields and loading again shows that the values came back from preferences,
        // not from what the dialog left in the fields.
        new SettingsLoader();
        Assert.Equal(typed, Settings());
    }

    [Fact]
    public void ApiSettingsCancelOrCloseChangesNothing()
    {
        Form window = Open(out _);
        // The loop leaves the dialog once by Cancel and once by closing its form.
        foreach (Action<Form> leave in new Action<Form>[] { dialog => Click(dialog, "Cancel"), Close })
        {
            Click(window, "API settings");
            Form dialog = WaitForm("API Access Information");
            Type(dialog, "other", "other", "other", "other", "other", "other", "other");
            leave(dialog);
            WaitUntil(() => !dialog.Visible);
            Sync(window);
            Assert.Equal(Stored, Settings());
        }
        new SettingsLoader();
        Assert.Equal(Stored, Settings());
    }

    [Fact]
    public void AddDomainsAddsOneRowPerName()
    {
        Form window = Open(out _);
        // Blank lines, runs of spaces and the spaces around names are dropped, so three names give
        // three rows with an empty status.
        AddDomains(window, " a.example\n\nb.example  c.example\n");
        Assert.Equal(new[] { "a.example|", "b.example|", "c.example|" }, Rows(window).Select(r => r[0] + "|" + r[1]));
    }

    [Fact]
    public void AddDomainsCancelOrCloseAddsNothing()
    {
        Form window = Open(out _);
        AddDomains(window, "a.example", "Cancel");
        Click(window, "Add domains");
        Form dialog = WaitForm("Add domains");
        Type(dialog, "b.example");
        Close(dialog);
        WaitUntil(() => !dialog.Visible);
        Sync(window);
        Assert.Empty(Rows(window));
    }

    [Fact]
    public void StartWithInvalidLicenceShowsMessageAndStartsNothing()
    {
        Form window = Open(out _);
        AddDomains(window, "a.example");
        Type(window, DateTime.Now.AddMinutes(-1).ToString("yyyy-MM-dd HH:mm"), DateTime.Now.AddMinutes(10).ToString("yyyy-MM-dd HH:mm"));
        main.isLicenseValid = true;
        Calendar start = main.startTime;
        Click(window, "Start");
        Form box = WaitForm("Message");
        Assert.Equal(main.LicenseErrorMessage, Message(box));
        Assert.False(main.isLicenseValid);
        Close(box);
        WaitUntil(() => !box.Visible);
        Sync(window);
        // Getting the same Calendar object back means Start did not set a new start time.
        Assert.Same(start, main.startTime);
    }

    [Fact]
    public void EndTimeNotAfterStartOrUnreadableShowsMessageAndStartsNothing()
    {
        Form window = Open(out MainWindow mainWindow);
        AddDomains(window, "a.example");
        main.isLicenseValid = true;
        Calendar start = main.startTime;
        // An end equal to the start and an end that cannot be read both give the error.
        foreach (string end in new[] { "2030-01-01 10:00", "tomorrow" })
        {
            Type(window, "2030-01-01 10:00", end);
            // BeginInvoke is used because the message box is modal, so an Invoke would not return
            // until the box closed.
            window.BeginInvoke((Action)(() => MainWindow.StartCatching(mainWindow)));
            Form box = WaitForm(main.EndTimeErrorTitle);
            Assert.Equal(main.EndTimeErrorMessage, Message(box));
            Assert.True(main.hasEndTimeError);
            Close(box);
            WaitUntil(() => !box.Visible);
        }
        Sync(window);
        Assert.Same(start, main.startTime);
        Assert.Equal("", Rows(window)[0][1]);
    }
}
