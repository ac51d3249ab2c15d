/*
 * Checks that each way out of the program gives exit status 0. Each test runs statements in a Mono
 * C# shell child process, which starts the program or the Add domains dialog alone, leaves it by a
 * button or by closing the form, and lets the main thread end; the test then compares the child's
 * exit status.
 */
using Xunit;

/// <summary>The ways out of the program end its process, so each runs in a child process.</summary>
public class ProcessTests : Ui
{
    [Fact]
    public void ExitButtonEndsTheProgramWithZero() => Assert.Equal(0, RunChild(
        "net.norlero.main.StartApplication(new string[0]); Ui.Click(Ui.WaitForm(\"version\"), \"Exit\"); ikvm.runtime.Startup.exitMainThread();"));

    [Fact]
    public void ClosingTheMainWindowEndsTheProgramWithZero() => Assert.Equal(0, RunChild(
        "net.norlero.main.StartApplication(new string[0]); var f = Ui.WaitForm(\"version\"); f.BeginInvoke((System.Action)f.Close); ikvm.runtime.Startup.exitMainThread();"));

    [Fact]
    public void ClosingTheAddDomainsDialogOnItsOwnEndsWithZero() => Assert.Equal(0, RunChild(
        "net.norlero.addName.main(new string[0]); var d = Ui.WaitForm(\"Add domains\"); d.BeginInvoke((System.Action)d.Close); ikvm.runtime.Startup.exitMainThread();"));
}
