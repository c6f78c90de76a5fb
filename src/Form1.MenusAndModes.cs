/*
 * Handles the main form's menu commands, the adjust-mode radio buttons, the motor checkboxes,
 * startup and the end of an auto-setting run. Opening parameters clears parameterData and may fill
 * it from a Shift_JIS CSV file. It then shows Form2 modally with this form, and if Form2's
 * send_button_click flag is set afterward, ExecutionGetParameterBundle runs. The mode radio
 * buttons and motor checkboxes together decide which adjust controls are enabled. Each motor
 * checkbox drives the increment, open and close controls of the other index. Form1_Load applies
 * saved settings and may connect at once, and ExitAutoSettingEnd restores the controls and clears
 * isRunningAutoSeting.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace iB_Flow_SupportSoft
{
    public partial class Form1 : Form
    {
        // - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - 
        // メニューストリップ Click イベント
        // - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - 
        private void ParameterFileOpenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Yes reads a file and No opens the transfer dialog, both with the cleared table.
            // Cancel returns before the clearing loop, so the loaded parameters stay.
            DialogResult result = MessageBox.Show(TextLabelLang[(int)TextLabel.ParameterFileOpenDialog1_Message, language_setting], TextLabelLang[(int)TextLabel.ParameterFileOpenDialog1_Title, language_setting], MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (result == DialogResult.Cancel)
            {
                return;
            }

            // Every cell of the 16 station rows is nulled, all 32 columns. Cells
            // a short file row doesn't reach stay null.
            for (int i = 0; i < Station_Num; i++)
            {
                // The 32 columns match a valid file row of 33 fields minus its leading label
                // field, which the loader below skips.
                for (int j = 0; j < 32; j++)
                {
                    parameterData[i, j] = null;                                                    // { 送信パラメータの初期化 }
                }
            }

            if (result == DialogResult.Yes)
            {
                // { パラメータを開く }
                OpenFileDialog fileD = new OpenFileDialog();
                // An empty FileName opens the dialog with no name filled in, starting in the
                // folder the program was launched from.
                fileD.FileName = "";
                fileD.InitialDirectory = Application.StartupPath;
                fileD.Filter = TextLabelLang[(int)TextLabel.OpenFileDialog_Filter, language_setting];
                fileD.FilterIndex = 1;
                fileD.Title = TextLabelLang[(int)TextLabel.OpenFileDialog_Tilte, language_setting];
                // RestoreDirectory puts the process's current directory back after the dialog
                // closes, so picking a file elsewhere does not change later relative paths.
                fileD.RestoreDirectory = true;
                fileD.CheckPathExists = true;

                // Cancelling here still leaves the table cleared, but no Form2 is shown and
                // nothing is collected.
                if(fileD.ShowDialog() == DialogResult.OK){

                    // { パラメータを読み込む }
                    using (Microsoft.VisualBasic.FileIO.TextFieldParser parser = new Microsoft.VisualBasic.FileIO.TextFieldParser(fileD.FileName, System.Text.Encoding.GetEncoding("Shift_JIS")))
                    {
                        parser.TextFieldType = Microsoft.VisualBasic.FileIO.FieldType.Delimited; // フィールドが区切り文字で分けられている
                        parser.SetDelimiters(new string[] { "," });                              // 区切り文字は"," 

                        // 先頭行をタイトル行として処理
                        string[] fields = parser.ReadFields();

                        // 不正なファイルを開いたときの処理
                        if (fields != null && fields.Length == 33)
                        {
                            // 行が空になるまで繰り返す
                            int i = 0;
                            // This loop runs only when the header row read above has exactly 33
                            // fields; otherwise the file error message is shown and Form2 is not
                            // opened. Each later row goes to station index i in file order.
                            while (!parser.EndOfData)
                            {
                                fields = parser.ReadFields();

                                // 行のフォーマットが不正であった場合分岐
                                if (fields.Length <= 33)
                                {
                                    // { 行先頭の文字列を無視して記録する }
                                    for (int j = 0; j < fields.Length - 1; j++)
                                    {
                                        // Example: the row "S1,10,20" has 3 fields, so j runs
                                        // 0..1, storing "10" in column 0 and "20" in column 1,
                                        // while columns 2..31 stay null. A row with more than 33
                                        // fields is skipped whole.
                                        parameterData[i, j] = fields[j + 1];
                                    }
                                }
                                // i advances even for a skipped row, so that station's row stays
                                // all null and the rows after it keep their positions.
                                i++;
                            }

                            // Form2 gets this form as its argument, and ShowDialog blocks until it
                            // closes, so send_button_click is read only after the user has
                            // finished with it.
                            Form2 form2 = new Form2(this);
                            form2.ShowDialog(this);                       // { パラメータ受信画面オープン }

                            if (form2.send_button_click)
                            {
                                ExecutionGetParameterBundle();   // { 読み込んだパラメータの回収処理を実行する }
                            }
                            // A form shown with ShowDialog is not disposed when it closes, so it
                            // is disposed here after its flag has been read.
                            form2.Dispose();
                        }
                        else
                        {
                            // { 指定したファイルはパラメータファイルではない }
                            MessageBox.Show(TextLabelLang[(int)TextLabel.FileError_Message, language_setting]);
                        }
                        parser.Close();
                    }
                }
            }
            else if (result == DialogResult.No)
            {
                // Same transfer sequence as the file branch, but Form2 sees a table with every
                // cell null.
                Form2 form2 = new Form2(this);
                form2.ShowDialog(this);                       // { パラメータ受信画面オープン }

                if (form2.send_button_click)
                {
                    ExecutionGetParameterBundle();   // { 読み込んだパラメータの回収処理を実行する }
                }
                form2.Dispose();
            }
        }

        /// <summary>
        /// The form is closed and then disposed explicitly in the same handler.
        /// </summary>
        private void ExitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // { 閉じる }
            this.Close();
            this.Dispose();
        }

        private void WindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // { 画面表示設定変更 }
            try
            {
                // The menu item's text holds the display state: if it shows the current language's
                // FullScreen label, the form is in window mode now and switches to full screen.
                if (this.WindowToolStripMenuItem.Text == TextLabelLang[(int)TextLabel.FullScreen, language_setting])
                {
                    // Going through Normal before Maximized makes the form maximize again with no
                    // border, so the borderless window fills the screen rather than keeping the
                    // bounds of an earlier maximized state.
                    this.WindowState = FormWindowState.Normal;
                    this.FormBorderStyle = FormBorderStyle.None;
                    this.WindowState = FormWindowState.Maximized;
                    // is_window_mode and the menu text are switched together so that both always
                    // describe the same state.
                    this.is_window_mode = false;
                    this.WindowToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.Window, language_setting];
                }
                else
                {
                    // Returning to window mode restores Normal state and a fixed single border, so
                    // the user cannot resize the form.
                    this.WindowState = FormWindowState.Normal;
                    this.FormBorderStyle = FormBorderStyle.FixedSingle;
                    this.is_window_mode = true;
                    this.WindowToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.FullScreen, language_setting];
                }
            }
            catch (Exception)
            {
            }
        }

        // - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - 
        // 調整モードチェンジ Click イベント
        // - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - 
        private void radioButton_ModeSelect_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rdoBtn = (RadioButton)sender;

            // { 調整開始した時の値を初期化 }
            for (int i = 0; i < 2; i++)
            {
                // The handler does not test rdoBtn.Checked, so a button losing its check also runs
                // its own branch. Every call resets both target values to 0.
                numericUpDown_OpenLevelAdjust[i].Value = 0;
            }

            // The branch is chosen by the control's Name string, so a renamed radio button matches
            // no case and changes nothing beyond the reset above.
            switch (rdoBtn.Name)
            {
                // { 相対位置調整時 }
                case "radioButton_ModeSelect0":
                    this.button_MoveTimeCheckStart.Enabled = true;
                    MoveTimeCheckStartToolStripMenuItem.Enabled = true;
                    this.button_OpenLevelAdjustStart.Enabled = true;
                    OpenLevelAdjustStartToolStripMenuItem.Enabled = true;
                    for (int i = 0; i < 2; i++)
                    {
                        // In this mode the target range is 0..100, and all increment, open and
                        // close controls are switched off by the next loop.
                        this.numericUpDown_OpenLevelAdjust[i].Maximum = 100;           // { 値を開度調整方向に制限する }
                        this.numericUpDown_OpenLevelAdjust[i].Minimum = 0;             // { 値を開度調整方向に制限する }
                        // An unchecked motor's numeric is not disabled here; it keeps whatever
                        // state the checkbox handler or an earlier mode left it in.
                        if (this.checkBox_MotorSelect[i].Checked)
                        {
                            this.numericUpDown_OpenLevelAdjust[i].Enabled = true;
                        }
                        this.label_OpenLevelAdjust[i].Enabled = true;
                        this.label_OpenLevelAdjust[i].Text = TextLabelLang[(int)TextLabel.OpenLevelA + i, language_setting] + " " + TextLabelLang[(int)TextLabel.AbsoluteAdjustLevel, language_setting]; 
                        this.groupBox_OpenLevelAdjust[i].Enabled = true;
                    }
                    for (int i = 0; i < 2; i++)
                    {
                        this.numericUpDown_OpenLevelAdjustInc[i].Enabled = false;
                        this.button_OpenLevelAdjustOpen[i].Enabled = false;
                        this.button_OpenLevelAdjustClose[i].Enabled = false;
                        OpenLevelAdjustOpenToolStripMenuItem[i].Enabled = false;
                        OpenLevelAdjustCloseToolStripMenuItem[i].Enabled = false;
                    }
                    break;
                // { 絶対位置調整時 }
                case "radioButton_ModeSelect1":
                    this.button_MoveTimeCheckStart.Enabled = true;
                    MoveTimeCheckStartToolStripMenuItem.Enabled = true;
                    this.button_OpenLevelAdjustStart.Enabled = false;
                    OpenLevelAdjustStartToolStripMenuItem.Enabled = false;
                    for (int i = 0; i < 2; i++)
                    {
                        // Here the range is -100..100, so a target below the current opening can
                        // be entered.
                        this.numericUpDown_OpenLevelAdjust[i].Maximum = 100;           // { 値を下げる動作が可能(電気配管用調整) }
                        this.numericUpDown_OpenLevelAdjust[i].Minimum = -100;          // { 値を下げる動作が可能(電気配管用調整) }
                        if (this.checkBox_MotorSelect[i].Checked == true)
                        {
                            this.numericUpDown_OpenLevelAdjust[i].Enabled = true;
                        }
                        this.label_OpenLevelAdjust[i].Enabled = true;
                        this.label_OpenLevelAdjust[i].Text = TextLabelLang[(int)TextLabel.OpenLevelA + i, language_setting] + " " + TextLabelLang[(int)TextLabel.IncrimentAdjustLevel, language_setting];
                        this.groupBox_OpenLevelAdjust[i].Enabled = true;
                    }
                    // The pairing is crossed: motor 0's checkbox enables the index 1 increment
                    // controls and motor 1's enables index 0, the same as target in the checkbox
                    // handler.
                    if (this.checkBox_MotorSelect[0].Checked == true)
                    {
                        this.numericUpDown_OpenLevelAdjustInc[1].Enabled = true;
                        this.button_OpenLevelAdjustOpen[1].Enabled = true;
                        this.button_OpenLevelAdjustClose[1].Enabled = true;
                        OpenLevelAdjustOpenToolStripMenuItem[1].Enabled = true;
                        OpenLevelAdjustCloseToolStripMenuItem[1].Enabled = true;
                    }
                    if (this.checkBox_MotorSelect[1].Checked == true)
                    {
                        this.numericUpDown_OpenLevelAdjustInc[0].Enabled = true;
                        this.button_OpenLevelAdjustOpen[0].Enabled = true;
                        this.button_OpenLevelAdjustClose[0].Enabled = true;
                        OpenLevelAdjustOpenToolStripMenuItem[0].Enabled = true;
                        OpenLevelAdjustCloseToolStripMenuItem[0].Enabled = true;
                    }
                    // This runs after the checkbox blocks and overrides them. From here on, the
                    // open and close controls need a non-zero increment and a checked paired motor.
                    for (int i = 0; i < 2; i++)
                    {
                        // Example: motor 1 checked and Inc[0] at 5 enables the index 0 open and
                        // close controls; with Inc[0] at 0 they stay disabled even though motor 1
                        // is checked.
                        if (this.numericUpDown_OpenLevelAdjustInc[i].Value == 0 || !this.checkBox_MotorSelect[1 - i].Checked)
                        {
                            this.button_OpenLevelAdjustOpen[i].Enabled = false;
                            this.button_OpenLevelAdjustClose[i].Enabled = false;
                            OpenLevelAdjustOpenToolStripMenuItem[i].Enabled = false;
                            OpenLevelAdjustCloseToolStripMenuItem[i].Enabled = false;
                        }
                        else
                        {
                            this.button_OpenLevelAdjustOpen[i].Enabled = true;
                            this.button_OpenLevelAdjustClose[i].Enabled = true;
                            OpenLevelAdjustOpenToolStripMenuItem[i].Enabled = true;
                            OpenLevelAdjustCloseToolStripMenuItem[i].Enabled = true;
                        }
                    }
                    // ExecutionAdjustEnd is called when this mode or the speed mode is entered,
                    // but not when the relative mode is entered.
                    ExecutionAdjustEnd();
                    break;

                // { 昇降速度検出時 }
                case "radioButton_ModeSelect2":
                    // Speed detection disables the move-time start and the target numerics, labels
                    // and groups. It leaves their ranges and the increment controls as the
                    // previous mode set them.
                    this.button_MoveTimeCheckStart.Enabled = false;
                    MoveTimeCheckStartToolStripMenuItem.Enabled = false;
                    this.button_OpenLevelAdjustStart.Enabled = true;
                    OpenLevelAdjustStartToolStripMenuItem.Enabled = true;
                    for (int i = 0; i < 2; i++)
                    {
                        this.numericUpDown_OpenLevelAdjust[i].Enabled = false;
                        this.label_OpenLevelAdjust[i].Enabled = false;
                        this.groupBox_OpenLevelAdjust[i].Enabled = false;
                    }
                    ExecutionAdjustEnd();
                    break;
            }
        }

        // - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - 
        // モータ選択 Click イベント
        // - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - 

        private void checkBox_MotorSelect_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = (CheckBox)sender;

            // index is the sender's position in checkBox_MotorSelect and selects the numeric this
            // checkbox enables or disables.
            int index = Array.IndexOf(checkBox_MotorSelect, sender);

            MoveSelect target;
            // target is the other motor's index, and its increment, open and close controls follow
            // this checkbox.
            if (index == (int)MoveSelect.Move1)
            {
                target = MoveSelect.Move2;
            }
            else
            {
                target = MoveSelect.Move1;
            }

            // In full close mode the adjust controls keep their state. Only the start-button
            // check below runs.
            if (!this.radioButton_ModeSelect[(int)MoveModeSelect.Origin].Checked)
            {
                // { 調整開度のNumericをチェックされたら有効にする }             
                if (checkBox.Checked)
                {
                    this.numericUpDown_OpenLevelAdjust[index].Enabled = true;

                    // When a motor is checked, the paired increment field is enabled in
                    // incremental mode, or in other modes only while isEndAbsoluteModeOrg is set.
                    // The open and close controls are enabled only if that increment is non-zero;
                    // otherwise they keep their current state.
                    if (this.radioButton_ModeSelect[(int)MoveModeSelect.Incremental].Checked)
                    {
                        // { 基準開度＋numericUpDown_OpenLevelAdjustInc[n] が開度の絶対値 }
                        this.numericUpDown_OpenLevelAdjustInc[(int)target].Enabled = true;
                        if (this.numericUpDown_OpenLevelAdjustInc[(int)target].Value != 0)
                        {
                            this.button_OpenLevelAdjustOpen[(int)target].Enabled = true;
                            this.button_OpenLevelAdjustClose[(int)target].Enabled = true;
                            this.OpenLevelAdjustOpenToolStripMenuItem[(int)target].Enabled = true;
                            this.OpenLevelAdjustCloseToolStripMenuItem[(int)target].Enabled = true;
                        }
                    }
                    else if(isEndAbsoluteModeOrg)
                    {
                        // { 基準開度＋numericUpDown_OpenLevelAdjustInc[n] が開度の絶対値 }
                        this.numericUpDown_OpenLevelAdjustInc[(int)target].Enabled = true;
                        // With isEndAbsoluteModeOrg clear outside incremental mode, checking a
                        // motor enables just its own target numeric.
                        if (this.numericUpDown_OpenLevelAdjustInc[(int)target].Value != 0)
                        {
                            this.button_OpenLevelAdjustOpen[(int)target].Enabled = true;
                            this.button_OpenLevelAdjustClose[(int)target].Enabled = true;
                            this.OpenLevelAdjustOpenToolStripMenuItem[(int)target].Enabled = true;
                            this.OpenLevelAdjustCloseToolStripMenuItem[(int)target].Enabled = true;
                        }
                    }
                }
                else
                {
                    // Unchecking disables this motor's numeric and every paired control in any
                    // mode except full close, even ones enabled by a non-zero increment.
                    this.numericUpDown_OpenLevelAdjust[index].Enabled = false;
                    this.numericUpDown_OpenLevelAdjustInc[(int)target].Enabled = false;
                    this.button_OpenLevelAdjustOpen[(int)target].Enabled = false;
                    this.button_OpenLevelAdjustClose[(int)target].Enabled = false;
                    this.OpenLevelAdjustOpenToolStripMenuItem[(int)target].Enabled = false;
                    this.OpenLevelAdjustCloseToolStripMenuItem[(int)target].Enabled = false;
                }
            }

            // { 調整開始ボタンの有効無効判定 }
            if (!this.checkBox_MotorSelect[(int)MoveSelect.Move1].Checked && !this.checkBox_MotorSelect[(int)MoveSelect.Move2].Checked)
            {
                // With neither motor checked the start controls are disabled, and the return skips
                // numericUpDown_OpenLevelAdjust_ZeroJudgment.
                this.button_OpenLevelAdjustStart.Enabled = false;
                OpenLevelAdjustStartToolStripMenuItem.Enabled = false;
                return;
            }
            else
            {
                // With at least one motor checked the start controls are enabled first, and
                // numericUpDown_OpenLevelAdjust_ZeroJudgment then runs with them in that state.
                this.button_OpenLevelAdjustStart.Enabled = true;
                OpenLevelAdjustStartToolStripMenuItem.Enabled = true;
            }
            
            // { 調整開始ボタンの有効無効判定 }
            numericUpDown_OpenLevelAdjust_ZeroJudgment();
        }

        // - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - 
        // フォーム
        // - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - 
        // { アプリケーション起動時の処理 }
        private void Form1_Load(object sender, EventArgs e)
        {
            // Any exception in these startup steps is swallowed, and every step after the one that
            // threw is skipped, so later settings keep their designer defaults.
            try
            {
                // { 使用フォント取得 }
                OperatingSystem os = System.Environment.OSVersion;
                // Major version 6 is Windows Vista's NT kernel version, so older systems get MS UI
                // Gothic. Only index 1 is set, and this happens before LanguageChange so that call
                // already sees the chosen name.
                if (os.Version.Major < 6)
                {
                    TextLabelLangFontName[1] = "MS UI Gothic";
                }
                else
                {
                    TextLabelLangFontName[1] = "Meiryo UI";
                }

                // { 言語初期化 }
                LanguageChange(Properties.Settings.Default.LanguageSetting);

                // { 画面表示設定初期化 }
                this.is_window_mode = true;
                // The form always starts in window mode, so the menu offers full screen.
                this.WindowToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.FullScreen, language_setting];

                // { 設定の記録:COMPort名 }
                for (int i = 0; i < this.comboBox_ComPortName.Items.Count; i++)
                {
                    // The saved port name is applied only if it is one of the combo box items;
                    // otherwise the combo box keeps its current text.
                    if ((string)this.comboBox_ComPortName.Items[i] == Properties.Settings.Default.ComPortName)
                    {
                        this.comboBox_ComPortName.Text = Properties.Settings.Default.ComPortName;
                    }
                }

                //{ 設定の記録：起動時に接続確立（ポート番号指定）を行う：自動調整開度指令 }
                this.auto_connect_setting = Properties.Settings.Default.AutoConnectSetting;
                //{ 設定の記録：接続確立（ポート番号指定）が成功した時に全画面リフレッシュ：自動調整開度指令コマンドチェック }
                this.auto_station_check_setting = Properties.Settings.Default.AutoStationCheckSetting;

                if (this.auto_connect_setting == true)
                {
                    // { 起動時にポートを開くメニューにチェックを入れる }
                    AutoConnectToolStripMenuItem.Checked = true;
                    // When the auto-connect setting is saved as true, the port is connected during
                    // Load, before the correct-display menus below are set up.
                    ExecutionConnectComPort();
                }
                if (this.auto_station_check_setting == true)
                {
                    // { 起動時に生存確認を行うメニューにチェック入れる }
                    AutoStationCheckToolStripMenuItem.Checked = true;
                }
                this.correct_display_setting = Properties.Settings.Default.CorrectDisplaySetting;
                // A value of 1 selects the Exe display and any other value selects Cmp; for
                // example, 0 or 2 both check Cmp. The checked item is disabled and the other
                // enabled, so the pair works as a toggle where the current choice cannot be picked
                // again.
                if (this.correct_display_setting == 1)
                {
                    CorrectExeDisplayToolStripMenuItem.Checked = true;
                    CorrectCmpDisplayToolStripMenuItem.Checked = false;
                    CorrectCmpDisplayToolStripMenuItem.Enabled = true;
                    CorrectExeDisplayToolStripMenuItem.Enabled = false;
                }
                else
                {
                    CorrectCmpDisplayToolStripMenuItem.Checked = true;
                    CorrectExeDisplayToolStripMenuItem.Checked = false;
                    CorrectExeDisplayToolStripMenuItem.Enabled = true;
                    CorrectCmpDisplayToolStripMenuItem.Enabled = false;
                }
            }
            catch (Exception)
            {
                // { 何もしない } 
            }
        }

        /// <summary>
        /// The conversion is linear at 9 pulses per level: 10 gives 90, and -100 gives -900.
        /// </summary>
        private int MovePulse(int move_level)
        {
            return move_level * 9;
        }

        /// <summary>
        /// station indexes slaveState, but only the labels at index 1 are recolored, whichever
        /// station is passed.
        /// </summary>
        private void UpdateAutoSettingSensorColor(int station){

            // A true sensor state paints the label red, and false paints it white; sensor B is
            // handled the same way below.
            if (slaveState[station, (int)SlaveStateSelect.SensorA] == true)
            {
                // { センサAが鳴動すれば赤くする }
                this.label_SensorA[1].BackColor = System.Drawing.Color.Red;
            }
            else
            {
                // { でなければ白くする }
                this.label_SensorA[1].BackColor = System.Drawing.Color.White;
            }
            if (slaveState[station, (int)SlaveStateSelect.SensorB] == true)
            {
                // { センサBが鳴動すれば赤くする }
                this.label_SensorB[1].BackColor = System.Drawing.Color.Red;
            }
            else
            {
                // { でなければ白くする }
                this.label_SensorB[1].BackColor = System.Drawing.Color.White;
            }
        }

        private void ExitAutoSettingEnd()
        {
            try
            {
                // The loop starts at 1, so step row 0 keeps its font. Both label columns of every
                // other step go back to regular 9 pt in the current language's font.
                for (int i = 1; i < (int)AutoSettingStep.Num; i++)
                {
                    this.label_AutoSettingStep[i, 0].Font = new System.Drawing.Font(
                        TextLabelLangFontName[language_setting],
                        9F,
                        System.Drawing.FontStyle.Regular);
                    this.label_AutoSettingStep[i, 1].Font = new System.Drawing.Font(
                        TextLabelLangFontName[language_setting],
                        9F,
                        System.Drawing.FontStyle.Regular);
                }

                // The button and its menu item get the start label back so that the next press
                // starts a new run.
                this.button_AutoSetStart.Text = TextLabelLang[(int)TextLabel.AutoSettingStart, language_setting];
                AutoSetStartToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.AutoSettingStart, language_setting];

                // These are the connection, station, parameter, correction and auto-setting
                // controls, all re-enabled together. The parameter group is re-enabled and the
                // sensor group disabled.
                comboBox_ComPortName.Enabled = true;
                comboBox_SelectStationNumber_Enabled(true);
                button_ConnectComPort.Enabled = true;
                button_StationConnectCheck.Enabled = true;
                button_GetParameter.Enabled = true;
                button_SetParameter.Enabled = true;
                button_AutoSetStart.Enabled = true;
                button_ClearCorrectNum.Enabled = true;
                ConnectComPortToolStripMenuItem.Enabled = true;
                StationConnectCheckToolStripMenuItem.Enabled = true;
                GetParameterToolStripMenuItem.Enabled = true;
                SendParameterToolStripMenuItem.Enabled = true;
                ClearCorrectNumToolStripMenuItem.Enabled = true;
                AutoSetStartToolStripMenuItem.Enabled = true;
                this.groupBox_AutoSettingParameter.Enabled = true;
                this.groupBox_AutoSettingSensor.Enabled = false;
                // The adjusting-state text is emptied and both sensor labels are set to white, the
                // same color UpdateAutoSettingSensorColor uses for an idle sensor.
                this.label_AdjustingState[1].Text = "";
                this.label_SensorA[1].BackColor = System.Drawing.Color.White;
                this.label_SensorB[1].BackColor = System.Drawing.Color.White;

                // Clearing this flag lets the station control commands be accepted again, as the
                // comment says.
                isRunningAutoSeting = false; //{ 子機の制御コマンド受付復活 }
                // Refresh repaints the tab control at once, so the restored labels and fonts show
                // without waiting for the next paint.
                this.tabControl.Refresh();
            }
            catch (Exception)
            {
                // { 何もしない } 
            }
        }
    }
}
