/*
 * Drives Form1 for the tests through its own controls. The constructor sets the station
 * environment variables, shows the form and starts a 50 ms timer that answers every visible
 * message box with Answer and records its text in Messages, fills the next file dialog from
 * FilePath and hands Form2 to OnForm2 once. Get reads any field by reflection, Click presses a
 * button or menu item, and Pump and WaitFor keep calling Application.DoEvents while a test waits,
 * so the form's timers, this closer included, keep running on the test thread. Dispose stops the
 * closer before closing the form.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using iB_Flow_SupportSoft;

// Drives a form through its own controls: reads its fields, pumps its message loop while
// waiting, and answers message boxes (recording their text) so no test waits on one.
public sealed class Ui : IDisposable
{
    public readonly Form1 Form;
    public readonly List<string> Messages = new List<string>();
    public DialogResult Answer = DialogResult.OK;
    public string FilePath;                 // typed into the next file dialog, then OK
    public Action<Form> OnForm2;            // run once inside Form2's modal loop
    public Exception Failure;
    private bool form2Seen;
    private readonly System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer();

    /// <summary>
    /// The default "1,2,a" gives three answering stations; the variables are set before Form1 is
    /// built.
    /// </summary>
    public Ui(string addresses = "1,2,a")
    {
        Environment.SetEnvironmentVariable("STATION_STANDIN_ADDRESSES", addresses);
        Environment.SetEnvironmentVariable("STATION_STANDIN_TIME_SCALE", "0.02");
        Form = new Form1();
        Form.Show();
        closer.Interval = 50;
        closer.Tick += delegate { CloseMessageBoxes(); };
        closer.Start();
        Pump(200);
    }

    public T Get<T>(string field)
    {
        return (T)Get(Form, field);
    }

    public static object Get(object owner, string field)
    {
        Type type = owner.GetType();
        // The search climbs base types until the field is found; a missing name leaves type null
        // and throws a NullReferenceException.
        while (type.GetField(field, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public) == null)
        {
            type = type.BaseType;
        }
        return type.GetField(field, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(owner);
    }

    // Opens Form2 with a File menu item and runs the check inside it; rethrows its failure.
    public void WithForm2(string menuItem, Action<Form> check)
    {
        form2Seen = false;
        OnForm2 = check;
        // Click blocks inside Form2's modal loop, so the check has to be started by the closer
        // timer; afterwards the method waits until Form2 was seen and is closed, then rethrows a
        // recorded failure.
        Assert(WaitFor(() => Get<ToolStripMenuItem>(menuItem).Enabled), menuItem);
        Click(menuItem);
        Assert(WaitFor(() => form2Seen && !Application.OpenForms.OfType<Form2>().Any()), "Form2 closed");
        if (Failure != null)
        {
            throw new Exception("Form2 check failed: " + Failure, Failure);
        }
    }

    public void Click(string field)
    {
        // Anything that is not a ToolStripItem is cast to Button, so other controls throw an
        // InvalidCastException.
        object control = Get(Form, field);
        if (control is ToolStripItem)
        {
            ((ToolStripItem)control).PerformClick();
        }
        else
        {
            ((Button)control).PerformClick();
        }
    }

    public static void Pump(int milliseconds)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (watch.ElapsedMilliseconds < milliseconds)
        {
            Application.DoEvents();
            Thread.Sleep(5);
        }
    }

    public static bool WaitFor(Func<bool> condition, int milliseconds = 20000)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (watch.ElapsedMilliseconds < milliseconds)
        {
            Application.DoEvents();
            // The condition is tested right after DoEvents, so it sees the state the last events
            // left.
            if (condition())
            {
                return true;
            }
            Thread.Sleep(5);
        }
        // One last check after the time runs out catches a condition that turned true during the
        // final sleep.
        return condition();
    }

    // Connects to the stand-in's port and runs Station check until the run has ended.
    public void ConnectAndCheck()
    {
        Get<ComboBox>("comboBox_ComPortName").Text = "COM1";
        Click("button_ConnectComPort");
        Click("button_StationConnectCheck");
        Assert(WaitFor(() => Get<Button>("button_StationConnectCheck").Enabled), "station check ended");
    }

    public static void Assert(bool condition, string what)
    {
        if (!condition)
        {
            throw new Exception("Timed out: " + what);
        }
    }

    private void CloseMessageBoxes()
    {
        // The open forms are copied first, since closing a message box changes
        // Application.OpenForms during the loop.
        foreach (Form open in new List<Form>(EnumerateForms()))
        {
            if (open.GetType().Name == "MessageBoxForm" && open.Visible)
            {
                FieldInfo text = open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                // The message text is read from msgbox_text when the form has it, else from the
                // window title.
                Messages.Add(text != null ? (string)text.GetValue(open) : open.Text);
                open.DialogResult = Answer;
            }
            else if (open.GetType().Name == "DialogForm" && open.Visible && FilePath != null)
            {
                FileDialog dialog = (FileDialog)Get(open, "owner");
                ((Control)Get(dialog, "fileNameComboBox")).Text = FilePath;
                // FilePath is cleared before pressing the button so a second dialog is not filled
                // with the same path.
                FilePath = null;
                ((Button)Get(dialog, "openSaveButton")).PerformClick();
            }
            else if (open is Form2 && open.Visible && OnForm2 != null && !form2Seen)
            {
                // Mono does not fire a timer again while its Tick runs, so the check runs on a
                // timer of its own and this one stays free to answer the dialogs it opens.
                form2Seen = true;
                Form form2 = open;
                System.Windows.Forms.Timer once = new System.Windows.Forms.Timer();
                once.Interval = 10;
                once.Tick += delegate
                {
                    once.Stop();
                    try
                    {
                        OnForm2(form2);
                    }
                    catch (Exception e)
                    {
                        // A failing check closes Form2 so the modal loop ends and WithForm2 can
                        // rethrow Failure.
                        Failure = e;
                        form2.Close();
                    }
                };
                once.Start();
            }
        }
    }

    private static IEnumerable<Form> EnumerateForms()
    {
        foreach (Form open in Application.OpenForms)
        {
            yield return open;
        }
    }

    public void Dispose()
    {
        // The closer stops first so no tick runs on a closed form, and the pump then lets the
        // close finish.
        closer.Stop();
        Form.Close();
        Form.Dispose();
        Pump(100);
    }
}
