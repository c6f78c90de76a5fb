/*
 * Exercises the main window's user-facing jobs end to end, each test building a fresh Ui over
 * Form1, clicking its controls and waiting on its message loop until labels, fields or recorded
 * message boxes show the result. Station and Motors read back what the program wrote into the
 * station objects of the StationLine type, so a test can check the effect on the far side of the
 * serial line and not only the screen. Tests that change saved settings, such as the language or
 * the start options, set them back before they end, so later tests start from English with auto
 * connect off.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using iB_Flow_SupportSoft;
using Xunit;

public class JobsTests
{
    // The stand-in station's own state, to see what the program made it do.
    private static int[] Station(int address, string field)
    {
        Type line = typeof(Form1).Assembly.GetType("System.IO.Ports.StationLine");
        IDictionary stations = (IDictionary)line.GetField("stations", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        return (int[])Ui.Get(stations[address], field);
    }

    private static int[] Motors(int address)
    {
        return Station(address, "motor");
    }

    [Fact]
    public void LanguageSwitchesEveryCaptionAndIsKept()
    {
        // The first window proves the switch within a session and the second, newly built window
        // proves the Japanese choice was saved; the final English click restores the language the
        // other tests expect.
        using (Ui ui = new Ui())
        {
            TabPage[] tabs = ui.Get<TabPage[]>("tabPage");
            Assert.Equal(5, ui.Get<TabControl>("tabControl").TabPages.Count);
            ui.Click("EnglishToolStripMenuItem");
            Assert.Equal(new[] { "Parameter setting", "Auto setting", "Open level setting", "Time monitor", "Auto correct monitor" },
                         Array.ConvertAll(tabs, t => t.Text));
            Assert.Equal("File(&F)", ui.Get<ToolStripMenuItem>("FileToolStripMenuItem").Text);
            ui.Click("JapaneseToolStripMenuItem");
            Assert.Equal("パラメータ設定", tabs[0].Text);
            Assert.Equal("ファイル(&F)", ui.Get<ToolStripMenuItem>("FileToolStripMenuItem").Text);
            Assert.Equal("接続", ui.Get<Button>("button_ConnectComPort").Text);
        }
        using (Ui ui = new Ui())
        {
            Assert.Equal("自動調整設定", ui.Get<TabPage[]>("tabPage")[1].Text);
            ui.Click("EnglishToolStripMenuItem");
        }
    }

    [Fact]
    public void GetAndSendParametersRoundTrip()
    {
        using (Ui ui = new Ui())
        {
            ui.ConnectAndCheck();
            NumericUpDown[] fields = ui.Get<NumericUpDown[]>("numericUpDown_Parameter");
            // The value is sent, then overwritten locally with 1, so reading 2.5 back after Get
            // can only come from the station.
            fields[16].Value = 2.5m;
            ui.Click("button_SetParameter");
            Ui.Assert(Ui.WaitFor(() => ui.Get<Button>("button_SetParameter").Enabled), "send");
            fields[16].Value = 1m;
            ui.Click("button_GetParameter");
            Ui.Assert(Ui.WaitFor(() => ui.Get<Button>("button_GetParameter").Enabled), "get");
            Assert.Equal(2.5m, fields[16].Value);
            Assert.Empty(ui.Messages);

            // Writing into the inner TextBox sets the text directly rather than through Value, so
            // the NumericUpDown's own clamping never applies and the program's range check has to
            // report the error.
            foreach (Control part in fields[16].Controls) if (part is TextBox) part.Text = "99";
            ui.Click("button_SetParameter");
            Ui.Assert(Ui.WaitFor(() => ui.Messages.Count > 0), "message");
            Assert.Contains("out of range", ui.Messages[0]);
        }
    }

    [Fact]
    public void ClearCorrectionCountZeroesTheCounts()
    {
        // Only station 3 answers, so it is the one selected after the check.
        using (Ui ui = new Ui("3"))
        {
            ui.ConnectAndCheck();
            NumericUpDown[] fields = ui.Get<NumericUpDown[]>("numericUpDown_Parameter");
            // With this box checked, the send covers the correction counts in fields 22 to 25,
            // which start at 7 here.
            ui.Get<CheckBox>("checkBox_CorrectNumSendParmition").Checked = true;
            for (int i = 22; i <= 25; i++) fields[i].Value = 7;
            ui.Click("button_SetParameter");
            Ui.Assert(Ui.WaitFor(() => ui.Get<Button>("button_SetParameter").Enabled), "send");
            ui.Click("button_ClearCorrectNum");
            Ui.Assert(Ui.WaitFor(() => ui.Get<Button>("button_SetParameter").Enabled), "clear");
            // The fields are set back to 7 locally, so reading 0 afterwards proves the station
            // itself was cleared.
            for (int i = 22; i <= 25; i++) fields[i].Value = 7;
            ui.Click("button_GetParameter");
            Ui.Assert(Ui.WaitFor(() => ui.Get<Button>("button_GetParameter").Enabled), "get");
            for (int i = 22; i <= 25; i++) Assert.Equal(0m, fields[i].Value);
        }
    }

    [Fact]
    public void AutoSettingRunsToSettingCompleted()
    {
        using (Ui ui = new Ui("8"))
        {
            ui.ConnectAndCheck();
            ui.Get<TabControl>("tabControl").SelectedIndex = 1;
            ui.Click("button_GetParameter");
            // The wait succeeds once the start button is enabled, after the parameters have been
            // read.
            Ui.Assert(Ui.WaitFor(() => ui.Get<Button>("button_AutoSetStart").Enabled), "parameters read");
            ui.Click("button_AutoSetStart");
            Ui.Assert(Ui.WaitFor(() => ui.Messages.Count > 0, 60000), "auto setting ended");
            Assert.Equal("Auto setting completed.", ui.Messages[0]);
            Label[,] levels = ui.Get<Label[,]>("label_OpenLevel");
            Assert.Equal("30.0", levels[1, 0].Text);

            // Move1 held (done), Move2 cannot reach 0.50 s: continuing (No) ends the session.
            ui.Messages.Clear();
            // Answer is applied to every message box from here on, so the over-maximum question
            // gets No.
            ui.Answer = DialogResult.No;
            ui.Get<CheckBox[]>("checkBox_PassSetting")[0].Checked = true;
            ui.Get<CheckBox[]>("checkBox_HoldSetting")[0].Checked = true;
            ui.Get<NumericUpDown[]>("numericUpDown_Parameter")[1].Value = 0.5m;
            ui.Click("button_SetParameter");
            Ui.Assert(Ui.WaitFor(() => ui.Get<Button>("button_AutoSetStart").Enabled), "parameters sent");
            ui.Click("button_AutoSetStart");
            Ui.Assert(Ui.WaitFor(() => ui.Messages.Count > 0, 60000), "over max question");
            Assert.Contains("does not reach the set time even at the maximum level", ui.Messages[0]);
            Ui.Assert(Ui.WaitFor(() => !ui.Get<bool>("isRunningAutoSeting")), "auto setting ended");
        }
    }

    [Fact]
    public void MoveTimeCheckShowsTimesAndSensors()
    {
        // Only station 4 answers; row 1 of the labels is checked.
        using (Ui ui = new Ui("4"))
        {
            ui.ConnectAndCheck();
            ui.Click("button_MoveTimeCheckStart");
            Label[,] times = ui.Get<Label[,]>("label_AC_MoveTime");
            Label sensorB = ui.Get<Label[]>("label_SensorB")[1];
            // The test waits for both move times of row 1 and for sensor B to turn red, since they
            // can arrive in separate updates.
            Ui.Assert(Ui.WaitFor(() => times[1, 0].Text != "" && times[1, 1].Text != "" && sensorB.BackColor == Color.Red), "times");
            Assert.InRange(decimal.Parse(times[1, 0].Text), 0.01m, 30m);
            // The same button stops the check it started.
            ui.Click("button_MoveTimeCheckStart");
        }
    }

    [Fact]
    public void TimeMonitorAndAutoCorrectMonitorShowEveryStation()
    {
        using (Ui ui = new Ui())
        {
            ui.ConnectAndCheck();
            TabControl tabs = ui.Get<TabControl>("tabControl");
            tabs.SelectedIndex = 3;
            ui.Click("button_TimeMonitorStart");
            Label[,] time2 = ui.Get<Label[,]>("label_TimeMonitor_MoveTime2");
            // Rows 1, 2 and 10 match the default station addresses 1, 2 and hex a.
            Ui.Assert(Ui.WaitFor(() => time2[1, 1].Text != "" && time2[2, 1].Text != "" && time2[10, 1].Text != ""), "times");
            Assert.True(time2[1, 1].Font.Height < time2[1, 1].ClientSize.Height, "the time label's font leaves no room to draw it");
            Label[,] sensorB = ui.Get<Label[,]>("label_TimeMonitor_SensorB");
            Ui.Assert(Ui.WaitFor(() => sensorB[2, 1].BackColor == Color.Red), "sensor B");
            ui.Click("button_TimeMonitorStart");
            // The connect check button coming back enabled marks that the monitor has fully
            // stopped.
            Ui.Assert(Ui.WaitFor(() => ui.Get<Button>("button_StationConnectCheck").Enabled), "stopped");

            tabs.SelectedIndex = 4;
            ui.Click("button_AutoCorrectStart");
            Label[,] judged = ui.Get<Label[,]>("label_TimeMonitor_Error1");
            Ui.Assert(Ui.WaitFor(() => judged[10, 1].Text != "" && judged[10, 1].Text != "0"), "counts");
            ui.Click("button_AutoCorrectStart");

            // Selecting a display mode puts its name in the status bar and disables its own menu
            // item until the other mode is chosen.
            ui.Click("CorrectExeDisplayToolStripMenuItem");
            Assert.Equal("Executed", ui.Get<ToolStripStatusLabel>("toolStripStatusLabel2").Text);
            Assert.False(ui.Get<ToolStripMenuItem>("CorrectExeDisplayToolStripMenuItem").Enabled);
            ui.Click("CorrectCmpDisplayToolStripMenuItem");
            Assert.Equal("Judged", ui.Get<ToolStripStatusLabel>("toolStripStatusLabel2").Text);
        }
    }

    [Fact]
    public void StartSettingsConnectAndCheckAtTheNextStart()
    {
        using (Ui ui = new Ui())
        {
            // The port is connected, then both start options are switched on while connected, so
            // they are saved for the next window.
            ui.Get<ComboBox>("comboBox_ComPortName").Text = "COM1";
            ui.Click("button_ConnectComPort");
            ui.Click("AutoConnectToolStripMenuItem");
            ui.Click("AutoStationCheckToolStripMenuItem");
            ui.Click("WindowToolStripMenuItem");
            Assert.Equal(FormBorderStyle.None, ui.Form.FormBorderStyle);
            ui.Click("WindowToolStripMenuItem");
            Assert.Equal(FormBorderStyle.FixedSingle, ui.Form.FormBorderStyle);
        }
        // The finally block turns both options off again even if the start check fails, since they
        // persist across windows.
        try
        {
            using (Ui ui = new Ui())
            {
                // No click is made here: the three default stations must appear from the start
                // options alone.
                Ui.Assert(Ui.WaitFor(() => ui.Get<ComboBox>("comboBox_SelectStationNumber").Items.Count == 3), "stations at start");
                Assert.Equal("COM1 Connected", ui.Get<ToolStripStatusLabel>("toolStripStatusLabel3").Text);
            }
        }
        finally
        {
            using (Ui ui = new Ui())
            {
                ui.Click("AutoConnectToolStripMenuItem");
                ui.Click("AutoStationCheckToolStripMenuItem");
                Assert.False(ui.Get<ToolStripMenuItem>("AutoConnectToolStripMenuItem").Checked);
            }
        }
    }

    [Fact]
    public void OpenLevelAdjustMovesTheMotors()
    {
        // Only station 9 answers, and motor 0 is the one driven; in these expected counts each
        // level step is 90 (30 gives 2700, 35 gives 3150, 20 gives 1800).
        using (Ui ui = new Ui("9"))
        {
            ui.ConnectAndCheck();
            ui.Get<TabControl>("tabControl").SelectedIndex = 2;
            RadioButton[] modes = ui.Get<RadioButton[]>("radioButton_ModeSelect");
            NumericUpDown[] levels = ui.Get<NumericUpDown[]>("numericUpDown_OpenLevelAdjust");
            ui.Get<CheckBox[]>("checkBox_MotorSelect")[0].Checked = true;
            modes[0].Checked = true;
            levels[0].Value = 30;
            ui.Click("button_OpenLevelAdjustStart");
            Ui.Assert(Ui.WaitFor(() => Motors(9)[0] == 2700 && ui.Get<Button>("button_OpenLevelAdjustEnd").Enabled), "absolute");

            // The open and close buttons at index 1 move by this 5-step increment, so opening
            // turns 30 into 35 and closing brings it back to 30.
            ui.Get<NumericUpDown[]>("numericUpDown_OpenLevelAdjustInc")[1].Value = 5;
            Button open = ui.Get<Button[]>("button_OpenLevelAdjustOpen")[1];
            open.PerformClick();
            Ui.Assert(Ui.WaitFor(() => Motors(9)[0] == 3150 && open.Enabled), "open step");
            Assert.Equal(35m, levels[0].Value);
            ui.Get<Button[]>("button_OpenLevelAdjustClose")[1].PerformClick();
            Ui.Assert(Ui.WaitFor(() => Motors(9)[0] == 2700 && open.Enabled), "close step");

            // In this mode the value is an offset: -10 from level 30 gives 20, that is 1800.
            modes[1].Checked = true;
            levels[0].Value = -10;
            ui.Click("button_OpenLevelAdjustStart");
            Ui.Assert(Ui.WaitFor(() => Motors(9)[0] == 1800 && modes[1].Enabled), "relative");

            ui.Click("button_MoveTimeCheckStart");
            Label time2 = ui.Get<Label[,]>("label_OpenLevelAdjustMoveTime")[1, 1];
            Ui.Assert(Ui.WaitFor(() => time2.Text == "3.00"), "move time");
            ui.Get<Button[]>("button_OpenLevelAdjustTimeSend")[1].PerformClick();
            // The displayed 3.00 is sent as 300, like the 2.50 to 250 conversion that RulesTests
            // checks, and lands in parameter 17.
            Ui.Assert(Ui.WaitFor(() => Station(9, "parameter")[17] == 300), "correction time sent");
            ui.Click("button_MoveTimeCheckStart");

            modes[2].Checked = true;
            ui.Click("button_OpenLevelAdjustStart");
            // This mode needs no level value and drives the motor to 0.
            Ui.Assert(Ui.WaitFor(() => Motors(9)[0] == 0), "full close");
        }
    }

    [Fact]
    public void VersionShowsEveryStation()
    {
        using (Ui ui = new Ui())
        {
            ui.ConnectAndCheck();
            ui.Click("VersionInfomationToolStripMenuItem");
            Ui.Assert(Ui.WaitFor(() => ui.Messages.Count > 0), "version");
            Assert.Contains("stn.A:TC-STANDIN Ver.1.00 stn.A", ui.Messages[0]);
        }
    }

    [Fact]
    public void HelpOpensTheFileOfTheLanguage()
    {
        // A small shell script that appends its arguments to a temp log stands in as the help
        // viewer named by MONO_HELP_VIEWER, so each help request leaves one line naming the file
        // it opened.
        string log = System.IO.Path.GetTempFileName();
        string viewer = log + ".sh";
        System.IO.File.WriteAllText(viewer, "#!/bin/sh\nls \"$@\" >> " + log + "\n");
        System.Diagnostics.Process.Start("chmod", "+x " + viewer).WaitForExit();
        Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", viewer);
        using (Ui ui = new Ui())
        {
            ui.Click("EnglishToolStripMenuItem");
            ui.Click("HelpDisplayToolStripMenuItem");
            Ui.Assert(Ui.WaitFor(() => System.IO.File.ReadAllText(log) != ""), "viewer");
            ui.Click("JapaneseToolStripMenuItem");
            ui.Click("HelpDisplayToolStripMenuItem");
            // Two lines mean both requests reached the viewer, English first, then Japanese, as
            // the final assertion expects.
            Ui.Assert(Ui.WaitFor(() => System.IO.File.ReadAllLines(log).Length == 2), "viewer");
            ui.Click("EnglishToolStripMenuItem");
        }
        Assert.Equal(new[] { "IBFL_TC_HELP_en.chm", "IBFL_TC_HELP.chm" }, System.IO.File.ReadAllLines(log));
    }
}
