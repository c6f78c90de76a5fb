/*
 * Handles the form's parameter, manual opening-adjustment, menu and serial-connection events, and
 * turns user actions into device commands held in the shared `command` queue. Editing a parameter
 * marks its box bold and bordered and disables auto-setting start until values are sent again. The
 * opening-adjustment handlers enable the Start, Open and Close controls from the selected mode,
 * the motor checkboxes and the entered values. Connecting opens `serialPort` and can start a
 * station check, and disconnecting resets station state and closes the port. The set and get
 * methods check parameter orderings, enqueue commands by parameter code, then set an isRunning
 * flag and call SendStartPreparation or start timer_SendCommand.
 */
using System;
using System.Threading;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;


namespace iB_Flow_SupportSoft
{
	/// <summary>
	/// Form1 の概要の説明です。
	/// </summary>
	public partial class Form1 : System.Windows.Forms.Form
	{
        #region ComboBoxイベント

        /// <summary>
        /// ステーション切換えComboBox
        /// </summary>
        private void comboBox_SelectStationNumber_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Switching station marks every enabled parameter box bold and bordered, the same look
            // an edited value gets, so the values shown count as not yet sent to the newly
            // selected station.
            for (int i = 0; i < parameter.infomation.Length; i++)
            {
                if (parameter.infomation[i].enable)
                {
                    numericUpDown_Parameter_FontBold(i, true);
                    numericUpDown_Parameter[i].BorderStyle = BorderStyle.FixedSingle;
                }
            }
            // Auto-setting start is blocked until the parameters are handled again for this
            // station, in both the button and the menu item.
            button_AutoSetStart.Enabled = false;
            AutoSetStartToolStripMenuItem.Enabled = false;
            // Resets every auto-setting step label, both columns, to regular weight in the current
            // language's font, which clears any bold highlight on the step labels.
            for (int i = 0; i < (int)AutoSettingStep.Num; i++)
            {
                label_AutoSettingStep[i, 0].Font = new Font(TextLabelLangFontName[language_setting], 9, FontStyle.Regular);
                label_AutoSettingStep[i, 1].Font = new Font(TextLabelLangFontName[language_setting], 9, FontStyle.Regular);
            }
        }

        #endregion

        #region NumericUpDownイベント

        /// <summary>
        /// 数値編集
        /// </summary>
        private void numericUpDown_Parameter_ValueChanged(object sender, System.EventArgs e)
        {
            // Shared ValueChanged handler for the parameter boxes. The sender's own font is
            // rebuilt in bold so only the edited box is marked.
            NumericUpDown nup = (NumericUpDown)sender;
            nup.Font = new Font(nup.Font.FontFamily, nup.Font.Size, FontStyle.Bold);
            nup.BorderStyle = BorderStyle.FixedSingle;
            // An edited value has not been sent yet, so auto-setting start is disabled until the
            // parameters are handled again.
            button_AutoSetStart.Enabled = false;
            AutoSetStartToolStripMenuItem.Enabled = false;

            // The move-time range labels depend on the parameter values, so the range data is
            // recomputed and row 1 of label_MoveTimeRange is redrawn at once.
            UpdateMoveTimeRangeData();
            label_MoveTimeRange[1, 0].Refresh();
            label_MoveTimeRange[1, 1].Refresh();
            // As on station change, the step labels go back to regular weight after any edit.
            for (int i = 0; i < (int)AutoSettingStep.Num; i++)
            {
                label_AutoSettingStep[i, 0].Font = new Font(TextLabelLangFontName[language_setting], 9, FontStyle.Regular);
                label_AutoSettingStep[i, 1].Font = new Font(TextLabelLangFontName[language_setting], 9, FontStyle.Regular);
            }
        }

        /// <summary>
        /// 手動開度調整NumericUpDown
        /// </summary>
        private void numericUpDown_OpenLevelAdjust_ValueChanged(object sender, System.EventArgs e)
        {
            // Any change to a target opening rechecks whether the Start controls may be enabled.
            numericUpDown_OpenLevelAdjust_ZeroJudgment();
        }

        /// <summary>
        /// 手動開度調整Inc
        /// </summary>
        private void numericUpDown_OpenLevelAdjustInc_ValueChanged(object sender, System.EventArgs e)
        {
            // The sender is passed on so the check can find which increment box changed.
            numericUpDown_OpenLevelAdjustInc_ZeroJudgment(sender);
        }

        /// <summary>
        /// 手動開度調整Inc 使用可否切換
        /// </summary>
        private void numericUpDown_OpenLevelAdjustInc_EnableChanged(object sender, System.EventArgs e)
        {
            // Only a box that becomes enabled is rechecked. When a box is disabled, its Open and
            // Close controls keep their current state.
            NumericUpDown nud = (NumericUpDown)sender;
            if (nud.Enabled)
            {
                numericUpDown_OpenLevelAdjustInc_ZeroJudgment(sender);
            }
        }

