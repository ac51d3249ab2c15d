using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the real forms on their UI thread: finds the open Form, sets its text boxes, presses
/// its buttons. Its static constructor points the preferences at a folder of the tests' own.
/// </summary>
public class Ui : IDisposable
{
    static Ui() => Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid()));

    /// <summary>Ends the catching loops and disposes the open windows, which skips their close operation.</summary>
    public virtual void Dispose()
    {
        net.norlero.main.isLicenseValid = false;
        foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
        {
            form.Invoke((Action)form.Dispose);
        }
    }

    /// <summary>Shows a new main window and gives its form.</summary>
    public static Form Open(out net.norlero.MainWindow window)
    {
        window = new net.norlero.MainWindow(new net.norlero.SettingsLoader());
        window.setVisible(true);
        return WaitForm("version");
    }

    /// <summary>Waits until everything the UI thread was handed before has run.</summary>
    public static void Sync(Form form) => form.Invoke((Action)(() => { }));

    public static string[][] Rows(Form window) => (string[][])window.Invoke((Func<string[][]>)(() =>
        All(window).OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Select(r => new[] { (string)r.Cells[0].Value, (string)r.Cells[1].Value }).ToArray()));

    /// <summary>Types the text into the Add domains dialog and presses the button.</summary>
    public static void AddDomains(Form window, string text, string button = "Add")
    {
        Click(window, "Add domains");
        Form dialog = WaitForm("Add domains");
        Type(dialog, text);
        Click(dialog, button);
        WaitUntil(() => !dialog.Visible);
        Sync(window);
    }

    public static T WaitFor<T>(Func<T> probe) where T : class
    {
        for (int i = 0; i < 100; i++, Thread.Sleep(100))
        {
            T found = probe();
            if (found != null)
            {
                return found;
            }
        }
        throw new TimeoutException();
    }

    public static void WaitUntil(Func<bool> condition) => WaitFor(() => condition() ? "" : null);

    /// <summary>The shown form whose title holds the text.</summary>
    public static Form WaitForm(string title) =>
        WaitFor(() => Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Text.Contains(title)));

    public static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

    /// <summary>The form's text boxes in the order shown: by grid row, then column.</summary>
    public static TextBox[] Fields(Form form) => All(form).OfType<TextBox>()
        .OrderBy(t => t.Parent is TableLayoutPanel table ? table.GetRow(t) * 100 + table.GetColumn(t) : int.MaxValue).ToArray();

    public static void Type(Form form, params string[] texts) => form.Invoke((Action)(() =>
    {
        TextBox[] fields = Fields(form);
        for (int i = 0; i < texts.Length; i++)
        {
            if (texts[i] != null)
            {
                fields[i].Text = texts[i];
            }
        }
    }));

    /// <summary>Presses the button without waiting, as a button may open a modal window.</summary>
    public static void Click(Form form, string text) =>
        form.BeginInvoke((Action)All(form).OfType<Button>().Single(b => b.Text.Replace("&", "") == text).PerformClick);

    public static void Close(Form form) => form.Invoke((Action)form.Close);

    /// <summary>The text of a shown message box (Mono keeps it in the form's msgbox_text).</summary>
    public static string Message(Form box) => (string)box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(box);

    /// <summary>Runs statements in Mono's C# shell against the program; returns its exit status.</summary>
    public static int RunChild(string statements)
    {
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        var start = new ProcessStartInfo("csharp", $"-r:{dir}/Program.exe -r:{dir}/stubs.dll -r:{dir}/tests.dll -r:System.Windows.Forms -e \"{statements.Replace("\"", "\\\"")}\"") { UseShellExecute = false };
        using (Process child = Process.Start(start))
        {
            if (!child.WaitForExit(30000))
            {
                child.Kill();
                throw new TimeoutException();
            }
            return child.ExitCode;
        }
    }
}
