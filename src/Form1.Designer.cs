using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
namespace iB_Flow_SupportSoft
{
    public partial class Form1 : Form
    {
        private void Form1Initialize()
        {
            menuStrip.SuspendLayout();
            statusStrip.SuspendLayout();
            tabControl.SuspendLayout();
            for(int i = 0; i < tabPage.Length; i++){tabPage[i].SuspendLayout();}
            this.groupBox_AutoSettingParameter.SuspendLayout();
            this.groupBox_AutoCorrectParameter.SuspendLayout();
            for (int i = 0; i < Station_Num; ++i)
            {
                for (int j = 0; j < 2; ++j)
                {
                    this.label_TimeMonitor_MoveTime1[i, j].SuspendLayout();
                    this.label_TimeMonitor_MoveTime2[i, j].SuspendLayout();
                    this.label_TimeMonitor_SensorA[i, j].SuspendLayout();
                    this.label_TimeMonitor_SensorB[i, j].SuspendLayout();
                    this.label_TimeMonitor_Error1[i, j].SuspendLayout();
                    this.label_TimeMonitor_Error2[i, j].SuspendLayout();
                }
                this.groupBox_TimeMonitor[i].SuspendLayout();
            }
            this.SuspendLayout();

            // 切替言語
            int languagecode = language_setting;

            // ------------------------------------------------------
            // 画面サイズの取得
            int ScreenHeight = this.Size.Height;
            int ScreenWidth = this.Size.Width;

            // ------------------------------------------------------
            // MenuStripの設定
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                                         FileToolStripMenuItem,
                                         OperateToolStripMenuItem,
                                         ViewToolStripMenuItem,
                                         HelpToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(784, 26);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "menuStrip";

            this.menuStrip.BackColor = System.Drawing.SystemColors.Menu;

            // ToolTipコントロールの設定
            this.toolTip.AutoPopDelay = 10000; // 表示する時間

            // 言語切替対象
            // FileToolStripMenuItem
            this.FileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                                                              ParameterFileInportToolStripMenuItem,
                                                              ParameterFileOpenToolStripMenuItem,
                                                              toolStripSeparatorFile1,
                                                              ExitToolStripMenuItem});
            this.FileToolStripMenuItem.Name = "FileToolStripMenuItem";
            this.FileToolStripMenuItem.Size = new System.Drawing.Size(85, 22);
            this.FileToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.File, languagecode] + "(&F)";

            this.ParameterFileInportToolStripMenuItem.Name = "ParameterFileInportToolStripMenuItem";
            this.ParameterFileInportToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.ParameterFileInportToolStripMenuItem.Click += new System.EventHandler(ParameterFileInportToolStripMenuItem_Click);
            this.ParameterFileInportToolStripMenuItem.Text = "";
            this.ParameterFileInportToolStripMenuItem.ShortcutKeys = Keys.G| Keys.Shift | Keys.Control;
            
            this.ParameterFileOpenToolStripMenuItem.Name = "ParameterFileOpenToolStripMenuItem";
            this.ParameterFileOpenToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.ParameterFileOpenToolStripMenuItem.Click += new System.EventHandler(ParameterFileOpenToolStripMenuItem_Click);
            this.ParameterFileOpenToolStripMenuItem.Text = "";
            this.ParameterFileOpenToolStripMenuItem.ShortcutKeys = Keys.P | Keys.Shift | Keys.Control;

            this.toolStripSeparatorFile1.Name = "toolStripSeparatorFile1";
            this.toolStripSeparatorFile1.Size = new System.Drawing.Size(190, 6);
            
            this.ExitToolStripMenuItem.Name = "ExitToolStripMenuItem";
            this.ExitToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.ExitToolStripMenuItem.Click += new System.EventHandler(ExitToolStripMenuItem_Click);
            this.ExitToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.Exit, languagecode] + "(&X)";
            this.ExitToolStripMenuItem.ShortcutKeys = Keys.F4 | Keys.Alt;

            // OperateToolStripMenuItem
            this.OperateToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                                                                 ConnectComPortToolStripMenuItem,
                                                                 StationConnectCheckToolStripMenuItem,
                                                                 toolStripSeparatorOperate1,
                                                                 GetParameterToolStripMenuItem,
                                                                 SendParameterToolStripMenuItem,
                                                                 ClearCorrectNumToolStripMenuItem,
                                                                 toolStripSeparatorOperate2,
                                                                 AutoConnectToolStripMenuItem,
                                                                 AutoStationCheckToolStripMenuItem});
            this.OperateToolStripMenuItem.Name = "OperateToolStripMenuItem";
            this.OperateToolStripMenuItem.Size = new System.Drawing.Size(85, 22);
            this.OperateToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.Operate, languagecode] + "(&O)";

            this.ConnectComPortToolStripMenuItem.Name = "ConnectComPortToolStripMenuItem";
            this.ConnectComPortToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.ConnectComPortToolStripMenuItem.Click += new System.EventHandler(ConnectComPort_Click);
            this.ConnectComPortToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.Connect, languagecode] + "(&C)";
            this.ConnectComPortToolStripMenuItem.ShortcutKeys = Keys.F7;

            this.StationConnectCheckToolStripMenuItem.Enabled = false;
            this.StationConnectCheckToolStripMenuItem.Name = "StationConnectCheckToolStripMenuItem";
            this.StationConnectCheckToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.StationConnectCheckToolStripMenuItem.Click += new System.EventHandler(StationConnectCheck_Click);
            this.StationConnectCheckToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.StationCheck, languagecode] + "(&T)";
            this.StationConnectCheckToolStripMenuItem.ShortcutKeys = Keys.F8;

            this.toolStripSeparatorOperate1.Name = "toolStripSeparatorOperate1";
            this.toolStripSeparatorOperate1.Size = new System.Drawing.Size(190, 6);

            this.GetParameterToolStripMenuItem.Enabled = false;
            this.GetParameterToolStripMenuItem.Name = "GetParameterToolStripMenuItem";
            this.GetParameterToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.GetParameterToolStripMenuItem.Click += new System.EventHandler(GetParameter_Click);
            this.GetParameterToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.GetParameter, languagecode] + "(&G)";
            this.GetParameterToolStripMenuItem.ShortcutKeys = Keys.G | Keys.Control;

            this.SendParameterToolStripMenuItem.Enabled = false;
            this.SendParameterToolStripMenuItem.Name = "SendParameterToolStripMenuItem";
            this.SendParameterToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.SendParameterToolStripMenuItem.Click += new System.EventHandler(SetParameter_Click);
            this.SendParameterToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.SendParameter, languagecode] + "(&S)";
            this.SendParameterToolStripMenuItem.ShortcutKeys = Keys.S | Keys.Control;

            // ClearCorrectNumToolStripMenuItem
            this.ClearCorrectNumToolStripMenuItem.Enabled = false;
            this.ClearCorrectNumToolStripMenuItem.Name = "ClearCorrectNumToolStripMenuItem";
            this.ClearCorrectNumToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.ClearCorrectNumToolStripMenuItem.Click += new System.EventHandler(ClearCorrectNum_Click);
            this.ClearCorrectNumToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.ClearCorrectNum, languagecode] + "(&C)";
            this.ClearCorrectNumToolStripMenuItem.ShortcutKeys = Keys.C | Keys.Shift | Keys.Control;

            this.AutoSetStartToolStripMenuItem.Enabled = false;
            this.AutoSetStartToolStripMenuItem.Name = "AutoSetStartToolStripMenuItem";
            this.AutoSetStartToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.AutoSetStartToolStripMenuItem.Click += new System.EventHandler(AutoSetStart_Click);
            this.AutoSetStartToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.AutoSettingStart, languagecode];
            this.AutoSetStartToolStripMenuItem.ShortcutKeys = Keys.F5;

            this.MoveTimeCheckStartToolStripMenuItem.Enabled = false;
            this.MoveTimeCheckStartToolStripMenuItem.Name = "MoveTimeCheckStartToolStripMenuItem";
            this.MoveTimeCheckStartToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.MoveTimeCheckStartToolStripMenuItem.Click += new System.EventHandler(MoveTimeCheckStart_Click);
            this.MoveTimeCheckStartToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.MoveTimeCheckStart, languagecode];
            this.MoveTimeCheckStartToolStripMenuItem.ShortcutKeys = Keys.F5 | Keys.Control;

            this.OpenLevelAdjustStartToolStripMenuItem.Enabled = false;
            this.OpenLevelAdjustStartToolStripMenuItem.Name = "OpenLevelAdjustStartToolStripMenuItem";
            this.OpenLevelAdjustStartToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.OpenLevelAdjustStartToolStripMenuItem.Click += new System.EventHandler(OpenLevelAdjustStart_Click);
            this.OpenLevelAdjustStartToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.AdjustStart, languagecode];
            this.OpenLevelAdjustStartToolStripMenuItem.ShortcutKeys = Keys.F5;

            this.OpenLevelAdjustEndToolStripMenuItem.Enabled = false;
            this.OpenLevelAdjustEndToolStripMenuItem.Name = "OpenLevelAdjustEndToolStripMenuItem";
            this.OpenLevelAdjustEndToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.OpenLevelAdjustEndToolStripMenuItem.Click += new System.EventHandler(OpenLevelAdjustEnd_Click);
            this.OpenLevelAdjustEndToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.AdjustEnd, languagecode];
            this.OpenLevelAdjustEndToolStripMenuItem.ShortcutKeys = Keys.F5 | Keys.Alt;

            for (int i = 0; i < 2; i++)
            {
                this.OpenLevelAdjustOpenToolStripMenuItem[i].Enabled = false;
                this.OpenLevelAdjustOpenToolStripMenuItem[i].Name = "OpenLevelAdjustOpenToolStripMenuItem" + i;
                this.OpenLevelAdjustOpenToolStripMenuItem[i].Size = new System.Drawing.Size(152, 22);
                this.OpenLevelAdjustOpenToolStripMenuItem[i].Text = TextLabelLang[(int)TextLabel.Move, languagecode] + (i + 1).ToString() + " " + TextLabelLang[(int)TextLabel.Open, languagecode];

                this.OpenLevelAdjustCloseToolStripMenuItem[i].Enabled = false;
                this.OpenLevelAdjustCloseToolStripMenuItem[i].Name = "OpenLevelAdjustCloseToolStripMenuItem" + i;
                this.OpenLevelAdjustCloseToolStripMenuItem[i].Size = new System.Drawing.Size(152, 22);
                this.OpenLevelAdjustCloseToolStripMenuItem[i].Click += new System.EventHandler(OpenLevelAdjustClose_Click);
                this.OpenLevelAdjustCloseToolStripMenuItem[i].Text = TextLabelLang[(int)TextLabel.Move, languagecode] + (i + 1).ToString() + " " + TextLabelLang[(int)TextLabel.Close, languagecode];
            }

            this.OpenLevelAdjustOpenToolStripMenuItem[0].ShortcutKeys = Keys.RButton| Keys.MButton | Keys.Space | Keys.Alt;
            this.OpenLevelAdjustOpenToolStripMenuItem[1].ShortcutKeys = Keys.RButton| Keys.MButton | Keys.Space | Keys.Control;

            this.OpenLevelAdjustCloseToolStripMenuItem[0].ShortcutKeys = Keys.Back| Keys.Space | Keys.Alt;
            this.OpenLevelAdjustCloseToolStripMenuItem[1].ShortcutKeys = Keys.Back| Keys.Space | Keys.Control;

            this.TimeMonitorStartToolStripMenuItem.Enabled = false;
            this.TimeMonitorStartToolStripMenuItem.Name = "TimeMonitorStartToolStripMenuItem";
            this.TimeMonitorStartToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.TimeMonitorStartToolStripMenuItem.Click += new System.EventHandler(TimeMonitorStart_Click);
            this.TimeMonitorStartToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.Start, languagecode];
            this.TimeMonitorStartToolStripMenuItem.ShortcutKeys = Keys.F5;

            // AutoCorrectStartToolStripMenuItem
            this.AutoCorrectStartToolStripMenuItem.Enabled = false;
            this.AutoCorrectStartToolStripMenuItem.Name = "AutoCorrectStartToolStripMenuItem";
            this.AutoCorrectStartToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.AutoCorrectStartToolStripMenuItem.Click += new System.EventHandler(AutoCorrectStart_Click);
            this.AutoCorrectStartToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.Start, languagecode];
            this.AutoCorrectStartToolStripMenuItem.ShortcutKeys = Keys.F5;

            this.toolStripSeparatorOperate2.Name = "toolStripSeparatorOperate2";
            this.toolStripSeparatorOperate2.Size = new System.Drawing.Size(190, 6);

            this.AutoConnectToolStripMenuItem.Checked = false;
            this.AutoConnectToolStripMenuItem.CheckOnClick = true;
            this.AutoConnectToolStripMenuItem.Name = "AutoConnectToolStripMenuItem";
            this.AutoConnectToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.AutoConnectToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.AutoConnect, languagecode];
            this.AutoConnectToolStripMenuItem.Click += new System.EventHandler(AutoConnectToolStripMenuItem_Click);

            this.AutoStationCheckToolStripMenuItem.Checked = false;
            this.AutoStationCheckToolStripMenuItem.CheckOnClick = true;
            this.AutoStationCheckToolStripMenuItem.Name = "AutoSlaveCheckToolStripMenuItem";
            this.AutoStationCheckToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.AutoStationCheckToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.AutoStationCheck, languagecode];
            this.AutoStationCheckToolStripMenuItem.Click += new System.EventHandler(AutoStationCheckToolStripMenuItem_Click);


            this.toolStripSeparatorOperate3.Name = "toolStripSeparatorOperate3";
            this.toolStripSeparatorOperate3.Size = new System.Drawing.Size(190, 6);

            this.CorrectCmpDisplayToolStripMenuItem.Checked = true;
            this.CorrectCmpDisplayToolStripMenuItem.CheckOnClick = true;
            this.CorrectCmpDisplayToolStripMenuItem.Name = "CorrectCmpDisplayToolStripMenuItem";
            this.CorrectCmpDisplayToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.CorrectCmpDisplayToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.CorrectCmp, languagecode];
            this.CorrectCmpDisplayToolStripMenuItem.Click += new System.EventHandler(CorrectCmpDisplayToolStripMenuItem_Click);

            this.CorrectExeDisplayToolStripMenuItem.Checked = false;
            this.CorrectExeDisplayToolStripMenuItem.CheckOnClick = true;
            this.CorrectExeDisplayToolStripMenuItem.Name = "CorrectExeDisplayToolStripMenuItem";
            this.CorrectExeDisplayToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.CorrectExeDisplayToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.CorrectExe, languagecode];
            this.CorrectExeDisplayToolStripMenuItem.Click += new System.EventHandler(CorrectExeDisplayToolStripMenuItem_Click);

            // ViewToolStripMenuItem
            this.toolStripSeparatorView1.Name = "toolStripSeparator";
            this.toolStripSeparatorView1.Size = new System.Drawing.Size(190, 6);

            this.ViewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                                                              WindowToolStripMenuItem,
                                                              toolStripSeparatorView1,
                                                              EnglishToolStripMenuItem,
                                                              JapaneseToolStripMenuItem});
            this.ViewToolStripMenuItem.Name = "ViewToolStripMenuItem";
            this.ViewToolStripMenuItem.Size = new System.Drawing.Size(62, 22);
            this.ViewToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.Lang, languagecode] + "(&L)";
            
            // WindowToolStripMenuItem
            this.WindowToolStripMenuItem.Name = "WindowToolStripMenuItem";
            this.WindowToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.WindowToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.FullScreen, languagecode];
            this.WindowToolStripMenuItem.ShortcutKeys = Keys.F11;

            this.WindowToolStripMenuItem.Click += new System.EventHandler(WindowToolStripMenuItem_Click);

            this.JapaneseToolStripMenuItem.Checked = false;
            this.JapaneseToolStripMenuItem.CheckOnClick = true;
            this.JapaneseToolStripMenuItem.Name = "JapaneseToolStripMenuItem";
            this.JapaneseToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.JapaneseToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.Japanese, languagecode];
            this.JapaneseToolStripMenuItem.Click += new System.EventHandler(JapaneseToolStripMenuItem_Click);

            this.EnglishToolStripMenuItem.Checked = false;
            this.EnglishToolStripMenuItem.CheckOnClick = true;
            this.EnglishToolStripMenuItem.Name = "EnglishToolStripMenuItem";
            this.EnglishToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.EnglishToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.English, languagecode];
            this.EnglishToolStripMenuItem.Click += new System.EventHandler(EnglishToolStripMenuItem_Click);

            // HelpToolStripMenuItem
            this.HelpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                                                              HelpDisplayToolStripMenuItem,
                                                              toolStripSeparatorHelp1,
                                                              VersionInfomationToolStripMenuItem});
            this.HelpToolStripMenuItem.Name = "HelpToolStripMenuItem";
            this.HelpToolStripMenuItem.Size = new System.Drawing.Size(75, 22);
            this.HelpToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.Help, languagecode] + "(&H)";

            // ・ヘルプ表示
            this.HelpDisplayToolStripMenuItem.Name = "HelpDisplayToolStripMenuItem";
            this.HelpDisplayToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.HelpDisplayToolStripMenuItem.Click += new System.EventHandler(this.HelpDisplayToolStripMenuItem_Click);
            this.HelpDisplayToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.HelpDisplay, languagecode];
            this.HelpDisplayToolStripMenuItem.ShortcutKeys = Keys.F1 | Keys.Control;

            this.toolStripSeparatorHelp1.Name = "toolStripSeparatorHelp1";
            this.toolStripSeparatorHelp1.Size = new System.Drawing.Size(190, 6);


            // ・バージョン情報ヘルプ
            this.VersionInfomationToolStripMenuItem.Name = "VersionInfomationToolStripMenuItem";
            this.VersionInfomationToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.VersionInfomationToolStripMenuItem.Click += new System.EventHandler(this.VersionInfomationToolStripMenuItem_Click);
            this.VersionInfomationToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.VersionInfomation, languagecode] + "(&A)";

            // ------------------------------------------------------
            // StatusStripの設定
            // コントロール追加
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                                           toolStripProgressBar,
                                           toolStripStatusLabel1,
                                           toolStripStatusLabel3,
                                           toolStripStatusLabel2});
            this.statusStrip.Location = new System.Drawing.Point(0, this.Size.Height - 60);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(784, 23);
            this.statusStrip.SizingGrip = false;
            this.statusStrip.TabIndex = 0;
            this.statusStrip.Text = "statusStrip";

            // toolStripStatusLabel1
            this.toolStripStatusLabel1.AutoSize = false;
            this.toolStripStatusLabel1.AutoToolTip = true;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(150, 18);
            this.toolStripStatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripStatusLabel1.Text = "";

            // toolStripProgressBar
            this.toolStripProgressBar.Name = "toolStripProgressBar";
            this.toolStripProgressBar.Size = new System.Drawing.Size(100, 17);

            this.toolStripStatusLabel2.AutoSize = false;
            this.toolStripStatusLabel2.AutoToolTip = true;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(100, 18);
            this.toolStripStatusLabel2.Text = "";
            this.toolStripStatusLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.toolStripStatusLabel3.AutoSize = false;
            this.toolStripStatusLabel3.AutoToolTip = true;
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(380, 18);
            this.toolStripStatusLabel3.Text = TextLabelLang[(int)TextLabel.ComPort, languagecode] + " " + TextLabelLang[(int)TextLabel.Unconnected, languagecode];
            this.toolStripStatusLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // ------------------------------------------------------
            // tabControlの設定
            for (int i = 0; i < tabPage.Length; i++)
            {
                this.tabControl.Controls.Add(tabPage[i]);
            }

            this.tabControl.Location = new System.Drawing.Point((ScreenWidth - 760) / 2 - 8, (ScreenHeight - 500) / 2 - 12);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(760, 500);
            this.tabControl.DrawMode = TabDrawMode.OwnerDrawFixed;
            this.tabControl.TabIndex = 0;
            this.tabControl.Selecting += new TabControlCancelEventHandler(this.tabControl_Selecting);
            this.tabControl.Deselecting += new TabControlCancelEventHandler(this.tabControl_Deselecting);
            this.tabControl.DrawItem += new DrawItemEventHandler(this.tabControl_DrawItem);
            this.tabControl.EnabledChanged += new EventHandler(this.tabControl_EnabledChanged);

            for (int i = 0; i < tabPage.Length; i++)
            {
                this.tabPage[i].Location = new System.Drawing.Point(4, 22);
                this.tabPage[i].Name = "tabPage" + Convert.ToString(i);
                this.tabPage[i].Padding = new System.Windows.Forms.Padding(3);
                this.tabPage[i].Size = new System.Drawing.Size(752, 473);
                this.tabPage[i].TabIndex = 0;
                this.tabPage[i].UseVisualStyleBackColor = true;
                this.tabPage[i].BackColor = System.Drawing.SystemColors.ControlLightLight;
            }
            this.tabPage[0].Text = TextLabelLang[(int)TextLabel.ParameterSetting, languagecode];
            this.tabPage[1].Text = TextLabelLang[(int)TextLabel.AutoSetting, languagecode];
            this.tabPage[2].Text = TextLabelLang[(int)TextLabel.OpenLevelSetting, languagecode];
            this.tabPage[3].Text = TextLabelLang[(int)TextLabel.MoveTimeMonitor, languagecode];
            this.tabPage[4].Text = TextLabelLang[(int)TextLabel.AutoCorrect, languagecode];

            // ------------------------------------------------------
            // 通信ポート設定・駆動部局所指定
            // label_ComPortの設定
            this.label_ComPort.AutoSize = true;
            this.label_ComPort.Location = new System.Drawing.Point(ScreenWidth - 264, 10);
            this.label_ComPort.BackColor = System.Drawing.SystemColors.Menu;

            this.label_ComPort.Name = "label_ComPort";
            this.label_ComPort.Size = new System.Drawing.Size(58, 12);
            this.label_ComPort.TabIndex = 0;
            this.label_ComPort.Text = TextLabelLang[(int)TextLabel.ComPort, languagecode];

            ExecutionUpdateComPort();

            // comboBox_ComPortNameの設定
            this.comboBox_ComPortName.FormattingEnabled = true;
            this.comboBox_ComPortName.Location = new System.Drawing.Point(ScreenWidth - 200, 0);

            this.comboBox_ComPortName.Name = "comboBox_ComPortName";
            this.comboBox_ComPortName.Font = new System.Drawing.Font(TextLabelLangFontName[0], 9, System.Drawing.FontStyle.Regular);
            this.comboBox_ComPortName.Size = new System.Drawing.Size(82, 20);
            this.comboBox_ComPortName.TabIndex = 1;
            this.comboBox_ComPortName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;

            // button_ConnectComPortの設定
            this.button_ConnectComPort.BackColor = System.Drawing.SystemColors.Control;
            this.button_ConnectComPort.Location = new System.Drawing.Point(ScreenWidth - 108,1);

            this.button_ConnectComPort.Name = "button_ConnectComPort";
            this.button_ConnectComPort.Size = new System.Drawing.Size(80, 25);
            this.button_ConnectComPort.TabIndex = 2;
            this.button_ConnectComPort.Text = TextLabelLang[(int)TextLabel.Connect, languagecode];
            this.button_ConnectComPort.UseVisualStyleBackColor = true;

            this.button_ConnectComPort.Click += new System.EventHandler(ConnectComPort_Click);
            // SlaveNumber
            // label_StationNumberの設定
            this.label_StationNumber.AutoSize = true;
            this.label_StationNumber.Location = new System.Drawing.Point(ScreenWidth - 270, 36);

            this.label_StationNumber.Name = "label_StationNumber";
            this.label_StationNumber.Size = new System.Drawing.Size(34, 12);
            this.label_StationNumber.TabIndex = 0;
            this.label_StationNumber.Text = TextLabelLang[(int)TextLabel.StationNumber, languagecode];

            // comboBox_SelectStationNumberの設定
            this.comboBox_SelectStationNumber.FormattingEnabled = true;
            this.comboBox_SelectStationNumber.Location = new System.Drawing.Point(ScreenWidth - 200, 30);

            this.comboBox_SelectStationNumber.Name = "comboBox_SelectStationNumber";
            this.comboBox_SelectStationNumber.Font = new System.Drawing.Font(TextLabelLangFontName[0], 9, System.Drawing.FontStyle.Regular);
            this.comboBox_SelectStationNumber.Size = new System.Drawing.Size(40, 20);
            this.comboBox_SelectStationNumber.TabIndex = 3;
            this.comboBox_SelectStationNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SelectStationNumber.SelectedIndexChanged += new System.EventHandler(comboBox_SelectStationNumber_SelectedIndexChanged);
            
            // button_Checkの設定
            this.button_StationConnectCheck.BackColor = System.Drawing.SystemColors.Control;
            this.button_StationConnectCheck.Location = new System.Drawing.Point(ScreenWidth - 145, 35);

            this.button_StationConnectCheck.Name = "button_StationConnectCheck";
            this.button_StationConnectCheck.Size = new System.Drawing.Size(115, 25);
            this.button_StationConnectCheck.TabIndex = 4;
            this.button_StationConnectCheck.Text = TextLabelLang[(int)TextLabel.StationCheck, languagecode];
            this.button_StationConnectCheck.UseVisualStyleBackColor = true;

            this.button_StationConnectCheck.Click += new System.EventHandler(StationConnectCheck_Click);
