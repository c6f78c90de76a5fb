/*
 * Handles the operator actions on the auto setting, monitoring and remote open-level adjustment
 * screens. Most routines first check that a COM port is connected or a station is chosen. They
 * then turn the current control values into commands on the shared command queue, switch button
 * and menu captions between start and stop, and begin sending through SendStartPreparation or
 * timer_SendCommand. Running modes live in shared flags such as isRunningAutoSeting,
 * isRunningTimeMonitor, isRunningOpenLevelAdjust and isRunnintAdjustTimeMonitor, and most
 * start/stop toggles pick their direction by comparing a button caption with the localized start
 * text. Absolute adjustment keeps the last commanded level per motor in absoluteCurrentOpenLevel,
 * and isEndAbsoluteModeOrg records whether homing has been queued since the last end. The tool
 * menu handlers switch the correction display and language, persist the choice in Settings, and
 * reload the parameter bundle after clearing the cached data.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO.Ports;		//[ComPort]

using iB_Flow_SupportSoft.Properties;

using System.Globalization;	//[TextBox-NumberOnly]


using System.Resources;


namespace iB_Flow_SupportSoft {
    public partial class Form1 : System.Windows.Forms.Form {
        #region 【オートセッティングポップアップ等、関数】
        /// <summary>
        /// オートチューニングスタート
        /// </summary>
        private void ExecutionAutoSetStart() {
            //ステーション番号設定確認
            if (this.comboBox_SelectStationNumber.Text != "") {
                //実行中は終了のポップアップ
                if (this.isRunningAutoSeting) {
                    // A press while auto setting is running acts as cancel; the dialog offers only
                    // an OK button, so confirming it leads straight into the cancel path.
                    DialogResult dr = MessageBox.Show(TextLabelLang[(int)TextLabel.MessageSettingCancel, language_setting], TextLabelLang[(int)TextLabel.Message, language_setting], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    if (dr == DialogResult.OK) {
                        for (int set_num = 0; set_num < 2; set_num++) {
                            // Only channels not yet marked as ended get the cancel text; a channel
                            // that already finished keeps its own result message.
                            if (!this.isAutoSettingEnd[set_num]) {
                                this.label_ErrorMessage[1, set_num].Text = TextLabelLang[(int)TextLabel.SettingCancel, language_setting];
                            }
                        }
                        // The per-channel labels are written first, and winding the run down is
                        // then left to ExitAutoSettingEnd.
                        this.ExitAutoSettingEnd();
                    }
                } else {
                    //パラメータチェック
                    bool param_error_flag = false;
                    int[] param_limit_val = new int[12];
                    // Validation walks all twelve parameter fields in index order and stops at the
                    // first bad one, so one failing field blocks the whole start.
                    for (int param_count = 0; param_count <= 11; param_count++) {
                        String param_text = this.parameter.ConvertToSendText(this.numericUpDown_Parameter[param_count].Text, param_count);
                        // A null from ConvertToSendText counts as a missing parameter and is
                        // reported with the parameter-empty message below.
                        if (param_text == null) {
                            param_error_flag = true;
                            break;
                        }
                        // A FixedSingle border is treated as a marker of a rejected value, so such
                        // a field fails the check even when its text converts.
                        if (this.numericUpDown_Parameter[param_count].BorderStyle == BorderStyle.FixedSingle) {
                            param_error_flag = true;
                            break;
                        }
                        // The converted text is parsed as an integer for each field that passed
                        // both checks.
                        param_limit_val[param_count] = Convert.ToInt32(param_text);
                    }
                    //【パラメータ値上限確認】
                    if (param_error_flag) {
                        // On this path nothing is queued and no running state changes, so the user
                        // can correct the field and press start again.
                        MessageBox.Show(TextLabelLang[(int)TextLabel.MessageParameterEmpty, language_setting], TextLabelLang[(int)TextLabel.Message, language_setting], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    } else {
                        //オートチューニングステップ初期化
                        this.label_AutoSettingStep[0, 0].Font = new Font(TextLabelLangFontName[language_setting], 9, System.Drawing.FontStyle.Bold);
                        this.label_AutoSettingStep[0, 1].Font = new Font(TextLabelLangFontName[language_setting], 9, System.Drawing.FontStyle.Bold);
                        // The step tag is set to AutoSettingStart before any command is queued.
                        this.tagAutoSettingStep = AutoSettingStep.AutoSettingStart;

						// Channel 0 is initialized from parameters 0, 4, 6, 8, 10 and then 2, and
						// channel 1 below from 1, 5, 7, 9, 11 and then 3; the argument order
						// differs from the index order, so keep both lists in step when changing
						// either.
						this.autoSettingCalc[0].initialize(Convert.ToInt32(this.parameter.ConvertToSendText(this.numericUpDown_Parameter[0].Text, 0)),
															Convert.ToInt32(this.parameter.ConvertToSendText(this.numericUpDown_Parameter[4 ].Text, 4)),
															Convert.ToInt32(this.parameter.ConvertToSendText(this.numericUpDown_Parameter[6 ].Text, 6)),
															Convert.ToInt32(this.parameter.ConvertToSendText(this.numericUpDown_Parameter[8 ].Text, 8)),
															Convert.ToInt32(this.parameter.ConvertToSendText(this.numericUpDown_Parameter[10].Text, 10)),
															Convert.ToInt32(this.parameter.ConvertToSendText(this.numericUpDown_Parameter[2 ].Text, 2)));
						this.autoSettingCalc[1].initialize(Convert.ToInt32(this.parameter.ConvertToSendText(this.numericUpDown_Parameter[1 ].Text, 1)),
															Convert.ToInt32(this.parameter.ConvertToSendText(this.numericUpDown_Parameter[5 ].Text, 5)),
															Convert.ToInt32(this.parameter.ConvertToSendText(this.numericUpDown_Parameter[7 ].Text, 7)),
															Convert.ToInt32(this.parameter.ConvertToSendText(this.numericUpDown_Parameter[9 ].Text, 9)),
															Convert.ToInt32(this.parameter.ConvertToSendText(this.numericUpDown_Parameter[11].Text, 11)),
															Convert.ToInt32(this.parameter.ConvertToSendText(this.numericUpDown_Parameter[3 ].Text, 3)));

						//移動時間をクリア
						this.label_MoveTime[1, 0].Text = "";
						// Move times from a previous run are cleared so stale values are not shown
						// while new ones arrive.
						this.label_MoveTime[1, 1].Text = "";

                        // These three setup commands are queued before the return move in the
                        // switch below.
                        this.command.Enqueue(this.comboBox_SelectStationNumber.Text, (int)Command.ID.CorrectEnable, 0);
                        this.command.Enqueue(this.comboBox_SelectStationNumber.Text, (int)Command.ID.CountStart, 0);
                        this.command.Enqueue(this.comboBox_SelectStationNumber.Text, (int)Command.ID.GetSlaveState, 0);

						#region 原位置復帰
                        // The two hold boxes form a two-bit index: hold 0 adds 2 and hold 1 adds
                        // 1. For example, holding only channel 0 gives 2 + 0 = 2, which queues
                        // 3120 and marks channel 0 as ended, while holding both gives 3 and falls
                        // to default.
                        switch ((int)((this.checkBox_HoldSetting[0].Checked) ? 2 : 0) + ((this.checkBox_HoldSetting[1].Checked) ? 1 : 0)) {
                            case 0:
                                // Neither channel is held: one command with OrgMovePulse is
                                // queued, both row 1 step labels go bold, and both channels are
                                // marked as still running.
                                this.command.Enqueue(this.comboBox_SelectStationNumber.Text, 3320,
                                            this.OrgMovePulse);
                                this.label_AdjustingState[1].Text = TextLabelLang[(int)TextLabel.OpenLevelAdjusting, language_setting];
                                this.label_AutoSettingStep[1, 0].Font = new Font(TextLabelLangFontName[language_setting], 9, System.Drawing.FontStyle.Bold);
                                this.label_AutoSettingStep[1, 1].Font = new Font(TextLabelLangFontName[language_setting], 9, System.Drawing.FontStyle.Bold);
                                this.isAutoSettingEnd[0] = false;
                                this.isAutoSettingEnd[1] = false;
                                this.label_OpenLevel[1, 0].Text = "";		//画面
                                this.label_OpenLevel[1, 1].Text = "";		//画面
                                break;
                            // Channel 1 is held: 3220 is queued, only channel 0 stays running, and
                            // channel 1 is marked ended and shows Hold.
                            case 1:
                                this.command.Enqueue(this.comboBox_SelectStationNumber.Text, 3220,
                                            this.OrgMovePulse);
                                this.label_AdjustingState[1].Text = TextLabelLang[(int)TextLabel.OpenLevelAdjusting, language_setting];
                                this.label_AutoSettingStep[1, 0].Font = new Font(TextLabelLangFontName[language_setting], 9, System.Drawing.FontStyle.Bold);
                                this.isAutoSettingEnd[0] = false;
                                this.isAutoSettingEnd[1] = true;
                                this.label_OpenLevel[1, 0].Text = "";		//画面
                                this.label_OpenLevel[1, 1].Text = "Hold";	//画面
                                break;
                            // Channel 0 is held: 3120 is queued, channel 0 is marked ended and
                            // shows Hold, and only channel 1 stays running.
                            case 2:
                                this.command.Enqueue(this.comboBox_SelectStationNumber.Text, 3120,
                                            this.OrgMovePulse);
                                this.label_AdjustingState[1].Text = TextLabelLang[(int)TextLabel.OpenLevelAdjusting, language_setting];
                                this.label_AutoSettingStep[1, 1].Font = new Font(TextLabelLangFontName[language_setting], 9, System.Drawing.FontStyle.Bold);
                                this.isAutoSettingEnd[0] = true;
                                this.isAutoSettingEnd[1] = false;
                                this.label_OpenLevel[1, 0].Text = "Hold";
                                this.label_OpenLevel[1, 1].Text = "";
                                break;
                            // Both channels are held: no return move is queued and
                            // isAutoSettingEnd keeps whatever values it had before.
                            default:
                                this.label_OpenLevel[1, 0].Text = "Hold";
                                this.label_OpenLevel[1, 1].Text = "Hold";
                                break;
                        }
                        // A checked pass box marks its channel as ended after the hold logic,
                        // overriding a false set above.
                        if (this.checkBox_PassSetting[0].Checked) {
                            this.isAutoSettingEnd[0] = true;
                        }
                        if (this.checkBox_PassSetting[1].Checked) {
                            this.isAutoSettingEnd[1] = true;
                        }
                        #endregion
                        //オートチューニングエラーメッセージ
                        this.label_ErrorMessage[1, 0].Text = "";
                        // Both error labels are cleared so an earlier failure or cancel message
                        // does not carry into the new run.
                        this.label_ErrorMessage[1, 1].Text = "";
                        //画面
                        this.groupBox_AutoSettingParameter.Enabled = false;
                        // Parameters are locked while the run lasts, and the sensor group is
                        // opened for it.
                        this.groupBox_AutoSettingSensor.Enabled = true;
                        this.button_AutoSetStart.Text = TextLabelLang[(int)TextLabel.AutoSettingStop, language_setting];
                        this.AutoSetStartToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.AutoSettingStop, language_setting];
                        // With the flag set, the next press of the same start control takes the
                        // cancel branch at the top.
                        this.isRunningAutoSeting = true;
                        // SendStartPreparation is called last, once the queue and labels are
                        // ready.
                        this.SendStartPreparation();
                    }
                }
            } else {
                // Without a chosen station nothing is validated or queued, but the tab is still
                // refreshed below.
                MessageBox.Show(TextLabelLang[(int)TextLabel.MessageSelectSationError, language_setting], TextLabelLang[(int)TextLabel.Message, language_setting], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            // The refresh runs on every path, including the message-box paths.
            this.tabControl.Refresh();
        }

        #region 【モニタリンク】
        /// <summary>
        /// タイムモニタスタート＆エンド
        /// </summary>
        private void ExecutionTimeMonitorStart() {
            // Time monitoring needs an open COM port and at least one listed station, and each
            // failing check shows its own message. Starting queues commands for every listed
            // station, not only the selected one.
            if (this.isComConnecting) {
                if (this.comboBox_SelectStationNumber.Items.Count != 0) {
                    // The toggle direction comes from the button caption, so the caption must
                    // match the localized Start text for a start to happen.
                    if (this.button_TimeMonitorStart.Text == TextLabelLang[(int)TextLabel.Start, language_setting]) {
                        this.button_TimeMonitorStart.Text = TextLabelLang[(int)TextLabel.Stop, language_setting];
                        this.TimeMonitorStartToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.Stop, language_setting];
                        for (int i = 0; i < this.comboBox_SelectStationNumber.Items.Count; i++) {
                            // CorrectEnable is sent with 0 here, while auto correct sends 1.
                            this.command.Enqueue(this.comboBox_SelectStationNumber.Items[i], (int)Command.ID.CorrectEnable, 0);
                            this.command.Enqueue(this.comboBox_SelectStationNumber.Items[i], (int)Command.ID.CountStart, 0);
                        }
                        // The flag is set after the per-station commands are queued, and
                        // SendStartPreparation then starts sending.
                        this.isRunningTimeMonitor = true;
                        this.SendStartPreparation();
                    } else {
                        // Stopping clears the flag and restores the connection controls; no
                        // command is queued to the stations on this path.
                        this.isRunningTimeMonitor = false;
                        this.button_TimeMonitorStart.Text = TextLabelLang[(int)TextLabel.Start, language_setting];
                        this.TimeMonitorStartToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.Start, language_setting];
                        this.toolStripProgressBar.Style = ProgressBarStyle.Continuous;
                        this.toolStripStatusLabel1.Text = "";
                        this.button_StationConnectCheck.Enabled = true;
                        this.StationConnectCheckToolStripMenuItem.Enabled = true;
                        this.button_ConnectComPort.Enabled = true;
                        this.ConnectComPortToolStripMenuItem.Enabled = false;
                        // Re-enabling goes through comboBox_SelectStationNumber_Enabled, which
                        // enables the selector only on tabs that allow picking a station.
                        this.comboBox_SelectStationNumber_Enabled(true);
                    }
                } else {
                    MessageBox.Show(TextLabelLang[(int)TextLabel.MessageNonConnectStationError, language_setting], TextLabelLang[(int)TextLabel.Message, language_setting], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            } else {
                MessageBox.Show(TextLabelLang[(int)TextLabel.MessageNonConnectComPortError, language_setting], TextLabelLang[(int)TextLabel.Message, language_setting], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            this.tabControl.Refresh();
        }

        /// <summary>
        /// オートコレクトスタート＆エンド
        /// </summary>
        private void ExecutionAutoCorrectStart() {
            // Follows the same structure as ExecutionTimeMonitorStart. The differences are value 1
            // for CorrectEnable on start and a WriteFlash command per station on stop.
            if (this.isComConnecting) {
                if (this.comboBox_SelectStationNumber.Items.Count != 0) {
                    if (this.button_AutoCorrectStart.Text == TextLabelLang[(int)TextLabel.Start, language_setting]) {
                        this.button_AutoCorrectStart.Text = TextLabelLang[(int)TextLabel.Stop, language_setting];
                        this.AutoCorrectStartToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.Stop, language_setting];
                        for (int i = 0; i < this.comboBox_SelectStationNumber.Items.Count; i++) {
                            // CorrectEnable is sent with 1 here, while the monitor and adjust
                            // paths send 0.
                            this.command.Enqueue(this.comboBox_SelectStationNumber.Items[i], (int)Command.ID.CorrectEnable, 1);
                            this.command.Enqueue(this.comboBox_SelectStationNumber.Items[i], (int)Command.ID.CountStart, 0);
                        }
                        // This mode uses the same isRunningTimeMonitor flag as the time monitor.
                        this.isRunningTimeMonitor = true;
                        this.SendStartPreparation();
                    } else {
                        if (this.comboBox_SelectStationNumber.Items.Count != 0) {
                            for (int i = 0; i < this.comboBox_SelectStationNumber.Items.Count; i++) {
                                // On stop, WriteFlash with value 1 is queued for every listed
                                // station before the running flag is cleared.
                                this.command.Enqueue(this.comboBox_SelectStationNumber.Items[i], (int)Command.ID.WriteFlash, 1);
                            }
                        }
                        this.isRunningTimeMonitor = false;
                        this.button_AutoCorrectStart.Text = TextLabelLang[(int)TextLabel.Start, language_setting];
                        this.AutoCorrectStartToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.Start, language_setting];
                        this.toolStripProgressBar.Style = ProgressBarStyle.Continuous;
                        this.toolStripStatusLabel1.Text = "";
                        this.button_StationConnectCheck.Enabled = true;
                        this.StationConnectCheckToolStripMenuItem.Enabled = true;
                        this.button_ConnectComPort.Enabled = true;
                        this.ConnectComPortToolStripMenuItem.Enabled = false;
                        this.comboBox_SelectStationNumber_Enabled(true);
                    }
                } else {
                    MessageBox.Show(TextLabelLang[(int)TextLabel.MessageNonConnectStationError, language_setting], TextLabelLang[(int)TextLabel.Message, language_setting], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            } else {
                MessageBox.Show(TextLabelLang[(int)TextLabel.MessageNonConnectComPortError, language_setting], TextLabelLang[(int)TextLabel.Message, language_setting], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            this.tabControl.Refresh();
        }
        #endregion

        #region 【遠方操作】
        /// <summary>
        /// 遠方操作ボタンロック
        /// </summary>
        /// <param name="boolean"></param>
        private void ChangeIsRunningOpenLevelAdjust(bool boolean) {
            // Passing true locks every remote-operation control while a move is in flight. Passing
            // false restores the controls according to the mode and motor selection. During the
            // lock, the adjust-time-monitor flag is parked in its _prev copy and reads false, and
            // it is put back on release.
            if (boolean) {
                this.isRunningOpenLevelAdjust = true;
                // The save must come before the clear. Two calls with true in a row would save the
                // already cleared false, so each lock should be paired with a release.
                this.isRunnintAdjustTimeMonitor_prev = this.isRunnintAdjustTimeMonitor;
                this.isRunnintAdjustTimeMonitor = false;
                this.groupBox_ModeSelect.Enabled = false;
                this.groupBox_MotorSelect.Enabled = false;
                this.button_OpenLevelAdjustStart.Enabled = false;
                this.button_OpenLevelAdjustEnd.Enabled = false;
                this.button_MoveTimeCheckStart.Enabled = false;
                this.OpenLevelAdjustStartToolStripMenuItem.Enabled = false;
                this.OpenLevelAdjustEndToolStripMenuItem.Enabled = false;
                this.MoveTimeCheckStartToolStripMenuItem.Enabled = false;
                for (int i = 0; i < 2; i++) {
                    this.button_OpenLevelAdjustOpen[i].Enabled = false;
                    this.button_OpenLevelAdjustClose[i].Enabled = false;
                    this.OpenLevelAdjustOpenToolStripMenuItem[i].Enabled = false;
                    this.OpenLevelAdjustCloseToolStripMenuItem[i].Enabled = false;
                    this.numericUpDown_OpenLevelAdjustInc[i].Enabled = false;
                }
                for (int i = 0; i < 2; i++) {
                    this.numericUpDown_OpenLevelAdjust[i].Enabled = false;
                }
            } else {
                this.isRunningOpenLevelAdjust = false;
                this.isRunnintAdjustTimeMonitor = this.isRunnintAdjustTimeMonitor_prev;
                this.button_MoveTimeCheckStart.Enabled = true;
                this.MoveTimeCheckStartToolStripMenuItem.Enabled = true;
                // The End controls return only in absolute mode after homing has been queued,
                // because only then is there an absolute session to end.
                if (this.radioButton_ModeSelect[(int)MoveModeSelect.Absolute].Checked && this.isEndAbsoluteModeOrg) {
                    this.button_OpenLevelAdjustEnd.Enabled = true;
                    this.OpenLevelAdjustEndToolStripMenuItem.Enabled = true;
                }
                this.groupBox_ModeSelect.Enabled = true;
                this.groupBox_MotorSelect.Enabled = true;
                // Per-motor controls return only if absolute homing is done or incremental mode is
                // chosen, so Origin mode before homing leaves them off. Checking motor 0 enables
                // the open, close and increment controls at index 1, and checking motor 1 enables
                // those at index 0.
                for (int i = 0; i < 2; i++) {
                    if (this.isEndAbsoluteModeOrg || this.radioButton_ModeSelect[(int)MoveModeSelect.Incremental].Checked) {
                        if (this.checkBox_MotorSelect[i].Checked) {
                            this.numericUpDown_OpenLevelAdjust[i].Enabled = true;
                            if (i == 0) {
                                this.button_OpenLevelAdjustOpen[1].Enabled = true;
                                this.button_OpenLevelAdjustClose[1].Enabled = true;
                                this.OpenLevelAdjustOpenToolStripMenuItem[1].Enabled = true;
                                this.OpenLevelAdjustCloseToolStripMenuItem[1].Enabled = true;
                                this.numericUpDown_OpenLevelAdjustInc[1].Enabled = true;
                            } else if (i == 1) {
                                this.button_OpenLevelAdjustOpen[0].Enabled = true;
                                this.button_OpenLevelAdjustClose[0].Enabled = true;
                                this.OpenLevelAdjustOpenToolStripMenuItem[0].Enabled = true;
                                this.OpenLevelAdjustCloseToolStripMenuItem[0].Enabled = true;
                                this.numericUpDown_OpenLevelAdjustInc[0].Enabled = true;
                            }
                        }
                    }
                }
                // numericUpDown_OpenLevelAdjust_ZeroJudgment runs after the controls are restored,
                // as it also does at the end of ExecutionAdjustEnd.
                this.numericUpDown_OpenLevelAdjust_ZeroJudgment();
            }
        }

        /// <summary>
        /// Starts a remote move for the selected station according to the checked mode radio
        /// button: Absolute, Incremental or Origin. If none is checked, only the two setup commands
        /// are queued. SendStartPreparation runs once at the end for whichever branch ran.
        /// </summary>
        private void ExecutionAdjustStart() {
            if (this.isComConnecting) {
                if (this.comboBox_SelectStationNumber.Text != "") {
                    // The lock is taken before anything is queued, and the move controls stay
                    // disabled until ChangeIsRunningOpenLevelAdjust(false) is called.
                    this.ChangeIsRunningOpenLevelAdjust(true);
                    this.command.Enqueue(this.comboBox_SelectStationNumber.Text, (int)Command.ID.CorrectEnable, 0);
                    this.command.Enqueue(this.comboBox_SelectStationNumber.Text, (int)Command.ID.CountStart, 0);
                    // Open levels are scaled by 10 and truncated to int before MovePulse, so a box
                    // value of 12.34 becomes 123.
                    if (this.radioButton_ModeSelect[(int)MoveModeSelect.Absolute].Checked) {
                        //前回RelitiveMode終了後、AbsoluteMode開始時オリジン復帰
                        if (!this.isEndAbsoluteModeOrg) {
                            // This is the first absolute start since ExecutionAdjustEnd. The flag
                            // is set, the entered levels become the stored current levels, a
                            // homing move is queued, and then a move to the full entered level.
                            this.isEndAbsoluteModeOrg = true;
                            this.absoluteCurrentOpenLevel[0] =
                                (int)(this.numericUpDown_OpenLevelAdjust[0].Value * 10);
                            this.absoluteCurrentOpenLevel[1] =
                                (int)(this.numericUpDown_OpenLevelAdjust[1].Value * 10);
                            // The chained assignment gives the button and its menu item the same
                            // caption.
                            this.button_OpenLevelAdjustStart.Text =
                            this.OpenLevelAdjustStartToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.AdjustExecution, language_setting];
                            // When both motors are checked, one combined command, 3320, is used;
                            // otherwise 3120 and 3220 are queued for each checked motor.
                            if (this.checkBox_MotorSelect[0].Checked && this.checkBox_MotorSelect[1].Checked) {
                                this.command.Enqueue(this.comboBox_SelectStationNumber.Text, 3320,
                                            this.OrgMovePulse);
                            } else {
                                if (this.checkBox_MotorSelect[0].Checked) {
                                    this.command.Enqueue(this.comboBox_SelectStationNumber.Text, 3120,
                                            this.OrgMovePulse);
                                }
                                if (this.checkBox_MotorSelect[1].Checked) {
                                    this.command.Enqueue(this.comboBox_SelectStationNumber.Text, 3220,
                                            this.OrgMovePulse);
                                }
                            }
                            //目標OL;
                            if (this.checkBox_MotorSelect[0].Checked) {
                                // After homing, the target is sent as the whole level; for
                                // example, a box value of 25.0 sends MovePulse(250).
                                this.command.Enqueue(this.comboBox_SelectStationNumber.Text, 3110,
                                            this.MovePulse(this.absoluteCurrentOpenLevel[0]));
                            }
                            if (this.checkBox_MotorSelect[1].Checked) {
                                this.command.Enqueue(this.comboBox_SelectStationNumber.Text, 3210,
                                            this.MovePulse(this.absoluteCurrentOpenLevel[1]));
                            }
                        } else {
                            //AbsoluteMode
                            //目標OLからのOL(現在)の差分のパルス数を送る
                            if (this.checkBox_MotorSelect[0].Checked) {
                                // Later absolute moves send only the difference. For example,
                                // going from a stored level of 200 to a target of 300 sends +100 levels,
                                // and the stored level then becomes 300.
                                int moveLevelA = (int)(this.numericUpDown_OpenLevelAdjust[0].Value * 10) - this.absoluteCurrentOpenLevel[0];
                                // Only checked motors have their stored level updated, so an
                                // unchecked motor keeps its old stored level and its next move is
                                // measured from there.
                                this.command.Enqueue(this.comboBox_SelectStationNumber.Text, 3110,
                                            this.MovePulse(moveLevelA));
                                this.absoluteCurrentOpenLevel[0] =
                                    (int)(this.numericUpDown_OpenLevelAdjust[0].Value * 10);
                            }
                            if (this.checkBox_MotorSelect[1].Checked) {
                                int moveLevelB = (int)(this.numericUpDown_OpenLevelAdjust[1].Value * 10) - this.absoluteCurrentOpenLevel[1];
                                this.command.Enqueue(this.comboBox_SelectStationNumber.Text, 3210,
                                            this.MovePulse(moveLevelB));
                                this.absoluteCurrentOpenLevel[1] =
                                    (int)(this.numericUpDown_OpenLevelAdjust[1].Value * 10);
                            }
                        }
                    } else if (this.radioButton_ModeSelect[(int)MoveModeSelect.Incremental].Checked) {
                        //RelitiveMode
                        if (this.checkBox_MotorSelect[0].Checked) {
                            // Incremental mode sends the entered value as a relative move and
                            // leaves absoluteCurrentOpenLevel unchanged.
                            this.command.Enqueue(this.comboBox_SelectStationNumber.Text, 3110,
                                           this.MovePulse((int)(this.numericUpDown_OpenLevelAdjust[0].Value * 10)));
                        }
                        if (this.checkBox_MotorSelect[1].Checked) {
                            this.command.Enqueue(this.comboBox_SelectStationNumber.Text, 3210,
                                            this.MovePulse((int)(this.numericUpDown_OpenLevelAdjust[1].Value * 10)));
                        }
                    } else if (this.radioButton_ModeSelect[(int)MoveModeSelect.Origin].Checked) {
                        //強制全閉
                        if (this.checkBox_MotorSelect[0].Checked && this.checkBox_MotorSelect[1].Checked) {
                            // Origin mode sends a fixed -18000 instead of OrgMovePulse, with the
                            // same command numbers chosen by motor selection.
                            this.command.Enqueue(this.comboBox_SelectStationNumber.Text, 3320,
                                            -18000);
                        } else {
                            if (this.checkBox_MotorSelect[0].Checked) {
                                this.command.Enqueue(this.comboBox_SelectStationNumber.Text, 3120,
                                            -18000);
                            }
                            if (this.checkBox_MotorSelect[1].Checked) {
                                this.command.Enqueue(this.comboBox_SelectStationNumber.Text, 3220,
                                            -18000);
                            }
                        }
                    }
                    //移動開始時間
                    this.SendStartPreparation();
                } else {
                    MessageBox.Show(TextLabelLang[(int)TextLabel.MessageSelectSationError, language_setting], TextLabelLang[(int)TextLabel.Message, language_setting], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            } else {
                MessageBox.Show(TextLabelLang[(int)TextLabel.MessageNonConnectComPortError, language_setting], TextLabelLang[(int)TextLabel.Message, language_setting], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Ends absolute adjustment. Clearing isEndAbsoluteModeOrg makes the next absolute start in
        /// ExecutionAdjustStart home again and reload absoluteCurrentOpenLevel from the boxes. No
        /// command is queued here.
        /// </summary>
        private void ExecutionAdjustEnd() {
            //遠方操作モードエンド
            this.isRunningOpenLevelAdjust = false;
            //ボタン
            this.isEndAbsoluteModeOrg = false;
            // Only in absolute mode are the step controls switched off here; in other modes they
            // keep their current state.
            if (this.radioButton_ModeSelect[(int)MoveModeSelect.Absolute].Checked) {
                for (int i = 0; i < 2; i++) {
                    this.numericUpDown_OpenLevelAdjustInc[i].Enabled = false;
                    this.button_OpenLevelAdjustOpen[i].Enabled = false;
                    this.button_OpenLevelAdjustClose[i].Enabled = false;
                    this.OpenLevelAdjustOpenToolStripMenuItem[i].Enabled = false;
                    this.OpenLevelAdjustCloseToolStripMenuItem[i].Enabled = false;
                }
            }
            // End is disabled and Start re-enabled whatever the mode.
            this.button_OpenLevelAdjustEnd.Enabled = false;
            this.button_OpenLevelAdjustStart.Enabled = true;
            this.OpenLevelAdjustEndToolStripMenuItem.Enabled = false;
            this.OpenLevelAdjustStartToolStripMenuItem.Enabled = true;
            this.button_OpenLevelAdjustStart.Text = //Start
            this.OpenLevelAdjustStartToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.AdjustStart, language_setting];
            //ゼロ判定
            this.numericUpDown_OpenLevelAdjust_ZeroJudgment();
        }

        /// <summary>
        /// Toggles the move-time check on the selected station. The flag and its _prev copy are set
        /// together, so a later ChangeIsRunningOpenLevelAdjust(false) restores the same value.
        /// </summary>
        private void ExecutionAdjustTimeMonitorStart() {
            if (this.isComConnecting) {
                if (this.comboBox_SelectStationNumber.Text != "") {
                    // The direction is chosen by comparing the caption with the localized
                    // move-time-check start text.
                    if (this.button_MoveTimeCheckStart.Text == TextLabelLang[(int)TextLabel.MoveTimeCheckStart, language_setting]) {//Start
                        this.button_MoveTimeCheckStart.Text = TextLabelLang[(int)TextLabel.MoveTimeCheckStop, language_setting];//End
                        this.MoveTimeCheckStartToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.MoveTimeCheckStop, language_setting];
                        //オートチューニングにてセンサのオン/オフ確認
                        this.isRunnintAdjustTimeMonitor = true;
                        this.isRunnintAdjustTimeMonitor_prev = true;
                        this.groupBox_AutoSettingSensor.Enabled = true;
                        this.SendStartPreparation();
                        // The CorrectEnable value depends on the tab: 1 on the auto correct setup
                        // tab and 0 on the open level tab. On any other tab no CorrectEnable is
                        // queued.
                        if (this.tabControl.SelectedIndex == (int)TabPageIndex.AutoCorrectSet) {
                            //メーカ設定EEPROM
                            this.command.Enqueue(this.comboBox_SelectStationNumber.Text, (int)Command.ID.CorrectEnable, 1);
                        } else if (this.tabControl.SelectedIndex == (int)TabPageIndex.OpenLevelSet) {
                            //EEPROM
                            this.command.Enqueue(this.comboBox_SelectStationNumber.Text, (int)Command.ID.CorrectEnable, 0);
                        }
                        // CountStart and GetSlaveState are queued after SendStartPreparation has
                        // already been called on this path.
                        this.command.Enqueue(this.comboBox_SelectStationNumber.Text, (int)Command.ID.CountStart, 0);
                        this.command.Enqueue(this.comboBox_SelectStationNumber.Text, (int)Command.ID.GetSlaveState, 0);

                        // Unlike the other starters, this path also sets the progress bar and
                        // status text itself and starts timer_SendCommand directly.
                        this.toolStripProgressBar.Style = ProgressBarStyle.Marquee;
                        this.toolStripStatusLabel1.Text = TextLabelLang[(int)TextLabel.Communicating, language_setting];
                        this.timer_SendCommand.Start();
                    } else {
                        // Stopping clears both flags and closes the sensor group; no command is
                        // queued.
                        this.groupBox_AutoSettingSensor.Enabled = false;
                        this.isRunnintAdjustTimeMonitor = false;
                        this.isRunnintAdjustTimeMonitor_prev = false;
                        this.button_MoveTimeCheckStart.Text = TextLabelLang[(int)TextLabel.MoveTimeCheckStart, language_setting];
                        this.MoveTimeCheckStartToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.MoveTimeCheckStart, language_setting];
                    }
                } else {
                    MessageBox.Show(TextLabelLang[(int)TextLabel.MessageSelectSationError, language_setting], TextLabelLang[(int)TextLabel.Message, language_setting], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            } else {
                MessageBox.Show(TextLabelLang[(int)TextLabel.MessageNonConnectComPortError, language_setting], TextLabelLang[(int)TextLabel.Message, language_setting], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// インクリメント型遠方操作
        /// </summary>
        private void ExecutionIncrementAdjustOpen(MoveSelect move_select) {
            // Moves one motor by the step in its increment box. Move1 drives motor 1 with base
            // 3200, Move2 drives motor 0 with base 3100, and any other value returns with nothing
            // done. The command number is the base plus MotorFrquency1000.
            if (this.comboBox_SelectStationNumber.Text != "") {
                int motor_addr, motor_num;
                switch (move_select) {
                    case MoveSelect.Move1:
                        motor_addr = 3200;
                        motor_num = 1;
                        break;
                    case MoveSelect.Move2:
                        motor_addr = 3100;
                        motor_num = 0;
                        break;
                    default:
                        return;
                }
                if (this.radioButton_ModeSelect[(int)MoveModeSelect.Absolute].Checked) {
                    try {
                        // In absolute mode the entered level is raised first. NumericUpDown throws
                        // ArgumentOutOfRangeException when the sum passes its Maximum, so the
                        // stored level is left unchanged and nothing is queued. For example, if
                        // Maximum were 100, a level of 95.0 with a step of 10.0 ends in the
                        // full-open message.
                        this.numericUpDown_OpenLevelAdjust[motor_num].Value +=
                            this.numericUpDown_OpenLevelAdjustInc[(int)move_select].Value;
                        // The stored level moves by the same step scaled by 10, so a step of 0.5
                        // adds 5.
                        this.absoluteCurrentOpenLevel[motor_num] +=
                            Convert.ToInt32(this.numericUpDown_OpenLevelAdjustInc[(int)move_select].Value * 10);
                        this.ChangeIsRunningOpenLevelAdjust(true);
                    } catch (Exception) {
                        MessageBox.Show(TextLabelLang[(int)TextLabel.MessageFullOpen, language_setting], TextLabelLang[(int)TextLabel.Message, language_setting], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // Controls are released on failure so the user can choose a smaller step.
                        this.ChangeIsRunningOpenLevelAdjust(false);
                        return;
                    }
                } else {
                    // Incremental mode has no range check and does not change the level box or the
                    // stored level.
                    this.ChangeIsRunningOpenLevelAdjust(true);
                }
                this.command.Enqueue(this.comboBox_SelectStationNumber.Text, (int)Command.ID.CorrectEnable, 0);
                this.command.Enqueue(this.comboBox_SelectStationNumber.Text, (int)Command.ID.CountStart, 0);
                // The step becomes pulses through MovePulse with the same x10 scale as
                // ExecutionAdjustStart, and is sent as a positive count.
                this.command.Enqueue(this.comboBox_SelectStationNumber.Text, motor_addr + MotorFrquency1000,
                                this.MovePulse((int)(this.numericUpDown_OpenLevelAdjustInc[(int)move_select].Value * 10)));
                // The send timer is started directly here rather than through
                // SendStartPreparation.
                this.timer_SendCommand.Start();
            } else {
                MessageBox.Show(TextLabelLang[(int)TextLabel.MessageSelectSationError, language_setting], TextLabelLang[(int)TextLabel.Message, language_setting], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// インクリメント型遠方操作
        /// </summary>
        private void ExecutionIncrementAdjustClose(MoveSelect move_select) {
            // Mirrors ExecutionIncrementAdjustOpen, but lowers the level. Passing the box Minimum
            // throws and shows the full-close message, and the pulse count is negated.
            if (this.comboBox_SelectStationNumber.Text != "") {
                int motor_addr, motor_num;
                switch (move_select) {
                    case MoveSelect.Move1:
                        motor_addr = 3200;
                        motor_num = 1;
                        break;
                    case MoveSelect.Move2:
                        motor_addr = 3100;
                        motor_num = 0;
                        break;
                    default:
                        return;
                }
                if (this.radioButton_ModeSelect[(int)MoveModeSelect.Absolute].Checked) {
                    try {
                        this.numericUpDown_OpenLevelAdjust[motor_num].Value -=
                            this.numericUpDown_OpenLevelAdjustInc[(int)move_select].Value;
                        // The stored level drops by the step scaled by 10, only after the box
                        // accepted the lower value.
                        this.absoluteCurrentOpenLevel[motor_num] -=
                            Convert.ToInt32(this.numericUpDown_OpenLevelAdjustInc[(int)move_select].Value * 10);
                        this.ChangeIsRunningOpenLevelAdjust(true);
                    } catch (Exception) {
                        MessageBox.Show(TextLabelLang[(int)TextLabel.MessageFullClose, language_setting], TextLabelLang[(int)TextLabel.Message, language_setting], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.ChangeIsRunningOpenLevelAdjust(false);
                        return;
                    }
                } else {
                    this.ChangeIsRunningOpenLevelAdjust(true);
                }
                this.command.Enqueue(this.comboBox_SelectStationNumber.Text, (int)Command.ID.CorrectEnable, 0);
                this.command.Enqueue(this.comboBox_SelectStationNumber.Text, (int)Command.ID.CountStart, 0);
                // Negating the MovePulse result gives the closing direction; a step of 1.0 sends
                // -MovePulse(10).
                this.command.Enqueue(this.comboBox_SelectStationNumber.Text, motor_addr + MotorFrquency1000,
                                -(this.MovePulse((int)(this.numericUpDown_OpenLevelAdjustInc[(int)move_select].Value * 10))));
                this.timer_SendCommand.Start();
            } else {
                MessageBox.Show(TextLabelLang[(int)TextLabel.MessageSelectSationError, language_setting], TextLabelLang[(int)TextLabel.Message, language_setting], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// OpenLevel調整==移動時間
        /// </summary>
        private void ExecutionOpenLevelAdjustTimeSend(MoveSelect move_select) {
            // Sends the displayed move time for one motor. The label text is converted with
            // parameter index 16 and written under command number 2016 plus the integer value of
            // move_select.
            if (this.comboBox_SelectStationNumber.Text != "") {
                this.command.Enqueue(this.comboBox_SelectStationNumber.Text, (int)Command.ID.CorrectEnable, 0);
                this.command.Enqueue(this.comboBox_SelectStationNumber.Text, (int)Command.ID.CountStart, 0);
                // If ConvertToSendText returns null, Convert.ToInt32 on a null string gives 0, so
                // 0 is what gets queued.
                String move_time = this.parameter.ConvertToSendText(this.label_OpenLevelAdjustMoveTime[1, (int)move_select].Text, 16);
                this.command.Enqueue(this.comboBox_SelectStationNumber.Text, (2016 + (int)move_select),
                                Convert.ToInt32(move_time));
                this.timer_SendCommand.Start();
            } else {
                MessageBox.Show(TextLabelLang[(int)TextLabel.MessageSelectSationError, language_setting], TextLabelLang[(int)TextLabel.Message, language_setting], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        #endregion
        #endregion

        #region 【各部関数】
        /// <summary>
        /// ステーション選択不可能
        /// </summary>
        private void comboBox_SelectStationNumber_Enabled(bool enable) {
            // Disabling applies on every tab. Enabling applies only on the auto correct setup,
            // auto set and open level tabs; on the time monitor tab, the all-station correct tab
            // or any other index, the selector keeps its current state.
            if (enable) {
                switch (this.tabControl.SelectedIndex) {
                    case (int)TabPageIndex.AutoCorrectSet:
                        this.comboBox_SelectStationNumber.Enabled = true;
                        break;
                    case (int)TabPageIndex.AutoSet:
                        this.comboBox_SelectStationNumber.Enabled = true;
                        break;
                    case (int)TabPageIndex.OpenLevelSet:
                        this.comboBox_SelectStationNumber.Enabled = true;
                        break;
                    case (int)TabPageIndex.TimeMonitor:
                        break;
                    case (int)TabPageIndex.AutoCorrect_ALL:
                        break;
                }
            } else {
                this.comboBox_SelectStationNumber.Enabled = false;
            }
        }
        #endregion

        #region 【ツールメニュー】
        /// <summary>
        /// The two correction display items act as a pair: the chosen one is checked and disabled
        /// so it cannot be picked again, and the other is unchecked and enabled. The choice goes to
        /// correct_display_setting, the status label and the saved settings.
        /// </summary>
        private void CorrectCmpDisplayToolStripMenuItem_Click(object sender, EventArgs e) {
            this.CorrectCmpDisplayToolStripMenuItem.Checked = true;
            this.CorrectCmpDisplayToolStripMenuItem.Enabled = false;
            this.CorrectExeDisplayToolStripMenuItem.Checked = false;
            this.CorrectExeDisplayToolStripMenuItem.Enabled = true;
            this.correct_display_setting = (int)CorrectDisplay.CorrectCmp;
            //画面
            this.toolStripStatusLabel2.Text = TextLabelLang[(int)TextLabel.CorrectCmp, language_setting];
            //設定保存
            Settings.Default.CorrectDisplaySetting = (int)CorrectDisplay.CorrectCmp;
            // Saving immediately persists the choice in Settings.
            Settings.Default.Save();
            //文字クリア
            for (int j = 0; j < Station_Num; j++) {
                // Column 1 of both error label arrays is cleared for every station, so values
                // shown under the previous display mode do not remain.
                this.label_TimeMonitor_Error1[j, 1].Text = "";
                this.label_TimeMonitor_Error2[j, 1].Text = "";
            }
        }

        /// <summary>
        /// Mirrors the compare handler, for the execution display.
        /// </summary>
        private void CorrectExeDisplayToolStripMenuItem_Click(object sender, EventArgs e) {
            this.CorrectExeDisplayToolStripMenuItem.Checked = true;
            this.CorrectExeDisplayToolStripMenuItem.Enabled = false;
            this.CorrectCmpDisplayToolStripMenuItem.Checked = false;
            this.CorrectCmpDisplayToolStripMenuItem.Enabled = true;
            this.correct_display_setting = (int)CorrectDisplay.CorrectExe;
            //画面
            this.toolStripStatusLabel2.Text = TextLabelLang[(int)TextLabel.CorrectExe, language_setting];
            //設定保存
            Settings.Default.CorrectDisplaySetting = (int)CorrectDisplay.CorrectExe;
            Settings.Default.Save();
            // 文字クリア
            for (int j = 0; j < Station_Num; j++) {
                this.label_TimeMonitor_Error1[j, 1].Text = "";
                this.label_TimeMonitor_Error2[j, 1].Text = "";
            }
        }

        /// <summary>
        /// The language is applied through LanguageChange first and then persisted in Settings; the
        /// English handler below does the same.
        /// </summary>
        private void JapaneseToolStripMenuItem_Click(object sender, EventArgs e) {
            this.LanguageChange((int)Language.Japanese);
            Settings.Default.LanguageSetting = (int)Language.Japanese;
            Settings.Default.Save();
        }

        private void EnglishToolStripMenuItem_Click(object sender, EventArgs e) {
            this.LanguageChange((int)Language.English);
            Settings.Default.LanguageSetting = (int)Language.English;
            Settings.Default.Save();
        }

        /// <summary>
        /// Importing needs at least one listed station. After OK, every cached parameter entry is
        /// reset to null before ExecutionSetParameterBundle runs, and Cancel leaves the cache
        /// untouched.
        /// </summary>
        private void ParameterFileInportToolStripMenuItem_Click(object sender, EventArgs e) {
            if (this.comboBox_SelectStationNumber.Items.Count != 0) {
                DialogResult dr = MessageBox.Show(TextLabelLang[(int)TextLabel.ParameterFileInportDialog1_Message, language_setting],
												  TextLabelLang[(int)TextLabel.ParameterFileInportDialog1_Title, language_setting],
												  MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (dr == DialogResult.OK) {
					//パラメータデータクリア
					for (int station = 0; station < Station_Num; station++) {
						// All 32 entries of all 16 stations are cleared before the bundle is loaded again.
						for (int index = 0; index < 32; index++) {
							this.parameterData[station, index] = null;
						}
					}
					this.ExecutionSetParameterBundle();
                }
            } else {
                // With no station listed the import is refused and nothing is cleared.
                MessageBox.Show(TextLabelLang[(int)TextLabel.ParameterFileInportDialog2_Message, language_setting], TextLabelLang[(int)TextLabel.ParameterFileInportDialog2_Title, language_setting],
							    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        #endregion
    }
}
