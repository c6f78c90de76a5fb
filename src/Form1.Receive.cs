/*
 * Handles the receive side of the serial link and the screen state that goes with it. Characters
 * arriving on the serial port are read one at a time and handed to the UI thread through
 * BeginInvoke into AddRecievedData, which builds '@'…';' frames. A finished frame whose second
 * character is 'm' is paired with the oldest entry in the command queue, and that entry's command
 * ID decides which RecivedMyAddressCommand_ handler reads the reply. The handlers update labels,
 * and some queue follow-up requests, depending on which isRunning… mode flag is set, so the
 * command queue, the receive buffer and these flags are shared with the sending code. The
 * tab-selection handler rebuilds the Operate menu and moves shared controls between pages, and
 * ExectionCommunicationOutage clears the queue and every mode flag when communication stops.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using iB_Flow_SupportSoft;
using Microsoft.VisualBasic;

namespace iB_Flow_SupportSoft
{
    public partial class Form1 : Form
    {
        //******************************************************
        // フォームイベント関連
        //******************************************************
        private void tabControl_Selecting(object sender, TabControlCancelEventArgs e)
        {
            try
            {
                // Layout is suspended while controls are moved and resized, so the page is laid
                // out once by the ResumeLayout/PerformLayout pair at the end rather than after
                // every Location or Controls.Add change.
                this.SuspendLayout();
                // The Operate menu is emptied and refilled for each tab, so it only ever holds the
                // items added by the case that matches the current page.
                OperateToolStripMenuItem.DropDownItems.Clear();
                // Each case is chosen by comparing the index with a TabPageIndex value; any other
                // index goes to default, and only the layout refresh at the end runs.
                switch (tabControl.SelectedIndex)
                {
                // 
                // 調整画面
                //
                case (int)TabPageIndex.AutoCorrectSet:
                    OperateToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { 
                         ConnectComPortToolStripMenuItem			// COMポート接続
                        ,StationConnectCheckToolStripMenuItem		// ステーション接続確認
                        ,toolStripSeparatorOperate1					// -------------------
                        ,GetParameterToolStripMenuItem				// パラメータ取得
                        ,SendParameterToolStripMenuItem				// パラメータ設定
                        ,toolStripSeparatorOperate2					// -------------------
                        ,AutoConnectToolStripMenuItem				// 自動接続
                        ,AutoStationCheckToolStripMenuItem			// 自動確認	
						});
                    // The two parameter buttons, groupBox_AutoSettingSensor and
                    // button_MoveTimeCheckStart are single controls shared by several tabs. A
                    // WinForms control has only one parent, so Controls.Add on this page takes
                    // them off whichever page held them before, and each case sets their Location
                    // again.
                    button_SetParameter.Location = new Point(130, 210);
                    button_GetParameter.Location = new Point(250, 210);
                    tabPage[(int)TabPageIndex.AutoCorrectSet].Controls.Add(button_SetParameter);
                    tabPage[(int)TabPageIndex.AutoCorrectSet].Controls.Add(button_GetParameter);
                    groupBox_AutoSettingSensor.Location = new Point(420, 200);
                    button_MoveTimeCheckStart.Location = new Point(550, 220);
                    tabPage[(int)TabPageIndex.AutoCorrectSet].Controls.Add(groupBox_AutoSettingSensor);
                    tabPage[(int)TabPageIndex.AutoCorrectSet].Controls.Add(button_MoveTimeCheckStart);
                    // On this page the hold and pass checkboxes stay visible but locked; the
                    // AutoSet case unlocks only the pass ones, and nothing in this file unlocks
                    // the hold ones again.
                    checkBox_HoldSetting[0].Enabled = false;
                    checkBox_HoldSetting[1].Enabled = false;
                    checkBox_PassSetting[0].Enabled = false;
                    checkBox_PassSetting[1].Enabled = false;
                    // Single-station pages let the user pick a station; the two monitor pages
                    // below pass false because they show a group box for every station at once.
                    comboBox_SelectStationNumber_Enabled(true);
                    
                    // Menu items copy the Enabled state of their matching buttons, so whatever the
                    // button logic last set (for example SendStartPreparation while communicating)
                    // carries over to the menu.
                    GetParameterToolStripMenuItem.Enabled = button_GetParameter.Enabled;
                    SendParameterToolStripMenuItem.Enabled = button_SetParameter.Enabled;
                    ClearCorrectNumToolStripMenuItem.Enabled = button_ClearCorrectNum.Enabled;
                    // The second status label is only filled by the AutoCorrect_ALL case, so other
                    // pages blank it.
                    toolStripStatusLabel2.Text = "";
                    break;
                    
                //
                // 自動調整画面
                //
                case (int)TabPageIndex.AutoSet:
                    OperateToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                         ConnectComPortToolStripMenuItem			// COMポート接続
                        ,StationConnectCheckToolStripMenuItem		// ステーション接続確認
                        ,toolStripSeparatorOperate1					// -------------------
                        ,GetParameterToolStripMenuItem				// パラメータ取得
                        ,SendParameterToolStripMenuItem				// パラメータ設定
                        ,AutoSetStartToolStripMenuItem				// 自動パラメータ調整開始/終了
                        ,toolStripSeparatorOperate2					// -------------------
                        ,AutoConnectToolStripMenuItem				// 自動接続
                        ,AutoStationCheckToolStripMenuItem			// 自動確認	
						});
                    // On this page the parameter group is given a fixed size and the sensor group
                    // sits below it, with the two adjusting-state labels placed over the sensor
                    // group at x 140.
                    groupBox_AutoSettingParameter.Size = new Size(360, 260);
                    groupBox_AutoSettingSensor.Location = new Point(10, 330);
                    label_AdjustingState[0].Location = new Point(140, 335);
                    label_AdjustingState[1].Location = new Point(140, 350);
                    tabPage[(int)TabPageIndex.AutoSet].Controls.Add(groupBox_AutoSettingSensor);
                    tabPage[(int)TabPageIndex.AutoSet].Controls.Add(label_AdjustingState[0]);
                    tabPage[(int)TabPageIndex.AutoSet].Controls.Add(label_AdjustingState[1]);
                    button_SetParameter.Location = new Point(130, 290);
                    button_GetParameter.Location = new Point(250, 290);
                    tabPage[(int)TabPageIndex.AutoSet].Controls.Add(button_SetParameter);
                    tabPage[(int)TabPageIndex.AutoSet].Controls.Add(button_GetParameter);
                    tabPage[(int)TabPageIndex.AutoSet].Controls.Add(groupBox_AutoSettingParameter);
                    // Pass checkboxes are unlocked only on this page; the AutoCorrectSet case
                    // locks them again.
                    checkBox_PassSetting[0].Enabled = true;
                    checkBox_PassSetting[1].Enabled = true;
                    
                    // The start/stop item for automatic setting appears only in this page's menu,
                    // so its Enabled state is copied only here.
                    AutoSetStartToolStripMenuItem.Enabled = button_AutoSetStart.Enabled;
                    GetParameterToolStripMenuItem.Enabled = button_GetParameter.Enabled;
                    SendParameterToolStripMenuItem.Enabled = button_SetParameter.Enabled;
                    comboBox_SelectStationNumber_Enabled(true);
                    toolStripStatusLabel2.Text = "";
                    break;

                //
                // タイミングモニタ調整
                //
                case (int)TabPageIndex.OpenLevelSet:
                    OperateToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                         ConnectComPortToolStripMenuItem			// COMポート接続
                        ,StationConnectCheckToolStripMenuItem		// ステーション接続確認
                        ,toolStripSeparatorOperate1					// -------------------
                        ,OpenLevelAdjustStartToolStripMenuItem
                        ,OpenLevelAdjustEndToolStripMenuItem
                        ,MoveTimeCheckStartToolStripMenuItem
                        ,OpenLevelAdjustOpenToolStripMenuItem[0]
                        ,OpenLevelAdjustCloseToolStripMenuItem[0]
                        ,OpenLevelAdjustOpenToolStripMenuItem[1]
                        ,OpenLevelAdjustCloseToolStripMenuItem[1]
                        ,toolStripSeparatorOperate2					// -------------------
                        ,AutoConnectToolStripMenuItem				// 自動接続
                        ,AutoStationCheckToolStripMenuItem			// 自動確認
						});
                    // Same shared sensor group and move-time button as on the AutoCorrectSet page,
                    // but 20 pixels lower.
                    groupBox_AutoSettingSensor.Location = new Point(420, 220);
                    button_MoveTimeCheckStart.Location = new Point(550, 240);
                    tabPage[(int)TabPageIndex.OpenLevelSet].Controls.Add(groupBox_AutoSettingSensor);
                    tabPage[(int)TabPageIndex.OpenLevelSet].Controls.Add(button_MoveTimeCheckStart);
                    comboBox_SelectStationNumber_Enabled(true);
                    
                    MoveTimeCheckStartToolStripMenuItem.Enabled = button_MoveTimeCheckStart.Enabled;
                    OpenLevelAdjustStartToolStripMenuItem.Enabled = button_OpenLevelAdjustStart.Enabled;
                    OpenLevelAdjustEndToolStripMenuItem.Enabled = button_OpenLevelAdjustEnd.Enabled;
                    // Both entries of the paired open/close button arrays are copied to the
                    // matching menu item arrays, index for index.
                    for (int i = 0; i < 2; i++)	// OpenLevelAdjust 
                    {
                        OpenLevelAdjustOpenToolStripMenuItem[i].Enabled = button_OpenLevelAdjustOpen[i].Enabled;
                        OpenLevelAdjustCloseToolStripMenuItem[i].Enabled = button_OpenLevelAdjustClose[i].Enabled;
                    }
                    toolStripStatusLabel2.Text = "";
                    break;
                    
                //
                // タイミングモニタ
                //
                case (int)TabPageIndex.TimeMonitor:
                    OperateToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                         ConnectComPortToolStripMenuItem			// COMポート接続
                        ,StationConnectCheckToolStripMenuItem		// ステーション接続確認
                        ,toolStripSeparatorOperate1					// -------------------
                        ,TimeMonitorStartToolStripMenuItem			// タイミングモニタ開始/終了
                        ,toolStripSeparatorOperate2					// -------------------
                        ,AutoConnectToolStripMenuItem				// 自動接続
                        ,AutoStationCheckToolStripMenuItem			// 自動確認	
						});
                    
                    // Station group boxes are laid out in two columns with a 250-pixel column
                    // pitch and a 58-pixel row pitch; for i = 3, x = 5 + 1*250 = 255 and y = 5 +
                    // 1*58 = 63. A 53-pixel height leaves a 5-pixel gap between rows.
                    for(int i=0;i < Station_Num;i++)
                    {
                        groupBox_TimeMonitor[i].Location = new Point((5 + ((i%2)*250)), (5 + ((i/2)*(58))));
                        groupBox_TimeMonitor[i].Size = new Size(240,53);
                        // The count labels of every station are blanked when the page is opened,
                        // so figures from an earlier session are not shown before new replies
                        // arrive.
                        label_TimeMonitor_Error1[i,1].Text = "";
                        label_TimeMonitor_Error2[i,1].Text = "";
                        tabPage[(int)TabPageIndex.TimeMonitor].Controls.Add(groupBox_TimeMonitor[i]);
                    }
                    // Station selection is turned off because this page watches all stations
                    // together.
                    comboBox_SelectStationNumber_Enabled(false);
                    TimeMonitorStartToolStripMenuItem.Enabled = button_TimeMonitorStart.Enabled;
                    
                    toolStripStatusLabel2.Text = "";
                    break;
                    
                //
                // 自動補正モニタ
                //
                case (int)TabPageIndex.AutoCorrect_ALL:
                    OperateToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                         ConnectComPortToolStripMenuItem			// COMポート接続
                        ,StationConnectCheckToolStripMenuItem		// ステーション接続確認
                        ,toolStripSeparatorOperate1					// -------------------
                        ,AutoCorrectStartToolStripMenuItem			// 自動補正モニタ開始/終了
                        ,toolStripSeparatorOperate3					// -------------------
                        ,CorrectCmpDisplayToolStripMenuItem			// 補正制御判定表示
                        ,CorrectExeDisplayToolStripMenuItem			// 補正実行制御表示
                        ,toolStripSeparatorOperate2					// -------------------
                        ,AutoConnectToolStripMenuItem				// 自動接続
                        ,AutoStationCheckToolStripMenuItem			// 自動確認	
						});
                        
                    // The same group boxes are reused here with a wider 335-pixel column pitch and
                    // 325-pixel width; for i = 3, x = 5 + 335 = 340 and y = 63.
                    for(int i=0;i<Station_Num;i++)
                    {
                        groupBox_TimeMonitor[i].Location = new Point((5 + ((i%2)*335)), (5 + ((i/2)*(58))));
                        groupBox_TimeMonitor[i].Size = new Size(325,53);
                        tabPage[(int)TabPageIndex.AutoCorrect_ALL].Controls.Add(groupBox_TimeMonitor[i]);
                    }
                    comboBox_SelectStationNumber_Enabled(false);
                    
                    AutoCorrectStartToolStripMenuItem.Enabled = button_AutoCorrectStart.Enabled;
                    // A correct_display_setting of 0 shows the CorrectCmp caption and any other
                    // value shows CorrectExe; the same setting decides which counts GetSlaveState
                    // asks for during the timing monitor.
                    if (correct_display_setting == 0)	// 補正制御判定表示
                    {
                        toolStripStatusLabel2.Text = TextLabelLang[(int)TextLabel.CorrectCmp, language_setting];
                    }
                    else
                    {
                        toolStripStatusLabel2.Text = TextLabelLang[(int)TextLabel.CorrectExe, language_setting];
                    }
                    break;
                default:
                    break;
                }
                // After layout resumes, PerformLayout forces the pending layout pass and Refresh
                // repaints at once, so the moved controls show in their new places.
                this.ResumeLayout();
                this.PerformLayout();
                this.Refresh();
            }
            catch (Exception)
            {
            }
        }

        //******************************************************
        // 受信データ追加処理関連
        //******************************************************
        private void SerialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                // A one-character buffer is reused for every read; the character is copied into
                // the argument array before the next read overwrites it.
                char [] receiveChar = new char[1];
                if(serialPort.IsOpen)
                {
                    // The loop drains every byte that is already waiting, so one DataReceived
                    // event can post many characters.
                    while(serialPort.BytesToRead != 0)
                    {
                        serialPort.Read(receiveChar, 0, 1);
                        // BeginInvoke queues AddRecievedData on the UI thread without waiting, so
                        // all frame building and control updates happen there and not on the
                        // serial port's event thread; calls are posted in the order the characters
                        // were read.
                        AddRecievedDataDelegate addRecievedDataDelegate = new AddRecievedDataDelegate(AddRecievedData);
                        object[] arguments = { receiveChar[0] };
                        BeginInvoke(addRecievedDataDelegate, arguments);
                    }
                }
            }
            catch (System.IO.IOException)
            {
            }
        }

        //******************************************************
        // コマンド処理関連
        //******************************************************

        // 接続確認処理
        private void RecivedMyAddressCommand_ConnectCheck(int station_number,string recive_data)
        {
            try
            {
                // Only the reply "1" marks a station connected and adds it to the station list;
                // any other reply changes nothing. The list shows the number in upper-case hex, so
                // station 10 is listed as "A".
                if (recive_data == "1")
                {
                    isConnectStation[station_number] = true;
                    comboBox_SelectStationNumber.Items.Add(station_number.ToString("X"));
                    comboBox_SelectStationNumber.Refresh();
                }
            }
            catch (System.Exception)
            {
            }
        }
        // ファームウェアバージョン取得
        private void RecivedMyAddressCommand_GetFirmwareVersion(int station_number,string recive_data)
        {
            // Each reply adds one line, so for station 11 and reply "1.02" the text grows by
            // "stn.B:1.02\r\n"; nothing here clears firmwareVersion.
            firmwareVersion += "stn." + station_number.ToString("X") + ":" + recive_data + "\r\n";
        }

        // パラメータ取得結果
        private void RecivedMyAddressCommand_GetParameter(Command.QueueData queue_data,string recive_data)
        {
            try
            {
                // The parameter number is the command ID minus Command.ID.GetParameter, so a reply
                // to GetParameter + 3 goes to parameter 3. In bundle mode the display text is
                // stored per station in parameterData; otherwise it is shown straight away in the
                // matching field.
                if(isRunningGetParameterBundle)	// パラメータ一括取得中
                {
                    parameterData[queue_data.station,queue_data.command - (int)Command.ID.GetParameter] 
                        = parameter.ConvertToDisplayText(recive_data,queue_data.command - (int)Command.ID.GetParameter);
                }
                else	// パラメータ個別取得中
                {
                    // Value is set from the converted text first, so text that is not a number, or
                    // a number outside the control's Minimum/Maximum, throws and lands in the
                    // catch below before Text and the styling change.
                    numericUpDown_Parameter[queue_data.command - (int)Command.ID.GetParameter].Value 
                        = Convert.ToDecimal(parameter.ConvertToDisplayText(recive_data,queue_data.command - (int)Command.ID.GetParameter));
					numericUpDown_Parameter[queue_data.command - (int)Command.ID.GetParameter].Text 
                        = parameter.ConvertToDisplayText(recive_data,queue_data.command - (int)Command.ID.GetParameter);
                    // The field goes back to its plain look (normal font, Fixed3D border) once it
                    // holds the value read from the station.
                    numericUpDown_Parameter_FontBold(queue_data.command - (int)Command.ID.GetParameter,false);
                    numericUpDown_Parameter[queue_data.command - (int)Command.ID.GetParameter].BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                }
            }
            catch (System.Exception)
            {
                // The send timer is stopped while the modal error box is open, so no further
                // commands are sent meanwhile. After OK, command.Clear drops every pending request
                // before the timer starts again.
                timer_SendCommand.Stop();
                DialogResult dlgResult;
                dlgResult = MessageBox.Show(TextLabelLang[(int)TextLabel.MessageDataError,language_setting]
                                           ,TextLabelLang[(int)TextLabel.Error,language_setting]
                                           ,MessageBoxButtons.OK
                                           ,MessageBoxIcon.Error);
                if (dlgResult == DialogResult.OK)
                {
                    command.Clear();
                    timer_SendCommand.Start();
                }
            }
        }

        // パラメータ設定結果
        private void RecivedMyAddressCommand_SetParameter(Command.QueueData queue_data,string recive_data)
        {
            try
            {
                // In bundle mode the converted reply is stored per station, using the command ID
                // minus Command.ID.SetParameter as the parameter number.
                if(isRunningSetParameterBundle)	// パラメータ一括設定中
                {
                    parameterData[queue_data.station,queue_data.command - (int)Command.ID.SetParameter] 
                        = parameter.ConvertToDisplayText(recive_data,queue_data.command - (int)Command.ID.SetParameter);
                }
                else	// パラメータ個別設定中
                {
                    // In single mode the field shows the value that was sent (queue_data.data),
                    // not the reply text. Any error here is swallowed without a message, unlike
                    // the get path.
                    numericUpDown_Parameter[queue_data.command - (int)Command.ID.SetParameter].Value 
                        = Convert.ToDecimal(parameter.ConvertToDisplayText(Convert.ToString(queue_data.data),queue_data.command - (int)Command.ID.SetParameter));
					numericUpDown_Parameter[queue_data.command - (int)Command.ID.SetParameter].Text 
                        = parameter.ConvertToDisplayText(Convert.ToString(queue_data.data),queue_data.command - (int)Command.ID.SetParameter);
                    numericUpDown_Parameter_FontBold(queue_data.command - (int)Command.ID.SetParameter,false);
                    numericUpDown_Parameter[queue_data.command - (int)Command.ID.SetParameter].BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                }
            }
            catch (System.Exception)
            {
            }
        }

        // 補正回数取得処理
        private void RecivedMyAddressCommand_CorrectCount(Command.QueueData queue_data,string recive_data)
        {
            // Each of the four count IDs writes the raw count to the station's monitor label and a
            // converted text to the matching auto-correct label. Cmp and Exe share one monitor
            // label per direction, so whichever was asked last is shown. Any other ID changes
            // nothing.
            if (queue_data.command == (int)Command.ID.CorrectCmp1)	// 補正制御判定回数（進行方向）
            {
                label_TimeMonitor_Error1[queue_data.station,1].Text = recive_data;
                label_AC_CorrectCmp[1,(int)MoveSelect.Move1].Text = parameter.ConvertToDisplayText(recive_data,22);
                return;
            }
            if (queue_data.command == (int)Command.ID.CorrectCmp2)	// 補正制御判定回数（復帰方向）
            {
                label_TimeMonitor_Error2[queue_data.station,1].Text = recive_data;
                label_AC_CorrectCmp[1,(int)MoveSelect.Move2].Text = parameter.ConvertToDisplayText(recive_data,23);
                return;
            }
            if (queue_data.command == (int)Command.ID.CorrectExe1)	// 補正実行制御回数（進行方向）
            {
                label_TimeMonitor_Error1[queue_data.station,1].Text = recive_data;
                label_AC_CorrectExe[1,(int)MoveSelect.Move1].Text = parameter.ConvertToDisplayText(recive_data,24);
                return;
            }
            if (queue_data.command == (int)Command.ID.CorrectExe2)	// 補正実行制御回数（復帰方向）
            {
                label_TimeMonitor_Error2[queue_data.station,1].Text = recive_data;
                label_AC_CorrectExe[1,(int)MoveSelect.Move2].Text = parameter.ConvertToDisplayText(recive_data,25);
                return;
            }
        }

        // スレーブ状態取得結果
        private void RecivedMyAddressCommand_GetSlaveState(Command.QueueData queue_data,string recive_data)
        {
            try
            {
                // A reply that is not a decimal integer throws in Convert.ToInt32 before any flag
                // is written, so the station keeps its previous slaveState and no follow-up
                // request is queued.
                int state_bits;
			    // The reply is a decimal bit field. For example 5 (binary 101) means moving
			    // forward with input ON. Each bit is tested with its SlaveStateBit_ mask.
			    state_bits = Convert.ToInt32(recive_data);
			    // A flag is true only when every bit of its mask is set in the reply, because the
			    // masked value must equal the whole mask.
			    slaveState[queue_data.station, (int)SlaveStateSelect.SensorA] = ((state_bits & SlaveStateBit_SensorA) == SlaveStateBit_SensorA);		// 進行方向移動
			    slaveState[queue_data.station, (int)SlaveStateSelect.SensorB] = ((state_bits & SlaveStateBit_SensorB) == SlaveStateBit_SensorB);		// 復帰方向移動
			    slaveState[queue_data.station, (int)SlaveStateSelect.IsRenewal1] = ((state_bits & SlaveStateBit_IsRenewal1) == SlaveStateBit_IsRenewal1);		// インプットON
			    slaveState[queue_data.station, (int)SlaveStateSelect.IsRenewal2] = ((state_bits & SlaveStateBit_IsRenewal2) == SlaveStateBit_IsRenewal2);		// インプットOFF
			    slaveState[queue_data.station, (int)SlaveStateSelect.Error1] = ((state_bits & SlaveStateBit_Error1) == SlaveStateBit_Error1);	// エラー1
			    slaveState[queue_data.station, (int)SlaveStateSelect.Error2] = ((state_bits & SlaveStateBit_Error2) == SlaveStateBit_Error2);
			    slaveState[queue_data.station, (int)SlaveStateSelect.CurrentOver] = ((state_bits & SlaveStateBit_CurrentOver) == SlaveStateBit_CurrentOver);
			    slaveState[queue_data.station, (int)SlaveStateSelect.SlaveCorrect] = ((state_bits & SlaveStateBit_SlaveCorrect) == SlaveStateBit_SlaveCorrect);
            
                // The mode flags are tested in a fixed order (timing monitor, then automatic
                // setting, then station monitor), and only the first one that is set is acted on.
                if(isRunningTimeMonitor == true)	// タイミングモニタ調整中
			    {
				    // With both renewal bits set and correct_display_setting 0, this queues
				    // GetTime1, CorrectCmp1, GetTime2, CorrectCmp2 in that order. Replies are
				    // paired with the queue in order, so they are handled in that same sequence.
				    if(slaveState[queue_data.station, (int)SlaveStateSelect.IsRenewal1] == true)	// インプットON
				    {
					    command.Enqueue(queue_data.station,(int)Command.ID.GetTime1,0);
					    if(correct_display_setting == 0)
					    {
						    command.Enqueue(queue_data.station,(int)Command.ID.CorrectCmp1,0);
					    }
					    else
					    {
						    command.Enqueue(queue_data.station,(int)Command.ID.CorrectExe1,0);
					    }
				    }
				    if(slaveState[queue_data.station, (int)SlaveStateSelect.IsRenewal2] == true)	// インプットOFF
				    {
					    command.Enqueue(queue_data.station,(int)Command.ID.GetTime2,0);
					    if(correct_display_setting == 0)
					    {
						    command.Enqueue(queue_data.station,(int)Command.ID.CorrectCmp2,0);
					    }
					    else
					    {
						    command.Enqueue(queue_data.station,(int)Command.ID.CorrectExe2,0);
					    }
				    }
			    }
                // 自動調整試験中:スレーブ状態に加えて移動時間によって各処理を切り替える
                else if (isRunningAutoSeting == true)
                {
                    // The sensor colours are refreshed on every slave-state reply during automatic
                    // setting, whatever the step.
                    UpdateAutoSettingSensorColor(queue_data.station);
                    // Move times are only requested in the MoveTimeAdjust step; in other steps
                    // only the colours change.
                    if (tagAutoSettingStep == AutoSettingStep.MoveTimeAdjust)
                    {
                        // スレーブ状態はセンサーON/OFF状態を追い越す可能性があるので
                        // 一応スレーブ状態受信後もセンサーON/OFFは要求して待ちと復帰の移動時間は
                        // ちゃんと計算できるようにしておく。
                        if (slaveState[queue_data.station, (int)SlaveStateSelect.IsRenewal1] == true)
                        {
                            command.Enqueue(queue_data.station, (int)Command.ID.GetTime1, 0);
                            UpdateAutoSettingSensorColor(queue_data.station);
                        }
                        if (slaveState[queue_data.station, (int)SlaveStateSelect.IsRenewal2] == true)
                        {
                            command.Enqueue(queue_data.station, (int)Command.ID.GetTime2, 0);
                            UpdateAutoSettingSensorColor(queue_data.station);
                        }
                        // When neither sensor bit is set the cylinder is between its ends, and the
                        // label shows CylinderMoving. Otherwise it shows CylinderMoveWait.
                        if (slaveState[queue_data.station, (int)SlaveStateSelect.SensorA] == false &&
                            slaveState[queue_data.station, (int)SlaveStateSelect.SensorB] == false)
                        {
                            label_AdjustingState[1].Text = TextLabelLang[(int)TextLabel.CylinderMoving, language_setting];
                        }
                        else
                        {
                            label_AdjustingState[1].Text = TextLabelLang[(int)TextLabel.CylinderMoveWait, language_setting];
                        }
                    }
                }
                else if (isRunnintAdjustTimeMonitor == true)	// ステーションモニタ
                {
				    // The station monitor asks for both the Cmp and the Exe count whatever
				    // correct_display_setting is, so both label_AC_CorrectCmp and
				    // label_AC_CorrectExe get new values.
				    if(slaveState[queue_data.station, (int)SlaveStateSelect.IsRenewal1] == true)	// インプットON
				    {
                        command.Enqueue(queue_data.station, (int)Command.ID.GetTime1, 0);
                        command.Enqueue(queue_data.station, (int)Command.ID.CorrectCmp1, 0);
                        command.Enqueue(queue_data.station, (int)Command.ID.CorrectExe1, 0);
                        UpdateAutoSettingSensorColor(queue_data.station);
				    }
				    if(slaveState[queue_data.station, (int)SlaveStateSelect.IsRenewal2] == true)// インプットOFF
				    {
                        command.Enqueue(queue_data.station, (int)Command.ID.GetTime2, 0);
                        command.Enqueue(queue_data.station, (int)Command.ID.CorrectCmp2, 0);
					    command.Enqueue(queue_data.station,(int)Command.ID.CorrectExe2,0);
                       UpdateAutoSettingSensorColor(queue_data.station);
				    }
                }
            }
            catch (System.Exception)
            {
            }
        }	

        //******************************************************
        // 自動調整処理
        //******************************************************
 
        // 自動調整処理メインルーチン
        private void AutoSettingStepProcess(MoveSelect move_select,string recive_data,int select_command)
        {
            try
            {
                // A move time that arrives in any step other than MoveTimeAdjust is ignored
                // completely, label included.
                if (tagAutoSettingStep == AutoSettingStep.MoveTimeAdjust)
                {
                    label_MoveTime[1, (int)move_select].Text = parameter.ConvertToDisplayText(recive_data, 0);
                    // Once a direction is marked finished, later times for it only update its
                    // move-time label and are no longer passed to the calculator.
                    if (isAutoSettingEnd[(int)move_select] == false)
                    {
                        // The calculator takes the reply as a raw integer, so a reply that is not
                        // an integer throws here and ends in the catch with no state change. The
                        // open level is shown after every calculation, whatever the result.
                        AutoSettingCalc.AutoSettingResult result = autoSettingCalc[(int)move_select].calcAutoSetting( Convert.ToInt32(recive_data));
                        label_OpenLevel[1, (int)move_select].Text = parameter.ConvertToDisplayText(Convert.ToString(autoSettingCalc[(int)move_select].getOpenLevel()), 4);
                        switch (result)
                        {
                            // NotInitialize does nothing; the step and the flags stay as they are.
                            case AutoSettingCalc.AutoSettingResult.NotInitialize:		// 初期化が必要
                                break;
                            case AutoSettingCalc.AutoSettingResult.FoundEnd:			// 正解に到達
                                // The direction is marked done and its SettingEnd step label is
                                // set in bold. The session only ends when both directions are
                                // done, and ExitAutoSettingEnd runs once the completion box is
                                // acknowledged.
                                isAutoSettingEnd[(int)move_select] = true;
                                label_AutoSettingStep[(int)AutoSettingStep.SettingEnd, (int)move_select].Font = new Font(TextLabelLangFontName[language_setting], 9, FontStyle.Bold);
                                if (isAutoSettingEnd[(int)MoveSelect.Move1] == true && isAutoSettingEnd[(int)MoveSelect.Move2] == true)// 正常終了
                                {
                                    tagAutoSettingStep = AutoSettingStep.SettingEnd;
                                    label_AdjustingState[1].Text = TextLabelLang[(int)TextLabel.EndSetting, language_setting];
                                    DialogResult dlgResult;
                                    dlgResult = MessageBox.Show(TextLabelLang[(int)TextLabel.MessageSettingCompleted, language_setting],
                                                                TextLabelLang[(int)TextLabel.Message, language_setting],
                                                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    if (dlgResult == DialogResult.OK)
                                    {
                                        ExitAutoSettingEnd();
                                    }
                                }
                                break;
                            case AutoSettingCalc.AutoSettingResult.NextStep:			// 機構の移動が必要
                                    // A move command goes to the station chosen in the combo box,
                                    // using the given command number plus 10: Move1 uses 3200 + 10
                                    // = 3210 and Move2 uses 3100 + 10 = 3110. Its data is
                                    // MovePulse of the calculator's move level.
                                    command.Enqueue(comboBox_SelectStationNumber.Text, select_command + 10, MovePulse(autoSettingCalc[(int)move_select].getMoveLevel()));
                                    label_AdjustingState[1].Text = TextLabelLang[(int)TextLabel.OpenLevelAdjusting, language_setting];
                                // Switching to MoveSettingPoint means move times arriving before
                                // the step returns to MoveTimeAdjust are ignored by the check
                                // above. The start button and menu item stay disabled while the
                                // mechanism moves.
                                tagAutoSettingStep = AutoSettingStep.MoveSettingPoint;
                                button_AutoSetStart.Enabled = false;
                                AutoSetStartToolStripMenuItem.Enabled = false;
                                break;
                            // Each limit or search failure writes an error to this direction's
                            // label, then asks whether to stop everything or keep tuning the other
                            // direction.
                            case AutoSettingCalc.AutoSettingResult.MaxLevelOver:		// 許容上限を超える
                                label_ErrorMessage[1, (int)move_select].Text = TextLabelLang[(int)TextLabel.MaximumLevelOverError, language_setting];
                                AutoSettingModeErrorMessegeBox(move_select, TextLabelLang[(int)TextLabel.MessageMaximumLevelOver, language_setting]);
                                break;
                            case AutoSettingCalc.AutoSettingResult.MinLevelOver:		// 感度下限
                                label_ErrorMessage[1, (int)move_select].Text = TextLabelLang[(int)TextLabel.MinimumLevelOverError, language_setting];
                                AutoSettingModeErrorMessegeBox(move_select, TextLabelLang[(int)TextLabel.MessageMinimumLevelOver, language_setting]);
                                break;
                            case AutoSettingCalc.AutoSettingResult.NotFound:
                                label_ErrorMessage[1, (int)move_select].Text = TextLabelLang[(int)TextLabel.NotFoundError, language_setting];
                                AutoSettingModeErrorMessegeBox(move_select, TextLabelLang[(int)TextLabel.MessageNotFound, language_setting]);
                                break;
                            default:
                                break;
                        }
                    }
                }

            }
            catch (System.Exception)
            {
            }
        }

        //******************************************************
        // 受信コマンド処理関連
        //******************************************************
        // タイミング処理

        private void RecivedMyAddressCommand_GetTime(Command.QueueData queue_data,string recive_data)
        {
            try
            {
                MoveSelect move_select;
                int select_command = 0;
			    // GetTime1 selects Move1 with 3200; any other ID that reached here is treated as
			    // Move2 with 3100. These numbers are only passed on to AutoSettingStepProcess,
			    // which adds 10 when it queues a move.
			    if(queue_data.command == (int)Command.ID.GetTime1)	// 移動時間（進行方向）
			    {
				    move_select = MoveSelect.Move1;
				    select_command = 3200;		
			    }
			    else
			    {
				    move_select = MoveSelect.Move2;
				    select_command = 3100;
			    }
                if(isRunningTimeMonitor)	// タイミングモニタ調整中
			    {
				    // In the timing monitor the raw reply string is stored per station and
				    // direction without conversion.
				    moveTime[queue_data.station,(int)move_select] = recive_data;	// moveTimeはint型ではないので注意
			    }
                // ステーションモニタ
                else if (isRunnintAdjustTimeMonitor == true)
                {
                    // In the station monitor the same converted time is written to both the
                    // open-level page and the auto-correct page.
                    label_OpenLevelAdjustMoveTime[1, (int)move_select].Text = parameter.ConvertToDisplayText(recive_data, 0);
                    label_AC_MoveTime[1, (int)move_select].Text = parameter.ConvertToDisplayText(recive_data, 0);
                }
                    // 自動調整試験中
                else if (isRunningAutoSeting == true)
                {
                    AutoSettingStepProcess(move_select, recive_data, select_command);
                }    
            }
            catch (System.Exception)
            {
            }
        }

        //******************************************************
        // 受信関連(データ受信結果でコマンドを判断して指定の関数を呼び出す)
        //******************************************************
        private void RecivedMyAddressCommand()
        {
            try
            {
                // 応答の最初の1文字("@")と最後の1文字(";")を削除
                receiveData = receiveData.Remove(0, 1);
                receiveData = receiveData.Remove(receiveData.Length - 1, 1);
                string [] recive_data = receiveData.Split(',');
                // The address check looks at the raw character buffer, where index 1 is the
                // character right after '@'. Frames with any other character there are dropped,
                // and the queue and timeout state are left as they are.
                if (receiveBuffer[1] == 'm')	// 自アドレス受信
                {
                    // A reply that arrives with nothing queued is dropped. The reply is paired
                    // with the oldest queue entry purely by order; its station and command are not
                    // checked against the reply.
                    if(command.Empty() == false)    	// コマンドがキューにはいっている→コマンドによって処理を変える
                    {
                        // The entry is dequeued before the handler runs, so it is used up even if
                        // the handler fails.
                        Command.QueueData queue_data = command.Dequeue();
                        Command.Name command_name = command.CommandIdToCommandName(queue_data.command);

						// A command name with no case here still reaches the reset below, so the
						// exchange is still closed.
						switch (command_name)
						{
							case Command.Name.ConnectCheck:		// 接続確認
				                RecivedMyAddressCommand_ConnectCheck(queue_data.station,recive_data[1]);
                                break;
							case Command.Name.GetFirmwareVersion:	// ファームウェアバージョン
				                RecivedMyAddressCommand_GetFirmwareVersion(queue_data.station,recive_data[1]);
                                break;
							case Command.Name.GetParameter:		// パラメータ取得
				                RecivedMyAddressCommand_GetParameter(queue_data,recive_data[1]);
                                break;
							case Command.Name.SetParameter:		// パラメータ設定
				                RecivedMyAddressCommand_SetParameter(queue_data,recive_data[1]);
                                break;
							case Command.Name.CorrectCount:		// 補正回数取得
								RecivedMyAddressCommand_CorrectCount(queue_data,recive_data[1]);
                                break;
							case Command.Name.GetSlaveState:	// スレーブ状態取得
				                RecivedMyAddressCommand_GetSlaveState(queue_data,recive_data[1]);
                                break;
							case Command.Name.GetTime:			// 移動時間（進行、復帰）
                                RecivedMyAddressCommand_GetTime(queue_data,recive_data[1]);
                                break;
						}
                        // 送受信処理終了
                        receiveBufferIndex = 0;
                        receiveData = "";
                        isSending = false;
                        isTimeOut = false;
                        timer_TimeOut.Stop();
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Builds frames one char at a time on the UI thread. '@' restarts a frame and ';' ends it.
        /// receiveBuffer has a fixed size: chars past its end are not stored, but '@' and ';'
        /// still restart and end a frame.
        /// </summary>
        private void AddRecievedData(char data)
        {
            try
            {
                // Characters past the end of the fixed buffer are not stored, but the index keeps
                // rising so this check goes on skipping them until '@' or ';' resets it.
                if (receiveBufferIndex < receiveBuffer.Length)
                {
                    receiveBuffer[receiveBufferIndex] = data;	// 受信データをバッファに入れる
                }
                // receiveData keeps every character, even past the buffer's end, so the whole
                // frame string is available to RecivedMyAddressCommand.
                receiveData += data;
                if(data == ';')	// 終了文字
                {
                    // A frame is only handled if index 0 holds '@'; text ending in ';' without a
                    // start marker is thrown away by the reset below.
                    if(receiveBuffer[0] == '@')
                    {
                        RecivedMyAddressCommand();
                    }
                    // The frame is reset after handling, so the next character starts a new frame
                    // even when no '@' has been seen yet.
                    receiveBufferIndex = 0;
                    receiveData = "";
                }
                else if(data == '@')	// 始まり文字→最初から受信し直し
                {
                    // A new '@' drops any partial frame: the string and buffer restart holding
                    // only '@', and the next character goes to index 1, where the address
                    // character is checked.
                    receiveData = Convert.ToString('@');
                    receiveBuffer[0] = '@';
                    receiveBufferIndex = 1;
                }
                else	// 途中のデータ
                {
                    receiveBufferIndex ++;
                }
            }
            catch (System.Exception)
             {
             }
        }
//----------------------------------------
//   Form1：ユーザ提供関数
//----------------------------------------
        // 自動調整動作中の再調整要求に対するメッセージボックス
        private void AutoSettingModeErrorMessegeBox(MoveSelect move_select, string error_message)
        {
            // The first name is the direction that failed and the second is the other one; the
            // message reads failed direction, error, the stop-on-Yes text, the other direction,
            // then the continue-on-No text.
            string string_move = "";
            string string_reverse_move = "";
            if (move_select == MoveSelect.Move1)
            {
                string_move = TextLabelLang[(int)TextLabel.Move1, language_setting];
                string_reverse_move = TextLabelLang[(int)TextLabel.Move2, language_setting];
            }
            else if (move_select == MoveSelect.Move2)
            {
                string_move = TextLabelLang[(int)TextLabel.Move2, language_setting];
                string_reverse_move = TextLabelLang[(int)TextLabel.Move1, language_setting];
            }
            // The send timer is held while the modal box is open and is started again at the end
            // whichever button was chosen, even after ExitAutoSettingEnd has run.
            timer_SendCommand.Stop();
            DialogResult dlgResult;
            dlgResult = MessageBox.Show(string_move + error_message + TextLabelLang[(int)TextLabel.MessageSettingEnd_Yes, language_setting] + string_reverse_move + TextLabelLang[(int)TextLabel.MessageSettingContinue_No, language_setting],
                                        TextLabelLang[(int)TextLabel.Message, language_setting],
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            // Yes選択=>調整終了
            if (dlgResult == DialogResult.Yes)
            {
                // Choosing Yes ends the whole session, so the other direction is also labelled as
                // stopped (SettingCancel).
                if (move_select == MoveSelect.Move1)
                {
                    label_ErrorMessage[1, (int)MoveSelect.Move2].Text = TextLabelLang[(int)TextLabel.SettingCancel, language_setting];
                }
                else
                {
                    label_ErrorMessage[1, (int)MoveSelect.Move1].Text = TextLabelLang[(int)TextLabel.SettingCancel, language_setting];
                }
                // The step is set to SettingEnd before ExitAutoSettingEnd, so late move-time
                // replies are ignored by AutoSettingStepProcess.
                tagAutoSettingStep = AutoSettingStep.SettingEnd;
                ExitAutoSettingEnd();
            }
            else if (dlgResult == DialogResult.No) 	// No選択=>引き続き調整
            {
                // Choosing No marks only this direction as done, so the other direction keeps
                // tuning; when the other one is already done too, the session ends here.
                isAutoSettingEnd[(int)move_select] = true;
                if (isAutoSettingEnd[(int)MoveSelect.Move1] && isAutoSettingEnd[(int)MoveSelect.Move2])
                {
                    tagAutoSettingStep = AutoSettingStep.SettingEnd;
                    ExitAutoSettingEnd();
                }
            }
            // The timer restarts only after the dialog has been fully handled, so any commands
            // queued in the meantime are sent after the choice takes effect.
            timer_SendCommand.Start();
        }

        // 移動時間設定値範囲更新
        private void UpdateMoveTimeRangeData()
        {
            try
            {
                // Parameter 0 and 2 are the centre and width for Move1; parameter 1 and 3 are the
                // same pair for Move2. Each range is the centre minus and plus the width.
                double move_time_fe = Convert.ToDouble(numericUpDown_Parameter[0].Value);
                double move_time_fe_wide = Convert.ToDouble(numericUpDown_Parameter[2].Value);
                double move_time_be = Convert.ToDouble(numericUpDown_Parameter[1].Value);
                double move_time_be_wide = Convert.ToDouble(numericUpDown_Parameter[3].Value);
                double min_fe = move_time_fe - move_time_fe_wide;
                double max_fe = move_time_fe + move_time_fe_wide;
                double min_be = move_time_be - move_time_be_wide;
                double max_be = move_time_be + move_time_be_wide;
                // Each range is clamped to 0–30. For example a centre of 2.50 and width 0.80 gives
                // "1.70<-------->3.30", and a centre of 29.50 with width 1.00 gives
                // "28.50<-------->30.00".
                if (min_fe < 0)
                {
                    min_fe = 0;
                }
                if (min_be < 0)
                {
                     min_be = 0;
                }
                if (max_fe > 30)
                {
                    max_fe = 30;
                }
                if (max_be > 30)
                {
                    max_be = 30;
                }
                label_MoveTimeRange[1,(int)MoveSelect.Move1].Text = min_fe.ToString("F2") + "<-------->" + max_fe.ToString("F2");
                label_MoveTimeRange[1,(int)MoveSelect.Move2].Text = min_be.ToString("F2") + "<-------->" + max_be.ToString("F2");
            }
            catch (Exception)
            {
                // If any conversion or label access fails, both ranges show a zero range instead
                // of stale figures.
                label_MoveTimeRange[1,(int)MoveSelect.Move1].Text = "0.00" + "<-------->"  + "0.00";
                label_MoveTimeRange[1,(int)MoveSelect.Move2].Text = "0.00" + "<-------->"  + "0.00";
            }
        }

        // 送受信実行中の画面制御関数
        private void SendStartPreparation()
        {
            // Port and station selection and the connect buttons are locked for as long as
            // communication runs.
            comboBox_ComPortName.Enabled = false;
            comboBox_SelectStationNumber.Enabled = false;
            button_ConnectComPort.Enabled  = false;
            button_StationConnectCheck.Enabled = false;
            // Only during the station monitor do the parameter and clear-count buttons stay usable
            // while communicating.
            if(isRunnintAdjustTimeMonitor == true)	// オープンレベル調整中
            {
                button_GetParameter.Enabled = true;
                button_SetParameter.Enabled = true;
                button_ClearCorrectNum.Enabled = true;
            }
            else	// その他
            {
                button_GetParameter.Enabled = false;
                button_SetParameter.Enabled = false;
                button_ClearCorrectNum.Enabled = false;
            }
            button_AutoSetStart.Enabled = false;

            // The menu items are disabled here whatever the buttons say. The next tab switch
            // copies the button states back into the menu.
            ConnectComPortToolStripMenuItem.Enabled = false;
            StationConnectCheckToolStripMenuItem.Enabled = false;
            GetParameterToolStripMenuItem.Enabled = false;
            SendParameterToolStripMenuItem.Enabled = false;
            ClearCorrectNumToolStripMenuItem.Enabled = false;
            AutoSetStartToolStripMenuItem.Enabled = false;
            VersionInfomationToolStripMenuItem.Enabled = false;
            ParameterFileInportToolStripMenuItem.Enabled = false;
            ParameterFileOpenToolStripMenuItem.Enabled = false;
            // The marquee progress bar and "communicating" status mark the busy state. Starting
            // timer_SendCommand here is what begins sending the queued commands.
            toolStripProgressBar.Style = ProgressBarStyle.Marquee;
            toolStripStatusLabel1.Text = TextLabelLang[(int)TextLabel.Communicating,language_setting];
            timer_SendCommand.Start();
        }

        // 送信ステーション番号決定関数
        private string ConvertSendStationNumber(int station_number)
        {
            try
            {
                // Stations 0–9 are sent as decimal digits, and 10 up to Station_Num − 1 as
                // lower-case hex (11 becomes "b"). Numbers at or above Station_Num give an empty
                // string, and so does any conversion failure.
                if (station_number < 10)
                {
                    return Convert.ToString(station_number);
                }
                else if (station_number < Station_Num)
                {
                    return Convert.ToString(station_number,16);
                }
                else
                {
                    return "";
                }
            }
            catch (System.Exception)
            {
                return "";
            }
        }
        
        // 受信タイムアウト処理
        private void timer_TimeOut_Tick(object sender, EventArgs e)
        {
            // The timeout is a one-shot: it flags the timeout, drops any partial frame and stops
            // itself. The queue entry that was waiting for a reply is left in the queue.
            isTimeOut = true;			// フラグ更新
            receiveBufferIndex = 0;		// 受信バッファクリア
            receiveData = "";
            timer_TimeOut.Stop();		// タイマー停止
        }

        // 送受信中断時の処理
        private void ExectionCommunicationOutage()
        {
            // Emptying the queue first means no reply still arriving can be matched to an old
            // request, since RecivedMyAddressCommand only handles a reply when the queue is not
            // empty.
            command.Clear();
            // Every mode flag is cleared, so GetSlaveState, GetTime and the parameter handlers
            // stop queueing follow-ups or writing results for any mode.
            isRunningAutoSeting = false;                        // 自動調整試験フラグOFF
            isRunningGetParameter = false;                      // パラメータ値取得
            isRunningGetParameterBundle = false;                // パラメータ一括取得
            isRunningSetParameterBundle = false;                // パラメータ一括設定
            isRunningSetParameter = false;                      // パラメータ値設定
            isRunningTimeMonitor = false;                       // タイミングモニタ中
            isRunnintAdjustTimeMonitor = false;                 // ステーションモニタ
            isRunningOpenLevelAdjust = false;                   // オープンレベル調整中			
            isEndAbsoluteModeOrg = false;
            button_ConnectComPort.Text = TextLabelLang[(int)TextLabel.Connect, language_setting];
            toolStripStatusLabel3.Text = TextLabelLang[(int)TextLabel.ComPort, language_setting] + " " + TextLabelLang[(int)TextLabel.Unconnected, language_setting];
            // The start button and its menu item are disabled after ExitAutoSettingEnd, so they
            // stay disabled whatever that call set.
            ExitAutoSettingEnd();
            button_AutoSetStart.Enabled = false;
            AutoSetStartToolStripMenuItem.Enabled = false;
            
            // Every start/stop button and menu item is set back to its start caption, and the
            // end-adjust controls are disabled.
            button_TimeMonitorStart.Text = TextLabelLang[(int)TextLabel.Start, language_setting];
            button_AutoCorrectStart.Text = TextLabelLang[(int)TextLabel.Start, language_setting];
            button_MoveTimeCheckStart.Text = TextLabelLang[(int)TextLabel.MoveTimeCheckStart, language_setting];
            button_OpenLevelAdjustStart.Text = TextLabelLang[(int)TextLabel.AdjustStart, language_setting];
            button_OpenLevelAdjustEnd.Enabled = false;
            AutoCorrectStartToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.Start, language_setting];
            TimeMonitorStartToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.Start, language_setting];
            MoveTimeCheckStartToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.MoveTimeCheckStart, language_setting];
            OpenLevelAdjustStartToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.AdjustStart, language_setting];
            OpenLevelAdjustEndToolStripMenuItem.Enabled = false;
            
            // The send timer stops and the progress bar returns to an empty continuous bar with a
            // blank status, which undoes the busy state set by SendStartPreparation.
            timer_SendCommand.Stop();
            toolStripProgressBar.Style = ProgressBarStyle.Continuous;
            toolStripStatusLabel1.Text = "";
            toolStripProgressBar.Value = 0;
        }
    }
}
