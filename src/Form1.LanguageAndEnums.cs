/*
 * Relabels the whole form in English or Japanese, and keeps the connection controls in the
 * top-right corner in place when the form is resized. LanguageChange works out which language to
 * use and saves it when it came from the system culture. It then updates the menu check marks, the
 * form font and the thread's UI culture, and takes every caption and tooltip from the
 * two-dimensional TextLabelLang table, with the row chosen by a TextLabel value and the column by
 * a Language value. The nested enums supply those row and column numbers and the indices into the
 * form's control arrays, so their order and counts must stay in step with what they index.
 * Form1_Resize recomputes absolute positions from the current outer size.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.IO.Ports;
using System.Windows.Forms;
using System.Globalization;

namespace iB_Flow_SupportSoft
{
    public partial class Form1 : Form
    {
        /******************************
        言語設定の切り替え
        ******************************/
        private void LanguageChange(int language_setting)
        {
            // Everything below runs inside one try block whose catch discards any exception. If
            // any step fails, the remaining captions, tooltips and fonts stay in their previous
            // language and no message is shown.
            try
            {
                // A value of -1 means follow the UI culture of the calling thread. Only the exact
                // name "ja-JP" selects Japanese; any other name, such as "ja" or "en-GB", falls
                // back to English.
                if (language_setting == -1)//PC設定優先
                {
                    if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "ja-JP")
                    {
                        language_setting = (int)Language.Japanese;
                    }
                    else
                    {
                        language_setting = (int)Language.English;
                    }
                    // The resolved value, 0 or 1, overwrites the stored setting and is saved at
                    // once, so after this path the stored setting no longer holds -1.
                    Properties.Settings.Default.LanguageSetting = language_setting;
                    Properties.Settings.Default.Save();
                }
                // A value other than English (0) or Japanese (1) skips both branches, which leaves
                // the menu states, the field and the thread culture unchanged. The table lookups
                // below still use that parameter directly as the column index.
                if (language_setting == (int)Language.English)
                {
                    // The menu item for the active language is checked and disabled, and the other
                    // item is enabled and unchecked, so only the inactive language can be chosen
                    // from the menu.
                    JapaneseToolStripMenuItem.Enabled = true;

                    EnglishToolStripMenuItem.Checked = true;
                    EnglishToolStripMenuItem.Enabled = false;
                    JapaneseToolStripMenuItem.Checked = false;

                    // The parameter hides the field of the same name, so "this." is needed to
                    // record the active language on the form itself.
                    this.language_setting = (int)Language.English;
                    // Replacing the form font also changes every child control that has not been
                    // given its own Font, because WinForms controls inherit their parent's font.
                    // Controls given explicit fonts near the end of this method are handled
                    // separately.
                    this.Font = new Font(TextLabelLangFontName[(int)Language.English], 9, FontStyle.Regular);

                    // CreateSpecificCulture("en") returns the specific culture en-US. Setting
                    // CurrentUICulture affects only the current thread, which is the one running
                    // this method.
                    System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.CreateSpecificCulture("en");
                }
                else if (language_setting == (int)Language.Japanese)
                {
                    // Same as the English branch, with the roles of the two menu items swapped.
                    EnglishToolStripMenuItem.Enabled = true;

                    EnglishToolStripMenuItem.Checked = false;
                    JapaneseToolStripMenuItem.Checked = true;
                    JapaneseToolStripMenuItem.Enabled = false;

                    this.language_setting = (int)Language.Japanese;
                    this.Font = new Font(TextLabelLangFontName[(int)Language.Japanese], 9, FontStyle.Regular);

                    // Japanese uses the culture ja-JP, the exact name the -1 branch tests for, so
                    // a later call with -1 on this thread would resolve to Japanese again.
                    System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.CreateSpecificCulture("ja-JP");
                }

                // Top-level menus and some commands get a suffix such as "(&F)". The ampersand
                // makes the next letter the Alt access key, and because the suffix is fixed Latin
                // text, the key is the same in both languages.
                FileToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.File, language_setting] + "(&F)";
                ParameterFileInportToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.BatchParameterSetting, language_setting] + "(&G)";
                ParameterFileOpenToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.BatchParameterSend, language_setting] + "(&P)";
                OperateToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.Operate, language_setting] + "(&O)";
                ConnectComPortToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.Connect, language_setting] + "(&C)";
                StationConnectCheckToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.StationCheck, language_setting] + "(&T)";
                GetParameterToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.GetParameter, language_setting] + "(&G)";
                SendParameterToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.SendParameter, language_setting] + "(&S)";
                ClearCorrectNumToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.ClearCorrectNum, language_setting] + "(&C)";
                // These items get only the table text, with no access-key suffix.
                AutoSetStartToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.AutoSettingStart, language_setting];
                CorrectCmpDisplayToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.CorrectCmp, language_setting];
                CorrectExeDisplayToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.CorrectExe, language_setting];
                checkBox_CorrectNumSendParmition.Text = TextLabelLang[(int)TextLabel.CorrectNumSendParmition, language_setting];
                MoveTimeCheckStartToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.MoveTimeCheckStart, language_setting];
                OpenLevelAdjustStartToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.AdjustStart, language_setting];
                OpenLevelAdjustEndToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.AdjustEnd, language_setting];
                // The two per-move items are built from the shared Move and Open or Close strings.
                // For i = 0 the text is the Move string, then "1", a space and the Open string; i
                // = 1 gives the same text with "2".
                for (int i = 0; i < 2; i++)
                {
                    OpenLevelAdjustOpenToolStripMenuItem[i].Text = TextLabelLang[(int)TextLabel.Move, language_setting] + (i + 1).ToString() + " " + TextLabelLang[(int)TextLabel.Open, language_setting];
                    OpenLevelAdjustCloseToolStripMenuItem[i].Text = TextLabelLang[(int)TextLabel.Move, language_setting] + (i + 1).ToString() + " " + TextLabelLang[(int)TextLabel.Close, language_setting];
                }
                // The time-monitor item and the auto-correct item both show the generic Start
                // string.
                TimeMonitorStartToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.Start, language_setting];
                AutoCorrectStartToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.Start, language_setting];
                AutoConnectToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.AutoConnect, language_setting];
                AutoStationCheckToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.AutoStationCheck, language_setting];
                ExitToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.Exit, language_setting] + "(&X)";

                ViewToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.View, language_setting] + "(&V)";
                // When is_window_mode is true the item gets the FullScreen caption, otherwise the
                // Window caption. The caption reflects the flag only as it stands when this method
                // runs.
                if (is_window_mode == true)
                {
                    WindowToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.FullScreen, language_setting];
                }
                else
                {
                    WindowToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.Window, language_setting];
                }
                // Both language names are shown in the active language, taken from the same column
                // as every other caption.
                JapaneseToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.Japanese, language_setting];
                EnglishToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.English, language_setting];

                HelpToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.Help, language_setting] + "(&H)";
                HelpDisplayToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.HelpDisplay, language_setting];
                VersionInfomationToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.VersionInfomation, language_setting] + "(&A)";

                //RS485接続部
                tabPage[(int)TabPageIndex.AutoCorrectSet].Text = TextLabelLang[(int)TextLabel.ParameterSetting, language_setting]; //パラメータ設定
                // Each tab is addressed through TabPageIndex, so the order of the tabPage array
                // must match that enum for each caption to land on the right page.
                tabPage[(int)TabPageIndex.AutoSet].Text = TextLabelLang[(int)TextLabel.AutoSetting, language_setting]; //自動調整設定
                tabPage[(int)TabPageIndex.OpenLevelSet].Text = TextLabelLang[(int)TextLabel.OpenLevelSetting, language_setting]; //開弁度調整
                tabPage[(int)TabPageIndex.TimeMonitor].Text = TextLabelLang[(int)TextLabel.MoveTimeMonitor, language_setting]; //TACT監視
                tabPage[(int)TabPageIndex.AutoCorrect_ALL].Text = TextLabelLang[(int)TextLabel.AutoCorrect, language_setting]; //AUTO動作測定

                // button_ConnectComPort always gets the Connect text here, whether or not a port
                // is currently open.
                label_ComPort.Text = TextLabelLang[(int)TextLabel.ComPort, language_setting];
                button_ConnectComPort.Text = TextLabelLang[(int)TextLabel.Connect, language_setting];
                // The status bar is reset to the unconnected wording, made from the ComPort and
                // Unconnected strings joined by a space. This replaces any connection status shown
                // before the switch.
                toolStripStatusLabel3.Text = TextLabelLang[(int)TextLabel.ComPort, language_setting] + " " + TextLabelLang[(int)TextLabel.Unconnected, language_setting];
                label_StationNumber.Text = TextLabelLang[(int)TextLabel.StationNumber, language_setting];
                button_StationConnectCheck.Text = TextLabelLang[(int)TextLabel.StationCheck, language_setting];

                groupBox_AutoSettingParameter.Text = TextLabelLang[(int)TextLabel.AutoSettingMode, language_setting];
                // Index 0 gets the Move1 header and index 1 the Move2 header.
                label_AutoSettingParameter[0].Text = TextLabelLang[(int)TextLabel.Move1, language_setting];
                label_AutoSettingParameter[1].Text = TextLabelLang[(int)TextLabel.Move2, language_setting];
                // label_Parameter is indexed by ParamInit values. Each setting exists once per
                // move, and both labels of a pair get the same caption; for example,
                // TimeCylinderMove1 (0) and TimeCylinderMove2 (1) both show SetTime.
                label_Parameter[(int)ParamInit.TimeCylinderMove1].Text = TextLabelLang[(int)TextLabel.SetTime, language_setting];
                label_Parameter[(int)ParamInit.TimeCylinderMove2].Text = TextLabelLang[(int)TextLabel.SetTime, language_setting];
                label_Parameter[(int)ParamInit.CylinderAccuracy1].Text = TextLabelLang[(int)TextLabel.Accuracy, language_setting];
                label_Parameter[(int)ParamInit.CylinderAccuracy2].Text = TextLabelLang[(int)TextLabel.Accuracy, language_setting];
                label_Parameter[(int)ParamInit.MotorInitialCylinderMove1].Text = TextLabelLang[(int)TextLabel.InitialLevel, language_setting];
                label_Parameter[(int)ParamInit.MotorInitialCylinderMove2].Text = TextLabelLang[(int)TextLabel.InitialLevel, language_setting];
                label_Parameter[(int)ParamInit.MotorMaxCylinderMove1].Text = TextLabelLang[(int)TextLabel.MaxLevel, language_setting];
                label_Parameter[(int)ParamInit.MotorMaxCylinderMove2].Text = TextLabelLang[(int)TextLabel.MaxLevel, language_setting];
                label_Parameter[(int)ParamInit.MotorMinCylinderMove1].Text = TextLabelLang[(int)TextLabel.MinLevel, language_setting];
                label_Parameter[(int)ParamInit.MotorMinCylinderMove2].Text = TextLabelLang[(int)TextLabel.MinLevel, language_setting];
                label_Parameter[(int)ParamInit.MotorCorrect1].Text = TextLabelLang[(int)TextLabel.LimitLevel, language_setting];
                label_Parameter[(int)ParamInit.MotorCorrect2].Text = TextLabelLang[(int)TextLabel.LimitLevel, language_setting];

                groupBox_AutoCorrectParameter.Text = TextLabelLang[(int)TextLabel.AutoCorrectMode, language_setting];
                label_AutoCorrectParameter[0].Text = TextLabelLang[(int)TextLabel.Move1, language_setting];
                label_AutoCorrectParameter[1].Text = TextLabelLang[(int)TextLabel.Move2, language_setting];
                label_Parameter[(int)ParamInit.TimeCorrect1].Text = TextLabelLang[(int)TextLabel.SetTime, language_setting];
                label_Parameter[(int)ParamInit.TimeCorrect2].Text = TextLabelLang[(int)TextLabel.SetTime, language_setting];
                // Tolerances 1 and 2 show the AdmitZone caption and tolerances 3 and 4 show
                // ErrorZone, so the four tolerance labels form two pairs rather than one pair per
                // move.
                label_Parameter[(int)ParamInit.MotorTolerance1].Text = TextLabelLang[(int)TextLabel.AdmitZone, language_setting];
                label_Parameter[(int)ParamInit.MotorTolerance2].Text = TextLabelLang[(int)TextLabel.AdmitZone, language_setting];
                label_Parameter[(int)ParamInit.MotorTolerance3].Text = TextLabelLang[(int)TextLabel.ErrorZone, language_setting];
                label_Parameter[(int)ParamInit.MotorTolerance4].Text = TextLabelLang[(int)TextLabel.ErrorZone, language_setting];
                label_Parameter[(int)ParamInit.MotorCorrectCmp1].Text = TextLabelLang[(int)TextLabel.CorrectCmp, language_setting];
                label_Parameter[(int)ParamInit.MotorCorrectCmp2].Text = TextLabelLang[(int)TextLabel.CorrectCmp, language_setting];
                label_Parameter[(int)ParamInit.MotorCorrectExe1].Text = TextLabelLang[(int)TextLabel.CorrectExe, language_setting];
                label_Parameter[(int)ParamInit.MotorCorrectExe2].Text = TextLabelLang[(int)TextLabel.CorrectExe, language_setting];
                // These buttons use the same strings as their matching menu items, so the button
                // and menu wording change together.
                button_SetParameter.Text = TextLabelLang[(int)TextLabel.SendParameter, language_setting];
                button_GetParameter.Text = TextLabelLang[(int)TextLabel.GetParameter, language_setting];
                button_ClearCorrectNum.Text = TextLabelLang[(int)TextLabel.ClearCorrectNum, language_setting];

                // For each of the Station_Num rows of the time-monitor grids, only the label in
                // the Caption position is relabelled; the Data labels are left unchanged.
                for (int i = 0; i < Station_Num; i++)
                {
                    label_TimeMonitor_MoveTime1[i, (int)LabelSelect.Caption].Text = TextLabelLang[(int)TextLabel.Move1, language_setting];
                    label_TimeMonitor_MoveTime2[i, (int)LabelSelect.Caption].Text = TextLabelLang[(int)TextLabel.Move2, language_setting];
                }

                button_TimeMonitorStart.Text = TextLabelLang[(int)TextLabel.Start, language_setting];

                button_AutoCorrectStart.Text = TextLabelLang[(int)TextLabel.Start, language_setting];

                // The Pass and Hold check boxes exist once per motor, indexed by MoveMotorSelect.A
                // (0) and MoveMotorSelect.B (1).
                checkBox_PassSetting[(int)MoveMotorSelect.A].Text = TextLabelLang[(int)TextLabel.PassSetting, language_setting];
                checkBox_PassSetting[(int)MoveMotorSelect.B].Text = TextLabelLang[(int)TextLabel.PassSetting, language_setting];
                checkBox_HoldSetting[(int)MoveMotorSelect.A].Text = TextLabelLang[(int)TextLabel.HoldSetting, language_setting];
                checkBox_HoldSetting[(int)MoveMotorSelect.B].Text = TextLabelLang[(int)TextLabel.HoldSetting, language_setting];

                //自動設定画面
                groupBox_AutoSettingSensor.TabStop = false;
                groupBox_AutoSettingSensor.Text = TextLabelLang[(int)TextLabel.SensorState, language_setting];
                button_AutoSetStart.Text = TextLabelLang[(int)TextLabel.AutoSettingStart, language_setting];
                // label_AdjustingState is one-dimensional and is indexed directly by LabelSelect;
                // only its Caption entry is relabelled here.
                label_AdjustingState[(int)LabelSelect.Caption].Text = TextLabelLang[(int)TextLabel.Infomation, language_setting];
                for (int i = 0; i < 2; i++)
                {
                    // The two-dimensional label arrays on this page take the LabelSelect value
                    // first and the move index second, which is the reverse of the time-monitor
                    // arrays above.
                    label_MoveTime[(int)LabelSelect.Caption, i].Text = TextLabelLang[(int)TextLabel.MoveTime, language_setting];
                    label_MoveTimeRange[(int)LabelSelect.Caption, i].Text = TextLabelLang[(int)TextLabel.AdmitZoneText, language_setting];
                    label_OpenLevel[(int)LabelSelect.Caption, i].Text = TextLabelLang[(int)TextLabel.OpenLevel, language_setting];
                    label_ErrorMessage[(int)LabelSelect.Caption, i].Text = TextLabelLang[(int)TextLabel.ErrorMessage, language_setting];
                    // Any error text left from an earlier run is cleared, so switching language
                    // also removes the displayed error message for both moves.
                    label_ErrorMessage[(int)LabelSelect.Data, i].Text = "";
                    // The group title is the Move string followed by the 1-based move number; for
                    // i = 1 that is the Move string plus "2".
                    groupBox_AutoSettingState[i].Text = TextLabelLang[(int)TextLabel.Move, language_setting] + Convert.ToString(i + 1);

                    // Step captions are found by offset from TextLabel.AutoSetStart. This relies
                    // on the run AutoSetStart, MoveInitialPoint, MoveTimeAdjust, MotorMove,
                    // EndSetting lining up with the five AutoSettingStep values before Num. For
                    // example, j = 3 (MoveSettingPoint) takes its caption from
                    // TextLabel.MotorMove.
                    for (int j = 0; j < (int)AutoSettingStep.Num; j++)
                    {
                        label_AutoSettingStep[j, i].Text = TextLabelLang[(int)TextLabel.AutoSetStart + j, language_setting];
                    }
                }

                //開弁度調整設定画面
                groupBox_ModeSelect.Text = TextLabelLang[(int)TextLabel.MoveModeSelect, language_setting];
                groupBox_MotorSelect.Text = TextLabelLang[(int)TextLabel.MoveMotorSelect, language_setting];
                // The radio buttons are labelled by offset from AbsoluteMode: i = 0, 1 and 2 give
                // AbsoluteMode, IncrementalMode and OriginMode, in the same order as
                // MoveModeSelect.
                for (int i = 0; i < (int)MoveModeSelect.Num; i++)
                {
                    radioButton_ModeSelect[i].Text = TextLabelLang[(int)TextLabel.AbsoluteMode + i, language_setting];
                }
                for (int i = 0; i < 2; i++)
                {
                    // OpenLevelA + i selects OpenLevelA for i = 0 and OpenLevelB for i = 1. The
                    // matching label adds a space and the AbsoluteAdjustLevel string.
                    checkBox_MotorSelect[i].Text = TextLabelLang[(int)TextLabel.OpenLevelA + i, language_setting];
                    label_OpenLevelAdjust[i].Text = TextLabelLang[(int)TextLabel.OpenLevelA + i, language_setting] + " " + TextLabelLang[(int)TextLabel.AbsoluteAdjustLevel, language_setting];
                }
                button_OpenLevelAdjustStart.Text = TextLabelLang[(int)TextLabel.AdjustStart, language_setting];
                button_OpenLevelAdjustEnd.Text = TextLabelLang[(int)TextLabel.AdjustEnd, language_setting];
                for (int i = 0; i < 2; i++)
                {
                    // Move1 + i works only because Move2 directly follows Move1 in TextLabel.
                    groupBox_OpenLevelAdjust[i].Text = TextLabelLang[(int)TextLabel.Move1 + i, language_setting];
                    label_OpenLevelAdjustMoveTime[(int)LabelSelect.Caption, i].Text = TextLabelLang[(int)TextLabel.MoveTime, language_setting];
                    label_OpenLevelAdjustInc[i].Text = TextLabelLang[(int)TextLabel.IncrimentAdjustLevel, language_setting];
                    button_OpenLevelAdjustOpen[i].Text = TextLabelLang[(int)TextLabel.Open, language_setting];
                    button_OpenLevelAdjustClose[i].Text = TextLabelLang[(int)TextLabel.Close, language_setting];
                    button_OpenLevelAdjustTimeSend[i].Text = TextLabelLang[(int)TextLabel.SendCorrectTime, language_setting];
                }

                //動作時間チェック機能
                button_MoveTimeCheckStart.Text = TextLabelLang[(int)TextLabel.MoveTimeCheckStart, language_setting];

                //ツールチップ
                toolTip.SetToolTip(label_Parameter[(int)ParamInit.TimeCylinderMove1], TextLabelLang[(int)TextLabel.ToolTipAutoSetTime, language_setting]);
                // SetToolTip replaces any text already attached to a control, so calling this
                // method repeatedly swaps the tooltips rather than adding new ones.
                toolTip.SetToolTip(label_Parameter[(int)ParamInit.TimeCylinderMove2], TextLabelLang[(int)TextLabel.ToolTipAutoSetTime, language_setting]);
                toolTip.SetToolTip(label_Parameter[(int)ParamInit.CylinderAccuracy1], TextLabelLang[(int)TextLabel.ToolTipAccuracy, language_setting]);
                toolTip.SetToolTip(label_Parameter[(int)ParamInit.CylinderAccuracy2], TextLabelLang[(int)TextLabel.ToolTipAccuracy, language_setting]);
                toolTip.SetToolTip(label_Parameter[(int)ParamInit.MotorInitialCylinderMove1], TextLabelLang[(int)TextLabel.ToolTipInitialLevel, language_setting]);
                toolTip.SetToolTip(label_Parameter[(int)ParamInit.MotorInitialCylinderMove2], TextLabelLang[(int)TextLabel.ToolTipInitialLevel, language_setting]);
                toolTip.SetToolTip(label_Parameter[(int)ParamInit.MotorMaxCylinderMove1], TextLabelLang[(int)TextLabel.ToolTipMaxLevel, language_setting]);
                toolTip.SetToolTip(label_Parameter[(int)ParamInit.MotorMaxCylinderMove2], TextLabelLang[(int)TextLabel.ToolTipMaxLevel, language_setting]);
                toolTip.SetToolTip(label_Parameter[(int)ParamInit.MotorMinCylinderMove1], TextLabelLang[(int)TextLabel.ToolTipMinLevel, language_setting]);
                toolTip.SetToolTip(label_Parameter[(int)ParamInit.MotorMinCylinderMove2], TextLabelLang[(int)TextLabel.ToolTipMinLevel, language_setting]);
                toolTip.SetToolTip(label_Parameter[(int)ParamInit.MotorCorrect1], TextLabelLang[(int)TextLabel.ToolTipLimitLevel, language_setting]);
                toolTip.SetToolTip(label_Parameter[(int)ParamInit.MotorCorrect2], TextLabelLang[(int)TextLabel.ToolTipLimitLevel, language_setting]);

                // The two move headers of the auto-setting group get the Move1 and Move2 tooltips;
                // the auto-correct group's headers get the same pair further down.
                toolTip.SetToolTip(label_AutoSettingParameter[0], TextLabelLang[(int)TextLabel.ToolTipMove1, language_setting]);
                toolTip.SetToolTip(label_AutoSettingParameter[1], TextLabelLang[(int)TextLabel.ToolTipMove2, language_setting]);

                toolTip.SetToolTip(label_Parameter[(int)ParamInit.TimeCorrect1], TextLabelLang[(int)TextLabel.ToolTipCorrectSetTime, language_setting]);
                toolTip.SetToolTip(label_Parameter[(int)ParamInit.TimeCorrect2], TextLabelLang[(int)TextLabel.ToolTipCorrectSetTime, language_setting]);
                toolTip.SetToolTip(label_Parameter[(int)ParamInit.MotorTolerance1], TextLabelLang[(int)TextLabel.ToolTipAdmitZone, language_setting]);
                toolTip.SetToolTip(label_Parameter[(int)ParamInit.MotorTolerance2], TextLabelLang[(int)TextLabel.ToolTipAdmitZone, language_setting]);
                toolTip.SetToolTip(label_Parameter[(int)ParamInit.MotorTolerance3], TextLabelLang[(int)TextLabel.ToolTipErrorZone, language_setting]);
                toolTip.SetToolTip(label_Parameter[(int)ParamInit.MotorTolerance4], TextLabelLang[(int)TextLabel.ToolTipErrorZone, language_setting]);
                // The two MotorPulseMax labels get a tooltip here but no caption anywhere in this
                // method.
                toolTip.SetToolTip(label_Parameter[(int)ParamInit.MotorPulseMax], TextLabelLang[(int)TextLabel.ToolTipCorrectPulse, language_setting]);
                toolTip.SetToolTip(label_Parameter[(int)ParamInit.MotorPulseMax2], TextLabelLang[(int)TextLabel.ToolTipCorrectPulse, language_setting]);
                toolTip.SetToolTip(label_Parameter[(int)ParamInit.MotorCorrectCmp1], TextLabelLang[(int)TextLabel.ToolTipCorrectCmp, language_setting]);
                toolTip.SetToolTip(label_Parameter[(int)ParamInit.MotorCorrectCmp2], TextLabelLang[(int)TextLabel.ToolTipCorrectCmp, language_setting]);
                toolTip.SetToolTip(label_Parameter[(int)ParamInit.MotorCorrectExe1], TextLabelLang[(int)TextLabel.ToolTipCorrectExe, language_setting]);
                toolTip.SetToolTip(label_Parameter[(int)ParamInit.MotorCorrectExe2], TextLabelLang[(int)TextLabel.ToolTipCorrectExe, language_setting]);

                toolTip.SetToolTip(label_AutoCorrectParameter[0], TextLabelLang[(int)TextLabel.ToolTipMove1, language_setting]);
                toolTip.SetToolTip(label_AutoCorrectParameter[1], TextLabelLang[(int)TextLabel.ToolTipMove2, language_setting]);

                for (int i = 0; i < Station_Num; i++)
                {
                    // In each station row, only the error labels in the Caption position get the
                    // tooltip.
                    toolTip.SetToolTip(label_TimeMonitor_Error1[i, (int)LabelSelect.Caption], TextLabelLang[(int)TextLabel.ToolTipErrorCorrect, language_setting]);
                    toolTip.SetToolTip(label_TimeMonitor_Error2[i, (int)LabelSelect.Caption], TextLabelLang[(int)TextLabel.ToolTipErrorCorrect, language_setting]);
                }

                //フォント設定
                comboBox_ComPortName.Font = new Font(TextLabelLangFontName[(int)Language.English], 9, FontStyle.Regular);
                // The port and station combo boxes use the English font at size 9 in both
                // languages.
                comboBox_SelectStationNumber.Font = new Font(TextLabelLangFontName[(int)Language.English], 9, FontStyle.Regular);

                // These controls get explicit size-10 fonts in the active language. As a result
                // they no longer follow the form font set earlier, so they must be refreshed here
                // on every language switch.
                label_AdjustingState[(int)LabelSelect.Data].Font = new Font(TextLabelLangFontName[language_setting], 10, FontStyle.Regular);
                label_SensorA[(int)LabelSelect.Caption].Font = new Font(TextLabelLangFontName[language_setting], 10, FontStyle.Regular);
                label_SensorA[(int)LabelSelect.Data].Font = new Font(TextLabelLangFontName[language_setting], 10, FontStyle.Regular);
                label_SensorB[(int)LabelSelect.Caption].Font = new Font(TextLabelLangFontName[language_setting], 10, FontStyle.Regular);
                label_SensorB[(int)LabelSelect.Data].Font = new Font(TextLabelLangFontName[language_setting], 10, FontStyle.Regular);
                button_AutoSetStart.Font = new Font(TextLabelLangFontName[language_setting], 10, FontStyle.Regular);

                // MoveMotorSelect.Num is the loop bound here, while other loops hard-code 2. Both must stay
                // equal to the number of moves.
                for (int i = 0; i < (int)MoveMotorSelect.Num; i++)
                {
                    label_OpenLevelAdjust[i].Font = new Font(TextLabelLangFontName[language_setting], 9, FontStyle.Regular);
                }
                button_OpenLevelAdjustStart.Font = new Font(TextLabelLangFontName[language_setting], 10, FontStyle.Regular);
                button_OpenLevelAdjustEnd.Font = new Font(TextLabelLangFontName[language_setting], 10, FontStyle.Regular);
                for (int i = 0; i < (int)MoveMotorSelect.Num; i++)
                {
                    // The Open and Close buttons use size 9, while the Start and End buttons above
                    // use size 10.
                    button_OpenLevelAdjustOpen[i].Font = new Font(TextLabelLangFontName[language_setting], 9, FontStyle.Regular);
                    button_OpenLevelAdjustClose[i].Font = new Font(TextLabelLangFontName[language_setting], 9, FontStyle.Regular);
                }

                for (int i = 0; i < (int)MoveMotorSelect.Num; i++)
                {
                    //Update20131003【ここから】
                    groupBox_AutoCorrectState[i].Text = TextLabelLang[(int)TextLabel.Move, language_setting] + System.Convert.ToString(i + 1);
                    // The literal 0 selects the caption entry of these two-dimensional labels, the
                    // same position as LabelSelect.Caption.
                    label_AC_MoveTime[0, i].Text = TextLabelLang[(int)TextLabel.MoveTime, language_setting];
                    label_AC_CorrectCmp[0, i].Text = TextLabelLang[(int)TextLabel.CorrectCmp, language_setting];
                    label_AC_CorrectExe[0, i].Text = TextLabelLang[(int)TextLabel.CorrectExe, language_setting];
                    label_AC_ErrorState[0, i].Text = TextLabelLang[(int)TextLabel.ErrorState, language_setting];
                    //Update20131003【ここまで】
                }

                // These start buttons get explicit size-10 fonts like the others above, so they
                // too stop inheriting the form font.
                button_MoveTimeCheckStart.Font = new Font(TextLabelLangFontName[language_setting], 10, FontStyle.Regular);
                button_TimeMonitorStart.Font = new Font(TextLabelLangFontName[language_setting], 10, FontStyle.Regular);
                button_AutoCorrectStart.Font = new Font(TextLabelLangFontName[language_setting], 10, FontStyle.Regular);
            }
            catch (Exception)
            {

            }
        }

        /******************************
        クライアント領域リサイズ
        ******************************/
        private void Form1_Resize(object sender, EventArgs e)
        {
            // Positions are computed from Size, the form's outer size, not from ClientSize. The
            // tab control is centred for a 760 by 500 area: a 1000 by 700 form places it at
            // ((1000-760)/2-8, (700-500)/2-12) = (112, 88).
            try
            {
                //RS485接続部
                tabControl.Location = new System.Drawing.Point((Size.Width - 760) / 2 - 8, (Size.Height - 500) / 2 - 12);
                // The port and station controls sit at fixed offsets from the right edge. With a
                // width of 1000, label_ComPort lands at x = 736 and button_ConnectComPort at x =
                // 892.
                label_ComPort.Location = new System.Drawing.Point(Size.Width - 264, 6);
                comboBox_ComPortName.Location = new System.Drawing.Point(Size.Width - 200, 2);
                button_ConnectComPort.Location = new System.Drawing.Point(Size.Width - 108, 1);
                label_StationNumber.Location = new System.Drawing.Point(Size.Width - 270, 36);
                comboBox_SelectStationNumber.Location = new System.Drawing.Point(Size.Width - 200, 32);
                button_StationConnectCheck.Location = new System.Drawing.Point(Size.Width - 145, 30);
                // The status strip's top edge is set to Size.Height - 60; for a form height of 700
                // that is y = 640.
                statusStrip.Location = new System.Drawing.Point(0, Size.Height - 60);
            }
            catch (Exception)
            {
                // Any exception while repositioning is ignored. Controls already moved keep their
                // new places and the rest stay where they were.
                ;
            }
        }

        /******************************
        アプリケーション終了
        ******************************/
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {

        }

        //
        // Rs485受信関連
        //
        private delegate void AddRecievedDataDelegate(char data);

        /// <summary>
        /// These are the steps of the automatic setting sequence, used as the first index of
        /// label_AutoSettingStep. Num (5) is the step count and the loop bound, and the order must
        /// match the run in TextLabel that starts at AutoSetStart.
        /// </summary>
        enum AutoSettingStep
        {
            AutoSettingStart,
            MoveInitialPoint,
            MoveTimeAdjust,
            MoveSettingPoint,
            SettingEnd,
            Num
        }

        /// <summary>
        /// Two selectors: CorrectCmp = 0 and CorrectExe = 1.
        /// </summary>
        enum CorrectDisplay
        {
            CorrectCmp,
            CorrectExe
        }

        /// <summary>
        /// Picks the caption (0) or the value (1) element of paired labels, and Num is 2. Which
        /// array dimension it indexes differs from array to array, as the calls in LanguageChange
        /// show.
        /// </summary>
        enum LabelSelect
        {
            Caption,
            Data,
            Num
        }

        /// <summary>
        /// The column index into TextLabelLang and TextLabelLangFontName: English = 0, Japanese =
        /// 1, and Length = 2 is the number of languages. LanguageChange also accepts -1, which is
        /// not a member, to mean follow the thread's UI culture.
        /// </summary>
        enum Language
        {
            English,
            Japanese,
            Length
        }

        /// <summary>
        /// Movement modes for the open-level page. The order Absolute, Incremental, Origin must
        /// match both radioButton_ModeSelect and the AbsoluteMode to OriginMode run in TextLabel;
        /// Num is 3.
        /// </summary>
        enum MoveModeSelect
        {
            Absolute,
            Incremental,
            Origin,
            Num
        }

        /// <summary>
        /// Indexes the per-motor controls: A = 0, B = 1, and Num = 2 is used as a loop bound in
        /// LanguageChange.
        /// </summary>
        enum MoveMotorSelect
        {
            A,
            B,
            Num
        }

        /// <summary>
        /// Move1 = 0, Move2 = 1, and Num = 2 is the count.
        /// </summary>
        enum MoveSelect
        {
            Move1,
            Move2,
            Num
        }

        /// <summary>
        /// The indices into label_Parameter, each given an explicit value. Values 14 and 15 are
        /// skipped, so TimeCorrect1 jumps to 16, and an array indexed this way needs at least 26
        /// slots to reach MotorCorrectExe2 = 25. Each move-1 entry is even and its move-2 partner
        /// is the next odd value, except for the four tolerance entries.
        /// </summary>
        enum ParamInit
        {
            TimeCylinderMove1 = 0,
            TimeCylinderMove2 = 1,
            CylinderAccuracy1 = 2,
            CylinderAccuracy2 = 3,
            MotorInitialCylinderMove1 = 4,
            MotorInitialCylinderMove2 = 5,
            MotorMaxCylinderMove1 = 6,
            MotorMaxCylinderMove2 = 7,
            MotorMinCylinderMove1 = 8,
            MotorMinCylinderMove2 = 9,
            MotorCorrect1 = 10,
            MotorCorrect2 = 11,
            MotorPulseMax = 12,
            MotorPulseMax2 = 13,
            TimeCorrect1 = 16,
            TimeCorrect2 = 17,
            MotorTolerance1 = 18,
            MotorTolerance2 = 19,
            MotorTolerance3 = 20,
            MotorTolerance4 = 21,
            MotorCorrectCmp1 = 22,
            MotorCorrectCmp2 = 23,
            MotorCorrectExe1 = 24,
            MotorCorrectExe2 = 25
        }

        /// <summary>
        /// SensorA = 0, SensorB = 1, and Num = 2 is the count.
        /// </summary>
        enum SensorSelect
        {
            SensorA,
            SensorB,
            Num
        }

        /// <summary>
        /// Eight ordered positions, from SensorA = 0 through SlaveCorrect = 7, with Num = 8 as the
        /// count.
        /// </summary>
        enum SlaveStateSelect
        {
            SensorA,
            SensorB,
            IsRenewal1,
            IsRenewal2,
            Error1,
            Error2,
            CurrentOver,
            SlaveCorrect,
            Num
        }

        /// <summary>
        /// The order of the tabPage array; Length = 5 is the number of pages.
        /// </summary>
        enum TabPageIndex
        {
            AutoCorrectSet,
            AutoSet,
            OpenLevelSet,
            TimeMonitor,
            AutoCorrect_ALL,
            Length
        }

        /// <summary>
        /// The row index into TextLabelLang: each member's position is its row, so the table rows
        /// must follow exactly this order, and Length gives the row count. LanguageChange reaches
        /// several runs by arithmetic (AutoSetStart + j, AbsoluteMode + i, OpenLevelA + i, Move1 +
        /// i), so inserting a member inside any of those runs also shifts those offsets.
        /// </summary>
        enum TextLabel
        {
            Error,
            File,
            Operate,
            AutoConnect,
            AutoStationCheck,
            Exit,
            View,
            FullScreen,
            Window,
            Lang,
            English,
            Japanese,
            Help,
            HelpDisplay,
            VersionInfomation,
            Unconnected,
            Connecting,
            StationNumber,
            ComPort,
            Connect,
            Disconnet,
            StationCheck,
            ParameterSetting,
            AutoSetting,
            OpenLevelSetting,
            MoveTimeMonitor,
            AutoCorrect,
            SendParameter,
            GetParameter,
            AutoSettingMode,
            AutoCorrectMode,
            Move,
            MoveTime,
            OpenLevel,
            SetTime,
            Accuracy,
            InitialLevel,
            MaxLevel,
            MinLevel,
            LimitLevel,
            AdmitZone,
            ErrorZone,
            CorrectCmp,
            CorrectExe,
            CorrectPulse,
            /// <summary>
            /// Move1 and Move2 must stay adjacent, because captions are read as Move1 + i.
            /// </summary>
            Move1,
            Move2,
            MoveTime1,
            MoveTime2,
            Sensor,
            SensorA,
            SensorB,
            SensorState,
            State,
            AdmitZoneText,
            Start,
            Stop,
            /// <summary>
            /// This is the first of five consecutive step captions read as AutoSetStart + j;
            /// EndSetting is the last.
            /// </summary>
            AutoSetStart,
            MoveInitialPoint,
            MoveTimeAdjust,
            MotorMove,
            EndSetting,
            AutoSettingStart,
            AutoSettingStop,
            PassSetting,
            HoldSetting,
            CylinderMoveWait,
            CylinderMoving,
            OpenLevelAdjusting,
            MoveModeSelect,
            /// <summary>
            /// AbsoluteMode, IncrementalMode and OriginMode are read as AbsoluteMode + i, in the
            /// order of MoveModeSelect.
            /// </summary>
            AbsoluteMode,
            IncrementalMode,
            OriginMode,
            MoveMotorSelect,
            /// <summary>
            /// OpenLevelA and OpenLevelB are read as OpenLevelA + i for motors A and B.
            /// </summary>
            OpenLevelA,
            OpenLevelB,
            AdjustStart,
            AdjustExecution,
            AdjustEnd,
            MoveTimeCheckStart,
            MoveTimeCheckStop,
            CorrectStart,
            CorrectStop,
            IncrimentAdjustLevel,
            AbsoluteAdjustLevel,
            Open,
            Close,
            ErrorState,
            ErrorMessage,
            MaximumLevelOverError,
            MinimumLevelOverError,
            NotFoundError,
            SettingCancel,
            CorrectNumSendParmition,
            MessageFullOpen,
            MessageFullClose,
            MessageMaximumLevelOver,
            MessageMinimumLevelOver,
            MessageNotFound,
            MessageSettingEnd_Yes,
            MessageSettingContinue_No,
            MessageSettingCompleted,
            MessageTimeOutError,
            MessageComPortConnectError,
            MessageSettingCancel,
            MessageComPortEmpty,
            MessageParameterEmpty,
            MessageNotFoundStation,
            MessageSelectSationError,
            MessageNonConnectComPortError,
            MessageNonConnectStationError,
            MessageSendItemError,
            MessageAutoSetError,
            MessageCorrectSetError,
            MessageDataError,
            Communicating,
            Message,
            Infomation,
            MessageSupportSoftVersion,
            MessageTactControllerVersion,
            ToolTipAutoSetTime,
            ToolTipAccuracy,
            ToolTipInitialLevel,
            ToolTipMaxLevel,
            ToolTipMinLevel,
            ToolTipLimitLevel,
            ToolTipCorrectSetTime,
            ToolTipAdmitZone,
            ToolTipErrorZone,
            ToolTipCorrectPulse,
            ToolTipCorrectCmp,
            ToolTipCorrectExe,
            ToolTipMove1,
            ToolTipMove2,
            ToolTipErrorCorrect,
            ToolTipPassSetting,
            ToolTipHoldSetting,
            ParameterFileInportDialog1_Message,
            ParameterFileInportDialog1_Title,
            ParameterFileInportDialog2_Message,
            ParameterFileInportDialog2_Title,
            ParameterFileOpenDialog1_Message,
            ParameterFileOpenDialog1_Title,
            OpenFileDialog_Filter,
            OpenFileDialog_Tilte,
            FileError_Message,
            BatchParameterSend,
            BatchParameterSetting,
            SendCorrectTime,
            ClearCorrectNum,
            Length
        }
    }
}