        /// <summary>
        /// 手動開度調整 動作時間変更
        /// </summary>
        private void label_OpenLevelAdjustMoveTime_TextChanged(object sender, System.EventArgs e)
        {
            // Maps one of two move-time labels to its send button by control name. Index 0 is the
            // inspected station and index 1 the monitored one. A label with any other name changes
            // nothing.
            Label lb = (Label)sender;

            // 検査実施の対象のステーション
            if (lb.Name == "label_OpenLevelAdjustMoveTime0")
            {
                // A send button is usable only while its label shows a time. Clearing the text
                // disables it again.
                if (lb.Text != "")
                {
                    button_OpenLevelAdjustTimeSend[0].Enabled = true;
                }
                else
                {
                    button_OpenLevelAdjustTimeSend[0].Enabled = false;
                }
            }
            // 監視対象のステーション
            else if (lb.Name == "label_OpenLevelAdjustMoveTime1")
            {
                if (lb.Text != "")
                {
                    button_OpenLevelAdjustTimeSend[1].Enabled = true;
                }
                else
                {
                    button_OpenLevelAdjustTimeSend[1].Enabled = false;
                }
            }
        }

        /// <summary>
        /// 手動開度調整Inc 使用可否
        /// </summary>
        /// <param name="sender"></param>
        private void numericUpDown_OpenLevelAdjustInc_ZeroJudgment(object sender)
        {
            // The sender must be an element of numericUpDown_OpenLevelAdjustInc. Its position in
            // that array picks the matching Open and Close buttons and menu items, so each of the
            // four arrays must follow the same order.
            NumericUpDown nud = (NumericUpDown)sender;
            // A step of 0 would move nothing, so Open and Close are disabled for that motor. Any
            // nonzero step enables them.
            if (nud.Value == 0)
            {
                button_OpenLevelAdjustOpen[Array.IndexOf(numericUpDown_OpenLevelAdjustInc, sender)].Enabled = false;
                button_OpenLevelAdjustClose[Array.IndexOf(numericUpDown_OpenLevelAdjustInc, sender)].Enabled = false;
                OpenLevelAdjustOpenToolStripMenuItem[Array.IndexOf(numericUpDown_OpenLevelAdjustInc, sender)].Enabled = false;
                OpenLevelAdjustCloseToolStripMenuItem[Array.IndexOf(numericUpDown_OpenLevelAdjustInc, sender)].Enabled = false;
            }
            else
            {
                button_OpenLevelAdjustOpen[Array.IndexOf(numericUpDown_OpenLevelAdjustInc, sender)].Enabled = true;
                button_OpenLevelAdjustClose[Array.IndexOf(numericUpDown_OpenLevelAdjustInc, sender)].Enabled = true;
                OpenLevelAdjustOpenToolStripMenuItem[Array.IndexOf(numericUpDown_OpenLevelAdjustInc, sender)].Enabled = true;
                OpenLevelAdjustCloseToolStripMenuItem[Array.IndexOf(numericUpDown_OpenLevelAdjustInc, sender)].Enabled = true;
            }
        }

        /// <summary>
        /// 手動開度調整Incが0かどうか
        /// </summary>
        private void numericUpDown_OpenLevelAdjust_ZeroJudgment()
        {
            // Enables Start from the selected move mode. If neither the Absolute nor the
            // Incremental radio button is checked, the Start controls keep their current state.
            if (radioButton_ModeSelect[(int)MoveModeSelect.Absolute].Checked)
            {
                // Until isEndAbsoluteModeOrg is set there is no current opening to compare
                // against, so Start is enabled without checking the targets (else branch).
                if (isEndAbsoluteModeOrg)
                {
                    // The target opening is scaled by 10 (percent to levels) and compared with the
                    // motor's absolute current opening. Start is allowed only when a selected
                    // motor would actually move. Motor 0 is checked first.
                    if (checkBox_MotorSelect[0].Checked && ((numericUpDown_OpenLevelAdjust[0].Value * 10) - absoluteCurrentOpenLevel[0]) != 0)
                    {
                        // Example: target 12.5 gives 125. If absoluteCurrentOpenLevel[0] is 125,
                        // the difference is 0 and motor 1 is checked next. If it is 120, Start is
                        // enabled.
                        button_OpenLevelAdjustStart.Enabled = true;
                        OpenLevelAdjustStartToolStripMenuItem.Enabled = true;
                    }
                    else if (checkBox_MotorSelect[1].Checked && ((numericUpDown_OpenLevelAdjust[1].Value * 10) - absoluteCurrentOpenLevel[1]) != 0)
                    {
                        button_OpenLevelAdjustStart.Enabled = true;
                        OpenLevelAdjustStartToolStripMenuItem.Enabled = true;
                    }
                    else
                    {
                        // Reached when no selected motor has a target different from its current
                        // opening, including when no motor is checked.
                        button_OpenLevelAdjustStart.Enabled = false;
                        OpenLevelAdjustStartToolStripMenuItem.Enabled = false;
                    }
                }
                else
                {
                    button_OpenLevelAdjustStart.Enabled = true;
                    OpenLevelAdjustStartToolStripMenuItem.Enabled = true;
                }
            }
            else if (radioButton_ModeSelect[(int)MoveModeSelect.Incremental].Checked)
            {
                // In incremental mode the value is a relative move, so any nonzero value on a
                // checked motor enables Start. Motor 0 is checked before motor 1.
                if (checkBox_MotorSelect[0].Checked && (numericUpDown_OpenLevelAdjust[0].Value != 0))
                {
                    button_OpenLevelAdjustStart.Enabled = true;
                    OpenLevelAdjustStartToolStripMenuItem.Enabled = true;
                }
                else if (checkBox_MotorSelect[1].Checked && (numericUpDown_OpenLevelAdjust[1].Value != 0))
                {
                    button_OpenLevelAdjustStart.Enabled = true;
                    OpenLevelAdjustStartToolStripMenuItem.Enabled = true;
                }
                else
                {
                    // Reached when every checked motor has a move of 0 or no motor is checked.
                    button_OpenLevelAdjustStart.Enabled = false;
                    OpenLevelAdjustStartToolStripMenuItem.Enabled = false;
                }
            }
        }

