/*
 * Drives the serial conversation with the connected stations and the form state that depends on
 * it, all from timer ticks and control events. timer_SendCommand_Tick is the central pump. While
 * the command queue holds entries it writes the head entry as a frame of the form
 * "@station,command,data;" and handles timeouts and retries. Once the queue is empty it advances
 * whichever isRunning mode flag is set, in a fixed priority order, so that mode can enqueue more
 * work or finish. With no flag set, the timer stops itself and restores the controls. Other
 * handlers keep the port list, the status colours and the enabled state of the parameter fields in
 * step with the shared slaveState, moveTime and queue data.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO.Ports;
using System.Windows.Forms;
using Microsoft.VisualBasic;


namespace iB_Flow_SupportSoft
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// The first branch owns the queue, and the mode branches run only when the queue is empty,
        /// so each mode is advanced once per drained batch of commands. Only one mode acts per
        /// tick, chosen by the order of the else-if chain. The whole body sits in a try with an
        /// empty catch. Any exception, such as a write to a closed port or a bad hex station
        /// string, ends the tick silently, and the timer keeps firing.
        /// </summary>
        private void timer_SendCommand_Tick(object sender, EventArgs e)
        {
            try
            {
                // Commands that a mode branch below enqueues are drained completely here before
                // that mode is looked at again. This is what makes each mode step wait for its
                // commands to finish.
                if (!command.Empty())
                {
                    // isSending stays true across ticks so the head command is written only once
                    // per attempt. Within this method it is cleared only when the retries run out.
                    if (!isSending)
                    {
                        // Peek rather than Dequeue keeps the command at the head while a reply or
                        // timeout is awaited. The retry path below rebuilds the same frame from
                        // that same entry.
                        Command.QueueData send_data;
                        string command_data;

                        send_data = command.Peek();
                        // The interval is set before Start, so each command waits for its own
                        // time_out rather than the previous command's value.
                        timer_TimeOut.Interval = send_data.time_out;
                        // The frame joins the converted station, the numeric command ID and the
                        // data value with commas between "@" and ";". For example, command 3110
                        // with data 500 gives "@" + station + ",3110,500;".
                        command_data = "@" + ConvertSendStationNumber(send_data.station) + "," + Convert.ToString(send_data.command) + "," + Convert.ToString(send_data.data) + ";";

                        isSending = true;
                        // The retry budget is loaded per command. With retry 2 the frame is
                        // written here and then twice more on timeouts, three writes in all. It is
                        // dequeued on the third timeout, when retry_count has reached 0.
                        retry_count = send_data.retry;
                        serialPort.Write(command_data);
                        timer_TimeOut.Start();
                    }
                    // This branch handles a timeout of the head command, counting down retries and
                    // finally dropping it.
                    if (isTimeOut)
                    {
                        Command.QueueData timeout_data;
                        string command_data;

                        // Peek again rather than Dequeue, so the entry is removed only once
                        // retries are exhausted.
                        timeout_data = command.Peek();
                        if (retry_count == 0)
                        {
                            // Dropping the failed command lets the next tick send the following
                            // entry, because isSending is also cleared below.
                            command.Dequeue();
                            // A ConnectCheck timeout is an expected result during a station scan.
                            // It only marks that station as absent and redraws the station list,
                            // with no error dialog. Any other command's timeout is treated as a
                            // loss of communication.
                            if (timeout_data.command == (int)Command.ID.ConnectCheck)
                            {
                                // isConnectStation is indexed directly by the station number, so
                                // that number must lie within the array's bounds.
                                isConnectStation[timeout_data.station] = false;
                                comboBox_SelectStationNumber.Refresh();
                            }
                            else
                            {
                                // ExectionCommunicationOutage runs before the message box, so the
                                // form's state is already updated while the modal dialog is open
                                // and timer ticks continue.
                                ExectionCommunicationOutage();
                                // The station is shown in hexadecimal after an ideographic-space
                                // indent. For example, station 10 shows as "St.A".
                                MessageBox.Show(TextLabelLang[(int)TextLabel.MessageTimeOutError, language_setting] + "\r\n" + '\u3000' + "St." + timeout_data.station.ToString("X"), TextLabelLang[(int)TextLabel.Error, language_setting],
                                                                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                            // Clearing isSending only when the command is finally dropped lets the
                            // next tick send the new head of the queue.
                            isSending = false;
                        }
                        else
                        {
                            // Each timeout consumes one retry. The identical frame is written
                            // again and the timeout timer restarted, while isSending stays true so
                            // the send block above does not also write it.
                            retry_count--;
                            command_data = "@" + ConvertSendStationNumber(timeout_data.station) + "," + Convert.ToString(timeout_data.command) + "," + Convert.ToString(timeout_data.data) + ";";
                            serialPort.Write(command_data);
                            timer_TimeOut.Start();
                        }
                        // Resetting the flag means one timeout event consumes exactly one retry,
                        // however many ticks pass before the next timeout.
                        isTimeOut = false;
                    }
                }
                else if (isRunningTimeMonitor)
                {
                    // Time monitoring polls continuously. Every tick that finds the queue empty
                    // enqueues GetSlaveState for every listed station, so polling lasts as long as
                    // the flag stays set. With an empty list nothing is queued.
                    if (comboBox_SelectStationNumber.Items.Count != 0)
                    {
                        for (int i = 0; i < comboBox_SelectStationNumber.Items.Count; i++)
                        {
                            command.Enqueue(comboBox_SelectStationNumber.Items[i], (int)Command.ID.GetSlaveState, 0);
                        }
                    }
                }
                else if (isRunningGetParameter)
                {
                    // Reaching this point means the get-parameter commands have drained. On the
                    // AutoSet tab the start controls are enabled and the first step label is
                    // bolded for both sensors.
                    if (tabControl.SelectedIndex == (int)TabPageIndex.AutoSet)
                    {
                        button_AutoSetStart.Enabled = true;
                        AutoSetStartToolStripMenuItem.Enabled = true;
                        label_AutoSettingStep[(int)AutoSettingStep.AutoSettingStart, (int)SensorSelect.SensorA].Font = new Font(TextLabelLangFontName[language_setting], 9, FontStyle.Bold);
                        label_AutoSettingStep[(int)AutoSettingStep.AutoSettingStart, (int)SensorSelect.SensorB].Font = new Font(TextLabelLangFontName[language_setting], 9, FontStyle.Bold);
                    }
                    // Clearing the flag makes this completion step run once per get-parameter run.
                    isRunningGetParameter = false;
                }
                else if (isRunningGetParameterBundle)
                {
                    try
                    {
                        // The flag is cleared before ShowDialog. The modal dialog runs its own
                        // message loop and timer ticks keep firing during it, so a flag still set
                        // would reopen the dialog on every tick.
                        isRunningGetParameterBundle = false;

                        Form2 form2 = new Form2(this); //自作のFormクラスのインスタンスを作成
                        form2.ShowDialog(this);
                        // The bundle fetch runs only when the dialog reports that its send button
                        // was used. Otherwise the dialog is closed with no communication.
                        if (form2.send_button_click)
                        {
                            ExecutionGetParameterBundle();
                        }
                        // A form shown with ShowDialog is not disposed when it closes, so it is
                        // disposed explicitly here.
                        form2.Dispose();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, TextLabelLang[(int)TextLabel.Error, language_setting],
                               MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else if (isRunningSetParameterBundle)
                {
                    // Completion of a bundle send needs no UI change, so the flag is just cleared.
                    isRunningSetParameterBundle = false;
                }
                else if (isRunningSetParameter)
                {
                    // The AutoSet start controls are enabled only when all twelve fields, indices
                    // 0 through 11, hold text. A single blank field leaves them disabled.
                    bool is_parameter_empty = false;

                    // The loop bound 11 is inclusive, so it covers twelve fields: the six even
                    // indices used for SensorA and the six odd indices used for SensorB by the
                    // pass and hold handlers below.
                    for (int j = 0; j <= 11; j++)
                    {
                        if (numericUpDown_Parameter[j].Text == "") is_parameter_empty = true;
                    }
                    if ((!is_parameter_empty) && (tabControl.SelectedIndex == (int)TabPageIndex.AutoSet))
                    {
                        button_AutoSetStart.Enabled = true;
                        AutoSetStartToolStripMenuItem.Enabled = true;
                        label_AutoSettingStep[(int)AutoSettingStep.AutoSettingStart, (int)SensorSelect.SensorA].Font = new Font(TextLabelLangFontName[language_setting], 9, FontStyle.Bold);
                        label_AutoSettingStep[(int)AutoSettingStep.AutoSettingStart, (int)SensorSelect.SensorB].Font = new Font(TextLabelLangFontName[language_setting], 9, FontStyle.Bold);
                    }
                    isRunningSetParameter = false;
                }
                else if (isRunningOpenLevelAdjust)
                    ChangeIsRunningOpenLevelAdjust(false);
                else if (isRunnintAdjustTimeMonitor)
                {
                    // Move-time monitoring polls only the selected station, passing the combo box
                    // text as the station, once per empty-queue tick.
                    command.Enqueue(comboBox_SelectStationNumber.Text, (int)Command.ID.GetSlaveState, 0);
                }
                else if (isRunningAutoSeting)
                {
                    // Auto setting is a state machine that advances one step each time the queue
                    // drains. AutoSettingStart queues the initial moves and goes to
                    // MoveInitialPoint, which goes to SettingEnd or MoveTimeAdjust. MoveTimeAdjust
                    // keeps polling, and MoveSettingPoint queues CountStart and returns to
                    // MoveTimeAdjust. This method never sets MoveSettingPoint itself.
                    if (tagAutoSettingStep == AutoSettingStep.AutoSettingStart)
                    {
                        // A checked hold box skips that sensor's initial move. Command 3110
                        // carries SensorB's initial level and 3210 carries SensorA's, so when both
                        // boxes are clear SensorB's move is queued first. When both are checked
                        // nothing is queued.
                        if (!checkBox_HoldSetting[(int)SensorSelect.SensorA].Checked && !checkBox_HoldSetting[(int)SensorSelect.SensorB].Checked)
                        {
                            // MovePulse turns the level returned by InitLevel into the data value
                            // of the frame.
                            command.Enqueue(comboBox_SelectStationNumber.Text, 3110, MovePulse(autoSettingCalc[(int)SensorSelect.SensorB].InitLevel()));
                            command.Enqueue(comboBox_SelectStationNumber.Text, 3210, MovePulse(autoSettingCalc[(int)SensorSelect.SensorA].InitLevel()));
                        }
                        else if (!checkBox_HoldSetting[(int)SensorSelect.SensorA].Checked && checkBox_HoldSetting[(int)SensorSelect.SensorB].Checked)
                        {
                            command.Enqueue(comboBox_SelectStationNumber.Text, 3210, MovePulse(autoSettingCalc[(int)SensorSelect.SensorA].InitLevel()));
                        }
                        else if (checkBox_HoldSetting[(int)SensorSelect.SensorA].Checked && !checkBox_HoldSetting[(int)SensorSelect.SensorB].Checked)
                        {
                            command.Enqueue(comboBox_SelectStationNumber.Text, 3110, MovePulse(autoSettingCalc[(int)SensorSelect.SensorB].InitLevel()));
                        }
                        // The step advances even when nothing was queued. With both sensors held,
                        // the very next tick goes straight into MoveInitialPoint.
                        tagAutoSettingStep = AutoSettingStep.MoveInitialPoint;
                    }
                    else if (tagAutoSettingStep == AutoSettingStep.MoveInitialPoint)
                    {
                        // This runs after the initial-point moves have drained. It shows the
                        // cylinder-wait text, and only non-held sensors get their open-level label
                        // refreshed from getOpenLevel, formatted by ConvertToDisplayText with 4.
                        label_AdjustingState[(int)LabelSelect.Data].Text = TextLabelLang[(int)TextLabel.CylinderMoveWait, language_setting];
                        if (!checkBox_HoldSetting[(int)SensorSelect.SensorA].Checked) label_OpenLevel[(int)LabelSelect.Data, (int)SensorSelect.SensorA].Text = parameter.ConvertToDisplayText(Convert.ToString(autoSettingCalc[(int)SensorSelect.SensorA].getOpenLevel()), 4);
                        if (!checkBox_HoldSetting[(int)SensorSelect.SensorB].Checked) label_OpenLevel[(int)LabelSelect.Data, (int)SensorSelect.SensorB].Text = parameter.ConvertToDisplayText(Convert.ToString(autoSettingCalc[(int)SensorSelect.SensorB].getOpenLevel()), 4);
                        // Per-sensor labels mark SettingEnd for a sensor that has finished and
                        // MoveTimeAdjust for one that still needs adjusting.
                        if (isAutoSettingEnd[(int)SensorSelect.SensorA])
                        {
                            label_AutoSettingStep[(int)AutoSettingStep.SettingEnd, (int)SensorSelect.SensorA].Font = new Font(TextLabelLangFontName[language_setting], 9, FontStyle.Bold);
                        }
                        else
                        {
                            label_AutoSettingStep[(int)AutoSettingStep.MoveTimeAdjust, (int)SensorSelect.SensorA].Font = new Font(TextLabelLangFontName[language_setting], 9, FontStyle.Bold);
                        }
                        if (isAutoSettingEnd[(int)SensorSelect.SensorB])
                        {
                            label_AutoSettingStep[(int)AutoSettingStep.SettingEnd, (int)SensorSelect.SensorB].Font = new Font(TextLabelLangFontName[language_setting], 9, FontStyle.Bold);
                        }
                        else
                        {
                            label_AutoSettingStep[(int)AutoSettingStep.MoveTimeAdjust, (int)SensorSelect.SensorB].Font = new Font(TextLabelLangFontName[language_setting], 9, FontStyle.Bold);
                        }
                        // The step is set to SettingEnd before the modal message box opens. No
                        // branch below matches SettingEnd, so the ticks that keep firing while the
                        // box is open do nothing. ExitAutoSettingEnd runs only when the box
                        // returns OK.
                        if (isAutoSettingEnd[(int)SensorSelect.SensorA] && isAutoSettingEnd[(int)SensorSelect.SensorB])
                        {
                            tagAutoSettingStep = AutoSettingStep.SettingEnd;
                            DialogResult result = MessageBox.Show(TextLabelLang[(int)TextLabel.MessageSettingCompleted, language_setting], TextLabelLang[(int)TextLabel.Message, language_setting], MessageBoxButtons.OK, MessageBoxIcon.Information);
                            if (result == DialogResult.OK)
                            {
                                ExitAutoSettingEnd();
                            }
                        }
                        else
                        {
                            // If either sensor is unfinished, the machine waits in MoveTimeAdjust
                            // and re-enables the start controls so the user can continue.
                            tagAutoSettingStep = AutoSettingStep.MoveTimeAdjust;
                            button_AutoSetStart.Enabled = true;
                            AutoSetStartToolStripMenuItem.Enabled = true;
                        }
                    }
                    else if (tagAutoSettingStep == AutoSettingStep.MoveTimeAdjust)
                    {
                        // While waiting in MoveTimeAdjust, each empty-queue tick polls the
                        // selected station's state.
                        command.Enqueue(comboBox_SelectStationNumber.Text, (int)Command.ID.GetSlaveState, 0);
                    }
                    else if (tagAutoSettingStep == AutoSettingStep.MoveSettingPoint)
                    {
                        // CountStart is queued once, then the machine drops back to MoveTimeAdjust
                        // polling with the start controls enabled again.
                        label_AdjustingState[(int)LabelSelect.Data].Text = TextLabelLang[(int)TextLabel.CylinderMoveWait, language_setting];
                        command.Enqueue(comboBox_SelectStationNumber.Text, (int)Command.ID.CountStart, 0);
                        tagAutoSettingStep = AutoSettingStep.MoveTimeAdjust;
                        button_AutoSetStart.Enabled = true;
                        AutoSetStartToolStripMenuItem.Enabled = true;
                    }
                }
                else
                {
                    // With no mode active, the pump stops itself and resets the progress display.
                    // Any later operation that queues commands must start timer_SendCommand again,
                    // or its queue is never sent.
                    timer_SendCommand.Stop();
                    toolStripProgressBar.Style = ProgressBarStyle.Continuous;
                    toolStripStatusLabel1.Text = "";
                    toolStripProgressBar.Value = 0;

                    // A station scan has finished, and the combo box now lists the stations that
                    // answered. The first one is selected, and each station's time-monitor group
                    // box is enabled by parsing its item as hex, so item "1F" enables index 31.
                    if (isRunningStationConnect)
                    {

                        if (comboBox_SelectStationNumber.Items.Count != 0)
                        {
                            comboBox_SelectStationNumber.Text = Convert.ToString(comboBox_SelectStationNumber.Items[0]);
                            for (int i = 0; i < comboBox_SelectStationNumber.Items.Count; i++)
                            {
                                groupBox_TimeMonitor[Convert.ToInt32(comboBox_SelectStationNumber.Items[i].ToString(), 16)].Enabled = true;
                            }
                            button_AutoCorrectStart.Enabled = true;
                            button_TimeMonitorStart.Enabled = true;
                            button_MoveTimeCheckStart.Enabled = true;
                            AutoCorrectStartToolStripMenuItem.Enabled = true;
                            TimeMonitorStartToolStripMenuItem.Enabled = true;
                            MoveTimeCheckStartToolStripMenuItem.Enabled = true;
                            // Open-level adjust can always start in Absolute or Origin mode. In
                            // Incremental mode it can start only when at least one of the two move
                            // amounts is non-zero.
                            if (radioButton_ModeSelect[(int)MoveModeSelect.Absolute].Checked || radioButton_ModeSelect[(int)MoveModeSelect.Origin].Checked)
                            {
                                button_OpenLevelAdjustStart.Enabled = true;
                                OpenLevelAdjustStartToolStripMenuItem.Enabled = true;
                            }
                            else if (radioButton_ModeSelect[(int)MoveModeSelect.Incremental].Checked)
                            {
                                if (numericUpDown_OpenLevelAdjust[(int)MoveSelect.Move1].Value != 0 || numericUpDown_OpenLevelAdjust[(int)MoveSelect.Move2].Value != 0)
                                {
                                    button_OpenLevelAdjustStart.Enabled = true;
                                    OpenLevelAdjustStartToolStripMenuItem.Enabled = true;
                                }
                            }
                        }
                        else
                        {
                            // If no station was found, only an information message is shown, and
                            // the monitor, correct and adjust controls stay as they were.
                            MessageBox.Show(TextLabelLang[(int)TextLabel.MessageNotFoundStation, language_setting], TextLabelLang[(int)TextLabel.Message, language_setting], MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        isRunningStationConnect = false;
                    }
                    else if (isRunningVersionCheck)
                    {
                        // The dialog combines the localized labels, the application's own version
                        // text and the firmwareVersion value read from the controller.
                        MessageBox.Show(
                            TextLabelLang[(int)TextLabel.MessageSupportSoftVersion, language_setting] + System.Environment.NewLine + "IBFL-TC SupportSoft Ver.2.00" + System.Environment.NewLine
                          + "--------------------------------" + System.Environment.NewLine + TextLabelLang[(int)TextLabel.MessageTactControllerVersion, language_setting]
                          + firmwareVersion + System.Environment.NewLine + System.Environment.NewLine + "Copyright© 2012 WELRITOR Corp.",
                            TextLabelLang[(int)TextLabel.VersionInfomation, language_setting],
                          MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // The early return skips UpdateMoveTimeRangeData and the re-enabling of
                        // the controls below, which apply after every other finished mode.
                        isRunningVersionCheck = false;
                        return;
                    }

                    // This is common cleanup for a finished station scan and for an idle stop. It
                    // refreshes the move-time ranges and re-enables the connection and file
                    // controls.
                    UpdateMoveTimeRangeData();
                    button_StationConnectCheck.Enabled = true;
                    button_ConnectComPort.Enabled = true;
                    VersionInfomationToolStripMenuItem.Enabled = true;
                    ParameterFileInportToolStripMenuItem.Enabled = true;
                    ParameterFileOpenToolStripMenuItem.Enabled = true;
                    ConnectComPortToolStripMenuItem.Enabled = true;
                    StationConnectCheckToolStripMenuItem.Enabled = true;
                    comboBox_SelectStationNumber_Enabled(true);

                    // The parameter get, send and clear controls follow the station count: they
                    // are disabled when no station is listed and enabled when at least one is.
                    if (comboBox_SelectStationNumber.Items.Count == 0)
                    {
                        button_GetParameter.Enabled = false;
                        button_SetParameter.Enabled = false;
                        GetParameterToolStripMenuItem.Enabled = false;
                        SendParameterToolStripMenuItem.Enabled = false;
                        ClearCorrectNumToolStripMenuItem.Enabled = false;
                        button_ClearCorrectNum.Enabled = false;
                    }
                    else
                    {
                        button_GetParameter.Enabled = true;
                        button_SetParameter.Enabled = true;
                        GetParameterToolStripMenuItem.Enabled = true;
                        SendParameterToolStripMenuItem.Enabled = true;
                        ClearCorrectNumToolStripMenuItem.Enabled = true;
                        button_ClearCorrectNum.Enabled = true;
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// First checks whether an open connection has dropped, that is isComConnecting is set but
        /// the port is closed, and if so disables it and reports the error. The port list is then
        /// refreshed only when the number of port names differs from FoundComPort_Num, the count
        /// saved at the end of the previous call. Exceptions are swallowed.
        /// </summary>
        private void ExecutionUpdateComPort()
        {
            try
            {
                if (isComConnecting)
                {
                    if (!serialPort.IsOpen)
                    {
                        ExecutionComPortDisabled();
                        MessageBox.Show(TextLabelLang[(int)TextLabel.MessageComPortConnectError, language_setting], TextLabelLang[(int)TextLabel.Error, language_setting],
                                                               MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                // GetPortNames returns strings. They are held as object[] so the same array can go
                // straight into Items.AddRange below.
                Object[] found_comports = SerialPort.GetPortNames();
                if (found_comports.Length != FoundComPort_Num)
                {
                    // The names are sorted with StringNumberCompare before matching and adding, so
                    // the list order follows that comparer.
                    IComparer myComparer = new StringNumberCompare();
                    Array.Sort(found_comports, myComparer);
                    // The current selection is remembered so it can be restored after the list is
                    // rebuilt below.
                    string select_item = comboBox_ComPortName.Text;
                    string next_select_item = "";
                    // Each port name not yet in the list is inserted at i + 1, shifted by one for
                    // the blank first entry, when the list is long enough. For example, with ["",
                    // COM1] and found [COM1, COM3], COM3 is inserted at index 2. next_select_item
                    // ends as the last new name in sorted order, even when it was not inserted.
                    for (int i = 0; i < found_comports.Length; i++)
                    {
                        if (comboBox_ComPortName.Items.IndexOf(found_comports[i]) == -1)
                        {
                            next_select_item = found_comports[i].ToString();
                            if (comboBox_ComPortName.Items.Count > i)
                            {
                                comboBox_ComPortName.Items.Insert(i + 1, next_select_item);
                            }
                        }
                    }
                    // Index 0 is skipped because item 0 is the blank entry added below. The list is
                    // walked from its end, so a removal does not skip the entry after it.
                    for (int i = comboBox_ComPortName.Items.Count - 1; i >= 1; i--)
                    {
                        // A listed entry is kept only if some found port has the same string.
                        // Otherwise it is removed below.
                        bool is_found_port = false;
                        for (int j = 0; j < found_comports.Length; j++)
                        {
                            if (found_comports[j].ToString() == comboBox_ComPortName.Items[i].ToString())
                            {
                                is_found_port = true;
                            }
                        }
                        if (!is_found_port)
                        {
                            comboBox_ComPortName.Items.Remove(comboBox_ComPortName.Items[i]);
                        }
                    }

                    // When no connection is open, the list is rebuilt from a blank entry plus
                    // every sorted port name, replacing the edits made above. Those insertions and
                    // removals therefore shape the list only while a port is connected.
                    if (!isComConnecting)
                    {
                        comboBox_ComPortName.Items.Clear();
                        comboBox_ComPortName.Items.AddRange(new object[] { "" });
                        comboBox_ComPortName.Items.AddRange(found_comports);

                        // If the old selection is still present it is restored. If the old
                        // selection was blank, item 0 matches first and every later item takes the
                        // else-if branch. So with ["", COM1, COM3] and COM3 new, the text ends as
                        // "COM3", or as "" when no new port appeared.
                        for (int i = 0; i < comboBox_ComPortName.Items.Count; i++)
                        {
                            if (select_item == comboBox_ComPortName.Items[i].ToString())
                            {
                                comboBox_ComPortName.Text = select_item;
                            }
                            else if (select_item == "")
                            {
                                comboBox_ComPortName.Text = next_select_item;
                            }
                        }
                    }
                }
                // The count is saved on every call, so the rebuild above runs only once per change
                // in the number of ports.
                FoundComPort_Num = found_comports.Length;
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// The periodic port check is delegated so the same work can also be run directly.
        /// </summary>
        private void timer_UpdateComPort_Tick(object sender, EventArgs e)
        {
            ExecutionUpdateComPort();
        }

        /// <summary>
        /// Repaints the status colours from slaveState and moveTime. The selected station's
        /// current-over state blinks the two AC error labels. They are set red when that station's
        /// time-monitor Error1 label is still white, before the loop below toggles it, so both sets
        /// turn red and white on the same tick. A hex parse failure ends the tick through the empty
        /// catch.
        /// </summary>
        private void timer_Draw_Tick(object sender, EventArgs e)
        {
            try
            {
                if (comboBox_SelectStationNumber.Items.Count != 0)
                {
                    if (comboBox_SelectStationNumber.Text != "")
                    {
                        // The station index is the selected text parsed as hex, so "0A" reads
                        // slaveState row 10.
                        UpdateAutoSettingSensorColor(Convert.ToInt32(comboBox_SelectStationNumber.Text, 16));

                        if (slaveState[Convert.ToInt32(comboBox_SelectStationNumber.Text, 16), (int)SlaveStateSelect.CurrentOver] == true)
                        {
                            if (label_TimeMonitor_Error1[Convert.ToInt32(comboBox_SelectStationNumber.Text, 16), (int)LabelSelect.Data].BackColor == Color.White)
                            {
                                label_AC_ErrorState[(int)LabelSelect.Data, (int)SensorSelect.SensorA].BackColor = Color.Red;
                                label_AC_ErrorState[(int)LabelSelect.Data, (int)SensorSelect.SensorB].BackColor = Color.Red;
                            }
                            else
                            {
                                label_AC_ErrorState[(int)LabelSelect.Data, (int)SensorSelect.SensorA].BackColor = Color.White;
                                label_AC_ErrorState[(int)LabelSelect.Data, (int)SensorSelect.SensorB].BackColor = Color.White;
                            }
                        }
                        else
                        {
                            // An error flag shows red only while its time-monitor label has text.
                            // An empty label keeps the indicator white even when the flag is set.
                            if ((slaveState[Convert.ToInt32(comboBox_SelectStationNumber.Text, 16), (int)SlaveStateSelect.Error1] == true) && (label_TimeMonitor_Error1[Convert.ToInt32(comboBox_SelectStationNumber.Text, 16), (int)LabelSelect.Data].Text != ""))
                            {
                                label_AC_ErrorState[(int)LabelSelect.Data, (int)SensorSelect.SensorA].BackColor = Color.Red;
                            }
                            else
                            {
                                label_AC_ErrorState[(int)LabelSelect.Data, (int)SensorSelect.SensorA].BackColor = Color.White;
                            }
                            if ((slaveState[Convert.ToInt32(comboBox_SelectStationNumber.Text, 16), (int)SlaveStateSelect.Error2] == true) && (label_TimeMonitor_Error2[Convert.ToInt32(comboBox_SelectStationNumber.Text, 16), (int)LabelSelect.Data].Text != ""))
                            {
                                label_AC_ErrorState[(int)LabelSelect.Data, (int)SensorSelect.SensorB].BackColor = Color.Red;
                            }
                            else
                            {
                                label_AC_ErrorState[(int)LabelSelect.Data, (int)SensorSelect.SensorB].BackColor = Color.White;
                            }

                        }
                    }
                    // The counter cycles 0, 1, 2, 0, so its value repeats every three ticks.
                    if (timer_Draw_Blink_Count < 2)
                    {
                        timer_Draw_Blink_Count++;
                    }
                    else
                    {
                        timer_Draw_Blink_Count = 0;
                    }
                    // Every listed station is repainted. Current-over toggles both error labels
                    // between red and white on each tick; otherwise each error label follows its
                    // own flag and text, and each sensor label is red while its flag is set.
                    for (int i = 0; i < comboBox_SelectStationNumber.Items.Count; i++)
                    {
                        if (slaveState[Convert.ToInt32(comboBox_SelectStationNumber.Items[i].ToString(), 16), (int)SlaveStateSelect.CurrentOver] == true)
                        {
                            if (label_TimeMonitor_Error1[Convert.ToInt32(comboBox_SelectStationNumber.Items[i].ToString(), 16), (int)LabelSelect.Data].BackColor == Color.White)
                            {
                                label_TimeMonitor_Error1[Convert.ToInt32(comboBox_SelectStationNumber.Items[i].ToString(), 16), (int)LabelSelect.Data].BackColor = Color.Red;
                                label_TimeMonitor_Error2[Convert.ToInt32(comboBox_SelectStationNumber.Items[i].ToString(), 16), (int)LabelSelect.Data].BackColor = Color.Red;
                            }
                            else
                            {
                                label_TimeMonitor_Error1[Convert.ToInt32(comboBox_SelectStationNumber.Items[i].ToString(), 16), (int)LabelSelect.Data].BackColor = Color.White;
                                label_TimeMonitor_Error2[Convert.ToInt32(comboBox_SelectStationNumber.Items[i].ToString(), 16), (int)LabelSelect.Data].BackColor = Color.White;
                            }
                        }
                        else
                        {
                            if ((slaveState[Convert.ToInt32(comboBox_SelectStationNumber.Items[i].ToString(), 16), (int)SlaveStateSelect.Error1] == true) && (label_TimeMonitor_Error1[Convert.ToInt32(comboBox_SelectStationNumber.Items[i].ToString(), 16), (int)LabelSelect.Data].Text != ""))
                            {
                                label_TimeMonitor_Error1[Convert.ToInt32(comboBox_SelectStationNumber.Items[i].ToString(), 16), (int)LabelSelect.Data].BackColor = Color.Red;
                            }
                            else
                            {
                                label_TimeMonitor_Error1[Convert.ToInt32(comboBox_SelectStationNumber.Items[i].ToString(), 16), (int)LabelSelect.Data].BackColor = Color.White;
                            }
                            if ((slaveState[Convert.ToInt32(comboBox_SelectStationNumber.Items[i].ToString(), 16), (int)SlaveStateSelect.Error2] == true) && (label_TimeMonitor_Error2[Convert.ToInt32(comboBox_SelectStationNumber.Items[i].ToString(), 16), (int)LabelSelect.Data].Text != ""))
                            {
                                label_TimeMonitor_Error2[Convert.ToInt32(comboBox_SelectStationNumber.Items[i].ToString(), 16), (int)LabelSelect.Data].BackColor = Color.Red;
                            }
                            else
                            {
                                label_TimeMonitor_Error2[Convert.ToInt32(comboBox_SelectStationNumber.Items[i].ToString(), 16), (int)LabelSelect.Data].BackColor = Color.White;
                            }
                        }

                        if (slaveState[Convert.ToInt32(comboBox_SelectStationNumber.Items[i].ToString(), 16), (int)SlaveStateSelect.SensorA] == true)
                        {
                            label_TimeMonitor_SensorA[Convert.ToInt32(comboBox_SelectStationNumber.Items[i].ToString(), 16), (int)LabelSelect.Data].BackColor = Color.Red;
                        }
                        else
                        {
                            label_TimeMonitor_SensorA[Convert.ToInt32(comboBox_SelectStationNumber.Items[i].ToString(), 16), (int)LabelSelect.Data].BackColor = Color.White;
                        }
                        if (slaveState[Convert.ToInt32(comboBox_SelectStationNumber.Items[i].ToString(), 16), (int)SlaveStateSelect.SensorB] == true)
                        {
                            label_TimeMonitor_SensorB[Convert.ToInt32(comboBox_SelectStationNumber.Items[i].ToString(), 16), (int)LabelSelect.Data].BackColor = Color.Red;
                        }
                        else
                        {
                            label_TimeMonitor_SensorB[Convert.ToInt32(comboBox_SelectStationNumber.Items[i].ToString(), 16), (int)LabelSelect.Data].BackColor = Color.White;
                        }
                        // Columns 0 and 1 of moveTime hold the two move times, formatted with
                        // ConvertToDisplayText and 0.
                        label_TimeMonitor_MoveTime1[Convert.ToInt32(comboBox_SelectStationNumber.Items[i].ToString(), 16), (int)LabelSelect.Data].Text = parameter.ConvertToDisplayText(moveTime[Convert.ToInt32(comboBox_SelectStationNumber.Items[i].ToString(), 16), 0], 0);
                        label_TimeMonitor_MoveTime2[Convert.ToInt32(comboBox_SelectStationNumber.Items[i].ToString(), 16), (int)LabelSelect.Data].Text = parameter.ConvertToDisplayText(moveTime[Convert.ToInt32(comboBox_SelectStationNumber.Items[i].ToString(), 16), 1], 0);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Connecting needs no open-port check, because opening the port is the purpose of this
        /// action.
        /// </summary>
        private void ConnectComPort_Click(object sender, EventArgs e)
        {
            ExecutionConnectComPort();
        }

        /// <summary>
        /// This and the click handlers that follow act only while serialPort is open. Otherwise
        /// they show the same localized not-connected message and queue nothing.
        /// </summary>
        private void StationConnectCheck_Click(object sender, EventArgs e)
        {
            if (serialPort.IsOpen)
            {
                ExecutionStationConnectCheck();
            }
            else
            {
                MessageBox.Show(TextLabelLang[(int)TextLabel.MessageNonConnectComPortError, language_setting], TextLabelLang[(int)TextLabel.Message, language_setting], MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
        }

        private void SetParameter_Click(object sender, EventArgs e)
        {
            if (serialPort.IsOpen)
            {
                ExecutionSetParameter();
            }
            else
            {
                MessageBox.Show(TextLabelLang[(int)TextLabel.MessageNonConnectComPortError, language_setting], TextLabelLang[(int)TextLabel.Message, language_setting], MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
        }

        private void GetParameter_Click(object sender, EventArgs e)
        {
            if (serialPort.IsOpen)
            {
                ExecutionGetParameter();
            }
            else
            {
                MessageBox.Show(TextLabelLang[(int)TextLabel.MessageNonConnectComPortError, language_setting], TextLabelLang[(int)TextLabel.Message, language_setting], MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
        }

        private void ClearCorrectNum_Click(object sender, EventArgs e)
        {
            if (serialPort.IsOpen)
            {
                Executionbutton_ClearCorrectNum();
            }
            else
            {
                MessageBox.Show(TextLabelLang[(int)TextLabel.MessageNonConnectComPortError, language_setting], TextLabelLang[(int)TextLabel.Message, language_setting], MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
        }

        private void AutoSetStart_Click(object sender, EventArgs e)
        {
            if (serialPort.IsOpen)
            {
                ExecutionAutoSetStart();
            }
            else
            {
                MessageBox.Show(TextLabelLang[(int)TextLabel.MessageNonConnectComPortError, language_setting], TextLabelLang[(int)TextLabel.Message, language_setting], MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
        }

        private void TimeMonitorStart_Click(object sender, EventArgs e)
        {
            if (serialPort.IsOpen)
            {
                ExecutionTimeMonitorStart();
            }
            else
            {
                MessageBox.Show(TextLabelLang[(int)TextLabel.MessageNonConnectComPortError, language_setting], TextLabelLang[(int)TextLabel.Message, language_setting], MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
        }

        private void AutoCorrectStart_Click(object sender, EventArgs e)
        {
            if (serialPort.IsOpen)
            {
                ExecutionAutoCorrectStart();
            }
            else
            {
                MessageBox.Show(TextLabelLang[(int)TextLabel.MessageNonConnectComPortError, language_setting], TextLabelLang[(int)TextLabel.Message, language_setting], MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
        }

        private void OpenLevelAdjustStart_Click(object sender, EventArgs e)
        {
            if (serialPort.IsOpen)
            {
                ExecutionAdjustStart();
            }
            else
            {
                MessageBox.Show(TextLabelLang[(int)TextLabel.MessageNonConnectComPortError, language_setting], TextLabelLang[(int)TextLabel.Message, language_setting], MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
        }

        private void OpenLevelAdjustEnd_Click(object sender, EventArgs e)
        {
            if (serialPort.IsOpen)
            {
                ExecutionAdjustEnd();
            }
            else
            {
                MessageBox.Show(TextLabelLang[(int)TextLabel.MessageNonConnectComPortError, language_setting], TextLabelLang[(int)TextLabel.Message, language_setting], MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
        }

        private void OpenLevelAdjustOpen_Click(object sender, EventArgs e)
        {
            // Buttons and menu items share this handler. The runtime type name picks the matching
            // array, and the sender's position in that array becomes the MoveSelect value, so the
            // second button gives (MoveSelect)1. An exact name match means a subclass of either
            // type fits neither branch.
            if (sender.GetType().Name == "Button")
            {
                ExecutionIncrementAdjustOpen((MoveSelect)Array.IndexOf(button_OpenLevelAdjustOpen, sender));
            }
            else if (sender.GetType().Name == "ToolStripMenuItem")
            {
                ExecutionIncrementAdjustOpen((MoveSelect)Array.IndexOf(OpenLevelAdjustOpenToolStripMenuItem, sender));
            }
        }

        private void OpenLevelAdjustClose_Click(object sender, EventArgs e)
        {
            // This uses the same dispatch as the open handler: the position in the button or menu
            // array chooses which move closes.
            if (sender.GetType().Name == "Button")
            {
                ExecutionIncrementAdjustClose((MoveSelect)Array.IndexOf(button_OpenLevelAdjustClose, sender));
            }
            else if (sender.GetType().Name == "ToolStripMenuItem")
            {
                ExecutionIncrementAdjustClose((MoveSelect)Array.IndexOf(OpenLevelAdjustCloseToolStripMenuItem, sender));
            }
        }

        private void OpenLevelAdjustTimeSend_Click(object sender, EventArgs e)
        {
            if (sender.GetType().Name == "Button")
            {
                // Only buttons are handled. The index of the sender selects both the button, which
                // is disabled before sending, and the MoveSelect passed on.
                int selectSensor = Array.IndexOf(button_OpenLevelAdjustTimeSend, sender);
                button_OpenLevelAdjustTimeSend[selectSensor].Enabled = false;
                ExecutionOpenLevelAdjustTimeSend((MoveSelect)selectSensor);
            }
        }

        private void MoveTimeCheckStart_Click(object sender, EventArgs e)
        {
            // Unlike the handlers above, this one calls straight through without checking
            // serialPort.IsOpen.
            ExecutionAdjustTimeMonitorStart();
        }

        /// <summary>
        /// Rebuilds the font with the same family and size but a bold or regular style. Any
        /// exception, such as an index outside the array, is swallowed.
        /// </summary>
        private void numericUpDown_Parameter_FontBold(int number, bool is_bold)
        {
            try
            {
                if (is_bold)
                {
                    numericUpDown_Parameter[number].Font = new Font(numericUpDown_Parameter[number].Font.FontFamily, numericUpDown_Parameter[number].Font.Size, FontStyle.Bold);

                }
                else
                {
                    numericUpDown_Parameter[number].Font = new Font(numericUpDown_Parameter[number].Font.FontFamily, numericUpDown_Parameter[number].Font.Size, FontStyle.Regular);
                }
            }
            catch (Exception)
            {
            }
        }

        private void checkBox_PassSetting_CheckedChanged(object sender, EventArgs e)
        {
            // Both pass boxes share this handler and are told apart by control name. Box 0 governs
            // SensorA's even-numbered fields and box 1 SensorB's odd ones.
            System.Windows.Forms.CheckBox pCheckBox = (System.Windows.Forms.CheckBox)sender;

            if (pCheckBox.Checked == true)
            {

                // Checking pass on SensorA locks its parameters, 0, 2, 6, 8 and 10,
                // and allows hold. Entry 4 is left alone because the hold box governs it.
                if (pCheckBox.Name.Equals("checkBox_PassSetting0"))
                {
                    checkBox_HoldSetting[(int)SensorSelect.SensorA].Enabled = true;
                    numericUpDown_Parameter[0].Enabled = false;
                    numericUpDown_Parameter[2].Enabled = false;
                    numericUpDown_Parameter[6].Enabled = false;
                    numericUpDown_Parameter[8].Enabled = false;
                    numericUpDown_Parameter[10].Enabled = false;
                    label_AutoSettingStep[(int)AutoSettingStep.MoveTimeAdjust, (int)SensorSelect.SensorA].Enabled = false;
                }
                else if (pCheckBox.Name.Equals("checkBox_PassSetting1"))
                {
                    checkBox_HoldSetting[(int)SensorSelect.SensorB].Enabled = true;
                    numericUpDown_Parameter[1].Enabled = false;
                    numericUpDown_Parameter[3].Enabled = false;
                    numericUpDown_Parameter[7].Enabled = false;
                    numericUpDown_Parameter[9].Enabled = false;
                    numericUpDown_Parameter[11].Enabled = false;
                    label_AutoSettingStep[(int)AutoSettingStep.MoveTimeAdjust, (int)SensorSelect.SensorB].Enabled = false;
                }
            }
            else
            {
                if (pCheckBox.Name.Equals("checkBox_PassSetting0"))
                {
                    // Clearing hold here also raises checkBox_HoldSetting_CheckedChanged when the
                    // box was checked, which re-enables field 4. Field 4 is then enabled again
                    // explicitly, so unchecking pass restores all six SensorA fields.
                    checkBox_HoldSetting[(int)SensorSelect.SensorA].Enabled = false;
                    checkBox_HoldSetting[(int)SensorSelect.SensorA].Checked = false;
                    numericUpDown_Parameter[0].Enabled = true;
                    numericUpDown_Parameter[2].Enabled = true;
                    numericUpDown_Parameter[4].Enabled = true;
                    numericUpDown_Parameter[6].Enabled = true;
                    numericUpDown_Parameter[8].Enabled = true;
                    numericUpDown_Parameter[10].Enabled = true;
                    label_AutoSettingStep[(int)AutoSettingStep.MoveTimeAdjust, (int)SensorSelect.SensorA].Enabled = true;
                }
                else if (pCheckBox.Name.Equals("checkBox_PassSetting1"))
                {
                    // This mirrors SensorA for SensorB: clear hold first, then re-enable all six
                    // odd fields, including 5, and the MoveTimeAdjust label.
                    checkBox_HoldSetting[(int)SensorSelect.SensorB].Enabled = false;
                    checkBox_HoldSetting[(int)SensorSelect.SensorB].Checked = false;
                    numericUpDown_Parameter[1].Enabled = true;
                    numericUpDown_Parameter[3].Enabled = true;
                    numericUpDown_Parameter[5].Enabled = true;
                    numericUpDown_Parameter[7].Enabled = true;
                    numericUpDown_Parameter[9].Enabled = true;
                    numericUpDown_Parameter[11].Enabled = true;
                    label_AutoSettingStep[(int)AutoSettingStep.MoveTimeAdjust, (int)SensorSelect.SensorB].Enabled = true;
                }
            }
        }

        private void checkBox_CorrectNumSendParmition_CheckedChanged(object sender, EventArgs e)
        {
            // The four correction-number fields, indices 22 to 25, are enabled or disabled
            // together with this box.
            if (checkBox_CorrectNumSendParmition.Checked == true)
            {
                numericUpDown_Parameter[22].Enabled = true;
                numericUpDown_Parameter[23].Enabled = true;
                numericUpDown_Parameter[24].Enabled = true;
                numericUpDown_Parameter[25].Enabled = true;
            }
            else
            {
                numericUpDown_Parameter[22].Enabled = false;
                numericUpDown_Parameter[23].Enabled = false;
                numericUpDown_Parameter[24].Enabled = false;
                numericUpDown_Parameter[25].Enabled = false;
            }
        }

        private void checkBox_HoldSetting_CheckedChanged(object sender, EventArgs e)
        {
            // Hold disables the initial-level field, 4 for SensorA or 5 for SensorB, and greys
            // that sensor's MoveInitialPoint step. This matches timer_SendCommand_Tick, which
            // skips the initial move for a held sensor.
            System.Windows.Forms.CheckBox pCheckBox = (System.Windows.Forms.CheckBox)sender;

            if (pCheckBox.Checked == true)
            {
                if (pCheckBox.Name.Equals("checkBox_HoldSetting0"))
                {
                    numericUpDown_Parameter[4].Enabled = false;
                    label_AutoSettingStep[(int)AutoSettingStep.MoveInitialPoint, (int)SensorSelect.SensorA].Enabled = false;
                }
                else if (pCheckBox.Name.Equals("checkBox_HoldSetting1"))
                {
                    label_AutoSettingStep[(int)AutoSettingStep.MoveInitialPoint, (int)SensorSelect.SensorB].Enabled = false;
                    numericUpDown_Parameter[5].Enabled = false;
                }
            }
            else
            {
                // Unchecking hold restores the initial-level field and the MoveInitialPoint label
                // for the sensor named by the box.
                if (pCheckBox.Name.Equals("checkBox_HoldSetting0"))
                {
                    label_AutoSettingStep[(int)AutoSettingStep.MoveInitialPoint, (int)SensorSelect.SensorA].Enabled = true;
                    numericUpDown_Parameter[4].Enabled = true;
                }
                else if (pCheckBox.Name.Equals("checkBox_HoldSetting1"))
                {
                    label_AutoSettingStep[(int)AutoSettingStep.MoveInitialPoint, (int)SensorSelect.SensorB].Enabled = true;
                    numericUpDown_Parameter[5].Enabled = true;
                }
            }
        }
    }
}
