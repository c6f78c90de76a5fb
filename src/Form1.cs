/*
 * Holds the shared state of a Windows Forms support tool sized for Station_Num (16) stations. It
 * declares constants for text command framing and station state bits, a two-column text table,
 * per-station data arrays, and fields for every control, timer and the serial port. Form1New must
 * run before anything touches these fields: it allocates the data arrays, then constructs each
 * control, control array and timer, and sets none of their properties. MyInitialize creates the
 * two AutoSettingCalc objects, and InitializeComponent sets the form's size, scaling and icon and
 * hooks Load, Resize and FormClosed. Dispose releases the container that owns the four timers.
 */
namespace iB_Flow_SupportSoft
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO.Ports;
    using System.Data.OleDb;
    using System.Windows.Forms;

    public partial class Form1 : Form
    {
		// =============================================================================
		/// <summary>
		/// 	定数宣言
		/// </summary>
		// =============================================================================
        // -------------------------------------------------------------
		/// <summary>
		///		局所データの定義
		/// </summary>
		// -------------------------------------------------------------	
		private const int Station_Num		= 16;
		/// <summary>
		/// Being const, this text is compiled into each place that reads it, so changing it means
		/// rebuilding every assembly that uses it.
		/// </summary>
		private const string SoftwareVersion= "IBFL-TC SupportSoft Ver.2.00";

		/// <summary>
		/// Unlike the const values around it, this is a readonly instance field: it is fixed once
		/// the form is constructed, but it can't be used where a compile-time constant is required,
		/// such as a case label or attribute argument. The value is negative.
		/// </summary>
		private readonly int OrgMovePulse	= -12000;		// 原点復帰時の探査量[パルス]
		private const int LEVEL0_1_PULSE	= 9;			// LEVEL0から1に移行する時のパルス
		private const int MotorFrquency2000	= 20;			
		private const int MotorFrquency1000	= 10;			

		// ステーション内部データ：Bit0...1:センサーA、2:センサーB
		//                         Bit2...4:RENEWAL要求、8:開方向リニアリティーエラー
		//                         Bit4...1:閉方向リニアリティーエラー、2:過電流
		//                         Bit5...1:ステーション補正中
		private const int SlaveStateBit_SensorA			= 0x01;
		/// <summary>
		/// Together with SensorA above, these eight masks are the distinct single bits 0x01 through
		/// 0x80, so all of them fit in one byte. They combine with | and are tested with (state
		/// &amp; mask) != 0; for example a state of 0x41 has SensorA (0x01) and CurrentOver (0x40)
		/// set, and every other test gives zero.
		/// </summary>
		private const int SlaveStateBit_SensorB			= 0x02;
		private const int SlaveStateBit_IsRenewal1		= 0x04;
		private const int SlaveStateBit_IsRenewal2		= 0x08;
		private const int SlaveStateBit_Error1			= 0x10;
		private const int SlaveStateBit_Error2			= 0x20;
		private const int SlaveStateBit_CurrentOver		= 0x40;
		private const int SlaveStateBit_SlaveCorrect	= 0x80;

		// -------------------------------------------------------------
		/// <summary>
		///		コマンド関係
		/// </summary>
		// -------------------------------------------------------------	
		private const char Command_StartCode			= '@';
		/// <summary>
		/// The framing and separator values are single chars, not strings, so they can be compared
		/// directly with each char stored in receiveBuffer, or passed to string.Split as a
		/// separator.
		/// </summary>
		private const char Command_EndCode				= ';';
		private const char Command_SplitCode			= ',';
		private const char MasterAddresCode				= 'm';
		/// <summary>
		/// These are positions in the array produced by splitting on Command_SplitCode. For a text
		/// "3,120", Split(',') yields {"3","120"}, so index 0 picks "3" and index 1 picks "120";
		/// text with no comma yields one element, and reading index 1 then throws
		/// IndexOutOfRangeException.
		/// </summary>
		private const int SpilitIndex_StationNumber		= 0;
		private const int SpilitIndex_Data				= 1;

		// フォント名定義（数字110313追加）
		private const string NumericDataFont = "Tahoma";
		


		// =============================================================================
		/// <summary>
		/// 	変数宣言
		/// </summary>
		// =============================================================================
		private IContainer components;

		/// <summary>
		/// Form1New sizes this [Station_Num, 32], which gives one row of 32 strings per station.
		/// The 32 columns match the 32 entries of numericUpDown_Parameter, and every cell is null
		/// until something assigns it. It is public, so code outside this class can read and change
		/// it too.
		/// </summary>
		public string[,] parameterData;		//  現在表示されている値
		/// <summary>
		/// One flag per station, indexed like the rows of parameterData. All flags are false right
		/// after Form1New allocates the array.
		/// </summary>
		public bool[] isConnectStation;		//  ステーション番号接続状態を格納する変数（接続状態：TRUE）
		public int language_setting;		//  言語表示設定（0→日本語、1→英語、2→中国語）
		public int FoundComPort_Num;		//  接続可能ポートのCOM番号

		// -------------------------------------------------------------
        /// <summary>
        /// 　ローカル変数の定義
        /// </summary>
        // -------------------------------------------------------------	
		private string[,] moveTime;                         //　待機中の動作時間
		/// <summary>
		/// isAutoSettingEnd has MoveSelect.Num entries and no station dimension, so one flag per
		/// move is shared by all stations, whereas moveTime above is [Station_Num, MoveSelect.Num].
		/// </summary>
		private bool[] isAutoSettingEnd;					//  オートセッティング終了を格納する変数（終了：TRUE）
		/// <summary>
		/// Sized [Station_Num, SlaveStateSelect.Num] in Form1New, so the second index is an int
		/// cast of a SlaveStateSelect value and must stay below that enum's Num member.
		/// </summary>
		private bool[,] slaveState;							//  ステーションステートを格納する変数

		/// <summary>
		/// These three flags start false when the form is constructed, as do all the isRunning
		/// flags that follow.
		/// </summary>
		private bool isComConnecting;						//	COMポートPC接続中
		private bool isSending;								//  コマンド送信中
		private bool isTimeOut;								//  返信コマンド無しでタイムアウトを起こしたか
        /// <summary>
        /// Each isRunning flag is a separate bool, one per operation, so several can be true at the
        /// same time unless the code that sets them prevents it.
        /// </summary>
        private bool isRunningGetParameter;
        private bool isRunningGetParameterBundle;
        private bool isRunningSetParameterBundle;
        private bool isRunningSetParameter;
        private bool isRunningStationConnect;
        private bool isRunningTimeMonitor;
        private bool isRunningAutoSeting;
        private bool isRunningVersionCheck;
        private bool isRunningOpenLevelAdjust;

        private bool isRunnintAdjustTimeMonitor;
        private bool isRunnintAdjustTimeMonitor_prev;
        private bool isEndAbsoluteModeOrg;                  //	アブソリュートモード原点補正終了読み込み時の応答
        /// <summary>
        /// Allocated with MoveMotorSelect.Num entries, all zero until written, so it is indexed by
        /// an int cast of MoveMotorSelect.
        /// </summary>
        private int[] absoluteCurrentOpenLevel;				//	アブソリュートモード原点補正時の読み込み値一時格納
        private int retry_count;							//	リトライ回数
		private int timer_Draw_Blink_Count;					//	描画タイマー用のブリンク時のON/OFFカウンタ
		/// <summary>
		/// Form1New allocates this once with a fixed 256 chars, and it is reused rather than
		/// reallocated. Together with receiveBufferIndex, only positions 0 to 255 are valid;
		/// writing at index 256 throws IndexOutOfRangeException.
		/// </summary>
		private char[] receiveBuffer;						//	受信バッファ
		private string receiveData;							//	受信データ
		/// <summary>
		/// This is the next position in receiveBuffer, and it starts at 0 when the form is
		/// constructed.
		/// </summary>
		private int receiveBufferIndex;						//	受信バッファインデックス
		/// <summary>
		/// Created by Form1New, so it is null before that call.
		/// </summary>
		private Command command;							// コマンド
		private string firmwareVersion;						//	ファームウェアバージョン
		/// <summary>
		/// This field starts at the zero value of AutoSettingStep, whichever member that is, until
		/// something assigns it.
		/// </summary>
		private AutoSettingStep tagAutoSettingStep;			//	オートセッティングのステップ状態
		/// <summary>
		/// MyInitialize allocates this as two elements and fills both; before that the field is
		/// null.
		/// </summary>
		private AutoSettingCalc[] autoSettingCalc;
		private Parameter parameter;				//　パラメータ値格納用構造体の宣言

		private bool auto_connect_setting;							//　自動接続完了設定
		private bool auto_station_check_setting;					//　開始時に自動でステーションチェックを行うか
		private int correct_display_setting;						//  AutoCorrectの挙動表示を変更する

		/// <summary>
		/// This flag is false until assigned, which per its comment means button mode.
		/// </summary>
		private bool is_window_mode;								//  フレームモード設定（true：window、false：button）
		/// <summary>
		/// The array holds two font names, the same count as the columns of TextLabelLang.
		/// </summary>
		private string[] TextLabelLangFontName = { "Arial", "Meiryo UI" };	//  各国語のフォント名を格納した文字列配列
		/// <summary>
		/// Each row is read as TextLabelLang[(int)textLabel, (int)language], so rows must stay in
		/// TextLabel order, and inserting or removing a row shifts every later lookup. readonly
		/// fixes only the array reference; its cells can still be overwritten. Some rows are
		/// fragments meant to be joined with other text: the three Message...LevelOver and NotFound
		/// rows start with a space in English, and MessageSettingEnd_Yes and
		/// MessageSettingContinue_No surround a name. OpenFileDialog_Filter uses the
		/// description|pattern pairs that FileDialog.Filter expects. Repeated texts, such as "Batch
		/// parameter setting", still occupy separate rows with their own indexes.
		/// </summary>
		private readonly string[,] TextLabelLang =					//  各国語のテキストを格納した配列（国指定、フォーム選択、表示項目選択）
		{
			// 行は enum TextLabel の順、列は enum Language の順（English, Japanese）
			{"Error"								,"エラー"									},	// Error
			{"File"									,"ファイル"									},	// File
			{"Operate"								,"操作"										},	// Operate
			{"Auto connect at start"				,"起動時に自動接続"							},	// AutoConnect
			{"Auto station check at connect"		,"接続時に自動ステーションチェック"			},	// AutoStationCheck
			{"Exit"									,"終了"										},	// Exit
			{"View"									,"表示"										},	// View
			{"Full screen"							,"全画面表示"								},	// FullScreen
			{"Window"								,"ウィンドウ表示"							},	// Window
			{"Language"								,"言語"										},	// Lang
			{"English"								,"English"									},	// English
			{"Japanese"								,"日本語"									},	// Japanese
			{"Help"									,"ヘルプ"									},	// Help
			{"Help display"							,"ヘルプ表示"								},	// HelpDisplay
			{"Version information"					,"バージョン情報"							},	// VersionInfomation
			{"Unconnected"							,"未接続"									},	// Unconnected
			{"Connected"							,"接続中"									},	// Connecting
			{"Station"								,"ステーション"								},	// StationNumber
			{"COM port"								,"COMポート"								},	// ComPort
			{"Connect"								,"接続"										},	// Connect
			{"Disconnect"							,"切断"										},	// Disconnet
			{"Station check"						,"接続確認"									},	// StationCheck
			{"Parameter setting"					,"パラメータ設定"							},	// ParameterSetting
			{"Auto setting"							,"自動調整設定"								},	// AutoSetting
			{"Open level setting"					,"開弁度調整"								},	// OpenLevelSetting
			{"Time monitor"							,"タイムモニタ"								},	// MoveTimeMonitor
			{"Auto correct monitor"					,"自動補正モニタ"							},	// AutoCorrect
			{"Send parameters"						,"パラメータ送信"							},	// SendParameter
			{"Get parameters"						,"パラメータ取得"							},	// GetParameter
			{"Auto setting"							,"自動調整"									},	// AutoSettingMode
			{"Auto correct"							,"自動補正"									},	// AutoCorrectMode
			{"Move"									,"動作"										},	// Move
			{"Move time"							,"動作時間"									},	// MoveTime
			{"Open level"							,"開弁度"									},	// OpenLevel
			{"Set time"								,"設定時間"									},	// SetTime
			{"Accuracy"								,"精度"										},	// Accuracy
			{"Initial level"						,"初期開度"									},	// InitialLevel
			{"Max level"							,"最大開度"									},	// MaxLevel
			{"Min level"							,"最小開度"									},	// MinLevel
			{"Limit level"							,"変化制限"									},	// LimitLevel
			{"Admit zone"							,"許容範囲"									},	// AdmitZone
			{"Error zone"							,"エラー範囲"								},	// ErrorZone
			{"Judged"								,"判定回数"									},	// CorrectCmp
			{"Executed"							,"実行回数"									},	// CorrectExe
			{"Correction pulse"						,"補正パルス"								},	// CorrectPulse
			{"Move1"								,"動作1"									},	// Move1
			{"Move2"								,"動作2"									},	// Move2
			{"Move time 1"							,"動作時間1"								},	// MoveTime1
			{"Move time 2"							,"動作時間2"								},	// MoveTime2
			{"Sensor"								,"センサ"									},	// Sensor
			{"Sensor A"								,"センサA"									},	// SensorA
			{"Sensor B"								,"センサB"									},	// SensorB
			{"Sensor state"							,"センサ状態"								},	// SensorState
			{"State"								,"状態"										},	// State
			{"Admit range"							,"許容範囲"									},	// AdmitZoneText
			{"Start"								,"開始"										},	// Start
			{"Stop"									,"停止"										},	// Stop
			{"Auto setting start"					,"自動調整開始"								},	// AutoSetStart
			{"Move to initial level"				,"初期開度へ移動"							},	// MoveInitialPoint
			{"Measure and adjust"					,"動作時間測定・調整"						},	// MoveTimeAdjust
			{"Move to setting level"				,"設定開度へ移動"							},	// MotorMove
			{"Setting completed"					,"調整完了"									},	// EndSetting
			{"Auto setting start"					,"自動調整開始"								},	// AutoSettingStart
			{"Auto setting stop"					,"自動調整停止"								},	// AutoSettingStop
			{"Pass"									,"パス"										},	// PassSetting
			{"Hold"									,"ホールド"									},	// HoldSetting
			{"Waiting at the end"					,"端で待機中"								},	// CylinderMoveWait
			{"Cylinder moving"						,"シリンダ動作中"							},	// CylinderMoving
			{"Adjusting open level"					,"開弁度調整中"								},	// OpenLevelAdjusting
			{"Mode select"							,"モード選択"								},	// MoveModeSelect
			{"Absolute"								,"絶対位置調整"								},	// AbsoluteMode
			{"Relative"								,"相対位置調整"								},	// IncrementalMode
			{"Full close"							,"強制全閉"									},	// OriginMode
			{"Motor select"							,"モータ選択"								},	// MoveMotorSelect
			{"Open level A"							,"開弁度A"									},	// OpenLevelA
			{"Open level B"							,"開弁度B"									},	// OpenLevelB
			{"Adjust start"							,"調整開始"									},	// AdjustStart
			{"Adjust execute"						,"調整実行"									},	// AdjustExecution
			{"Adjust end"							,"調整終了"									},	// AdjustEnd
			{"Move time check start"				,"動作時間チェック開始"						},	// MoveTimeCheckStart
			{"Move time check stop"					,"動作時間チェック停止"						},	// MoveTimeCheckStop
			{"Correct start"						,"補正開始"									},	// CorrectStart
			{"Correct stop"							,"補正停止"									},	// CorrectStop
			{"relative level"						,"相対開度"									},	// IncrimentAdjustLevel
			{"absolute level"						,"絶対開度"									},	// AbsoluteAdjustLevel
			{"Open"									,"開"										},	// Open
			{"Close"								,"閉"										},	// Close
			{"Error state"							,"エラー状態"								},	// ErrorState
			{"Error"								,"エラー"									},	// ErrorMessage
			{"Maximum level over"					,"最大開度超え"								},	// MaximumLevelOverError
			{"Minimum level over"					,"最小開度超え"								},	// MinimumLevelOverError
			{"Not found"							,"調整不能"									},	// NotFoundError
			{"Stopped"								,"中止"										},	// SettingCancel
			{"Allow sending correction counts"		,"補正回数の送信を許可"						},	// CorrectNumSendParmition
			{"The level is already fully open."		,"これ以上開けられません。"					},	// MessageFullOpen
			{"The level is already fully closed."	,"これ以上閉じられません。"					},	// MessageFullClose
			{" does not reach the set time even at the maximum level."	,"は最大開度でも設定時間に届きません。"	},	// MessageMaximumLevelOver
			{" does not reach the set time even at the minimum level."	,"は最小開度でも設定時間に届きません。"	},	// MessageMinimumLevelOver
			{" did not find the set time within the number of tries."	,"は規定回数内に設定時間が見つかりませんでした。"	},	// MessageNotFound
			{"\r\nYes: end the auto setting.\r\nNo: continue the auto setting of "	,"\r\nはい：自動調整を終了します。\r\nいいえ："	},	// MessageSettingEnd_Yes
			{" only."								,"のみ自動調整を続けます。"					},	// MessageSettingContinue_No
			{"Auto setting completed."				,"自動調整が完了しました。"					},	// MessageSettingCompleted
			{"No reply from the station (time out)."	,"ステーションから応答がありません（タイムアウト）。"	},	// MessageTimeOutError
			{"The COM port connection was lost."	,"COMポートの接続が切れました。"			},	// MessageComPortConnectError
			{"The auto setting will be stopped."	,"自動調整を中止します。"					},	// MessageSettingCancel
			{"Select a COM port."					,"COMポートを選択してください。"			},	// MessageComPortEmpty
			{"A parameter is out of range or has not been sent.\r\nSend the parameters first."	,"範囲外または未送信のパラメータがあります。\r\n先にパラメータを送信してください。"	},	// MessageParameterEmpty
			{"No station was found."				,"ステーションが見つかりませんでした。"		},	// MessageNotFoundStation
			{"Select a station."					,"ステーションを選択してください。"			},	// MessageSelectSationError
			{"The COM port is not connected."		,"COMポートが接続されていません。"			},	// MessageNonConnectComPortError
			{"No station is connected.\r\nRun the station check first."	,"接続されているステーションがありません。\r\n先にステーションチェックを行ってください。"	},	// MessageNonConnectStationError
			{"A value is out of range. Nothing was sent."	,"範囲外の値があります。送信しませんでした。"	},	// MessageSendItemError
			{"Auto setting parameters are invalid.\r\nMin level < Initial level < Max level is required."	,"自動調整のパラメータが不正です。\r\n最小開度 < 初期開度 < 最大開度 にしてください。"	},	// MessageAutoSetError
			{"Auto correct parameters are invalid.\r\nThe error zone must be wider than the admit zone."	,"自動補正のパラメータが不正です。\r\nエラー範囲は許容範囲より大きくしてください。"	},	// MessageCorrectSetError
			{"The received data is invalid."		,"受信データが不正です。"					},	// MessageDataError
			{"Communicating..."						,"通信中..."								},	// Communicating
			{"Message"								,"メッセージ"								},	// Message
			{"Information"							,"情報"										},	// Infomation
			{"Support software version"				,"サポートソフトバージョン"					},	// MessageSupportSoftVersion
			{"Station firmware version\r\n"			,"ステーションファームウェアバージョン\r\n"	},	// MessageTactControllerVersion
			{"Target travel time of the cylinder."	,"シリンダの目標動作時間です。"				},	// ToolTipAutoSetTime
			{"The setting ends when the time is within set time ± accuracy."	,"動作時間が設定時間±精度に入ると調整を終了します。"	},	// ToolTipAccuracy
			{"Open level at the start of the auto setting."	,"自動調整開始時の開弁度です。"		},	// ToolTipInitialLevel
			{"Upper limit of the open level."		,"開弁度の上限です。"						},	// ToolTipMaxLevel
			{"Lower limit of the open level."		,"開弁度の下限です。"						},	// ToolTipMinLevel
			{"Largest change of the open level in one step."	,"1回に変更する開弁度の上限です。"	},	// ToolTipLimitLevel
			{"Target travel time of the auto correction."	,"自動補正の目標動作時間です。"		},	// ToolTipCorrectSetTime
			{"No correction while the time is within set time ± admit zone."	,"動作時間が設定時間±許容範囲内なら補正しません。"	},	// ToolTipAdmitZone
			{"An error is shown when the time is outside set time ± error zone."	,"動作時間が設定時間±エラー範囲を外れるとエラーを表示します。"	},	// ToolTipErrorZone
			{"Largest motor pulse of one correction."	,"1回の補正のモータパルス上限です。"	},	// ToolTipCorrectPulse
			{"Number of times a correction was judged necessary."	,"補正が必要と判定された回数です。"	},	// ToolTipCorrectCmp
			{"Number of corrections executed."		,"補正を実行した回数です。"					},	// ToolTipCorrectExe
			{"Forward travel (set by open level B)."	,"進行方向の動作（開弁度Bで調整）です。"	},	// ToolTipMove1
			{"Return travel (set by open level A)."	,"復帰方向の動作（開弁度Aで調整）です。"	},	// ToolTipMove2
			{"Red: the time is outside the error zone."	,"赤：動作時間がエラー範囲外です。"	},	// ToolTipErrorCorrect
			{"Skip the auto setting of this move."	,"この動作の自動調整を行いません。"			},	// ToolTipPassSetting
			{"Keep the current open level of this move."	,"この動作の現在の開弁度を保持します。"	},	// ToolTipHoldSetting
			{"Read the parameters of all connected stations?"	,"接続されている全ステーションのパラメータを読み込みますか？"	},	// ParameterFileInportDialog1_Message
			{"Batch parameter setting"				,"一括パラメータ設定"						},	// ParameterFileInportDialog1_Title
			{"No station is connected.\r\nRun the station check first."	,"接続されているステーションがありません。\r\n先にステーションチェックを行ってください。"	},	// ParameterFileInportDialog2_Message
			{"Batch parameter setting"				,"一括パラメータ設定"						},	// ParameterFileInportDialog2_Title
			{"Load the parameters from a file?\r\nYes: open a file\r\nNo: start with an empty table"	,"パラメータをファイルから読み込みますか？\r\nはい：ファイルを開く\r\nいいえ：空の表で始める"	},	// ParameterFileOpenDialog1_Message
			{"Batch parameter send"					,"一括パラメータ送信"						},	// ParameterFileOpenDialog1_Title
			{"csv Files(*.csv)|*.csv|All Files(*.*)|*.*"	,"csvファイル(*.csv)|*.csv|すべてのファイル(*.*)|*.*"	},	// OpenFileDialog_Filter
			{"Select setting file."					,"設定ファイルを選択してください"			},	// OpenFileDialog_Tilte
			{"Setting file error"					,"設定ファイルエラー"						},	// FileError_Message
			{"Batch parameter send"					,"一括パラメータ送信"						},	// BatchParameterSend
			{"Batch parameter setting"				,"一括パラメータ設定"						},	// BatchParameterSetting
			{"Send as correction time"				,"補正時間として送信"						},	// SendCorrectTime
			{"Clear correction count"				,"補正回数クリア"							},	// ClearCorrectNum
		};

		// -------------------------------------------------------------
        /// <summary>
        /// 　サービスソフトフォームに関する変数、ボタン、テキストボックスの定義
        /// </summary>
        // -------------------------------------------------------------	
		private MenuStrip menuStrip;

		// メニュー
		private ToolStripMenuItem FileToolStripMenuItem;
			/// <summary>
			/// The extra indentation of the next fields mirrors the menu tree: each indented item
			/// sits under the top-level item declared just above it.
			/// </summary>
			private ToolStripMenuItem ParameterFileInportToolStripMenuItem;
			private ToolStripMenuItem ParameterFileOpenToolStripMenuItem;
			private ToolStripSeparator toolStripSeparatorFile1;
			private ToolStripMenuItem ExitToolStripMenuItem;
		private ToolStripMenuItem OperateToolStripMenuItem;
			private ToolStripMenuItem ConnectComPortToolStripMenuItem;
			private ToolStripMenuItem StationConnectCheckToolStripMenuItem;
			private ToolStripSeparator toolStripSeparatorOperate1;
			private ToolStripMenuItem GetParameterToolStripMenuItem;
			private ToolStripMenuItem SendParameterToolStripMenuItem;
			private ToolStripMenuItem ClearCorrectNumToolStripMenuItem;
			private ToolStripMenuItem AutoSetStartToolStripMenuItem;
			private ToolStripMenuItem MoveTimeCheckStartToolStripMenuItem;
			private ToolStripMenuItem OpenLevelAdjustStartToolStripMenuItem;
			private ToolStripMenuItem OpenLevelAdjustEndToolStripMenuItem;
			/// <summary>
			/// Both of these arrays get two items in Form1New, and each item is created separately
			/// there.
			/// </summary>
			private ToolStripMenuItem[] OpenLevelAdjustOpenToolStripMenuItem;
			private ToolStripMenuItem[] OpenLevelAdjustCloseToolStripMenuItem;
			private ToolStripMenuItem TimeMonitorStartToolStripMenuItem;
			private ToolStripMenuItem AutoCorrectStartToolStripMenuItem;
			private ToolStripSeparator toolStripSeparatorOperate2;
			private ToolStripMenuItem AutoConnectToolStripMenuItem;
			private ToolStripMenuItem AutoStationCheckToolStripMenuItem;
			private ToolStripSeparator toolStripSeparatorOperate3;
			private ToolStripMenuItem CorrectCmpDisplayToolStripMenuItem;
			private ToolStripMenuItem CorrectExeDisplayToolStripMenuItem;
		private ToolStripMenuItem ViewToolStripMenuItem;
			private ToolStripMenuItem WindowToolStripMenuItem;
			private ToolStripSeparator toolStripSeparatorView1;
			private ToolStripMenuItem JapaneseToolStripMenuItem;
			private ToolStripMenuItem EnglishToolStripMenuItem;
		private ToolStripMenuItem HelpToolStripMenuItem;
			private ToolStripMenuItem HelpDisplayToolStripMenuItem;
			private ToolStripSeparator toolStripSeparatorHelp1;
			private ToolStripMenuItem VersionInfomationToolStripMenuItem;

		// ステータスバー
		private StatusStrip statusStrip;
		private ToolStripStatusLabel toolStripStatusLabel1;
		private ToolStripProgressBar toolStripProgressBar;
		private ToolStripStatusLabel toolStripStatusLabel2;
		private ToolStripStatusLabel toolStripStatusLabel3;
		// パラメーター確認用タブ
		private TabControl tabControl;
		/// <summary>
		/// Form1New creates five pages for this array.
		/// </summary>
		private TabPage[] tabPage;

		// パラメーター設定画面関係
		private NumericUpDown[] numericUpDown_Parameter;
		/// <summary>
		/// Form1New creates both label arrays with 32 entries in the same loop as
		/// numericUpDown_Parameter, so index i of each belongs to the same parameter.
		/// </summary>
		private Label[] label_Parameter;
		private Label[] label_ParameterUnits;
		private Label[] label_AutoSettingParameter;
		private Label[] label_AutoCorrectParameter;
		private Button button_GetParameter;
		private Button button_SetParameter;
		private Button button_ClearCorrectNum;
		/// <summary>
		/// Form1New creates two check boxes in each of these arrays, one per range_no.
		/// </summary>
		private CheckBox[] checkBox_PassSetting;
		private CheckBox[] checkBox_HoldSetting;
		private CheckBox checkBox_CorrectNumSendParmition;
		private GroupBox groupBox_AutoSettingParameter;
		private GroupBox groupBox_AutoCorrectParameter;

		// ステーション接続確認画面関係
		private Label label_ComPort;
		private ComboBox comboBox_ComPortName;
		private Button button_ConnectComPort;
		private Label label_StationNumber;
		private ComboBox comboBox_SelectStationNumber;
		private Button button_StationConnectCheck;

		// オートセッティング画面関係とステーション動作確認画面関係
		private Button button_AutoSetStart;
		private Label[] label_AdjustingState;
		private GroupBox groupBox_AutoSettingSensor;
		private Label[] label_SensorA;
		private Label[] label_SensorB;
		private GroupBox groupBox_ModeSelect;
		private GroupBox groupBox_MotorSelect;
		/// <summary>
		/// Form1New gives this array three radio buttons, unlike most of the two-element arrays
		/// around it.
		/// </summary>
		private RadioButton[] radioButton_ModeSelect;
		private CheckBox[] checkBox_MotorSelect;

		// オープンレベル調整画面関係
		private Label[] label_OpenLevelAdjust;
		private Label[] label_OpenLevelAdjustUnits;
		private NumericUpDown[] numericUpDown_OpenLevelAdjust;
		private Button button_OpenLevelAdjustStart;
		private Button button_OpenLevelAdjustEnd;
		private GroupBox[] groupBox_OpenLevelAdjust;
		/// <summary>
		/// This array is indexed [ms_no, range_no], and range_no matches the index of
		/// groupBox_OpenLevelAdjust.
		/// </summary>
		private Label[,] label_OpenLevelAdjustMoveTime;
		private Label[] label_OpenLevelAdjustMoveTimeUnits;
		private Label[] label_OpenLevelAdjustInc;
		private Label[] label_OpenLevelAdjustIncUnits;
		private Button[] button_OpenLevelAdjustTimeSend;
		private NumericUpDown[] numericUpDown_OpenLevelAdjustInc;
		private Button[] button_OpenLevelAdjustOpen;
		private Button[] button_OpenLevelAdjustClose;

		// 動作時間確認画面関係
		private Button button_MoveTimeCheckStart;
		/// <summary>
		/// The 2x2 arrays here are indexed [ms_no, range_no]. label_AutoSettingStep differs: its
		/// rows follow AutoSettingStep and its second index is range_no.
		/// </summary>
		private Label[,] label_MoveTime;
		private Label[] label_MoveTimeUnits;
		private Label[,] label_MoveTimeRange;
		private Label[,] label_OpenLevel;
		private Label[] label_OpenLevelUnits;
		private Label[,] label_AutoSettingStep;
		private Label[,] label_ErrorMessage;
		private GroupBox[] groupBox_AutoSettingState;

		// タイムモニター画面関係
		private GroupBox[] groupBox_TimeMonitor;
		/// <summary>
		/// Every time monitor array has Station_Num in its first dimension, so row i belongs to
		/// groupBox_TimeMonitor[i]. The second dimension has two entries.
		/// </summary>
		private Label[,] label_TimeMonitor_MoveTime1;
		private Label[,] label_TimeMonitor_MoveTime2;
		private Label[] label_TimeMonitor_MoveTime1Units;
		private Label[] label_TimeMonitor_MoveTime2Units;
		private Label[,] label_TimeMonitor_SensorA;
		private Label[,] label_TimeMonitor_SensorB;
		private Label[,] label_TimeMonitor_Error1;
		private Label[,] label_TimeMonitor_Error2;
		private Button button_TimeMonitorStart;

		// オートコレクト画面関係
		private Button button_AutoCorrectStart;
		/// <summary>
		/// These 2x2 arrays are filled as [j, i], where i is the index of
		/// groupBox_AutoCorrectState, so their second index names the group box.
		/// </summary>
		private Label[,] label_AC_MoveTime;
		private Label[] label_AC_MoveTimeUnits;
		private Label[,] label_AC_CorrectCmp;
		private Label[,] label_AC_CorrectExe;
		private Label[,] label_AC_ErrorState;
		private GroupBox[] groupBox_AutoCorrectState;

		// タイマー
		private Timer timer_TimeOut;					// タイムアウト時間&リトライ用
		/// <summary>
		/// All four are System.Windows.Forms timers, whose Tick runs on the UI thread. Handlers can
		/// therefore update controls directly, but a long handler blocks the window.
		/// </summary>
		private Timer timer_SendCommand;				// コマンド送信タイミング用
		private Timer timer_Draw;						// 受信データ/ファームウェアバージョン/シーケンス状態描画用

		// Others
		private Timer timer_UpdateComPort;
		private ToolTip toolTip;						// ツールチップ
		/// <summary>
		/// Form1New creates this port with the SerialPort default settings and does not open it.
		/// </summary>
		private SerialPort serialPort;					// シリアルポート

		#region ------------------------------ Dispose ------------------------------
        /// <summary>
        /// 	リソースのクリーンアップ
        /// </summary>
		protected override void Dispose(bool disposing)
		{
			// The container is non-null only after Form1New has run. The four timers were created
			// with this container, so disposing it disposes them.
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			// This call sits outside the if so the base form's cleanup runs whether disposing is
			// true or false.
			base.Dispose(disposing);
		}
		#endregion

		#region ------------------------------ MyInitializeComponent ------------------------------
		// =============================================================================
		/// <summary>
		///		デザイナー対応メソッド
		/// </summary>
		// =============================================================================
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.SuspendLayout();
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(784, 562);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Form1";
			this.Text = "Form1";
			this.FormClosed += new FormClosedEventHandler(this.Form1_FormClosed);
			this.Load += new System.EventHandler(this.Form1_Load);
			this.Resize += new System.EventHandler(this.Form1_Resize);
			this.ResumeLayout(false);
		}
		#endregion

		#region ------------------------------ MyIntialize ------------------------------
		// =============================================================================
		/// <summary>
		///		クラスインスタンスの初期化処理
		/// </summary>
		// =============================================================================
		private void MyInitialize()
		{
			// A new array of a reference type holds only nulls, so reading a member of an element
			// before the loop below fills it would throw NullReferenceException.
			this.autoSettingCalc = new AutoSettingCalc[2];						// クラスで定義した配列のメモリ確保

			// Each element gets its own instance, so state in autoSettingCalc[0] is never shared
			// with autoSettingCalc[1].
			for (int ms_no = 0; ms_no < 2; ms_no++)				// クラスで定義した配列に対してのクラスインスタンス初期化（関数名にクラス名が付かないところが重要）
				this.autoSettingCalc[ms_no] = new AutoSettingCalc();
		}
		#endregion



		/// <summary>
		/// 	ローカル変数の初期化
		/// </summary>
		#region ----------  変数の初期化  -----------
		private void Form1New()
		{
			// The container must exist before the timers at the end of this method, because each
			// timer is passed this.components and registers with it.
			this.components = new System.ComponentModel.Container();
			this.serialPort = new System.IO.Ports.SerialPort();
			// 作業状態（送信キュー、パラメータ表、ステーションごとの状態）
			this.command = new Command();
			this.parameter = new Parameter();
			// This gives 16 rows of 32 null strings.
			this.parameterData = new string[Station_Num, 32];
			this.isConnectStation = new bool[Station_Num];
			// The number of columns comes from the enum's Num member, so adding a member before
			// Num widens each station row automatically.
			this.slaveState = new bool[Station_Num, (int)SlaveStateSelect.Num];
			this.moveTime = new string[Station_Num, (int)MoveSelect.Num];
			this.isAutoSettingEnd = new bool[(int)MoveSelect.Num];
			// This is the only allocation of the receive buffer. Its capacity is fixed at 256
			// chars for the life of the form.
			this.receiveBuffer = new char[256];
			this.absoluteCurrentOpenLevel = new int[(int)MoveMotorSelect.Num];
			this.menuStrip = new System.Windows.Forms.MenuStrip();
			this.FileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ParameterFileInportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ParameterFileOpenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparatorFile1 = new System.Windows.Forms.ToolStripSeparator();
			this.ExitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.OperateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ConnectComPortToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.StationConnectCheckToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.GetParameterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.SendParameterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ClearCorrectNumToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparatorOperate1 = new System.Windows.Forms.ToolStripSeparator();
			this.AutoSetStartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.MoveTimeCheckStartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.OpenLevelAdjustStartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.OpenLevelAdjustEndToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			// Allocating the array leaves both slots null; the loop that follows creates the Open
			// and Close items for indexes 0 and 1.
			this.OpenLevelAdjustOpenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem[2];
			this.OpenLevelAdjustCloseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem[2];
			for (int i = 0; i < 2; i++)
			{
				this.OpenLevelAdjustOpenToolStripMenuItem[i] = new ToolStripMenuItem();
				this.OpenLevelAdjustCloseToolStripMenuItem[i] = new ToolStripMenuItem();
			}
			this.TimeMonitorStartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.AutoCorrectStartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparatorOperate2 = new System.Windows.Forms.ToolStripSeparator();
			this.AutoConnectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.AutoStationCheckToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparatorOperate3 = new System.Windows.Forms.ToolStripSeparator();
			this.CorrectCmpDisplayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.CorrectExeDisplayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.WindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparatorView1 = new System.Windows.Forms.ToolStripSeparator();
			this.JapaneseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.EnglishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.HelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.HelpDisplayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparatorHelp1 = new System.Windows.Forms.ToolStripSeparator();
			this.VersionInfomationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
			this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
			this.tabControl = new System.Windows.Forms.TabControl();
			// Creating the array alone leaves its five slots null, so the loop fills each one with
			// a TabPage.
			this.tabPage = new System.Windows.Forms.TabPage[5];
			for (int i = 0; i < tabPage.Length; i++)
			{
				this.tabPage[i] = new System.Windows.Forms.TabPage();
			}

			this.groupBox_AutoCorrectParameter = new System.Windows.Forms.GroupBox();
			this.groupBox_AutoSettingParameter = new System.Windows.Forms.GroupBox();
			this.numericUpDown_Parameter = new System.Windows.Forms.NumericUpDown[32];
			this.label_Parameter = new System.Windows.Forms.Label[32];
			this.label_ParameterUnits = new System.Windows.Forms.Label[32];
			// A single loop over 0 to 31 creates a value box, a name label and a unit label at
			// each index, which keeps the three arrays aligned with the 32 columns of
			// parameterData.
			for (int i = 0; i < 32; i++)
			{
				this.numericUpDown_Parameter[i] = new System.Windows.Forms.NumericUpDown();
				this.label_Parameter[i] = new System.Windows.Forms.Label();
				this.label_ParameterUnits[i] = new System.Windows.Forms.Label();
			}
			this.label_AutoSettingParameter = new System.Windows.Forms.Label[2];
			this.label_AutoCorrectParameter = new System.Windows.Forms.Label[2];
			for (int i = 0; i < 2; i++)
			{
				this.label_AutoSettingParameter[i] = new System.Windows.Forms.Label();
				this.label_AutoCorrectParameter[i] = new System.Windows.Forms.Label();
			}
			this.button_GetParameter = new System.Windows.Forms.Button();
			this.button_SetParameter = new System.Windows.Forms.Button();
			this.button_ClearCorrectNum = new System.Windows.Forms.Button();
			this.label_ComPort = new System.Windows.Forms.Label();
			this.comboBox_ComPortName = new System.Windows.Forms.ComboBox();
			this.button_ConnectComPort = new System.Windows.Forms.Button();
			this.label_StationNumber = new System.Windows.Forms.Label();
			this.comboBox_SelectStationNumber = new System.Windows.Forms.ComboBox();
			this.button_StationConnectCheck = new System.Windows.Forms.Button();
			this.checkBox_CorrectNumSendParmition = new System.Windows.Forms.CheckBox();
			this.button_AutoSetStart = new System.Windows.Forms.Button();
			this.groupBox_AutoSettingSensor = new System.Windows.Forms.GroupBox();
			this.label_AdjustingState = new System.Windows.Forms.Label[2];
			this.label_SensorA = new System.Windows.Forms.Label[2];
			this.label_SensorB = new System.Windows.Forms.Label[2];
			this.label_MoveTime = new System.Windows.Forms.Label[2, 2];
			this.label_MoveTimeUnits = new System.Windows.Forms.Label[2];
			this.label_MoveTimeRange = new System.Windows.Forms.Label[2, 2];
			this.label_OpenLevel = new System.Windows.Forms.Label[2, 2];
			this.label_OpenLevelUnits = new System.Windows.Forms.Label[2];
			this.label_ErrorMessage = new System.Windows.Forms.Label[2, 2];
			// label_AutoSettingStep is indexed [step, range_no], one row per AutoSettingStep.
			this.label_AutoSettingStep = new System.Windows.Forms.Label[(int)AutoSettingStep.Num, 2];
			this.checkBox_PassSetting = new System.Windows.Forms.CheckBox[2];
			this.checkBox_HoldSetting = new System.Windows.Forms.CheckBox[2];
			this.groupBox_AutoSettingState = new GroupBox[2];
			// The outer range_no pass creates the per-range controls. The inner ms_no loop then
			// fills column range_no of each [ms_no, range_no] array, so after both passes all four
			// cells of each 2x2 array exist.
			for (int range_no = 0; range_no < 2; range_no++)
			{
				int i;
				this.checkBox_PassSetting[range_no] = new System.Windows.Forms.CheckBox();
				this.checkBox_HoldSetting[range_no] = new System.Windows.Forms.CheckBox();
				this.groupBox_AutoSettingState[range_no] = new System.Windows.Forms.GroupBox();
				this.label_MoveTimeUnits[range_no] = new System.Windows.Forms.Label();
				this.label_OpenLevelUnits[range_no] = new System.Windows.Forms.Label();
				for (int ms_no = 0; ms_no < 2; ms_no++)
				{
					this.label_SensorA[ms_no] = new System.Windows.Forms.Label();
					this.label_SensorB[ms_no] = new System.Windows.Forms.Label();
					this.label_AdjustingState[ms_no] = new System.Windows.Forms.Label();
					this.label_MoveTime[ms_no, range_no] = new System.Windows.Forms.Label();
					this.label_MoveTimeRange[ms_no, range_no] = new System.Windows.Forms.Label();
					this.label_OpenLevel[ms_no, range_no] = new System.Windows.Forms.Label();
					this.label_ErrorMessage[ms_no, range_no] = new System.Windows.Forms.Label();
				}
				// This loop fills column range_no for every AutoSettingStep row; with two outer
				// passes it creates AutoSettingStep.Num × 2 labels.
				for (i = 0; i < (int)AutoSettingStep.Num; i++)
				{
					this.label_AutoSettingStep[i, range_no] = new System.Windows.Forms.Label();
				}
			}
			this.groupBox_ModeSelect = new System.Windows.Forms.GroupBox();
			this.groupBox_MotorSelect = new System.Windows.Forms.GroupBox();
			// Three slots are allocated here, and the loop below creates exactly three buttons.
			this.radioButton_ModeSelect = new RadioButton[3];
			for (int range_no = 0; range_no < 3; range_no++)
			{
				this.radioButton_ModeSelect[range_no] = new RadioButton();
			}
			this.checkBox_MotorSelect = new System.Windows.Forms.CheckBox[2];
			this.label_OpenLevelAdjust = new System.Windows.Forms.Label[2];
			this.label_OpenLevelAdjustUnits = new System.Windows.Forms.Label[2];
			this.numericUpDown_OpenLevelAdjust = new System.Windows.Forms.NumericUpDown[2];
			// The loop creates one check box, label, unit label and value box per index, so index
			// 0 and index 1 each get a matching set of four.
			for (int range_no = 0; range_no < 2; range_no++)
			{
				this.checkBox_MotorSelect[range_no] = new System.Windows.Forms.CheckBox();
				this.label_OpenLevelAdjust[range_no] = new System.Windows.Forms.Label();
				this.label_OpenLevelAdjustUnits[range_no] = new System.Windows.Forms.Label();
				this.numericUpDown_OpenLevelAdjust[range_no] = new System.Windows.Forms.NumericUpDown();
			}
			this.button_OpenLevelAdjustStart = new System.Windows.Forms.Button();
			this.button_OpenLevelAdjustEnd = new System.Windows.Forms.Button();
			this.groupBox_OpenLevelAdjust = new GroupBox[2];
			this.label_OpenLevelAdjustMoveTime = new Label[2, 2];
			this.label_OpenLevelAdjustInc = new System.Windows.Forms.Label[2];
			this.label_OpenLevelAdjustMoveTimeUnits = new System.Windows.Forms.Label[2];
			this.label_OpenLevelAdjustIncUnits = new System.Windows.Forms.Label[2];
			this.numericUpDown_OpenLevelAdjustInc = new System.Windows.Forms.NumericUpDown[2];
			this.button_OpenLevelAdjustOpen = new System.Windows.Forms.Button[2];
			this.button_OpenLevelAdjustClose = new System.Windows.Forms.Button[2];
			this.button_OpenLevelAdjustTimeSend = new System.Windows.Forms.Button[2];
			for (int range_no = 0; range_no < 2; range_no++)
			{
				this.groupBox_OpenLevelAdjust[range_no] = new System.Windows.Forms.GroupBox();
				this.label_OpenLevelAdjustMoveTimeUnits[range_no] = new System.Windows.Forms.Label();
				this.label_OpenLevelAdjustIncUnits[range_no] = new System.Windows.Forms.Label();
				// The loop fills [ms_no, range_no] for the current range_no, so after two outer
				// passes all four cells of label_OpenLevelAdjustMoveTime exist.
				for (int ms_no = 0; ms_no < 2; ms_no++)
				{
					this.label_OpenLevelAdjustMoveTime[ms_no, range_no] = new System.Windows.Forms.Label();
				}
				this.label_OpenLevelAdjustInc[range_no] = new System.Windows.Forms.Label();
				this.numericUpDown_OpenLevelAdjustInc[range_no] = new System.Windows.Forms.NumericUpDown();
				this.button_OpenLevelAdjustOpen[range_no] = new System.Windows.Forms.Button();
				this.button_OpenLevelAdjustClose[range_no] = new System.Windows.Forms.Button();
				this.button_OpenLevelAdjustTimeSend[range_no] = new System.Windows.Forms.Button();
			}
			this.button_MoveTimeCheckStart = new System.Windows.Forms.Button();

			// The time monitor arrays have one entry per station (Station_Num).
			this.groupBox_TimeMonitor = new System.Windows.Forms.GroupBox[Station_Num];
			this.label_TimeMonitor_MoveTime1 = new System.Windows.Forms.Label[Station_Num, 2];
			this.label_TimeMonitor_MoveTime2 = new System.Windows.Forms.Label[Station_Num, 2];
			this.label_TimeMonitor_MoveTime1Units = new System.Windows.Forms.Label[Station_Num];
			this.label_TimeMonitor_MoveTime2Units = new System.Windows.Forms.Label[Station_Num];
			this.label_TimeMonitor_SensorA = new System.Windows.Forms.Label[Station_Num, 2];
			this.label_TimeMonitor_SensorB = new System.Windows.Forms.Label[Station_Num, 2];
			this.label_TimeMonitor_Error1 = new System.Windows.Forms.Label[Station_Num, 2];
			this.label_TimeMonitor_Error2 = new System.Windows.Forms.Label[Station_Num, 2];
			// Each station gets one group box, two unit labels and six arrays × 2 labels, making
			// 15 controls per station; 16 stations give 240 controls from this loop.
			for (int i = 0; i < Station_Num; i++)
			{
			    this.groupBox_TimeMonitor[i] = new System.Windows.Forms.GroupBox();
				this.label_TimeMonitor_MoveTime1Units[i] = new System.Windows.Forms.Label();
				this.label_TimeMonitor_MoveTime2Units[i] = new System.Windows.Forms.Label();
				for (int range_no = 0; range_no < 2; range_no++)
				{
					this.label_TimeMonitor_MoveTime1[i, range_no] = new System.Windows.Forms.Label();
					this.label_TimeMonitor_MoveTime2[i, range_no] = new System.Windows.Forms.Label();
					this.label_TimeMonitor_SensorA[i, range_no] = new System.Windows.Forms.Label();
					this.label_TimeMonitor_SensorB[i, range_no] = new System.Windows.Forms.Label();
					this.label_TimeMonitor_Error1[i, range_no] = new System.Windows.Forms.Label();
					this.label_TimeMonitor_Error2[i, range_no] = new System.Windows.Forms.Label();
				}
			}
			this.button_TimeMonitorStart = new System.Windows.Forms.Button();
			this.button_AutoCorrectStart = new System.Windows.Forms.Button();
			this.label_AC_MoveTime = new System.Windows.Forms.Label[2, 2];
			this.label_AC_MoveTimeUnits = new System.Windows.Forms.Label[2];
			this.label_AC_CorrectCmp = new System.Windows.Forms.Label[2, 2];
			this.label_AC_CorrectExe = new System.Windows.Forms.Label[2, 2];
			this.label_AC_ErrorState = new System.Windows.Forms.Label[2, 2];
			this.groupBox_AutoCorrectState = new GroupBox[2];
			// The outer i matches groupBox_AutoCorrectState[i] and is written as the second index,
			// [j, i], so every label in column i belongs to that group box.
			for (int i = 0; i < 2; i++)
			{
				this.groupBox_AutoCorrectState[i] = new System.Windows.Forms.GroupBox();
				this.label_AC_MoveTimeUnits[i] = new System.Windows.Forms.Label();
				for (int j = 0; j < 2; j++)
				{
					this.label_AC_MoveTime[j, i] = new System.Windows.Forms.Label();
					this.label_AC_CorrectCmp[j, i] = new System.Windows.Forms.Label();
					this.label_AC_CorrectExe[j, i] = new System.Windows.Forms.Label();
					this.label_AC_ErrorState[j, i] = new System.Windows.Forms.Label();
				}
			}
			// Created with this.components, so Dispose(true) disposes all four timers through the
			// container without any separate call.
			this.timer_TimeOut = new System.Windows.Forms.Timer(this.components);
			this.timer_SendCommand = new System.Windows.Forms.Timer(this.components);
			this.timer_Draw = new System.Windows.Forms.Timer(this.components);
			this.timer_UpdateComPort = new System.Windows.Forms.Timer(this.components);
			this.toolTip = new System.Windows.Forms.ToolTip();
		}
        #endregion
    }
}