        /// <summary>
        /// NumericUpDownアクティブ時全選択
        /// </summary>
        private void numericUpDown_GotFocus(System.Object sender, System.EventArgs e)
        {
            // Selects the whole text when the box gets focus, so typing replaces the old value.
            NumericUpDown nup = (NumericUpDown)sender;
            nup.Select(0, nup.Text.Length);
        }

        #endregion

        #region メニュー > 表示

        /// <summary>  
        /// AutoConnectをクリックしたとき
        /// </summary>  
        private void AutoConnectToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The field mirrors the menu item's checked state.
            if (AutoConnectToolStripMenuItem.Checked)
            {
                auto_connect_setting = true;
            }
            else
            {
                auto_connect_setting = false;
            }
            // The setting is stored in application settings and saved at once, so the choice holds
            // on the next start.
            iB_Flow_SupportSoft.Properties.Settings.Default.AutoConnectSetting = auto_connect_setting;
            iB_Flow_SupportSoft.Properties.Settings.Default.Save();
        }

        /// <summary>  
        /// AutoStationCheckをクリックしたとき
        /// </summary>  
        private void AutoStationCheckToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Same pattern as auto connect: mirror the checked state into
            // auto_station_check_setting, then persist it. ExecutionComPortEnabled reads this
            // field after a port opens.
            if (AutoStationCheckToolStripMenuItem.Checked)
            {
                auto_station_check_setting = true;
            }
            else
            {
                auto_station_check_setting = false;
            }
            iB_Flow_SupportSoft.Properties.Settings.Default.AutoStationCheckSetting = auto_station_check_setting;
            iB_Flow_SupportSoft.Properties.Settings.Default.Save();
        }

        #endregion

        #region メニュー > ヘルプ

        /// <summary>  
        /// HelpDisplay詳細
        /// </summary>  
        private void HelpDisplayToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The help file is chosen by UI culture name. Only ja-JP gets the Japanese file,
                // and every other culture gets the English one. The file names are relative paths.
                if (Thread.CurrentThread.CurrentUICulture.Name == "ja-JP")
                {
                    Help.ShowHelp(this, @"IBFL_TC_HELP.chm");
                }
                else
                {
                    // Any exception from opening help is caught and dropped, so a failed help
                    // request shows no message.
                    Help.ShowHelp(this, @"IBFL_TC_HELP_en.chm");
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// VersionInfomationをクリックしたとき
        /// </summary>  
        private void VersionInfomationToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Requests firmware versions only when a port name is entered and at least one station
            // is listed. Otherwise firmwareVersion is set directly to the Unconnected text.
            if (comboBox_ComPortName.Text != "")
            {
                if (comboBox_SelectStationNumber.Items.Count != 0)
                {
                    // One GetFirmwareVersion command is enqueued per listed station, using the
                    // combo box item itself as the station argument.
                    for (int i = 0; i < comboBox_SelectStationNumber.Items.Count; i++)
                    {
                        command.Enqueue(comboBox_SelectStationNumber.Items[i], (int)Command.ID.GetFirmwareVersion, 0);
                    }
                    // Cleared so the version text can be rebuilt from the replies.
                    firmwareVersion = "";
                }
                else
                {
                    // With no port or no stations, the version shows the Unconnected text
                    // instead.
                    firmwareVersion = TextLabelLang[(int)TextLabel.Unconnected, language_setting];
                }
            }
            else
            {
                firmwareVersion = TextLabelLang[(int)TextLabel.Unconnected, language_setting];
            }

            // The send timer is started and the running flag set even when nothing was enqueued,
            // in the two Unconnected cases.
            timer_SendCommand.Start();
            isRunningVersionCheck = true;
        }
        #endregion

        #region ボタンクリック

        /// <summary>
        /// ComPort接続・切断処理
        /// </summary>
        private void ExecutionConnectComPort()
        {
            // ComPortが未選択の場合
            if (comboBox_ComPortName.Text == "")
            {
                // With no port name there is nothing to open or close, so the user is told and
                // nothing changes.
                MessageBox.Show(TextLabelLang[(int)TextLabel.MessageComPortEmpty, language_setting], TextLabelLang[(int)TextLabel.Message, language_setting], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // 接続処理
            if (!isComConnecting)
            {
                // isComConnecting decides the direction, so one button and one menu item toggle
                // between connect and disconnect.
                ExecutionComPortEnabled();
            }
            // 切断処理
            else
            {
                ExecutionComPortDisabled();
            }

            // After either direction, all auto-setting step labels return to regular weight.
            for (int i = 0; i < (int)AutoSettingStep.Num; i++)
            {
                label_AutoSettingStep[i, 0].Font = new Font(TextLabelLangFontName[language_setting], 9, FontStyle.Regular);
                label_AutoSettingStep[i, 1].Font = new Font(TextLabelLangFontName[language_setting], 9, FontStyle.Regular);
            }

        }

        /// <summary>
        /// COM接続処理
        /// </summary>
        private void ExecutionComPortEnabled()
        {
            // シリアルポートを開く
            try
            {
                // The port is opened at 115200 baud, odd parity, 8 data bits and 1 stop bit. The
                // receive handler is attached before Open so no incoming data is missed.
                serialPort = new SerialPort(comboBox_ComPortName.Text, 115200, System.IO.Ports.Parity.Odd, 8, StopBits.One);
                serialPort.DataReceived += SerialPort_DataReceived;
                serialPort.Open();
                // DTR and RTS are set low once the port is open.
                serialPort.DtrEnable = false;
                serialPort.RtsEnable = false;
                // 接続している判定にする
                isComConnecting = true;
                // ステーションチェックボタンを使用可能にする
                button_StationConnectCheck.Enabled = true;
                // Every step after Open runs only if Open succeeded. If Open throws,
                // isComConnecting stays false and the catch below shows the error text.
                StationConnectCheckToolStripMenuItem.Enabled = true;
                // ボタンテキスト切換え
                button_ConnectComPort.Text = TextLabelLang[(int)TextLabel.Disconnet, language_setting];
                // Toolボタンテキスト切換え
                ConnectComPortToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.Disconnet, language_setting] + "(&C)";
                // COMポート表示
                toolStripStatusLabel3.Text = comboBox_ComPortName.Text + " " + TextLabelLang[(int)TextLabel.Connecting, language_setting];
                // ステーション切換えを使用可
                comboBox_SelectStationNumber_Enabled(true);
                // The station list is emptied for the new connection, and the connection flags of
                // all Station_Num stations are reset below.
                comboBox_SelectStationNumber.Items.Clear();
                comboBox_SelectStationNumber.ResetText();
                // ステーション接続状態確認用ように配列を初期化する
                for (int i = 0; i < Station_Num; i++)
                {
                    isConnectStation[i] = false;
                }

                // 言語切換えを使用不可
                JapaneseToolStripMenuItem.Enabled = false;
                // Language, port choice, version info and parameter file menus are locked while
                // connected, and ExecutionComPortDisabled unlocks the language items and port
                // choice again.
                EnglishToolStripMenuItem.Enabled = false;
                // ComPort選択を使用不可
                comboBox_ComPortName.Enabled = false;
                VersionInfomationToolStripMenuItem.Enabled = false;
                ParameterFileInportToolStripMenuItem.Enabled = false;
                ParameterFileOpenToolStripMenuItem.Enabled = false;

                // 測定タイマ開始
                timer_Draw.Start();

                // ComPortを保存しておく
                iB_Flow_SupportSoft.Properties.Settings.Default.ComPortName = comboBox_ComPortName.Text;
                // The port name is saved only after a successful open, so the saved name is one
                // that opened.
                iB_Flow_SupportSoft.Properties.Settings.Default.Save();

                // With the auto station check setting on, stations are polled as soon as the port
                // opens.
                if (auto_station_check_setting)
                {
                    ExecutionStationConnectCheck();
                }
            }
            catch (Exception ex)
            {
                // Any exception from the block, such as a busy or missing port, is shown in an
                // error box.
                MessageBox.Show(ex.Message, TextLabelLang[(int)TextLabel.Error, language_setting], MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// COM切断処理
        /// </summary>
        private void ExecutionComPortDisabled()
        {
            // Enabled parameter boxes are marked bold and bordered, because their shown values can
            // no longer be tied to a connected station.
            for (int i = 0; i < parameter.infomation.Length; i++)
            {
                if (parameter.infomation[i].enable)
                {
                    numericUpDown_Parameter_FontBold(i, true);
                    numericUpDown_Parameter[i].BorderStyle = BorderStyle.FixedSingle;
                }
            }

            // Time monitor groups are disabled for all stations, and the station list is cleared
            // and redrawn.
            for (int i = 0; i < Station_Num; i++)
            {
                groupBox_TimeMonitor[i].Enabled = false;
            }

            comboBox_SelectStationNumber.Items.Clear();
            comboBox_SelectStationNumber.Refresh();
            // 接続していない判定にする
            isComConnecting = false;
            // ステーションチェックボタンを使用不可にする
            button_StationConnectCheck.Enabled = false;
            StationConnectCheckToolStripMenuItem.Enabled = false;
            // ステーション切換えを使用不可
            comboBox_SelectStationNumber.Enabled = false;
            // All station connection flags are reset so a later connection starts with no station
            // marked as connected.
            for (int i = 0; i < Station_Num; i++)
            {
                isConnectStation[i] = false;
            }

            // COMポート切換えを使用可
            comboBox_ComPortName.Enabled = true;
            // 言語切換えを使用可
            if (!JapaneseToolStripMenuItem.Checked)
            {
                // Only the language that is not checked is re-enabled, so the current language
                // stays unselectable.
                JapaneseToolStripMenuItem.Enabled = true;
            }
            if (!EnglishToolStripMenuItem.Checked)
            {
                EnglishToolStripMenuItem.Enabled = true;
            }

            // Adjustment and opening-adjustment runs are ended before the timers stop and the port
            // closes.
            ExecutionAdjustEnd();
            ChangeIsRunningOpenLevelAdjust(false);
            // 測定タイマ停止
            timer_Draw.Stop();
            timer_TimeOut.Stop();

            // シリアルポートを閉じる
            serialPort.Close();
            // The port is closed and disposed here. This method is reached only while
            // isComConnecting is true, which is set only after a successful Open, so serialPort
            // refers to an opened port.
            serialPort.Dispose();
            // ボタンテキスト切換え
            button_ConnectComPort.Text = TextLabelLang[(int)TextLabel.Connect, language_setting];
            // Toolボタンテキスト切換え
            ConnectComPortToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.Connect, language_setting] + "(&C)";
            // COMポート表示
            toolStripStatusLabel3.Text = TextLabelLang[(int)TextLabel.ComPort, language_setting] + " " + TextLabelLang[(int)TextLabel.Unconnected, language_setting];
            // Communication-outage handling runs, and isSending is cleared so the next connection
            // does not start in a sending state.
            ExectionCommunicationOutage();
            isSending = false;
        }

        /// <summary>
        /// ステーション接続チェック処理
        /// </summary>
        private void ExecutionStationConnectCheck()
        {
            // For each station index from 0 to Station_Num - 1, a ConnectCheck command is enqueued
            // and the station's shown state is reset. This clears all sensor, renewal, error,
            // overcurrent and correction flags, move times, colors and texts.
            for (int i = 0; i < Station_Num; i++)
            {
                command.Enqueue(i, (int)Command.ID.ConnectCheck, 0);
                groupBox_TimeMonitor[i].Enabled = false;
                slaveState[i, (int)SlaveStateSelect.SensorA] = false;
                slaveState[i, (int)SlaveStateSelect.SensorB] = false;
                slaveState[i, (int)SlaveStateSelect.IsRenewal1] = false;
                slaveState[i, (int)SlaveStateSelect.IsRenewal2] = false;
                slaveState[i, (int)SlaveStateSelect.Error1] = false;
                slaveState[i, (int)SlaveStateSelect.Error2] = false;
                slaveState[i, (int)SlaveStateSelect.CurrentOver] = false;
                slaveState[i, (int)SlaveStateSelect.SlaveCorrect] = false;
                moveTime[i, 0] = null;
                moveTime[i, 1] = null;
                label_TimeMonitor_SensorA[i, 1].BackColor = Color.White;
                label_TimeMonitor_SensorB[i, 1].BackColor = Color.White;
                label_TimeMonitor_Error1[i, 1].BackColor = Color.White;
                label_TimeMonitor_Error2[i, 1].BackColor = Color.White;
                label_TimeMonitor_MoveTime1[i, 1].Text = null;
                label_TimeMonitor_MoveTime2[i, 1].Text = null;
            }
            // The station list is emptied before the check runs.
            comboBox_SelectStationNumber.Items.Clear();

            // Sending starts with the progress bar in marquee mode and the status showing the
            // communicating text.
            timer_SendCommand.Start();
            toolStripProgressBar.Style = ProgressBarStyle.Marquee;
            toolStripStatusLabel1.Text = TextLabelLang[(int)TextLabel.Communicating, language_setting];
            ExecutionAdjustEnd();

            // Every action button and menu item that would send or change parameters is disabled
            // while the check runs.
            button_StationConnectCheck.Enabled = false;
            button_ConnectComPort.Enabled = false;
            button_GetParameter.Enabled = false;
            button_SetParameter.Enabled = false;
            button_ClearCorrectNum.Enabled = false;
            button_AutoSetStart.Enabled = false;
            button_AutoCorrectStart.Enabled = false;
            button_TimeMonitorStart.Enabled = false;
            button_MoveTimeCheckStart.Enabled = false;
            button_OpenLevelAdjustStart.Enabled = false;
            VersionInfomationToolStripMenuItem.Enabled = false;
            ParameterFileInportToolStripMenuItem.Enabled = false;
            ParameterFileOpenToolStripMenuItem.Enabled = false;
            StationConnectCheckToolStripMenuItem.Enabled = false;
            ConnectComPortToolStripMenuItem.Enabled = false;
            GetParameterToolStripMenuItem.Enabled = false;
            SendParameterToolStripMenuItem.Enabled = false;
            ClearCorrectNumToolStripMenuItem.Enabled = false;
            AutoSetStartToolStripMenuItem.Enabled = false;
            AutoCorrectStartToolStripMenuItem.Enabled = false;
            TimeMonitorStartToolStripMenuItem.Enabled = false;
            MoveTimeCheckStartToolStripMenuItem.Enabled = false;
            OpenLevelAdjustStartToolStripMenuItem.Enabled = false;

            // isRunningStationConnect marks the check as running.
            isRunningStationConnect = true;
        }

        /// <summary>
        /// 自動調整 登録値チェック
        /// </summary>
        private bool SendParameterCheckAutoSet()
        {
            // Requires four strict orderings, using the parameter names from the inline comments:
            // LMIN [8] < MAX [4] < LMAX [6] and EOM [9] < LS [5] < SMAX [7]. Example: 10, 20, 30
            // for [8], [4], [6] passes, but [4] equal to [8] fails.
            if (
                (numericUpDown_Parameter[4].Value > numericUpDown_Parameter[8].Value )&&   // MAX>LMIN
                (numericUpDown_Parameter[6].Value > numericUpDown_Parameter[4].Value )&&   // LMAX>MAX
                (numericUpDown_Parameter[5].Value > numericUpDown_Parameter[9].Value )&&   // LS>EOM
                (numericUpDown_Parameter[7].Value > numericUpDown_Parameter[5].Value ))    // SMAX>LS
            {
                
                return true;
            }

            return false;
        }
        /// <summary>
        /// 自動調整 登録値チェック
        /// </summary>
        private bool SendParameterCheckAutoCorrect()
        {
            // Requires [20] > [18] and [21] > [19], both strict. Equal values fail.
            if (
                (numericUpDown_Parameter[20].Value > numericUpDown_Parameter[18].Value) &&   // 補正下限>バックアップ下限
                (numericUpDown_Parameter[21].Value > numericUpDown_Parameter[19].Value))     // 補正上限>補正下限
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 設定実行処理
        /// 全ステーションのデータ設定設定
        /// </summary>
        private void ExecutionSetParameter()
        {
            // Sends the current station's parameters for the active tab. The checks run in order:
            // port connected, auto-set orderings, auto-correct orderings, then station selected.
            // Each failure shows its own message.
            try
            {
                if (isComConnecting)
                {
                    // Indices whose values cannot be converted are collected so their boxes can be
                    // highlighted.
                    bool outOfRange = false;  // 設定値が異常
                    System.Collections.ArrayList outOfRangeParamIndex = new System.Collections.ArrayList();
                    int columnStart = 0;  // 送信を開始するコード
                    int columnEnd = 0;    // 送信を終了するコード

                    if (SendParameterCheckAutoSet())
                    {
                        if (SendParameterCheckAutoCorrect())
                        {
                            // 自動設定・自動補正で始動するコード
                            if (tabControl.SelectedIndex == (int)TabPageIndex.AutoCorrectSet)
                            {
                                // The AutoCorrectSet tab sends codes 16 to 25, and the AutoSet tab
                                // sends codes 0 to 11. On any other tab both stay 0, so only code
                                // 0 is considered.
                                columnStart = 16;
                                columnEnd = 25;
                            }
                            // 手動設定で始動するコード
                            else if (tabControl.SelectedIndex == (int)TabPageIndex.AutoSet)
                            {
                                columnStart = 0;
                                columnEnd = 11;
                            }

                            if (comboBox_SelectStationNumber.Text != "")
                            {
                                // Only enabled parameters are converted. A null result from
                                // ConvertToSendText means the value is out of range. A box that is
                                // disabled is skipped without being treated as an error.
                                for (int i = columnStart; i <= columnEnd; i++)
                                {
                                    if (parameter.infomation[i].enable)
                                    {
                                        string cmdValue = parameter.ConvertToSendText(numericUpDown_Parameter[i].Text, i);
                                        if (cmdValue != null)
                                        {
                                            if (numericUpDown_Parameter[i].Enabled)
                                            {
                                                // The command ID is the SetParameter base plus the
                                                // parameter code. For example, code 16 sends
                                                // SetParameter + 16, with the converted text parsed
                                                // as an integer.
                                                command.Enqueue(comboBox_SelectStationNumber.Text, (int)Command.ID.SetParameter + i, Convert.ToInt32(cmdValue));
                                            }
                                        }
                                        else
                                        {
                                            outOfRangeParamIndex.Add(i);
                                            outOfRange = true;
                                        }
                                    }
                                }
                                // WriteFlash is enqueued after the parameter commands, so it
                                // follows them in the queue.
                                command.Enqueue(comboBox_SelectStationNumber.Text, (int)Command.ID.WriteFlash, 0);

                                // If any value was out of range, its box turns red while the
                                // message is shown. After OK it turns white again, and the whole
                                // queue is cleared, including the WriteFlash and any valid values,
                                // so nothing is sent.
                                if (outOfRange)
                                {
                                    for (int i = 0; i < outOfRangeParamIndex.Count; i++)
                                    {
                                        numericUpDown_Parameter[(int)outOfRangeParamIndex[i]].BackColor = Color.Red;
                                    }
                                    DialogResult result = MessageBox.Show(TextLabelLang[(int)TextLabel.MessageSendItemError, language_setting], TextLabelLang[(int)TextLabel.Message, language_setting], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    if (result == DialogResult.OK)
                                    {
                                        for (int i = 0; i < outOfRangeParamIndex.Count; i++)
                                        {
                                            numericUpDown_Parameter[(int)outOfRangeParamIndex[i]].BackColor = Color.White;
                                        }
                                        command.Clear();
                                    }
                                }
                                else
                                {
                                    // Sending begins only when every value converted. The
                                    // move-time range is updated first.
                                    UpdateMoveTimeRangeData();
                                    isRunningSetParameter = true;
                                    SendStartPreparation();
                                }
                            }
                            else
                            {
                                MessageBox.Show(TextLabelLang[(int)TextLabel.MessageSelectSationError, language_setting], TextLabelLang[(int)TextLabel.Message, language_setting], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                        else
                        {
                            MessageBox.Show(TextLabelLang[(int)TextLabel.MessageCorrectSetError, language_setting], TextLabelLang[(int)TextLabel.Message, language_setting], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    else
                    {
                        MessageBox.Show(TextLabelLang[(int)TextLabel.MessageAutoSetError, language_setting], TextLabelLang[(int)TextLabel.Message, language_setting], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    MessageBox.Show(TextLabelLang[(int)TextLabel.MessageNonConnectComPortError, language_setting], TextLabelLang[(int)TextLabel.Message, language_setting], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// 設定実行処理
        /// 全ステーションのデータ取得設定
        /// </summary>
        private void ExecutionSetParameterBundle()
        {
            // Despite the name, this enqueues GetParameter commands for every listed station,
            // codes 0 to 11 and 16 to 25, which is 22 per station. For example, 3 stations give 66
            // commands.
            if (comboBox_SelectStationNumber.Items.Count > 0)
            {
                for (int stationNum = 0; stationNum < comboBox_SelectStationNumber.Items.Count; stationNum++)
                {
                    // 手動設定やMOTORモード、MOTOR、BACKPRESSUREモードで動作するコード
                    for (int parameterCode = 0; parameterCode <= 11; parameterCode++)
                    {
                        command.Enqueue(comboBox_SelectStationNumber.Items[stationNum], (int)Command.ID.GetParameter + parameterCode, 0);
                    }

                    // 自動設定・自動補正で動作するコード
                    for (int parameterCode = 16; parameterCode <= 25; parameterCode++)
                    {
                        command.Enqueue(comboBox_SelectStationNumber.Items[stationNum], (int)Command.ID.GetParameter + parameterCode, 0);
                    }
                }

                // isRunningGetParameterBundle is set before SendStartPreparation. With no listed
                // stations, nothing is queued or started.
                isRunningGetParameterBundle = true;
                SendStartPreparation();
            }
        }

        /// <summary>
        /// 設定実行処理
        /// 全ステーションのデータ取得設定
        /// </summary>
        private void ExecutionGetParameterBundle()
        {
            // Despite the name, this writes cached values back to every listed station: each
            // enabled code 0 to 25 with a value in parameterData gets a SetParameter, then a
            // WriteFlash per station.
            try
            {
                if (comboBox_SelectStationNumber.Items.Count > 0)
                {
                    for (int stationNum = 0; stationNum < comboBox_SelectStationNumber.Items.Count; stationNum++)
                    {
                        for (int parameterCode = 0; parameterCode <= 25; parameterCode++)
                        {
                            if (parameter.infomation[parameterCode].enable)
                            {
                                // The station item's text is parsed as hexadecimal to index
                                // parameterData. For example, "0A" gives row 10. Null entries have
                                // no cached value and are skipped.
                                if (parameterData[Convert.ToInt32(comboBox_SelectStationNumber.Items[stationNum].ToString(), 16), parameterCode] != null)
                                {
                                    string cmdValue = parameter.ConvertToSendText(parameterData[Convert.ToInt32(comboBox_SelectStationNumber.Items[stationNum].ToString(), 16), parameterCode], parameterCode);
                                    // A cached value that fails conversion is skipped without any
                                    // message, unlike in ExecutionSetParameter.
                                    if (cmdValue != null)
                                    {
                                        command.Enqueue(comboBox_SelectStationNumber.Items[stationNum], (int)Command.ID.SetParameter + parameterCode, Convert.ToInt32(cmdValue));
                                    }
                                }
                            }
                        }
                        command.Enqueue(comboBox_SelectStationNumber.Items[stationNum], (int)Command.ID.WriteFlash, 0);
                    }
                    // Any exception, such as a station name that is not hexadecimal, is caught
                    // below, and then the running flag is not set and sending does not start.
                    isRunningSetParameterBundle = true;
                    SendStartPreparation();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// 処理ボタンクリック
        /// 自動補正値をクリアをクリックしたとき
        /// </summary>
        private void Executionbutton_ClearCorrectNum()
        {
            // Zeroes auto-correction codes 22 to 25 on the selected station by setting each
            // enabled box's text to "0", converting it, and enqueuing a SetParameter followed by
            // WriteFlash.
            try
            {
                System.Collections.ArrayList outOfRangeParamIndex = new System.Collections.ArrayList();
                int columnStart = 22;  // 送信を開始するコード
                int columnEnd = 25;    // 送信を終了するコード

                if (isComConnecting)
                {
                    if (comboBox_SelectStationNumber.Text != "")
                    {
                        for (int i = columnStart; i <= columnEnd; i++)
                        {
                            if (parameter.infomation[i].enable)
                            {
                                // The box text is overwritten before conversion, so the on-screen
                                // value shows 0 at the same time the command is queued.
                                numericUpDown_Parameter[i].Text = "0";
                                string cmdValue = parameter.ConvertToSendText(numericUpDown_Parameter[i].Text, i);
                                // A code whose "0" does not convert is left out of the queue. The
                                // rest are still sent.
                                if (cmdValue != null)
                                {
                                    command.Enqueue(comboBox_SelectStationNumber.Text, (int)Command.ID.SetParameter + i, Convert.ToInt32(cmdValue));
                                }
                                else
                                {
                                    outOfRangeParamIndex.Add(i);
                                }
                            }
                        }
                        command.Enqueue(comboBox_SelectStationNumber.Text, (int)Command.ID.WriteFlash, 0);
                        // Unlike ExecutionSetParameter, there is no ordering check before sending.
                        UpdateMoveTimeRangeData();
                        isRunningSetParameter = true;
                        SendStartPreparation();
                    }
                    else
                    {
                        MessageBox.Show(TextLabelLang[(int)TextLabel.MessageSelectSationError, language_setting], TextLabelLang[(int)TextLabel.Message, language_setting], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    MessageBox.Show(TextLabelLang[(int)TextLabel.MessageNonConnectComPortError, language_setting], TextLabelLang[(int)TextLabel.Message, language_setting], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// 処理ボタンクリック
        /// 全ステーションのデータ取得をクリックしたとき
        /// </summary>
        private void ExecutionGetParameter()
        {
            // Reads the selected station's parameters for the active tab: codes 0 to 11 on
            // AutoSet, 16 to 25 on AutoCorrectSet.
            if (isComConnecting)
            {
                if (comboBox_SelectStationNumber.Text != "")
                {
                    // 手動設定に該当するコード、測定時間計測ボタンの機能
                    for (int columnCode = 0; columnCode <= 11; columnCode++)
                    {
                        // The tab is tested inside each loop, so on any other tab no command is
                        // enqueued. The flag is still set and SendStartPreparation still called.
                        if (tabControl.SelectedIndex == (int)TabPageIndex.AutoSet)
                        {
                            command.Enqueue(comboBox_SelectStationNumber.Text, (int)Command.ID.GetParameter + columnCode, 0);
                        }
                    }
                    // 自動調整にて全取得を行うコード、測定時間計測ボタン機能
                    for (int columnCode = 16; columnCode <= 25; columnCode++)
                    {
                        if (tabControl.SelectedIndex == (int)TabPageIndex.AutoCorrectSet)
                        {
                            command.Enqueue(comboBox_SelectStationNumber.Text, (int)Command.ID.GetParameter + columnCode, 0);
                        }
                    }
                    // isRunningGetParameter is set before SendStartPreparation.
                    isRunningGetParameter = true;
                    SendStartPreparation();
                }
                else
                {
                    MessageBox.Show(TextLabelLang[(int)TextLabel.MessageSelectSationError, language_setting], TextLabelLang[(int)TextLabel.Message, language_setting], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                MessageBox.Show(TextLabelLang[(int)TextLabel.MessageNonConnectComPortError, language_setting], TextLabelLang[(int)TextLabel.Message, language_setting], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        #endregion
    }
}