// AutoSettingParameter 入力項目
            this.checkBox_CorrectNumSendParmition.AutoSize = true;
            this.checkBox_CorrectNumSendParmition.Location = new System.Drawing.Point(10, 250);

            this.checkBox_CorrectNumSendParmition.Name = "checkBox_CorrectNumSendParmition";
            this.checkBox_CorrectNumSendParmition.Size = new System.Drawing.Size(67, 16);
            this.checkBox_CorrectNumSendParmition.TabIndex = 10;
            this.checkBox_CorrectNumSendParmition.Text = TextLabelLang[(int)TextLabel.CorrectNumSendParmition, languagecode];
            this.checkBox_CorrectNumSendParmition.UseVisualStyleBackColor = true;
            this.checkBox_CorrectNumSendParmition.Enabled = true;

            this.checkBox_CorrectNumSendParmition.CheckedChanged += new System.EventHandler(checkBox_CorrectNumSendParmition_CheckedChanged);

            // groupBox_AutoSettingParameter
            this.groupBox_AutoSettingParameter.Location = new System.Drawing.Point(10, 20);
            this.groupBox_AutoSettingParameter.Name = "groupBox_AutoSettingParameter";
            this.groupBox_AutoSettingParameter.Size = new System.Drawing.Size(360, 200);
            this.groupBox_AutoSettingParameter.TabIndex = 5;
            this.groupBox_AutoSettingParameter.TabStop = false;
            this.groupBox_AutoSettingParameter.Text = TextLabelLang[(int)TextLabel.AutoSettingMode, languagecode];

            for (int i = 0; i < 2; i++)
            {
                this.groupBox_AutoSettingParameter.Controls.Add(this.label_AutoSettingParameter[i]);
                this.label_AutoSettingParameter[i].AutoSize = true;
                this.label_AutoSettingParameter[i].Location = new System.Drawing.Point(22 + i * 178, 20);
                this.label_AutoSettingParameter[i].Name = "label_AutoSettingParameter" + Convert.ToString(i);
                this.label_AutoSettingParameter[i].Size = new System.Drawing.Size(53, 12);
                this.label_AutoSettingParameter[i].Text = TextLabelLang[(int)TextLabel.Move1, languagecode];
                this.label_AutoSettingParameter[i].TabIndex = 0;
            
                this.groupBox_AutoSettingParameter.Controls.Add(this.checkBox_PassSetting[i]);
                this.checkBox_PassSetting[i].AutoSize = true;
                this.checkBox_PassSetting[i].Location = new System.Drawing.Point(50 + i * 178, 210);
                this.checkBox_PassSetting[i].Name = "checkBox_PassSetting" + Convert.ToString(i);
                this.checkBox_PassSetting[i].Size = new System.Drawing.Size(67, 16);
                this.checkBox_PassSetting[i].TabIndex = 10;
                this.checkBox_PassSetting[i].Text = TextLabelLang[(int)TextLabel.PassSetting, languagecode];
                this.checkBox_PassSetting[i].UseVisualStyleBackColor = true;
                this.checkBox_PassSetting[i].Enabled = false;

                this.checkBox_PassSetting[i].CheckedChanged += new System.EventHandler(checkBox_PassSetting_CheckedChanged);
            
                this.groupBox_AutoSettingParameter.Controls.Add(this.checkBox_HoldSetting[i]);
                this.checkBox_HoldSetting[i].AutoSize = true;
                this.checkBox_HoldSetting[i].Location = new System.Drawing.Point(50 + i * 178, 235);
                this.checkBox_HoldSetting[i].Name = "checkBox_HoldSetting" + Convert.ToString(i);
                this.checkBox_HoldSetting[i].Size = new System.Drawing.Size(67, 16);
                this.checkBox_HoldSetting[i].TabIndex = 4;
                this.checkBox_HoldSetting[i].Text = TextLabelLang[(int)TextLabel.HoldSetting, languagecode];
                this.checkBox_HoldSetting[i].UseVisualStyleBackColor = true;
                this.checkBox_HoldSetting[i].Enabled = false;

                this.checkBox_HoldSetting[i].CheckedChanged += new System.EventHandler(checkBox_HoldSetting_CheckedChanged);
            }

            for (int i = 0; i <= 11; i++)
            {
                this.groupBox_AutoSettingParameter.Controls.Add(this.numericUpDown_Parameter[i]);
                this.numericUpDown_Parameter[i].Location = new System.Drawing.Point(90 + i % 2 * 180, 40 + i / 2 * 25);
                this.numericUpDown_Parameter[i].Font = new System.Drawing.Font(NumericDataFont,9,System.Drawing.FontStyle.Regular);
                this.numericUpDown_Parameter[i].Name = "numericUpDown_Parameter" + Convert.ToString(i);
                this.numericUpDown_Parameter[i].Size = new System.Drawing.Size(60, 19);
                this.numericUpDown_Parameter[i].TabIndex = 0;

                this.numericUpDown_Parameter[i].TextAlign = HorizontalAlignment.Right;
                this.numericUpDown_Parameter[i].Maximum = Convert.ToDecimal(parameter.infomation[i].maximum_value / Math.Pow(10, parameter.infomation[i].decimal_point));
                this.numericUpDown_Parameter[i].Minimum = Convert.ToDecimal(parameter.infomation[i].minimum_value / Math.Pow(10, parameter.infomation[i].decimal_point));
                this.numericUpDown_Parameter[i].Value = Convert.ToDecimal(parameter.infomation[i].initial_value / Math.Pow(10, parameter.infomation[i].decimal_point));
                this.numericUpDown_Parameter[i].DecimalPlaces = parameter.infomation[i].decimal_point;
                this.numericUpDown_Parameter[i].Increment = Convert.ToDecimal(1 / Math.Pow(10, parameter.infomation[i].decimal_point));

                this.numericUpDown_Parameter[i].ValueChanged += new System.EventHandler(numericUpDown_Parameter_ValueChanged);
                this.numericUpDown_Parameter[i].GotFocus += new System.EventHandler(this.numericUpDown_GotFocus);


                this.groupBox_AutoSettingParameter.Controls.Add(this.label_Parameter[i]);
                this.label_Parameter[i].AutoSize = true;
                this.label_Parameter[i].Location = new System.Drawing.Point(12 + i % 2 * 180, 47 + i / 2 * 25);
                this.label_Parameter[i].Name = "label_Parameter" + Convert.ToString(i);
                this.label_Parameter[i].Size = new System.Drawing.Size(53, 12);
                this.label_Parameter[i].TabIndex = 0;

                this.groupBox_AutoSettingParameter.Controls.Add(this.label_ParameterUnits[i]);
                this.label_ParameterUnits[i].AutoSize = true;
                this.label_ParameterUnits[i].Location = new System.Drawing.Point(150 + i % 2 * 180, 47 + i / 2 * 25);
                this.label_ParameterUnits[i].Name = "label_ParameterUnits" + Convert.ToString(i);
                this.label_ParameterUnits[i].Text = parameter.infomation[i].units;
                this.label_ParameterUnits[i].Font = new System.Drawing.Font("Arial",9,System.Drawing.FontStyle.Regular);
                this.label_ParameterUnits[i].Size = new System.Drawing.Size(12, 12);
                this.label_ParameterUnits[i].TabIndex = 0;
            }

            label_Parameter[0].Text = TextLabelLang[(int)TextLabel.SetTime, languagecode];
            label_Parameter[1].Text = TextLabelLang[(int)TextLabel.SetTime, languagecode];
            label_Parameter[2].Text = TextLabelLang[(int)TextLabel.Accuracy, languagecode];
            label_Parameter[3].Text = TextLabelLang[(int)TextLabel.Accuracy, languagecode];
            label_Parameter[4].Text = TextLabelLang[(int)TextLabel.InitialLevel, languagecode];
            label_Parameter[5].Text = TextLabelLang[(int)TextLabel.InitialLevel, languagecode];
            label_Parameter[6].Text = TextLabelLang[(int)TextLabel.MaxLevel, languagecode];
            label_Parameter[7].Text = TextLabelLang[(int)TextLabel.MaxLevel, languagecode];
            label_Parameter[8].Text = TextLabelLang[(int)TextLabel.MinLevel, languagecode];
            label_Parameter[9].Text = TextLabelLang[(int)TextLabel.MinLevel, languagecode];
            label_Parameter[10].Text = TextLabelLang[(int)TextLabel.LimitLevel, languagecode];
            label_Parameter[11].Text = TextLabelLang[(int)TextLabel.LimitLevel, languagecode];
            // groupBox_AutoCorrectParameter
            this.groupBox_AutoCorrectParameter.Location = new System.Drawing.Point(10, 20);
            this.groupBox_AutoCorrectParameter.Name = "groupBox_AutoCorrectParameter";
            this.groupBox_AutoCorrectParameter.Size = new System.Drawing.Size(360, 175);
            this.groupBox_AutoCorrectParameter.TabIndex = 6;
            this.groupBox_AutoCorrectParameter.TabStop = false;
            this.groupBox_AutoCorrectParameter.Text = TextLabelLang[(int)TextLabel.AutoCorrectMode, languagecode];

            for (int i = 0; i < 2; i++)
            {
                this.groupBox_AutoCorrectParameter.Controls.Add(this.label_AutoCorrectParameter[i]);
                this.label_AutoCorrectParameter[i].AutoSize = true;
                this.label_AutoCorrectParameter[i].Location = new System.Drawing.Point(22 + 178*i, 20);
                this.label_AutoCorrectParameter[i].Name = "label_AutoCorrectParameter_Move" + Convert.ToString(i);
                this.label_AutoCorrectParameter[i].Size = new System.Drawing.Size(53, 12);
                this.label_AutoCorrectParameter[i].Text = TextLabelLang[(int)TextLabel.Move1, languagecode];
                this.label_AutoCorrectParameter[i].TabIndex = 0;
            }

            for (int i = 16; i <= 25; i++)
            {
                this.groupBox_AutoCorrectParameter.Controls.Add(this.numericUpDown_Parameter[i]);
                this.numericUpDown_Parameter[i].Font = new System.Drawing.Font(NumericDataFont,9,System.Drawing.FontStyle.Regular);
                this.numericUpDown_Parameter[i].Location = new System.Drawing.Point(90 + i % 2 * 180, 40 + (i - 16) / 2 * 25);
                this.numericUpDown_Parameter[i].Name = "numericUpDown_Parameter" + Convert.ToString(i);
                this.numericUpDown_Parameter[i].Size = new System.Drawing.Size(60, 19);
                this.numericUpDown_Parameter[i].TabIndex = 0;

                this.numericUpDown_Parameter[i].TextAlign = HorizontalAlignment.Right;
                this.numericUpDown_Parameter[i].Maximum = Convert.ToDecimal(parameter.infomation[i].maximum_value / Math.Pow(10, parameter.infomation[i].decimal_point));
                this.numericUpDown_Parameter[i].Minimum = Convert.ToDecimal(parameter.infomation[i].minimum_value / Math.Pow(10, parameter.infomation[i].decimal_point));
                this.numericUpDown_Parameter[i].Value = Convert.ToDecimal(parameter.infomation[i].initial_value / Math.Pow(10, parameter.infomation[i].decimal_point));
                this.numericUpDown_Parameter[i].DecimalPlaces = parameter.infomation[i].decimal_point;
                this.numericUpDown_Parameter[i].Increment = Convert.ToDecimal(1 / Math.Pow(10, parameter.infomation[i].decimal_point));

                this.numericUpDown_Parameter[i].ValueChanged += new System.EventHandler(numericUpDown_Parameter_ValueChanged);
                this.numericUpDown_Parameter[i].GotFocus += new System.EventHandler(this.numericUpDown_GotFocus);


                this.groupBox_AutoCorrectParameter.Controls.Add(this.label_Parameter[i]);
                this.label_Parameter[i].AutoSize = true;
                this.label_Parameter[i].Location = new System.Drawing.Point(12 + i % 2 * 180, 47 + (i - 16) / 2 * 25);
                this.label_Parameter[i].Name = "label_Parameter" + Convert.ToString(i);
                this.label_Parameter[i].Size = new System.Drawing.Size(53, 12);
                this.label_Parameter[i].TabIndex = 0;

                this.groupBox_AutoCorrectParameter.Controls.Add(this.label_ParameterUnits[i]);
                this.label_ParameterUnits[i].AutoSize = true;
                this.label_ParameterUnits[i].Location = new System.Drawing.Point(150 + i % 2 * 180, 47 + (i - 16) / 2 * 25);
                this.label_ParameterUnits[i].Name = "label_ParameterUnits" + Convert.ToString(i);
                this.label_ParameterUnits[i].Text = parameter.infomation[i].units;
                this.label_ParameterUnits[i].Font = new System.Drawing.Font("Arial", 9, System.Drawing.FontStyle.Regular);
                this.label_ParameterUnits[i].Size = new System.Drawing.Size(12, 12);
                this.label_ParameterUnits[i].TabIndex = 0;
            }

            label_Parameter[16].Text = TextLabelLang[(int)TextLabel.SetTime, languagecode];
            label_Parameter[17].Text = TextLabelLang[(int)TextLabel.SetTime, languagecode];
            label_Parameter[18].Text = TextLabelLang[(int)TextLabel.AdmitZone, languagecode];
            label_Parameter[19].Text = TextLabelLang[(int)TextLabel.AdmitZone, languagecode];
            label_Parameter[20].Text = TextLabelLang[(int)TextLabel.ErrorZone, languagecode];
            label_Parameter[21].Text = TextLabelLang[(int)TextLabel.ErrorZone, languagecode];
            label_Parameter[22].Text = TextLabelLang[(int)TextLabel.CorrectCmp, languagecode];
            label_Parameter[23].Text = TextLabelLang[(int)TextLabel.CorrectCmp, languagecode];
            label_Parameter[24].Text = TextLabelLang[(int)TextLabel.CorrectExe, languagecode];
            label_Parameter[25].Text = TextLabelLang[(int)TextLabel.CorrectExe, languagecode];

            // 補正可能回数は補正回数＞補正回数であることが確実なので、更新しても無意味
            numericUpDown_Parameter[22].Enabled = false;
            numericUpDown_Parameter[23].Enabled = false;
            numericUpDown_Parameter[24].Enabled = false;
            numericUpDown_Parameter[25].Enabled = false;

            // ------------------------------------------------------
            // 各シーケンス用ボタン設定
            // button_SetParameter設定
            this.button_SetParameter.BackColor = System.Drawing.SystemColors.Control;
            this.button_SetParameter.Location = new System.Drawing.Point(130, 210);

            this.button_SetParameter.Name = "button_SetParameter";
            this.button_SetParameter.Size = new System.Drawing.Size(115, 25);
            this.button_SetParameter.TabIndex = 8;
            this.button_SetParameter.Text = TextLabelLang[(int)TextLabel.SendParameter, languagecode];
            this.button_SetParameter.UseVisualStyleBackColor = true;

            this.button_SetParameter.Click += new System.EventHandler(SetParameter_Click);

            // button_GetParameter
            this.button_GetParameter.BackColor = System.Drawing.SystemColors.Control;
            this.button_GetParameter.Location = new System.Drawing.Point(250, 210);

            this.button_GetParameter.Name = "button_GetParameter";
            this.button_GetParameter.Size = new System.Drawing.Size(115, 25);
            this.button_GetParameter.TabIndex = 9;
            this.button_GetParameter.Text = TextLabelLang[(int)TextLabel.GetParameter, languagecode];
            this.button_GetParameter.UseVisualStyleBackColor = true;

            this.button_GetParameter.Click += new System.EventHandler(GetParameter_Click);

            this.button_ClearCorrectNum.BackColor = System.Drawing.SystemColors.Control;
            this.button_ClearCorrectNum.Location = new System.Drawing.Point(5, 210);

            this.button_ClearCorrectNum.Name = "button_ClearCorrectNum";
            this.button_ClearCorrectNum.Size = new System.Drawing.Size(120, 25);
            this.button_ClearCorrectNum.TabIndex = 7;
            this.button_ClearCorrectNum.Text = TextLabelLang[(int)TextLabel.ClearCorrectNum, languagecode];
            this.button_ClearCorrectNum.UseVisualStyleBackColor = true;

            this.button_ClearCorrectNum.Click += new System.EventHandler(ClearCorrectNum_Click);

            this.label_AdjustingState[0].TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_AdjustingState[0].Location = new System.Drawing.Point(140, 335);
            this.label_AdjustingState[0].Name = "label_AdjustingState";
            this.label_AdjustingState[0].Size = new System.Drawing.Size(220, 14);
            this.label_AdjustingState[0].TabIndex = 19;
            this.label_AdjustingState[0].TabStop = false;
            this.label_AdjustingState[0].Text = TextLabelLang[(int)TextLabel.Infomation, languagecode];

            this.label_AdjustingState[1].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_AdjustingState[1].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_AdjustingState[1].Font = new System.Drawing.Font(TextLabelLangFontName[languagecode],10, System.Drawing.FontStyle.Regular);
            this.label_AdjustingState[1].AutoSize = false;
            this.label_AdjustingState[1].Location = new System.Drawing.Point(140, 350);
            this.label_AdjustingState[1].Name = "label_AdjustingState";
            this.label_AdjustingState[1].Size = new System.Drawing.Size(220, 60);
            this.label_AdjustingState[1].TabIndex = 19;
            this.label_AdjustingState[1].TabStop = false;
            this.label_AdjustingState[1].Text = "";

            this.groupBox_AutoSettingSensor.Location = new System.Drawing.Point(420, 200);
            this.groupBox_AutoSettingSensor.Name = "groupBox_AutoSettingSensor";
            this.groupBox_AutoSettingSensor.Size = new System.Drawing.Size(100, 80);
            this.groupBox_AutoSettingSensor.TabIndex = 19;
            this.groupBox_AutoSettingSensor.TabStop = false;
            this.groupBox_AutoSettingSensor.Text = TextLabelLang[(int)TextLabel.SensorState, languagecode];
            this.groupBox_AutoSettingSensor.Enabled = false;

            // ラベル設定
            this.label_SensorA[0].AutoSize = true;
            this.label_SensorA[0].Font = new System.Drawing.Font(TextLabelLangFontName[languagecode], 10, System.Drawing.FontStyle.Regular);
            this.label_SensorA[0].Location = new System.Drawing.Point(21, 24);
            this.label_SensorA[0].Name = "label_SensorA" + Convert.ToString(0);
            this.label_SensorA[0].Size = new System.Drawing.Size(18, 16);
            this.label_SensorA[0].TabIndex = 18;
            this.label_SensorA[0].Text = "A";
            this.groupBox_AutoSettingSensor.Controls.Add(this.label_SensorA[0]);

            this.label_SensorA[1].BorderStyle = BorderStyle.Fixed3D;
            this.label_SensorA[1].Font = new System.Drawing.Font(TextLabelLangFontName[languagecode], 10, System.Drawing.FontStyle.Regular);
            this.label_SensorA[1].Location = new System.Drawing.Point(20, 42);
            this.label_SensorA[1].Name = "label_SensorA" + Convert.ToString(1);
            this.label_SensorA[1].Size = new System.Drawing.Size(20, 20);
            this.label_SensorA[1].TabIndex = 16;
            this.groupBox_AutoSettingSensor.Controls.Add(this.label_SensorA[1]);

            this.label_SensorB[0].AutoSize = true;
            this.label_SensorB[0].Font = new System.Drawing.Font(TextLabelLangFontName[languagecode], 10, System.Drawing.FontStyle.Regular);
            this.label_SensorB[0].Location = new System.Drawing.Point(62, 24);
            this.label_SensorB[0].Name = "label_SensorB" + Convert.ToString(0);
            this.label_SensorB[0].Size = new System.Drawing.Size(18, 16);
            this.label_SensorB[0].TabIndex = 18;
            this.label_SensorB[0].Text = "B";
            this.groupBox_AutoSettingSensor.Controls.Add(this.label_SensorB[0]);

            this.label_SensorB[1].BorderStyle = BorderStyle.Fixed3D;            this.label_SensorB[1].Font = new System.Drawing.Font(TextLabelLangFontName[languagecode], 10, System.Drawing.FontStyle.Regular);

            this.label_SensorB[1].Location = new System.Drawing.Point(60, 42);
            this.label_SensorB[1].Name = "label_SensorB" + Convert.ToString(1);
            this.label_SensorB[1].Size = new System.Drawing.Size(20, 20);
            this.label_SensorB[1].TabIndex = 16;
            this.groupBox_AutoSettingSensor.Controls.Add(this.label_SensorB[1]);

            this.button_AutoSetStart.BackColor = System.Drawing.SystemColors.Control;
            this.button_AutoSetStart.Location = new System.Drawing.Point(210, 430);

            this.button_AutoSetStart.Name = "button_AutoSetStart";
            this.button_AutoSetStart.Size = new System.Drawing.Size(150, 30);
            this.button_AutoSetStart.Font = new System.Drawing.Font(TextLabelLangFontName[languagecode], 10, System.Drawing.FontStyle.Regular);
            this.button_AutoSetStart.TabIndex = 9;
            this.button_AutoSetStart.Text = TextLabelLang[(int)TextLabel.AutoSettingStart, languagecode];
            this.button_AutoSetStart.Enabled = false;
            this.button_AutoSetStart.UseVisualStyleBackColor = true;

            this.button_AutoSetStart.Click += new System.EventHandler(AutoSetStart_Click);

            for (int i = 0; i<2 ; i++ )
            {
                this.groupBox_AutoSettingState[i] = new System.Windows.Forms.GroupBox();
                this.groupBox_AutoSettingState[i].Location = new System.Drawing.Point(385 + 183*i, 20);
                this.groupBox_AutoSettingState[i].Name = "groupBox_AutoSettingState" + Convert.ToString(i);
                this.groupBox_AutoSettingState[i].Size = new System.Drawing.Size(175, 440);
                this.groupBox_AutoSettingState[i].TabIndex = 19;
                this.groupBox_AutoSettingState[i].TabStop = false;
                this.groupBox_AutoSettingState[i].Text = TextLabelLang[(int)TextLabel.Move, languagecode] + Convert.ToString(i+1);
                this.groupBox_AutoSettingState[i].Paint += new PaintEventHandler(groupBox_AutoSettingState_Paint);


                // AutoSettingState MoveTime
                this.label_MoveTime[0,i].AutoSize = false;
                this.label_MoveTime[0,i].Location = new System.Drawing.Point(4, 50);
                this.label_MoveTime[0,i].Name = "label_MoveTime" + Convert.ToString(0);
                this.label_MoveTime[0,i].Size = new System.Drawing.Size(68, 14);
                this.label_MoveTime[0,i].TabIndex = 9;
                this.label_MoveTime[0,i].Text = TextLabelLang[(int)TextLabel.SensorA, languagecode];
                this.label_MoveTime[0,i].TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                this.groupBox_AutoSettingState[i].Controls.Add(this.label_MoveTime[0,i]);

                
                this.label_MoveTime[1,i].BackColor = System.Drawing.Color.White;
                this.label_MoveTime[1,i].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.label_MoveTime[1,i].Font = new System.Drawing.Font(NumericDataFont, 10, System.Drawing.FontStyle.Regular);
                this.label_MoveTime[1,i].Location = new System.Drawing.Point(73, 27);
                this.label_MoveTime[1,i].Name = "label_MoveTime" + Convert.ToString(1);
                this.label_MoveTime[1,i].Size = new System.Drawing.Size(60, 20);
                this.label_MoveTime[1,i].TabIndex = 16;
                this.label_MoveTime[1,i].Text = "";
                this.label_MoveTime[1,i].TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                this.groupBox_AutoSettingState[i].Controls.Add(this.label_MoveTime[1,i]);

                this.label_MoveTimeUnits[i].AutoSize = false;
                this.label_MoveTimeUnits[i].Location = new System.Drawing.Point(135, 50);
                this.label_MoveTimeUnits[i].Name = "label_MoveTimeUnits" + Convert.ToString(0);
                this.label_MoveTimeUnits[i].Size = new System.Drawing.Size(14, 14);
                this.label_MoveTimeUnits[i].TabIndex = 9;
                this.label_MoveTimeUnits[i].Text = "s";
                this.label_MoveTimeUnits[i].Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
                this.label_MoveTimeUnits[i].TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                this.groupBox_AutoSettingState[i].Controls.Add(this.label_MoveTimeUnits[i]);

                this.label_MoveTimeRange[0, i].AutoSize = true;
                this.label_MoveTimeRange[0, i].Location = new System.Drawing.Point(40, 63);
                this.label_MoveTimeRange[0, i].Name = "label_MoveTimeRange" + Convert.ToString(0);
                this.label_MoveTimeRange[0, i].Size = new System.Drawing.Size(130, 15);
                this.label_MoveTimeRange[0, i].TabIndex = 9;
                this.label_MoveTimeRange[0, i].Text = TextLabelLang[(int)TextLabel.AdmitZoneText, languagecode];
                this.label_MoveTimeRange[0, i].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.groupBox_AutoSettingState[i].Controls.Add(this.label_MoveTimeRange[0, i]);

                this.label_MoveTimeRange[1, i].AutoSize = false;
                this.label_MoveTimeRange[1, i].Location = new System.Drawing.Point(40, 50);
                this.label_MoveTimeRange[1, i].Name = "label_MoveTimeRange" + Convert.ToString(1);
                this.label_MoveTimeRange[1, i].Size = new System.Drawing.Size(130, 12);
                this.label_MoveTimeRange[1, i].TabIndex = 9;
                this.label_MoveTimeRange[1, i].Font = new System.Drawing.Font(NumericDataFont, 9, System.Drawing.FontStyle.Regular);
                this.label_MoveTimeRange[1, i].Text = "0.00<-------->0.00";
                this.label_MoveTimeRange[1, i].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.groupBox_AutoSettingState[i].Controls.Add(this.label_MoveTimeRange[1, i]);

                this.label_OpenLevel[0, i].AutoSize = false;
                this.label_OpenLevel[0, i].Location = new System.Drawing.Point(4, 117);
                this.label_OpenLevel[0, i].Name = "label_OpenLevel" + Convert.ToString(0);
                this.label_OpenLevel[0, i].Size = new System.Drawing.Size(68, 15);
                this.label_OpenLevel[0, i].TabIndex = 9;
                this.label_OpenLevel[0, i].Text = TextLabelLang[(int)TextLabel.OpenLevel, languagecode];
                this.label_OpenLevel[0, i].TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                this.groupBox_AutoSettingState[i].Controls.Add(this.label_OpenLevel[0, i]);

                this.label_OpenLevel[1, i].BackColor = System.Drawing.Color.White;
                this.label_OpenLevel[1, i].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.label_OpenLevel[1, i].Font = new System.Drawing.Font(NumericDataFont, 10, System.Drawing.FontStyle.Regular);
                this.label_OpenLevel[1, i].Location = new System.Drawing.Point(73, 112);
                this.label_OpenLevel[1, i].Name = "label_OpenLevel" + Convert.ToString(1);
                this.label_OpenLevel[1, i].Size = new System.Drawing.Size(60, 20);
                this.label_OpenLevel[1, i].TabIndex = 16;
                this.label_OpenLevel[1, i].Text = "";
                this.label_OpenLevel[1, i].TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                this.groupBox_AutoSettingState[i].Controls.Add(this.label_OpenLevel[1, i]);

                this.label_OpenLevelUnits[i].AutoSize = false;
                this.label_OpenLevelUnits[i].Location = new System.Drawing.Point(135, 117);
                this.label_OpenLevelUnits[i].Name = "label_OpenLevelUnits" + Convert.ToString(0);
                this.label_OpenLevelUnits[i].Size = new System.Drawing.Size(15, 15);
                this.label_OpenLevelUnits[i].TabIndex = 9;
                this.label_OpenLevelUnits[i].Text = "%";
                this.label_OpenLevelUnits[i].Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
                this.label_OpenLevelUnits[i].TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                this.groupBox_AutoSettingState[i].Controls.Add(this.label_OpenLevelUnits[i]);

                this.label_ErrorMessage[0, i].AutoSize = true;
                this.label_ErrorMessage[0, i].Location = new System.Drawing.Point(6, 395);
                this.label_ErrorMessage[0, i].Name = "label_ErrorMessage" + Convert.ToString(0);
                this.label_ErrorMessage[0, i].Size = new System.Drawing.Size(53, 12);
                this.label_ErrorMessage[0, i].TabIndex = 9;
                this.label_ErrorMessage[0, i].Text = TextLabelLang[(int)TextLabel.ErrorMessage, languagecode];
                this.groupBox_AutoSettingState[i].Controls.Add(this.label_ErrorMessage[0, i]);

                this.label_ErrorMessage[1, i].BackColor = System.Drawing.Color.White;
                this.label_ErrorMessage[1, i].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.label_ErrorMessage[1, i].Location = new System.Drawing.Point(10, 410);
                this.label_ErrorMessage[1, i].Name = "label_ErrorMessage" + Convert.ToString(1);
                this.label_ErrorMessage[1, i].Size = new System.Drawing.Size(155, 20);
                this.label_ErrorMessage[1, i].TabIndex = 16;
                this.label_ErrorMessage[1, i].Text = "";
                this.label_ErrorMessage[1, i].TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.groupBox_AutoSettingState[i].Controls.Add(this.label_ErrorMessage[1, i]);

                for (int j = 0; j < (int)AutoSettingStep.Num; j++)
                {
                    this.label_AutoSettingStep[j, i].AutoSize = false;
                    this.label_AutoSettingStep[j, i].Name = "checkBox_AutoSettingStep";
                    this.label_AutoSettingStep[j, i].Size = new System.Drawing.Size(160, 16);
                    this.label_AutoSettingStep[j, i].TabIndex = 15;
                    this.label_AutoSettingStep[j, i].Text = TextLabelLang[(int)TextLabel.AutoSetStart + j, languagecode];
                    this.label_AutoSettingStep[j, i].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                }

                this.label_AutoSettingStep[0, i].Location = new System.Drawing.Point(5, 190);
                this.label_AutoSettingStep[1, i].Location = new System.Drawing.Point(5, 240);
                this.label_AutoSettingStep[2, i].Location = new System.Drawing.Point(5, 290);
                this.label_AutoSettingStep[4, i].Location = new System.Drawing.Point(5, 340);

                this.groupBox_AutoSettingState[i].Controls.Add(this.label_AutoSettingStep[0,i]);
                this.groupBox_AutoSettingState[i].Controls.Add(this.label_AutoSettingStep[1, i]);
                this.groupBox_AutoSettingState[i].Controls.Add(this.label_AutoSettingStep[2, i]);
                this.groupBox_AutoSettingState[i].Controls.Add(this.label_AutoSettingStep[4, i]);
            }

            // モード選択用groupBox
            for (int i = 0; i < 3; i++)
            {
                this.groupBox_ModeSelect.Controls.Add(this.radioButton_ModeSelect[i]);
            }
            this.groupBox_ModeSelect.Location = new System.Drawing.Point(20, 26);
            this.groupBox_ModeSelect.Name = "groupBox_ModeSelect";
            this.groupBox_ModeSelect.Size = new System.Drawing.Size(150, 86);
            this.groupBox_ModeSelect.TabIndex = 0;
            this.groupBox_ModeSelect.TabStop = false;
            this.groupBox_ModeSelect.Text = TextLabelLang[(int)TextLabel.MoveModeSelect, languagecode];

            // モータ選択用groupBox
            for (int i = 0; i < 2; i++)
            {
                this.groupBox_MotorSelect.Controls.Add(this.checkBox_MotorSelect[i]);
            }
            this.groupBox_MotorSelect.Location = new System.Drawing.Point(180, 26);
            this.groupBox_MotorSelect.Name = "groupBox_MotorSelect";
            this.groupBox_MotorSelect.Size = new System.Drawing.Size(140, 64);
            this.groupBox_MotorSelect.TabIndex = 0;
            this.groupBox_MotorSelect.TabStop = false;
            this.groupBox_MotorSelect.Text = TextLabelLang[(int)TextLabel.MoveMotorSelect, languagecode];

            for (int i = 0; i < 3; i++)
            {
                this.radioButton_ModeSelect[i].AutoSize = true;
                this.radioButton_ModeSelect[i].Location = new System.Drawing.Point(17, 18 + i * 22);
                this.radioButton_ModeSelect[i].Name = "radioButton_ModeSelect" + i.ToString();
                this.radioButton_ModeSelect[i].Size = new System.Drawing.Size(71, 16);
                this.radioButton_ModeSelect[i].TabIndex = 0;
                this.radioButton_ModeSelect[i].TabStop = true;
                this.radioButton_ModeSelect[i].Text = TextLabelLang[(int)TextLabel.AbsoluteMode + i, languagecode];
                this.radioButton_ModeSelect[i].UseVisualStyleBackColor = true;
                this.radioButton_ModeSelect[i].CheckedChanged += new System.EventHandler(radioButton_ModeSelect_CheckedChanged);
            }
            this.radioButton_ModeSelect[0].Checked = true;

            // checkBox_MotorSelectの設定
            for (int i = 0; i < 2; i++)
            {
                this.checkBox_MotorSelect[i].AutoSize = true;
                this.checkBox_MotorSelect[i].Location = new System.Drawing.Point(17, 18 + i * 22);
                this.checkBox_MotorSelect[i].Name = "checkBox_MotorSelect" + i.ToString();
                this.checkBox_MotorSelect[i].Size = new System.Drawing.Size(71, 16);
                this.checkBox_MotorSelect[i].TabIndex = 5;
                this.checkBox_MotorSelect[i].TabStop = true;
                this.checkBox_MotorSelect[i].Checked = true;
                this.checkBox_MotorSelect[i].Text = TextLabelLang[(int)TextLabel.OpenLevelA + i, languagecode];
                this.checkBox_MotorSelect[i].UseVisualStyleBackColor = true;
                this.checkBox_MotorSelect[i].CheckedChanged += new System.EventHandler(checkBox_MotorSelect_CheckedChanged);

                this.label_OpenLevelAdjust[i].AutoSize = true;
                this.label_OpenLevelAdjust[i].Font = new System.Drawing.Font(TextLabelLangFontName[languagecode], 9, System.Drawing.FontStyle.Regular);
                this.label_OpenLevelAdjust[i].Location = new System.Drawing.Point(20, 138 + i * 60);
                this.label_OpenLevelAdjust[i].Name = "label_OpenLevelAdjust" + i;
                this.label_OpenLevelAdjust[i].Size = new System.Drawing.Size(50, 16);
                this.label_OpenLevelAdjust[i].TabIndex = 0;
                this.label_OpenLevelAdjust[i].Text = TextLabelLang[(int)TextLabel.OpenLevelA + i, languagecode] + " " + TextLabelLang[(int)TextLabel.AbsoluteAdjustLevel, languagecode];

                this.label_OpenLevelAdjustUnits[i].AutoSize = true;
                this.label_OpenLevelAdjustUnits[i].Font = new System.Drawing.Font("Arial", 11, System.Drawing.FontStyle.Regular);
                this.label_OpenLevelAdjustUnits[i].Location = new System.Drawing.Point(160, 162 + i * 60);
                this.label_OpenLevelAdjustUnits[i].Name = "label_OpenLevelAdjustUnits" + i;
                this.label_OpenLevelAdjustUnits[i].Size = new System.Drawing.Size(16, 16);
                this.label_OpenLevelAdjustUnits[i].TabIndex = 0;
                this.label_OpenLevelAdjustUnits[i].Text = "%";

                this.numericUpDown_OpenLevelAdjust[i].DecimalPlaces = 1;
                this.numericUpDown_OpenLevelAdjust[i].Font = new System.Drawing.Font(NumericDataFont, 11, System.Drawing.FontStyle.Regular);
                this.numericUpDown_OpenLevelAdjust[i].Location = new System.Drawing.Point(60, 157 + i * 60);
                this.numericUpDown_OpenLevelAdjust[i].Name = "numericUpDown_OpenLevelAdjust" + i;
                this.numericUpDown_OpenLevelAdjust[i].Size = new System.Drawing.Size(100, 23);
                this.numericUpDown_OpenLevelAdjust[i].TabIndex = 6;
                this.numericUpDown_OpenLevelAdjust[i].TextAlign = HorizontalAlignment.Right;
                this.numericUpDown_OpenLevelAdjust[i].Maximum = 100;
                this.numericUpDown_OpenLevelAdjust[i].Minimum = 0;
                this.numericUpDown_OpenLevelAdjust[i].DecimalPlaces = 1;
                this.numericUpDown_OpenLevelAdjust[i].Increment = new decimal(new int[] {
                                                                              1,
                                                                              0,
                                                                              0,
                                                                              65536});
                this.numericUpDown_OpenLevelAdjust[i].GotFocus += new System.EventHandler(this.numericUpDown_GotFocus);
                this.numericUpDown_OpenLevelAdjust[i].ValueChanged += new System.EventHandler(numericUpDown_OpenLevelAdjust_ValueChanged);
            }

            this.button_OpenLevelAdjustStart.BackColor = System.Drawing.SystemColors.Control;
            this.button_OpenLevelAdjustStart.BackColor = System.Drawing.SystemColors.Control;
            this.button_OpenLevelAdjustStart.Font = new System.Drawing.Font(TextLabelLangFontName[languagecode], 10, System.Drawing.FontStyle.Regular);

            this.button_OpenLevelAdjustStart.Location = new System.Drawing.Point(160, 280);

            this.button_OpenLevelAdjustStart.Name = "button_OpenLevelAdjustStart";
            this.button_OpenLevelAdjustStart.Size = new System.Drawing.Size(120, 30);
            this.button_OpenLevelAdjustStart.TabIndex = 8;
            this.button_OpenLevelAdjustStart.Text = TextLabelLang[(int)TextLabel.AdjustStart, languagecode];
            this.button_OpenLevelAdjustStart.UseVisualStyleBackColor = true;
            this.button_OpenLevelAdjustStart.Click += new System.EventHandler(OpenLevelAdjustStart_Click);

            this.button_OpenLevelAdjustEnd.BackColor = System.Drawing.SystemColors.Control;
            this.button_OpenLevelAdjustEnd.Font = new System.Drawing.Font(TextLabelLangFontName[languagecode], 10, System.Drawing.FontStyle.Regular);

            this.button_OpenLevelAdjustEnd.Location = new System.Drawing.Point(20, 280);

            this.button_OpenLevelAdjustEnd.Name = "button_OpenLevelAdjustEnd";
            this.button_OpenLevelAdjustEnd.Size = new System.Drawing.Size(120, 30);
            this.button_OpenLevelAdjustEnd.TabIndex = 7;
            this.button_OpenLevelAdjustEnd.Text = TextLabelLang[(int)TextLabel.AdjustEnd, languagecode];
            this.button_OpenLevelAdjustEnd.UseVisualStyleBackColor = true;
            this.button_OpenLevelAdjustEnd.Click += new System.EventHandler(OpenLevelAdjustEnd_Click);
            this.button_OpenLevelAdjustEnd.Enabled = false;


            for (int i = 0; i < 2; i++)
            {
                this.groupBox_OpenLevelAdjust[i].Controls.Add(this.label_OpenLevelAdjustMoveTime[0, i]);
                this.groupBox_OpenLevelAdjust[i].Controls.Add(this.label_OpenLevelAdjustMoveTime[1, i]);
                this.groupBox_OpenLevelAdjust[i].Controls.Add(this.label_OpenLevelAdjustInc[i]);
                this.groupBox_OpenLevelAdjust[i].Controls.Add(this.label_OpenLevelAdjustMoveTimeUnits[i]);
                this.groupBox_OpenLevelAdjust[i].Controls.Add(this.label_OpenLevelAdjustIncUnits[i]);
                this.groupBox_OpenLevelAdjust[i].Controls.Add(this.numericUpDown_OpenLevelAdjustInc[i]);
                this.groupBox_OpenLevelAdjust[i].Controls.Add(this.button_OpenLevelAdjustOpen[i]);
                this.groupBox_OpenLevelAdjust[i].Controls.Add(this.button_OpenLevelAdjustClose[i]);
                this.groupBox_OpenLevelAdjust[i].Controls.Add(this.button_OpenLevelAdjustTimeSend[i]);
                this.groupBox_OpenLevelAdjust[i].Location = new System.Drawing.Point(340 + i * 200, 26);
                this.groupBox_OpenLevelAdjust[i].Name = "groupBox_OpenLevelAdjust" + i;
                this.groupBox_OpenLevelAdjust[i].Size = new System.Drawing.Size(190, 190);
                this.groupBox_OpenLevelAdjust[i].TabIndex = 9;
                this.groupBox_OpenLevelAdjust[i].TabStop = false;
                this.groupBox_OpenLevelAdjust[i].Text = TextLabelLang[(int)TextLabel.Move1 + i, languagecode];

                // 制御時間
                this.label_OpenLevelAdjustMoveTime[0, i].AutoSize = false;
                this.label_OpenLevelAdjustMoveTime[0, i].Location = new System.Drawing.Point(4, 40);
                this.label_OpenLevelAdjustMoveTime[0, i].TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                this.label_OpenLevelAdjustMoveTime[0, i].Name = "label_OpenLevelAdjustMoveTime" + i;
                this.label_OpenLevelAdjustMoveTime[0, i].Size = new System.Drawing.Size(70, 15);
                this.label_OpenLevelAdjustMoveTime[0, i].TabIndex = 1;
                this.label_OpenLevelAdjustMoveTime[0, i].Text = TextLabelLang[(int)TextLabel.SensorA, languagecode];

                this.label_OpenLevelAdjustMoveTime[1,i].BackColor = System.Drawing.Color.White;
                this.label_OpenLevelAdjustMoveTime[1,i].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.label_OpenLevelAdjustMoveTime[1,i].Font = new System.Drawing.Font(NumericDataFont, 10, System.Drawing.FontStyle.Regular);
                this.label_OpenLevelAdjustMoveTime[1,i].Location = new System.Drawing.Point(75, 36);
                this.label_OpenLevelAdjustMoveTime[1,i].Name = "label_OpenLevelAdjustMoveTime" + i;
                this.label_OpenLevelAdjustMoveTime[1,i].Size = new System.Drawing.Size(75, 20);
                this.label_OpenLevelAdjustMoveTime[1,i].TabIndex = 11;
                this.label_OpenLevelAdjustMoveTime[1,i].TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                this.label_OpenLevelAdjustMoveTime[1,i].TextChanged += new System.EventHandler(label_OpenLevelAdjustMoveTime_TextChanged);

                this.label_OpenLevelAdjustMoveTimeUnits[i].AutoSize = true;
                this.label_OpenLevelAdjustMoveTimeUnits[i].Location = new System.Drawing.Point(150, 40);
                this.label_OpenLevelAdjustMoveTimeUnits[i].Name = "label_OpenLevelAdjustMoveTimeUnits" + i;
                this.label_OpenLevelAdjustMoveTimeUnits[i].Size = new System.Drawing.Size(15, 15);
                this.label_OpenLevelAdjustMoveTimeUnits[i].TabIndex = 1;
                this.label_OpenLevelAdjustMoveTimeUnits[i].Text = "s";
                this.label_OpenLevelAdjustMoveTimeUnits[i].Font = new System.Drawing.Font("Arial", 9, System.Drawing.FontStyle.Regular);

                // Inc開度
                this.label_OpenLevelAdjustInc[i].AutoSize = true;
                this.label_OpenLevelAdjustInc[i].Location = new System.Drawing.Point(6, 122);
                this.label_OpenLevelAdjustInc[i].Name = "label_OpenLevelAdjustInc" + i;
                this.label_OpenLevelAdjustInc[i].Size = new System.Drawing.Size(29, 12);
                this.label_OpenLevelAdjustInc[i].TabIndex = 2;
                this.label_OpenLevelAdjustInc[i].Text = TextLabelLang[(int)TextLabel.IncrimentAdjustLevel, languagecode];

                this.numericUpDown_OpenLevelAdjustInc[i].Enabled = false;
                this.numericUpDown_OpenLevelAdjustInc[i].DecimalPlaces = 1;
                this.numericUpDown_OpenLevelAdjustInc[i].Increment = new decimal(new int[] {
                                                                              1,
                                                                              0,
                                                                              0,
                                                                              65536});
                this.numericUpDown_OpenLevelAdjustInc[i].Maximum = 100;
                this.numericUpDown_OpenLevelAdjustInc[i].Minimum = 0;
                this.numericUpDown_OpenLevelAdjustInc[i].Font = new System.Drawing.Font(NumericDataFont, 11, System.Drawing.FontStyle.Regular);
                this.numericUpDown_OpenLevelAdjustInc[i].Location = new System.Drawing.Point(25, 140);
                this.numericUpDown_OpenLevelAdjustInc[i].Name = "numericUpDown_OpenLevelAdjustInc" + i;
                this.numericUpDown_OpenLevelAdjustInc[i].Size = new System.Drawing.Size(73, 23);
                this.numericUpDown_OpenLevelAdjustInc[i].TabIndex = 3;
                this.numericUpDown_OpenLevelAdjustInc[i].TextAlign = HorizontalAlignment.Right;
                this.numericUpDown_OpenLevelAdjustInc[i].GotFocus += new System.EventHandler(this.numericUpDown_GotFocus);
                this.numericUpDown_OpenLevelAdjustInc[i].ValueChanged += new System.EventHandler(numericUpDown_OpenLevelAdjustInc_ValueChanged);
                this.numericUpDown_OpenLevelAdjustInc[i].EnabledChanged += new System.EventHandler(numericUpDown_OpenLevelAdjustInc_EnableChanged);

                this.label_OpenLevelAdjustIncUnits[i].AutoSize = true;
                this.label_OpenLevelAdjustIncUnits[i].Location = new System.Drawing.Point(98, 145);
                this.label_OpenLevelAdjustIncUnits[i].Name = "label_OpenLevelAdjustMoveTimeUnits" + i;
                this.label_OpenLevelAdjustIncUnits[i].Size = new System.Drawing.Size(15, 15);
                this.label_OpenLevelAdjustIncUnits[i].TabIndex = 1;
                this.label_OpenLevelAdjustIncUnits[i].Text = "%";
                this.label_OpenLevelAdjustIncUnits[i].Font = new System.Drawing.Font("Arial", 11, System.Drawing.FontStyle.Regular);

                 
                this.button_OpenLevelAdjustOpen[i].Enabled = false;
                this.button_OpenLevelAdjustOpen[i].BackColor = System.Drawing.SystemColors.Control;
                this.button_OpenLevelAdjustOpen[i].Font = new System.Drawing.Font(TextLabelLangFontName[languagecode], 9, System.Drawing.FontStyle.Regular);
                this.button_OpenLevelAdjustOpen[i].Location = new System.Drawing.Point(123, 129);
                this.button_OpenLevelAdjustOpen[i].Name = "button_OpenLevelAdjustOpen" + i;
                this.button_OpenLevelAdjustOpen[i].Size = new System.Drawing.Size(53, 23);
                this.button_OpenLevelAdjustOpen[i].TabIndex = 4;
                this.button_OpenLevelAdjustOpen[i].Text = TextLabelLang[(int)TextLabel.Open, languagecode];
                this.button_OpenLevelAdjustOpen[i].UseVisualStyleBackColor = true;
                this.button_OpenLevelAdjustOpen[i].Click += new System.EventHandler(OpenLevelAdjustOpen_Click);

                // Close
                this.button_OpenLevelAdjustClose[i].Enabled = false;
                this.button_OpenLevelAdjustClose[i].BackColor = System.Drawing.SystemColors.Control;
                this.button_OpenLevelAdjustClose[i].Font = new System.Drawing.Font(TextLabelLangFontName[languagecode], 9, System.Drawing.FontStyle.Regular);
                this.button_OpenLevelAdjustClose[i].Location = new System.Drawing.Point(123, 153);
                this.button_OpenLevelAdjustClose[i].Name = "button_OpenLevelAdjustClose" + i;
                this.button_OpenLevelAdjustClose[i].Size = new System.Drawing.Size(53, 23);
                this.button_OpenLevelAdjustClose[i].TabIndex = 5;
                this.button_OpenLevelAdjustClose[i].Text = TextLabelLang[(int)TextLabel.Close, languagecode];
                this.button_OpenLevelAdjustClose[i].UseVisualStyleBackColor = true;
                this.button_OpenLevelAdjustClose[i].Click += new System.EventHandler(OpenLevelAdjustClose_Click);

                this.button_OpenLevelAdjustTimeSend[i].Enabled = false;
                this.button_OpenLevelAdjustTimeSend[i].BackColor = System.Drawing.SystemColors.Control;
                this.button_OpenLevelAdjustTimeSend[i].Font = new System.Drawing.Font(TextLabelLangFontName[languagecode], 9, System.Drawing.FontStyle.Regular);
                this.button_OpenLevelAdjustTimeSend[i].Location = new System.Drawing.Point(50, 70);
                this.button_OpenLevelAdjustTimeSend[i].Name = "button_OpenLevelAdjustTimeSend" + i;
                this.button_OpenLevelAdjustTimeSend[i].Size = new System.Drawing.Size(128, 25);
                this.button_OpenLevelAdjustTimeSend[i].TabIndex = 5;
                this.button_OpenLevelAdjustTimeSend[i].Text = TextLabelLang[(int)TextLabel.SendCorrectTime, languagecode];
                this.button_OpenLevelAdjustTimeSend[i].UseVisualStyleBackColor = true;
                this.button_OpenLevelAdjustTimeSend[i].Click += new System.EventHandler(OpenLevelAdjustTimeSend_Click);
            }

            this.button_MoveTimeCheckStart.BackColor = System.Drawing.SystemColors.Control;
            this.button_MoveTimeCheckStart.Font = new System.Drawing.Font(TextLabelLangFontName[languagecode], 10, System.Drawing.FontStyle.Regular);

            this.button_MoveTimeCheckStart.Location = new System.Drawing.Point(550, 220);

            this.button_MoveTimeCheckStart.Name = "button_MoveTimeCheckStart";
            this.button_MoveTimeCheckStart.Size = new System.Drawing.Size(180, 50);
            this.button_MoveTimeCheckStart.TabIndex = 16;
            this.button_MoveTimeCheckStart.Text = TextLabelLang[(int)TextLabel.MoveTimeCheckStart, languagecode];
            this.button_MoveTimeCheckStart.UseVisualStyleBackColor = true;
            this.button_MoveTimeCheckStart.Click += new System.EventHandler(MoveTimeCheckStart_Click);

            for (int i = 0; i < Station_Num; i++)
            {
                this.groupBox_TimeMonitor[i].Location = new System.Drawing.Point(5 + i % 2 * 335, 5+(i/2)*58);
                this.groupBox_TimeMonitor[i].Name = "groupBoxTimeMonitor" + Convert.ToString(i);
                this.groupBox_TimeMonitor[i].Size = new System.Drawing.Size(325, 53);
                this.groupBox_TimeMonitor[i].TabIndex = 5;
                this.groupBox_TimeMonitor[i].TabStop = false;
                this.groupBox_TimeMonitor[i].Text = "stn." +  i.ToString("X");
                this.groupBox_TimeMonitor[i].Enabled = false;

                this.label_TimeMonitor_MoveTime1[i, 0].AutoSize = true;
                this.label_TimeMonitor_MoveTime1[i, 0].Location = new System.Drawing.Point(17, 15);
                this.label_TimeMonitor_MoveTime1[i, 0].Name = "label_TimeMonitor_MoveTime1" + Convert.ToString(i) + Convert.ToString(0);
                this.label_TimeMonitor_MoveTime1[i, 0].Size = new System.Drawing.Size(35, 12);
                this.label_TimeMonitor_MoveTime1[i, 0].TabIndex = 2;
                this.label_TimeMonitor_MoveTime1[i, 0].Text = TextLabelLang[(int)TextLabel.Move1, languagecode];
                this.groupBox_TimeMonitor[i].Controls.Add(this.label_TimeMonitor_MoveTime1[i, 0]);

                this.label_TimeMonitor_MoveTime1Units[i].AutoSize = true;
                this.label_TimeMonitor_MoveTime1Units[i].Location = new System.Drawing.Point(72, 50);
                this.label_TimeMonitor_MoveTime1Units[i].Name = "label_TimeMonitor_MoveTime1Units" + Convert.ToString(i);
                this.label_TimeMonitor_MoveTime1Units[i].Size = new System.Drawing.Size(12, 12);
                this.label_TimeMonitor_MoveTime1Units[i].TabIndex = 2;
                this.label_TimeMonitor_MoveTime1Units[i].Text = "s";
                this.label_TimeMonitor_MoveTime1Units[i].Font = new System.Drawing.Font("Arial", 9, System.Drawing.FontStyle.Regular);
                this.groupBox_TimeMonitor[i].Controls.Add(this.label_TimeMonitor_MoveTime1Units[i]);

                this.label_TimeMonitor_MoveTime1[i, 1].AutoSize = false;
                this.label_TimeMonitor_MoveTime1[i, 1].BackColor = System.Drawing.Color.White;
                this.label_TimeMonitor_MoveTime1[i, 1].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.label_TimeMonitor_MoveTime1[i, 1].Location = new System.Drawing.Point(17, 30);
                this.label_TimeMonitor_MoveTime1[i, 1].Name = "label_TimeMonitor_MoveTime1" + Convert.ToString(i) + Convert.ToString(1);
                this.label_TimeMonitor_MoveTime1[i, 1].Size = new System.Drawing.Size(55, 16);
                this.label_TimeMonitor_MoveTime1[i, 1].TabIndex = 2;
                this.label_TimeMonitor_MoveTime1[i, 1].TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                this.label_TimeMonitor_MoveTime1[i, 1].Font = new System.Drawing.Font(NumericDataFont, 9, System.Drawing.FontStyle.Regular);
                this.groupBox_TimeMonitor[i].Controls.Add(this.label_TimeMonitor_MoveTime1[i, 1]);

                this.label_TimeMonitor_MoveTime2[i, 0].AutoSize = true;
                this.label_TimeMonitor_MoveTime2[i, 0].Location = new System.Drawing.Point(97, 15);
                this.label_TimeMonitor_MoveTime2[i, 0].Name = "label_TimeMonitor_MoveTime2" + Convert.ToString(i) + Convert.ToString(0);
                this.label_TimeMonitor_MoveTime2[i, 0].Size = new System.Drawing.Size(35, 12);
                this.label_TimeMonitor_MoveTime2[i, 0].TabIndex = 2;
                this.label_TimeMonitor_MoveTime2[i, 0].Text = TextLabelLang[(int)TextLabel.Move2, languagecode];
                this.groupBox_TimeMonitor[i].Controls.Add(this.label_TimeMonitor_MoveTime2[i, 0]);

                this.label_TimeMonitor_MoveTime2Units[i].AutoSize = true;
                this.label_TimeMonitor_MoveTime2Units[i].Location = new System.Drawing.Point(152, 50);
                this.label_TimeMonitor_MoveTime2Units[i].Name = "label_TimeMonitor_MoveTime2Units" + Convert.ToString(i);
                this.label_TimeMonitor_MoveTime2Units[i].Size = new System.Drawing.Size(12, 12);
                this.label_TimeMonitor_MoveTime2Units[i].TabIndex = 2;
                this.label_TimeMonitor_MoveTime2Units[i].Text = "s";
                this.label_TimeMonitor_MoveTime2Units[i].Font = new System.Drawing.Font("Arial", 9, System.Drawing.FontStyle.Regular);
                this.groupBox_TimeMonitor[i].Controls.Add(this.label_TimeMonitor_MoveTime2Units[i]);

                this.label_TimeMonitor_MoveTime2[i, 1].AutoSize = false;
                this.label_TimeMonitor_MoveTime2[i, 1].BackColor = System.Drawing.Color.White;
                this.label_TimeMonitor_MoveTime2[i, 1].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.label_TimeMonitor_MoveTime2[i, 1].Location = new System.Drawing.Point(97, 30);
                this.label_TimeMonitor_MoveTime2[i, 1].Name = "label_TimeMonitor_MoveTime2" + Convert.ToString(i) + Convert.ToString(1);
                this.label_TimeMonitor_MoveTime2[i, 1].Size = new System.Drawing.Size(55, 16);
                this.label_TimeMonitor_MoveTime2[i, 1].TabIndex = 2;
                this.label_TimeMonitor_MoveTime2[i, 1].TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                this.label_TimeMonitor_MoveTime2[i, 1].Font = new System.Drawing.Font(NumericDataFont, 9, System.Drawing.FontStyle.Regular);
                this.groupBox_TimeMonitor[i].Controls.Add(this.label_TimeMonitor_MoveTime2[i, 1]);

                // A
                this.label_TimeMonitor_SensorA[i, 0].AutoSize = true;
                this.label_TimeMonitor_SensorA[i, 0].Location = new System.Drawing.Point(190, 15);
                this.label_TimeMonitor_SensorA[i, 0].Name = "label_TimeMonitor_SensorA" + Convert.ToString(i) + Convert.ToString(0);
                this.label_TimeMonitor_SensorA[i, 0].Size = new System.Drawing.Size(35, 12);
                this.label_TimeMonitor_SensorA[i, 0].TabIndex = 2;
                this.label_TimeMonitor_SensorA[i, 0].Text = "A";
                this.groupBox_TimeMonitor[i].Controls.Add(this.label_TimeMonitor_SensorA[i, 0]);

                this.label_TimeMonitor_SensorA[i, 1].AutoSize = false;
                this.label_TimeMonitor_SensorA[i, 1].BackColor = System.Drawing.Color.White;
                this.label_TimeMonitor_SensorA[i, 1].BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                this.label_TimeMonitor_SensorA[i, 1].Location = new System.Drawing.Point(190, 30);
                this.label_TimeMonitor_SensorA[i, 1].Name = "label_TimeMonitor_SensorA" + Convert.ToString(i) + Convert.ToString(1);
                this.label_TimeMonitor_SensorA[i, 1].Size = new System.Drawing.Size(15, 15);
                this.label_TimeMonitor_SensorA[i, 1].TabIndex = 2;
                this.groupBox_TimeMonitor[i].Controls.Add(this.label_TimeMonitor_SensorA[i, 1]);

                this.label_TimeMonitor_SensorB[i, 0].AutoSize = true;
                this.label_TimeMonitor_SensorB[i, 0].Location = new System.Drawing.Point(210, 15);
                this.label_TimeMonitor_SensorB[i, 0].Name = "label_TimeMonitor_MoveTime1" + Convert.ToString(i) + Convert.ToString(0);
                this.label_TimeMonitor_SensorB[i, 0].Size = new System.Drawing.Size(35, 12);
                this.label_TimeMonitor_SensorB[i, 0].TabIndex = 2;
                this.label_TimeMonitor_SensorB[i, 0].Text = "B";
                this.groupBox_TimeMonitor[i].Controls.Add(this.label_TimeMonitor_SensorB[i, 0]);

                this.label_TimeMonitor_SensorB[i, 1].AutoSize = false;
                this.label_TimeMonitor_SensorB[i, 1].BackColor = System.Drawing.Color.White;
                this.label_TimeMonitor_SensorB[i, 1].BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                this.label_TimeMonitor_SensorB[i, 1].Location = new System.Drawing.Point(210, 30);
                this.label_TimeMonitor_SensorB[i, 1].Name = "label_TimeMonitor_SensorB" + Convert.ToString(i) + Convert.ToString(1);
                this.label_TimeMonitor_SensorB[i, 1].Size = new System.Drawing.Size(15,  15);
                this.label_TimeMonitor_SensorB[i, 1].TabIndex = 2;
                this.groupBox_TimeMonitor[i].Controls.Add(this.label_TimeMonitor_SensorB[i, 1]);

                this.label_TimeMonitor_Error1[i, 0].AutoSize = true;
                this.label_TimeMonitor_Error1[i, 0].Location = new System.Drawing.Point(240, 15);
                this.label_TimeMonitor_Error1[i, 0].Name = "label_TimeMonitor_Error1" + Convert.ToString(i) + Convert.ToString(0);
                this.label_TimeMonitor_Error1[i, 0].Size = new System.Drawing.Size(35, 12);
                this.label_TimeMonitor_Error1[i, 0].TabIndex = 2;
                this.label_TimeMonitor_Error1[i, 0].Text = "E1/C1";
                this.groupBox_TimeMonitor[i].Controls.Add(this.label_TimeMonitor_Error1[i, 0]);

                this.label_TimeMonitor_Error1[i, 1].AutoSize = false;
                this.label_TimeMonitor_Error1[i, 1].BackColor = System.Drawing.Color.White;
                this.label_TimeMonitor_Error1[i, 1].BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                this.label_TimeMonitor_Error1[i, 1].Location = new System.Drawing.Point(240, 30);
                this.label_TimeMonitor_Error1[i, 1].Name = "label_TimeMonitor_Error1" + Convert.ToString(i) + Convert.ToString(1);
                this.label_TimeMonitor_Error1[i, 1].Size = new System.Drawing.Size(38, 15);
                this.label_TimeMonitor_Error1[i, 1].TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                this.label_TimeMonitor_Error1[i, 1].Font = new System.Drawing.Font(NumericDataFont, 9, System.Drawing.FontStyle.Regular);
                this.label_TimeMonitor_Error1[i, 1].TabIndex = 2;
                this.groupBox_TimeMonitor[i].Controls.Add(this.label_TimeMonitor_Error1[i, 1]);

                this.label_TimeMonitor_Error2[i, 0].AutoSize = true;
                this.label_TimeMonitor_Error2[i, 0].Location = new System.Drawing.Point(280, 15);
                this.label_TimeMonitor_Error2[i, 0].Name = "label_TimeMonitor_Error2" + Convert.ToString(i) + Convert.ToString(0);
                this.label_TimeMonitor_Error2[i, 0].Size = new System.Drawing.Size(35, 12);
                this.label_TimeMonitor_Error2[i, 0].TabIndex = 2;
                this.label_TimeMonitor_Error2[i, 0].Text = "E2/C2";
                this.groupBox_TimeMonitor[i].Controls.Add(this.label_TimeMonitor_Error2[i, 0]);

                this.label_TimeMonitor_Error2[i, 1].AutoSize = false;
                this.label_TimeMonitor_Error2[i, 1].BackColor = System.Drawing.Color.White;
                this.label_TimeMonitor_Error2[i, 1].BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                this.label_TimeMonitor_Error2[i, 1].Location = new System.Drawing.Point(280, 30);
                this.label_TimeMonitor_Error2[i, 1].Name = "label_TimeMonitor_Error2" + Convert.ToString(i) + Convert.ToString(1);
                this.label_TimeMonitor_Error2[i, 1].Size = new System.Drawing.Size(38, 15);
                this.label_TimeMonitor_Error2[i, 1].TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                this.label_TimeMonitor_Error2[i, 1].Font = new System.Drawing.Font(NumericDataFont, 9, System.Drawing.FontStyle.Regular);
                this.label_TimeMonitor_Error2[i, 1].TabIndex = 2;
                this.groupBox_TimeMonitor[i].Controls.Add(this.label_TimeMonitor_Error2[i, 1]);
            }

            this.button_TimeMonitorStart.BackColor = System.Drawing.SystemColors.Control;
            this.button_TimeMonitorStart.Location = new System.Drawing.Point(540, 420);
            this.button_TimeMonitorStart.Name = "button_TimeMonitorStart";
            this.button_TimeMonitorStart.Size = new System.Drawing.Size(200, 40);
            this.button_TimeMonitorStart.TabIndex = 7;
            this.button_TimeMonitorStart.Text = TextLabelLang[(int)TextLabel.Start, languagecode];
            this.button_TimeMonitorStart.UseVisualStyleBackColor = true;
            this.button_TimeMonitorStart.Font = new System.Drawing.Font(TextLabelLangFontName[languagecode], 10, System.Drawing.FontStyle.Regular);
            this.button_TimeMonitorStart.Click += new System.EventHandler(TimeMonitorStart_Click);

            this.button_AutoCorrectStart.BackColor = System.Drawing.SystemColors.Control;
            this.button_AutoCorrectStart.Location = new System.Drawing.Point(680,420);
            this.button_AutoCorrectStart.Name = "button_AutoCorrectStart";
            this.button_AutoCorrectStart.Size = new System.Drawing.Size(60, 40);
            this.button_AutoCorrectStart.TabIndex = 7;
            this.button_AutoCorrectStart.Text = TextLabelLang[(int)TextLabel.Start, languagecode];
            this.button_AutoCorrectStart.UseVisualStyleBackColor = true;
            this.button_AutoCorrectStart.Font = new System.Drawing.Font(TextLabelLangFontName[languagecode], 10, System.Drawing.FontStyle.Regular);
            this.button_AutoCorrectStart.Click += new System.EventHandler(AutoCorrectStart_Click);

            for (int i = 0; i < 2; i++ )
            {
                this.groupBox_AutoCorrectState[i] = new System.Windows.Forms.GroupBox();
                this.groupBox_AutoCorrectState[i].Location = new System.Drawing.Point(385 + 183*i, 20);
                this.groupBox_AutoCorrectState[i].Name = "groupBox_AutoSettingState" + Convert.ToString(i);
                this.groupBox_AutoCorrectState[i].Size = new System.Drawing.Size(175, 175);
                this.groupBox_AutoCorrectState[i].TabIndex = 19;
                this.groupBox_AutoCorrectState[i].TabStop = false;
                this.groupBox_AutoCorrectState[i].Text = TextLabelLang[(int)TextLabel.Move, languagecode] + Convert.ToString(i+1);

                this.label_AC_MoveTime[0,i].AutoSize = false;
                this.label_AC_MoveTime[0,i].Location = new System.Drawing.Point(4, 50);
                this.label_AC_MoveTime[0,i].Name = "label_MoveTime" + Convert.ToString(0);
                this.label_AC_MoveTime[0,i].Size = new System.Drawing.Size(68, 14);
                this.label_AC_MoveTime[0,i].TabIndex = 9;
                this.label_AC_MoveTime[0,i].Text = TextLabelLang[(int)TextLabel.SensorA, languagecode];
                this.label_AC_MoveTime[0,i].TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                this.groupBox_AutoCorrectState[i].Controls.Add(this.label_AC_MoveTime[0,i]);

                
                this.label_AC_MoveTime[1,i].BackColor = System.Drawing.Color.White;
                this.label_AC_MoveTime[1,i].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.label_AC_MoveTime[1,i].Font = new System.Drawing.Font(NumericDataFont, 10, System.Drawing.FontStyle.Regular);
                this.label_AC_MoveTime[1,i].Location = new System.Drawing.Point(73, 27);
                this.label_AC_MoveTime[1,i].Name = "label_MoveTime" + Convert.ToString(1);
                this.label_AC_MoveTime[1,i].Size = new System.Drawing.Size(60, 20);
                this.label_AC_MoveTime[1,i].TabIndex = 16;
                this.label_AC_MoveTime[1,i].Text = "";
                this.label_AC_MoveTime[1,i].TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                this.groupBox_AutoCorrectState[i].Controls.Add(this.label_AC_MoveTime[1,i]);

                this.label_AC_MoveTimeUnits[i].AutoSize = false;
                this.label_AC_MoveTimeUnits[i].Location = new System.Drawing.Point(135, 50);
                
                this.label_AC_MoveTimeUnits[i].Name = "label_MoveTimeUnits" + Convert.ToString(0);
                this.label_AC_MoveTimeUnits[i].Size = new System.Drawing.Size(14, 14);
                this.label_AC_MoveTimeUnits[i].TabIndex = 9;
                this.label_AC_MoveTimeUnits[i].Text = "s";
                this.label_AC_MoveTimeUnits[i].Font = new System.Drawing.Font("Arial", 9, System.Drawing.FontStyle.Regular);
                this.label_AC_MoveTimeUnits[i].TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                this.groupBox_AutoCorrectState[i].Controls.Add(this.label_AC_MoveTimeUnits[i]);
                
                this.label_AC_CorrectCmp[0,i].AutoSize = true;
                this.label_AC_CorrectCmp[0,i].Location = new System.Drawing.Point(4, 77);
                this.label_AC_CorrectCmp[0,i].Name = "label_OpenLevel" + Convert.ToString(0);
                this.label_AC_CorrectCmp[0,i].Size = new System.Drawing.Size(68, 15);
                this.label_AC_CorrectCmp[0,i].TabIndex = 9;
                this.label_AC_CorrectCmp[0,i].Text = TextLabelLang[(int)TextLabel.CorrectCmp, languagecode];
                this.label_AC_CorrectCmp[0,i].TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.groupBox_AutoCorrectState[i].Controls.Add(this.label_AC_CorrectCmp[0,i]);

                this.label_AC_CorrectCmp[1,i].BackColor = System.Drawing.Color.White;
                this.label_AC_CorrectCmp[1,i].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.label_AC_CorrectCmp[1,i].Font = new System.Drawing.Font(NumericDataFont, 10, System.Drawing.FontStyle.Regular);
                this.label_AC_CorrectCmp[1,i].Location = new System.Drawing.Point(93, 72);
                this.label_AC_CorrectCmp[1,i].Name = "label_OpenLevel" + Convert.ToString(1);
                this.label_AC_CorrectCmp[1,i].Size = new System.Drawing.Size(60, 20);
                this.label_AC_CorrectCmp[1,i].TabIndex = 16;
                this.label_AC_CorrectCmp[1,i].Text = "";
                this.label_AC_CorrectCmp[1,i].TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                this.groupBox_AutoCorrectState[i].Controls.Add(this.label_AC_CorrectCmp[1,i]);

                this.label_AC_CorrectExe[0,i].AutoSize = true;
                this.label_AC_CorrectExe[0,i].Location = new System.Drawing.Point(4, 102);
                this.label_AC_CorrectExe[0,i].Name = "label_OpenLevel" + Convert.ToString(0);
                this.label_AC_CorrectExe[0,i].Size = new System.Drawing.Size(68, 15);
                this.label_AC_CorrectExe[0,i].TabIndex = 9;
                this.label_AC_CorrectExe[0,i].Text = TextLabelLang[(int)TextLabel.CorrectExe, languagecode];
                this.label_AC_CorrectExe[0,i].TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.groupBox_AutoCorrectState[i].Controls.Add(this.label_AC_CorrectExe[0,i]);
                
                this.label_AC_CorrectExe[1,i].BackColor = System.Drawing.Color.White;
                this.label_AC_CorrectExe[1,i].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.label_AC_CorrectExe[1,i].Font = new System.Drawing.Font(NumericDataFont, 10, System.Drawing.FontStyle.Regular);
                this.label_AC_CorrectExe[1,i].Location = new System.Drawing.Point(93, 97);
                this.label_AC_CorrectExe[1,i].Name = "label_OpenLevel" + Convert.ToString(1);
                this.label_AC_CorrectExe[1,i].Size = new System.Drawing.Size(60, 20);
                this.label_AC_CorrectExe[1,i].TabIndex = 16;
                this.label_AC_CorrectExe[1,i].Text = "";
                this.label_AC_CorrectExe[1,i].TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                this.groupBox_AutoCorrectState[i].Controls.Add(this.label_AC_CorrectExe[1,i]);


                this.label_AC_ErrorState[0,i].AutoSize = true;
                this.label_AC_ErrorState[0,i].Location = new System.Drawing.Point(20, 145);
                this.label_AC_ErrorState[0,i].Name = "label_ErrorMessage" + Convert.ToString(0);
                this.label_AC_ErrorState[0,i].Size = new System.Drawing.Size(53, 12);
                this.label_AC_ErrorState[0,i].TabIndex = 9;
                this.label_AC_ErrorState[0,i].Text = TextLabelLang[(int)TextLabel.Error, languagecode];
                this.groupBox_AutoCorrectState[i].Controls.Add(this.label_AC_ErrorState[0,i]);

                this.label_AC_ErrorState[1,i].BackColor = System.Drawing.Color.White;
                this.label_AC_ErrorState[1,i].BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                this.label_AC_ErrorState[1,i].Location = new System.Drawing.Point(90, 142);
                this.label_AC_ErrorState[1,i].Name = "label_ErrorMessage" + Convert.ToString(1);
                this.label_AC_ErrorState[1,i].Size = new System.Drawing.Size(20, 20);
                this.label_AC_ErrorState[1,i].TabIndex = 16;
                this.label_AC_ErrorState[1,i].Text = "";
                this.label_AC_ErrorState[1,i].TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.groupBox_AutoCorrectState[i].Controls.Add(this.label_AC_ErrorState[1,i]);
            }
            
            this.tabPage[0].Controls.Add(this.button_SetParameter);
            this.tabPage[0].Controls.Add(this.button_GetParameter);
            this.tabPage[0].Controls.Add(this.button_ClearCorrectNum);
            this.tabPage[0].Controls.Add(this.groupBox_AutoCorrectParameter);
            this.tabPage[0].Controls.Add(this.groupBox_AutoSettingSensor);
            this.tabPage[0].Controls.Add(this.groupBox_AutoCorrectState[0]);
            this.tabPage[0].Controls.Add(this.groupBox_AutoCorrectState[1]);
            this.tabPage[0].Controls.Add(this.button_MoveTimeCheckStart);
            this.tabPage[0].Controls.Add(this.checkBox_CorrectNumSendParmition);

            this.tabPage[1].Controls.Add(this.button_AutoSetStart);
            this.tabPage[1].Controls.Add(this.label_AdjustingState[1]);
            this.tabPage[1].Controls.Add(this.label_AdjustingState[0]);

            this.tabPage[1].Controls.Add(this.groupBox_AutoSettingState[0]);
            this.tabPage[1].Controls.Add(this.groupBox_AutoSettingState[1]);

            this.tabPage[2].Controls.Add(this.groupBox_ModeSelect);
            this.tabPage[2].Controls.Add(this.groupBox_MotorSelect);
            this.tabPage[2].Controls.Add(this.groupBox_OpenLevelAdjust[0]);
            this.tabPage[2].Controls.Add(this.groupBox_OpenLevelAdjust[1]);
            for(int i=0;i<2;i++){
            this.tabPage[2].Controls.Add(this.label_OpenLevelAdjust[i]);
            this.tabPage[2].Controls.Add(this.label_OpenLevelAdjustUnits[i]);
            this.tabPage[2].Controls.Add(this.numericUpDown_OpenLevelAdjust[i]);}
            this.tabPage[2].Controls.Add(this.button_OpenLevelAdjustStart);
            this.tabPage[2].Controls.Add(this.button_OpenLevelAdjustEnd);

            for (int i = 0; i < Station_Num;i++){
            this.tabPage[3].Controls.Add(this.groupBox_TimeMonitor[i]);
            this.tabPage[3].Controls.Add(this.groupBox_TimeMonitor[i]); }
            this.tabPage[3].Controls.Add(this.button_TimeMonitorStart);

            this.tabPage[4].Controls.Add(this.button_AutoCorrectStart);

            // タイマー設定
            this.timer_TimeOut.Tick += new System.EventHandler(timer_TimeOut_Tick);

            this.timer_SendCommand.Tick += new System.EventHandler(timer_SendCommand_Tick);
            this.timer_SendCommand.Interval = 5;

            this.timer_Draw.Tick += new System.EventHandler(timer_Draw_Tick);
            this.timer_Draw.Interval = 250;

            this.timer_UpdateComPort.Tick += new System.EventHandler(timer_UpdateComPort_Tick);
            this.timer_UpdateComPort.Interval = 1000;

            // フォームにコントロールを追加
            this.Size = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.label_ComPort);
            this.Controls.Add(this.comboBox_ComPortName);
            this.Controls.Add(this.button_ConnectComPort);
            this.Controls.Add(this.label_StationNumber);
            this.Controls.Add(this.comboBox_SelectStationNumber);
            this.Controls.Add(this.button_StationConnectCheck);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);

            button_StationConnectCheck.Enabled = true;
            StationConnectCheckToolStripMenuItem.Enabled = true;
            comboBox_SelectStationNumber.Enabled = true;
            timer_UpdateComPort.Start();

            // フォームの設定
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "Form1";
            toolStripStatusLabel1.Text = "";
            this.Text = "IBFL-TC SupportSoft";
            this.MaximizeBox = !this.MaximizeBox;

            menuStrip.ResumeLayout();
            statusStrip.ResumeLayout();
            tabControl.ResumeLayout();
            for(int i = 0; i < tabPage.Length; i++){tabPage[i].ResumeLayout();}
            this.groupBox_AutoSettingParameter.ResumeLayout();
            this.groupBox_AutoCorrectParameter.ResumeLayout();
            for (int i = 0; i < Station_Num; i++)
            {
                this.groupBox_TimeMonitor[i].ResumeLayout();
                for (int j = 0; j < 2; j++)
                {
                    this.label_TimeMonitor_MoveTime1[i, j].ResumeLayout();
                    this.label_TimeMonitor_MoveTime2[i, j].ResumeLayout();
                    this.label_TimeMonitor_SensorA[i, j].ResumeLayout();
                    this.label_TimeMonitor_SensorB[i, j].ResumeLayout();
                    this.label_TimeMonitor_Error1[i, j].ResumeLayout();
                    this.label_TimeMonitor_Error2[i, j].ResumeLayout();
                }
            }
            this.ResumeLayout();
            this.PerformLayout();
        }
    }
}
