/*
 * Edits a grid of 16 stations by 32 parameters that starts as a copy of form1.parameterData, and
 * writes results back into that array when saving or sending. Column limits, steps and tooltips
 * come from Parameter.infomation, whose stored integers are divided by 10 to the power of
 * decimal_point to get displayed values. Typed edits, Alt+arrow keys, cut, paste and delete each
 * become one AddCommand on undoRedoManager, holding every touched cell's old and new value. Files
 * are Shift_JIS CSV with a P0..P31 header and one stn row per station. Sending copies the grid
 * back, sets send_button_click and closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using DataGridViewNumericUpDownElements;

namespace iB_Flow_SupportSoft
{
	public partial class Form2 : Form
	{
		/// <summary>
		/// Values double as the column index into TextLabelLang and TextLabelLangFontName, and the
		/// language_setting taken from Form1 is compared against them; Length is the count of real
		/// languages.
		/// </summary>
		private enum Language
		{
			English,
			Japanese,
			Length
		};

		/// <summary>
		/// Each member's value is a row index into TextLabelLang, so members and rows must stay in
		/// the same order; Length equals the 23 rows.
		/// </summary>
		private enum TextLabel
		{
			File,
			Operate,
			Open,
			Save,
			Send,
			Close,
			Copy,
			Paste,
			Cut,
			Delete,
			Undo,
			Redo,
			BatchParameterSetting,
			ParameterNo,
			SaveFileDialog_Filter,
			SaveFileDialog_Tilte,
			OpenFileDialog_Filter,
			OpenFileDialog_Tilte,
			SendDialog1_Message,
			SendDialog1_Tilte,
			SendDialog2_Message,
			SendDialog2_Tilte,
			FileError_Message,
			Length
		};

		/// <summary>
		/// Rows follow TextLabel order and columns follow Language order, so a text is read as
		/// TextLabelLang[(int)TextLabel.X, language_setting]; a language_setting outside 0..1
		/// throws IndexOutOfRangeException on the first lookup in the constructor.
		/// </summary>
		readonly string[,] TextLabelLang =
		{
			{"File"							,"ファイル"									},
			{"Operate"						,"操作"										},
			{"Open"							,"ファイルを開く"							},
			{"Save"							,"ファイルへ保存"							},
			{"Send"							,"一括送信"									},
			{"Close"						,"閉じる"									},
			{"Copy"							,"コピー"										},
			{"Paste"						,"貼り付け"									},
			{"Cut"							,"切り取り"									},
			{"Del"							,"削除"										},
			{"Undo"							,"元に戻す"									},
			{"Redo"							,"やり直し"									},
			{"Setting parameters in a batch","一括パラメータ設定"						},
			{"ParameterNo."					,"パラメータNo."								},
			{"csv Files(*.csv)|*.csv|All Files(*.*)|*.*","csvファイル(*.csv)|*.csv|すべてのファイル(*.*)|*.*"},
			{"Seve directry and file name"	,"保存先およびファイル名を指定してください"	},
			{"csv Files(*.csv)|*.csv|All Files(*.*)|*.*","csvファイル(*.csv)|*.csv|すべてのファイル(*.*)|*.*"},
			{"Select setting file."			,"設定ファイルを選択してください"			},
			{"Do you want to save parameters to a file before sending?","送信前に設定値をファイルに保存しますか?"},
			{"Seve check"					,"保存確認"									},
			{"Sending a batch of parameters to connected stations.\r\nDo you want to continue?","接続されているステーションへパラメータを一括送信します\r\nよろしいですか？"},
			{"Send parameters in a batch "	,"一括パラメータ送信"						},
			{"Setting file error"			,"設定ファイルエラー"						}
		};
		/// <summary>
		/// Indexed by Language: Arial for English, Meiryo UI for Japanese.
		/// </summary>
		readonly string[] TextLabelLangFontName = { "Arial", "Meiryo UI" };

		// number formatting data
		private const string NumericDataFont = "Tahoma";
		
		/// <summary>
		/// Row count of the grid and the first dimension used with form1.parameterData and
		/// form1.isConnectStation.
		/// </summary>
		private const int Station_Num = 16;

		/// <summary>
		/// Owner form: source of language_setting, the connection flags and the parameterData array
		/// that this form reads and overwrites.
		/// </summary>
		private Form1 form1;
		/// <summary>
		/// Set true only after the send confirmation, just before closing; closing from the menu
		/// sets it false.
		/// </summary>
		public bool send_button_click = false;

		private System.Windows.Forms.DataGridView dataGridView1;
		/// <summary>
		/// Cell address and old value captured when a single-cell edit begins, completed in
		/// dataGridView1_CellEndEdit.
		/// </summary>
		private EditCellInfomation edit_cell = new EditCellInfomation();
		/// <summary>
		/// Reused slots for the multi-cell edit snapshot; 512 is the whole grid, 16 × 32, so a
		/// selection cannot exceed it.
		/// </summary>
		private EditCellInfomation[] edit_select = new EditCellInfomation[512];

		/// <summary>
		/// History of AddCommand objects; its CanUndoChange and CanRedoChange events drive the Undo
		/// and Redo menu items.
		/// </summary>
		private UndoRedo.UndoRedoManager undoRedoManager = new UndoRedo.UndoRedoManager();

		/// <summary>
		/// One column per parameter; the array index equals both the grid column index and the
		/// Parameter.infomation index.
		/// </summary>
		private DataGridViewNumericUpDownColumn[] nud_col = new DataGridViewNumericUpDownColumn[32];

		private int language_setting;

		public Form2(Form1 f)
		{
			form1 = f;

			// InitializeComponent must run first, since the menu items and context menu it creates
			// are used by everything below.
			InitializeComponent();

			language_setting = f.language_setting;

			// Keeps the menu items in step whenever the manager reports a change; the two lines
			// below set the starting state because no event has fired yet.
			undoRedoManager.CanUndoChange += (sender, e) => UndoToolStripMenuItem.Enabled = undoRedoManager.CanUndo;
			undoRedoManager.CanRedoChange += (sender, e) => RedoToolStripMenuItem.Enabled = undoRedoManager.CanRedo;

			UndoToolStripMenuItem.Enabled = undoRedoManager.CanUndo;
			RedoToolStripMenuItem.Enabled = undoRedoManager.CanRedo;

			Width = 765;
			Height = 485;
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			Text = TextLabelLang[(int)TextLabel.BatchParameterSetting,language_setting]; 
			MaximizeBox = false;
			
			// The access key suffix is added only to the two top-level menus; the item labels
			// carry none.
			FileToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.File,language_setting] + "(&F)";
			OperateToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.Operate,language_setting] + "(&O)";
			OpenToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.Open,language_setting];
			SaveToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.Save,language_setting];
			SendToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.Send,language_setting];
			CloseToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.Close,language_setting];
			CopyToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.Copy,language_setting];
			PasteToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.Paste,language_setting];
			CutToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.Cut,language_setting];
			DelToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.Delete,language_setting];
			RedoToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.Redo,language_setting];
			UndoToolStripMenuItem.Text = TextLabelLang[(int)TextLabel.Undo,language_setting];
			button_Send.Text = TextLabelLang[(int)TextLabel.Send,language_setting];

			send_button_click = false;

			Parameter p = new Parameter();

			// Stays disabled unless the loop at the end of the constructor finds a connected
			// station.
			button_Send.Enabled = false;
			SendToolStripMenuItem.Enabled = false;

			dataGridView1 = new System.Windows.Forms.DataGridView();
			// Copying puts only cell values on the clipboard, so copied text pastes back cell for
			// cell with no header text.
			dataGridView1.ClipboardCopyMode =
				System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
			dataGridView1.ColumnHeadersHeightSizeMode =
				System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			dataGridView1.RowHeadersWidthSizeMode =
				System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			dataGridView1.AllowUserToAddRows = false;
			dataGridView1.AllowUserToDeleteRows = false;
			dataGridView1.RowHeadersWidth = 65;
			dataGridView1.AllowUserToResizeColumns = false;
			dataGridView1.AllowUserToResizeRows = false;
			dataGridView1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			dataGridView1.Location = new System.Drawing.Point(0, 27);
			dataGridView1.Width = 750;
			dataGridView1.Height = 380;
			dataGridView1.ColumnHeadersHeight = 24;
			// Right-click on the grid opens the Undo, Redo, Cut, Copy, Paste and Delete menu.
			dataGridView1.ContextMenuStrip = this.contextMenuStrip1;
			// CellBeginEdit and CellEndEdit together turn a typed edit into one undo command;
			// CellValueChanged clamps each value into its column range.
			dataGridView1.CellValueChanged +=
				new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellValueChanged);
			dataGridView1.CellBeginEdit +=
				new DataGridViewCellCancelEventHandler(this.dataGridView1_CellBeginEdit);
			dataGridView1.CellEndEdit +=
				new DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
			// Editing starts only on a keystroke or F2; plain clicks just select cells.
			dataGridView1.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
			dataGridView1.KeyDown +=
				new KeyEventHandler(this.dataGridView1_KeyDown);
			
			dataGridView1.AutoSize = false;
			dataGridView1.Font = new Font(NumericDataFont, 8, FontStyle.Regular);

			DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
			column.HeaderText = "stn.No";
			column.Width = 50;
			column.SortMode = DataGridViewColumnSortMode.NotSortable;
			column.ReadOnly = true;


			for (int i = 0; i < edit_select.Length; i++)
			{
				edit_select[i] = new EditCellInfomation();
			}

			// Columns are added in order 0..31, so the grid column index equals the parameter
			// number.
			for (int i = 0; i < 32; i++)
			{
				nud_col[i] = new DataGridViewNumericUpDownColumn();
				nud_col[i].HeaderText = "P" + i.ToString();

				// Font and UI culture are set on every pass of the loop, with the same result each
				// time.
				if (language_setting == (int)Language.Japanese)
				{
					nud_col[i].ToolTipText
						= TextLabelLang[(int)TextLabel.ParameterNo,language_setting] + i.ToString() + "\r\n"
						+ p.infomation[i].toolTipText_Jp + " " + p.infomation[i].units;
					
					this.Font = new Font(TextLabelLangFontName[(int)Language.Japanese], 9, FontStyle.Regular);
					Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.CreateSpecificCulture("ja-JP");
				}
				else
				{
					nud_col[i].ToolTipText
						= TextLabelLang[(int)TextLabel.ParameterNo,language_setting] + i.ToString() + "\r\n"
						+ p.infomation[i].toolTipText_Eng + " " + p.infomation[i].units;
					
					this.Font = new Font(TextLabelLangFontName[(int)Language.English], 9, FontStyle.Regular);
					Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.CreateSpecificCulture("en");
				}

				// Disabled parameters stay in the grid as hidden columns; paste skips over them.
				nud_col[i].Visible = p.infomation[i].enable;
				// Stored limits are integers scaled by decimal_point: maximum_value 1000 with
				// decimal_point 1 gives a displayed maximum of 100.0, and below, an Increment of 1
				// / 10 = 0.1.
				nud_col[i].Maximum = Convert.ToDecimal(p.infomation[i].maximum_value / Math.Pow(10, p.infomation[i].decimal_point));
				nud_col[i].Minimum = Convert.ToDecimal(p.infomation[i].minimum_value / Math.Pow(10, p.infomation[i].decimal_point));
				nud_col[i].DecimalPlaces = p.infomation[i].decimal_point;
				nud_col[i].Increment = Convert.ToDecimal(1 / Math.Pow(10, p.infomation[i].decimal_point));
				nud_col[i].Width = 50;
				
				dataGridView1.Columns.Add(nud_col[i]);
			}
			
			for (int i = 0; i < dataGridView1.Columns.Count; i++)
			{
				dataGridView1.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			}

			// One row per station; ToString("X") heads rows 10 to 15 as stn.A to stn.F, and rows
			// of stations that are not connected are shaded grey but stay editable.
			dataGridView1.RowCount = Station_Num;
			for (int i = 0; i < dataGridView1.RowCount; i++)
			{
				dataGridView1.Rows[i].HeaderCell.Value = "stn." + i.ToString("X");

				if (form1.isConnectStation[i] == false)
				{
					dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.LightGray;
				}
			}
			
			this.Controls.Add(dataGridView1);
			// The grid indexer is [column, row] while parameterData is [station, parameter], hence
			// the swapped order.
			for (int sta = 0; sta < Station_Num; sta++)
			{
				for (int par = 0; par < 32; par++)
				{
					dataGridView1[par, sta].Value = form1.parameterData[sta, par];
				}
			}
			// Clears the selection the grid gives its first cell.
			dataGridView1[0, 0].Selected = false;

			// Sending is enabled as soon as one station is connected.
			for (int i = 0; i < Station_Num; i++)
			{
				if (form1.isConnectStation[i])
				{
					button_Send.Enabled = true;
					SendToolStripMenuItem.Enabled = true;
					break;
				}
			}

			this.Size = new System.Drawing.Size(765, 485);
			button_Send.Location = new System.Drawing.Point(627, 418);
			button_Send.Size = new System.Drawing.Size(120, 30);
		}

		/// <summary>
		/// Alt+Up and Alt+Down step every selected cell by its column's Increment, Alt+Left sets
		/// every selected cell to the parameter's scaled initial value, and Alt+Right does the same
		/// only for cells that already hold text. Each branch records old and new values of all
		/// selected cells, changed or not, as one undo command, and marks the key handled so the
		/// grid does not also move the current cell.
		/// </summary>
		private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Alt == true)
			{
				// Sized from the selection, so each selected cell gets exactly one slot.
				EditCellInfomation[] ec = new EditCellInfomation[dataGridView1.SelectedCells.Count];

				Parameter p = new Parameter();

				int ite = 0;

				if (e.KeyCode == Keys.Up)
				{
					foreach (DataGridViewCell cell in dataGridView1.SelectedCells)
					{
						ec[ite] = new EditCellInfomation();
						ec[ite].prev_value = cell.Value;
						ec[ite].col_index = cell.ColumnIndex;
						ec[ite].row_index = cell.RowIndex;

						// Empty cells and cells that hold no number are not stepped.
						Decimal temp;
						if (cell.Value != null && Decimal.TryParse(cell.Value.ToString(), out temp))
						{
							// Example: 1.5 in a column with Increment 0.1 becomes 1.6; a result
							// past the column limits is clamped by CellValueChanged when the value
							// is written.
							temp += nud_col[cell.ColumnIndex].Increment;
							cell.Value = temp.ToString();
						}
						ec[ite].value = cell.Value;
						ite++;
					}

					// The grid already shows the new values; the command keeps each prev_value so
					// Undo can put them back.
					ChangeCellCommandAdd(dataGridView1, ec);

					e.Handled = true;
				}
				else if (e.KeyCode == Keys.Down)
				{
					foreach (DataGridViewCell cell in dataGridView1.SelectedCells)
					{
						ec[ite] = new EditCellInfomation();
						ec[ite].prev_value = cell.Value;
						ec[ite].col_index = cell.ColumnIndex;
						ec[ite].row_index = cell.RowIndex;

						Decimal temp;
						if (cell.Value != null && Decimal.TryParse(cell.Value.ToString(), out temp))
						{
							temp -= nud_col[cell.ColumnIndex].Increment;
							cell.Value = temp.ToString();
						}

						ec[ite].value = cell.Value;
						ite++;
					}

					e.Handled = true;

					ChangeCellCommandAdd(dataGridView1, ec);
				}
				else if (e.KeyCode == Keys.Left)
				{
					foreach (DataGridViewCell cell in dataGridView1.SelectedCells)
					{
						ec[ite] = new EditCellInfomation();
						ec[ite].prev_value = cell.Value;
						ec[ite].col_index = cell.ColumnIndex;
						ec[ite].row_index = cell.RowIndex;

						Decimal temp;
						// Uses the same scaling as the limits: initial_value 250 with
						// decimal_point 2 gives 2.5.
						temp = Convert.ToDecimal(p.infomation[cell.ColumnIndex].initial_value
											/ Math.Pow(10, p.infomation[cell.ColumnIndex].decimal_point));
						cell.Value = temp.ToString();

						ec[ite].value = cell.Value;
						ite++;
					}

					e.Handled = true;

					ChangeCellCommandAdd(dataGridView1, ec);
				}
				else if (e.KeyCode == Keys.Right)
				{
					foreach (DataGridViewCell cell in dataGridView1.SelectedCells)
					{
						ec[ite] = new EditCellInfomation();
						ec[ite].prev_value = cell.Value;
						ec[ite].col_index = cell.ColumnIndex;
						ec[ite].row_index = cell.RowIndex;

						// Unlike Alt+Left, empty cells are left empty here.
						if (cell.Value != null && cell.Value.ToString() != "")
						{
							Decimal temp;
							temp = Convert.ToDecimal(p.infomation[cell.ColumnIndex].initial_value
								/ Math.Pow(10, p.infomation[cell.ColumnIndex].decimal_point));
							cell.Value = temp.ToString();
						}

						ec[ite].value = cell.Value;
						ite++;
					}

					e.Handled = true;

					ChangeCellCommandAdd(dataGridView1, ec);
				}
			}
		}

		/// <summary>
		/// Clamps a changed cell into its column's scaled minimum and maximum by writing the limit
		/// back as text; that write raises this event again, which then finds the value in range
		/// and changes nothing. Empty cells are left alone, and text that cannot convert to a
		/// decimal makes Convert throw, which is swallowed so the text stays. Example: with a
		/// maximum of 100.0, typing 250 is replaced by the maximum.
		/// </summary>
		private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			Parameter p = new Parameter();
			if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
			{
				if (dataGridView1[e.ColumnIndex, e.RowIndex].Value != null 
				 && dataGridView1[e.ColumnIndex, e.RowIndex].Value.ToString() != "")
				 {
					try
					{
						Decimal value = Convert.ToDecimal(dataGridView1[e.ColumnIndex, e.RowIndex].Value);
						Decimal maximum_value
							= Convert.ToDecimal(p.infomation[e.ColumnIndex].maximum_value
											/ Math.Pow(10, p.infomation[e.ColumnIndex].decimal_point));
						Decimal minimum_value
							= Convert.ToDecimal(p.infomation[e.ColumnIndex].minimum_value
											/ Math.Pow(10, p.infomation[e.ColumnIndex].decimal_point));
						
						if (value > maximum_value)
						{
							dataGridView1[e.ColumnIndex, e.RowIndex].Value = maximum_value.ToString();
						}
						if (value < minimum_value)
						{
							dataGridView1[e.ColumnIndex, e.RowIndex].Value = minimum_value.ToString();
						}
					}
					catch (Exception)
					{ 
					
					}
				}
			}
		}

		private void OpenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			parameter_load_dialog();
		}

		private void SaveToolStripMenuItem_Click(object sender, EventArgs e)
		{
			parameter_save_dialog();
		}

		/// <summary>
		/// Writes the grid to the chosen file and copies each non-null cell into
		/// form1.parameterData, so saving updates the stored values even without sending. The
		/// header has 33 fields, the first empty, then P0..P31; each following line starts with
		/// stn. and the station number in hex. Nothing is written if the dialog is cancelled.
		/// </summary>
		private void parameter_save_dialog()
		{
			SaveFileDialog sfd = new SaveFileDialog();
			//はじめのファイル名を指定する
			sfd.FileName = "parameter.csv";
			//はじめに表示されるフォルダを指定する
			sfd.InitialDirectory = Application.StartupPath;
			//[ファイルの種類]に表示される選択肢を指定する
			sfd.Filter = TextLabelLang[(int)TextLabel.SaveFileDialog_Filter,language_setting];
			//[ファイルの種類]ではじめに選択されるものを指定する
			sfd.FilterIndex = 1;
			//タイトルを設定する
			sfd.Title = TextLabelLang[(int)TextLabel.SaveFileDialog_Tilte,language_setting];
			//ダイアログボックスを閉じる前に現在のディレクトリを復元するようにする
			sfd.RestoreDirectory = true;
			//既に存在するファイル名を指定したとき警告する
			sfd.OverwritePrompt = true;
			//存在しないパスが指定されたとき警告を表示する
			sfd.CheckPathExists = true;

			//ダイアログを表示する
			if (sfd.ShowDialog() == DialogResult.OK)
			{
				//OKボタンがクリックされたとき
				System.IO.Stream stream;
				stream = sfd.OpenFile();
				if (stream != null)
				{
					StreamWriter sw;
					// Shift_JIS, the same encoding parameter_load_dialog reads with.
					sw = new StreamWriter(stream, Encoding.GetEncoding("shift_jis"));

					for (int par = 0; par < 32; par++)
				    {
					    sw.Write(",");
					    sw.Write("P" + par.ToString());   
				    }
				    // Lines end with CRLF; the 33 header fields are what the loader checks for.
				    sw.Write("\r\n");
				
				    for (int sta = 0; sta < Station_Num; sta++)
				    {
					    sw.Write("stn.");
					    sw.Write(sta.ToString("X"));

					    for (int par = 0; par < 32; par++)
					    {
						    sw.Write(",");
						    // A null cell writes an empty field and leaves its parameterData entry
						    // as it was.
						    if (dataGridView1[par,sta].Value != null)
						    {
							    form1.parameterData[sta,par] = dataGridView1[par,sta].Value.ToString();
							    sw.Write(form1.parameterData[sta,par]);	
						    }						
					    }
					    sw.Write("\r\n");					
				    }
					
					sw.Close();
					stream.Close();					
				}
			}
		}
		/// <summary>
		/// Reads a CSV in the layout parameter_save_dialog writes; a header that does not split
		/// into exactly 33 fields shows an error box and changes nothing. Loaded values go straight
		/// into the grid and parameterData and are not recorded in the undo history.
		/// </summary>
		private void parameter_load_dialog()
		{
			OpenFileDialog ofd = new OpenFileDialog();
			//はじめのファイル名を指定する
			ofd.FileName = "";
			//はじめに表示されるフォルダを指定する
			ofd.InitialDirectory = Application.StartupPath;
			//[ファイルの種類]に表示される選択肢を指定する
			ofd.Filter = TextLabelLang[(int)TextLabel.OpenFileDialog_Filter,language_setting];
			//[ファイルの種類]で最初に選択されるものを指定する
			ofd.FilterIndex = 1;
			//タイトルを設定する
			ofd.Title = TextLabelLang[(int)TextLabel.OpenFileDialog_Tilte,language_setting];
			//ダイアログボックスを閉じる前に現在のディレクトリを復元するようにする
			ofd.RestoreDirectory = true;
			//存在しないパスが指定されたとき警告する
			ofd.CheckPathExists = true;
			//ダイアログを表示する
			if (ofd.ShowDialog() == DialogResult.OK)
			{
				String[] temporaryData; int sta = 0;
				// The using block disposes the parser even if reading throws.
				using (Microsoft.VisualBasic.FileIO.TextFieldParser parser = new Microsoft.VisualBasic.FileIO.TextFieldParser(ofd.FileName, Encoding.GetEncoding("Shift_JIS")))
				{
					parser.TextFieldType = Microsoft.VisualBasic.FileIO.FieldType.Delimited;
					parser.SetDelimiters(",");
					
					temporaryData = parser.ReadFields();	// ヘッダ取得
					if (temporaryData != null && temporaryData.Length == 33)			// ヘッダフォーマットの確認
					{
						// The stored values are cleared only once a file with a valid header is
						// read; a cancelled dialog or a refused file keeps them.
						for (int clear_sta = 0; clear_sta < Station_Num; clear_sta++)
						{
							for (int par = 0; par < 32; par++)
							{
								form1.parameterData[clear_sta, par] = null;
							}
						}
						// At most 16 data lines are read; any further lines are ignored.
						while (parser.EndOfData == false && sta < Station_Num)
						{
							temporaryData = parser.ReadFields();
							// Rows are matched by position, not by their label: the first field is
							// never read back and field i+1 goes to parameter i. A line with more
							// than 33 fields is skipped but still uses up a station row.
							if (temporaryData.Length <= 33)
							{
								for (int i = 0; i < temporaryData.Length - 1; i++)
								{
									form1.parameterData[sta, i] = temporaryData[i + 1];
									dataGridView1[i, sta].Value = form1.parameterData[sta, i];
								}
							}
							sta++;
						}
					}
					else
					{
						MessageBox.Show(TextLabelLang[(int)TextLabel.FileError_Message,language_setting]);
					}

					parser.Close();
				}
			}
		}

		/// <summary>
		/// Marks the close as not a send.
		/// </summary>
		private void CloseToolStripMenuItem_Click(object sender, EventArgs e)
		{
			send_button_click = false;
			this.Close();
		}

		private void CopyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (dataGridView1.GetClipboardContent() != null)
			{
				System.Windows.Forms.Clipboard.SetDataObject(dataGridView1.GetClipboardContent());
			}
		}

		/// <summary>
		/// Copies the selection as Copy does, then blanks every selected cell as one undo command.
		/// </summary>
		private void CutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (dataGridView1.GetClipboardContent() != null)
			{
				System.Windows.Forms.Clipboard.SetDataObject(this.dataGridView1.GetClipboardContent());
			}

			EditCellInfomation[] ec = new EditCellInfomation[dataGridView1.SelectedCells.Count];
			int ite = 0;
			foreach (DataGridViewCell cell in dataGridView1.SelectedCells)
			{
				ec[ite] = new EditCellInfomation();
				ec[ite].prev_value = cell.Value;
				ec[ite].col_index = cell.ColumnIndex;
				ec[ite].row_index = cell.RowIndex;
				cell.Value = "";
				ec[ite].value = cell.Value;
				ite++;
			}

			ChangeCellCommandAdd(dataGridView1, ec);
		}

		/// <summary>
		/// Pastes tab-separated clipboard text with its top-left at the current cell: lines map to
		/// rows and tabs to columns.
		/// </summary>
		private void PasteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Both are -1 when there is no current cell; the column check below then fails for
			// every field, because k only grows inside that check, so nothing is pasted.
			int selectColNo = dataGridView1.CurrentCellAddress.X; // 開始列番号
			int selectRowNo = dataGridView1.CurrentCellAddress.Y; // 開始行番号

			string clipText = System.Windows.Forms.Clipboard.GetText();
			//クリップボードの文字列ともとの文字列の改行記号を一致させる
			clipText = clipText.Replace("\r\n", "\n");
			clipText = clipText.Replace("\r", "\n");

			string[] lines = clipText.Split('\n'); // 取得した文字列を行単位に分解した配列

			// Stays true until a non-empty line is seen; the last line is skipped only if it is
			// empty and an earlier line had text. Example: "1\t2\n" splits into "1\t2" and "", and
			// the trailing "" is dropped, while an empty clipboard still writes one empty string
			// into the current cell.
			bool isLastBlankLine = true; // 末尾の空行処理に使用

			// クリップボードの行数分処理を繰り返し
			EditCellInfomation[] ec = new EditCellInfomation[512];
			// Each recorded slot is a distinct in-range cell, so the 512 slots of ec, the whole
			// grid, are enough.
			int ite = 0;
			for (int i = 0; i <= lines.GetLength(0) - 1 ; i++)
			{
				// 選択された開始セルより下の行数分へ貼り付け
				if (i >= lines.GetLength(0) - 1)
				{
					if (string.Equals("", lines[i]))
					{
						if (!isLastBlankLine)
						{
							break;
						}
					}
				}

				if (!String.Equals("", lines[i]))
				{
					isLastBlankLine = false;
				}

				// コピー元の文字列を分割して格納する配列（1行は'\t'区切りで行末は判定されないので余計な文字列は上記条件分岐でflowさせる）
				string[] columns = lines[i].Split('\t');

				//
				// Excelコピー時にマージされたセルでコピーすると格納される各行の要素数が不揃いになる対策
				//
				int j = 0;
				// k is the grid column offset and j the clipboard field; they drift apart when
				// hidden columns are skipped.
				int k = 0;
				j = 0;
				for (; j <= columns.GetLength(0) - 1; j++)
				{
					if (selectColNo + k >= 0 && selectColNo + k < dataGridView1.ColumnCount && selectRowNo + i >= 0 && selectRowNo + i < dataGridView1.RowCount)  //画面外を選んで貼り付けると落ちるため、範囲は制限する
					{
						// A hidden column keeps the current field: j steps back and k forward, so
						// with the current cell in column 2, column 3 hidden and "a\tb" pasted, a
						// goes to column 2 and b to column 4.
						if (!dataGridView1[(selectColNo + k), (selectRowNo + i)].Visible)
						{
							j = j - 1;
							k = k + 1;
							continue;
						}

						// AllowUserToAddRows is false for this grid, so the row count never grows
						// here.
						if (selectRowNo + i == dataGridView1.RowCount -1)
							if (dataGridView1.AllowUserToAddRows == true) 
								dataGridView1.RowCount = dataGridView1.RowCount + 1;

						ec[ite] = new EditCellInfomation();
						ec[ite].prev_value = dataGridView1[selectColNo + k, selectRowNo + i].Value;
						ec[ite].col_index = selectColNo + k;
						ec[ite].row_index = selectRowNo + i;
						dataGridView1[(selectColNo + k), (selectRowNo + i)].Value = columns[j];
						ec[ite].value = dataGridView1[(selectColNo + k), (selectRowNo + i)].Value;
						ite++;
						k = k + 1;
					}
				}
			}

			// The whole paste is one undo command.
			EditCellInfomation[] temp = new EditCellInfomation[ite];
			// Trims to the slots used, because AddCommand reads every entry of the array it gets
			// and the unused slots are null.
			for (int ind = 0; ind < ite; ind++)
			{
				temp[ind] = ec[ind];
			}
			ChangeCellCommandAdd(dataGridView1, temp);
		}

		/// <summary>
		/// Blanks every selected cell with empty text rather than null, as one undo command; empty
		/// text is passed over by CellValueChanged.
		/// </summary>
		private void DelToolStripMenuItem_Click(object sender, EventArgs e)
		{
			EditCellInfomation[] ec = new EditCellInfomation[dataGridView1.SelectedCells.Count];
			int ite = 0;
			foreach (DataGridViewCell cell in dataGridView1.SelectedCells)
			{
				ec[ite] = new EditCellInfomation();
				ec[ite].prev_value = cell.Value;
				ec[ite].col_index = cell.ColumnIndex;
				ec[ite].row_index = cell.RowIndex;

				cell.Value = "";
				ec[ite].value = cell.Value;
				ite++;
			}

			ChangeCellCommandAdd(dataGridView1, ec);
		}

		/// <summary>
		/// Finishes the record begun in dataGridView1_CellBeginEdit. With several cells selected,
		/// the value typed into the edited cell is copied into each selected cell and paired with
		/// the edit_select snapshot by enumeration position, which relies on SelectedCells
		/// enumerating in the same order as when the edit began. Otherwise one command is pushed
		/// only if the finished cell is the one recorded at begin. Exceptions are swallowed, so a
		/// failure leaves no undo record.
		/// </summary>
		private void dataGridView1_CellEndEdit(object sender,DataGridViewCellEventArgs e)
		{
			try
			{
				if (dataGridView1.SelectedCells.Count > 1)
				{
					int ite = 0;
					foreach (DataGridViewCell cell in dataGridView1.SelectedCells)
					{
						cell.Value = dataGridView1[e.ColumnIndex, e.RowIndex].Value;
						edit_select[ite].value = dataGridView1[e.ColumnIndex, e.RowIndex].Value;
						ite++;
					}
					// Copied into an exactly sized array because edit_select always has 512 slots.
					EditCellInfomation[] temp = new EditCellInfomation[dataGridView1.SelectedCells.Count];
					for (int i = 0; i < dataGridView1.SelectedCells.Count; i++)
					{
						temp[i] = edit_select[i];
					}
					ChangeCellCommandAdd(dataGridView1, temp);
				}
				else
				{
					if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
					{
						if (edit_cell.row_index == e.RowIndex && edit_cell.col_index == e.ColumnIndex)
				        {
							edit_cell.value = dataGridView1[e.ColumnIndex, e.RowIndex].Value;
							EditCellInfomation[] temp = new EditCellInfomation[1];
							temp[0] = new EditCellInfomation();
							temp[0].value = edit_cell.value;
							temp[0].prev_value = edit_cell.prev_value;
							temp[0].row_index = edit_cell.row_index;
							temp[0].col_index = edit_cell.col_index;
							ChangeCellCommandAdd(dataGridView1, temp);
						
							UndoToolStripMenuItem.Enabled = undoRedoManager.CanUndo;
							RedoToolStripMenuItem.Enabled = undoRedoManager.CanRedo;
						}
					}
				}
			}
			catch (Exception)
			{ 

			}

		}

		/// <summary>
		/// Snapshots old values before the grid applies the edit: every selected cell into
		/// edit_select when several are selected, otherwise the edited cell into edit_cell.
		/// </summary>
		private void dataGridView1_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			if (dataGridView1.SelectedCells.Count > 1)
			{
				int ite = 0;
				foreach (DataGridViewCell cell in dataGridView1.SelectedCells)
				{
					edit_select[ite].prev_value = cell.Value;
					edit_select[ite].col_index = cell.ColumnIndex;
					edit_select[ite].row_index = cell.RowIndex;
					ite++;
				}
			}
			else
			{
				edit_cell.prev_value = dataGridView1[e.ColumnIndex, e.RowIndex].Value;
				edit_cell.row_index = e.RowIndex;
				edit_cell.col_index = e.ColumnIndex;
			}
		}

		private void UndoToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Replays the last command's prev_value writes through AddCommand.Undo; the menu
			// states are then refreshed directly as well as by the manager's events.
			undoRedoManager.Undo();

			UndoToolStripMenuItem.Enabled = undoRedoManager.CanUndo;
			RedoToolStripMenuItem.Enabled = undoRedoManager.CanRedo;

		}

		private void RedoToolStripMenuItem_Click(object sender, EventArgs e)
		{
			undoRedoManager.Redo();

			UndoToolStripMenuItem.Enabled = undoRedoManager.CanUndo;
			RedoToolStripMenuItem.Enabled = undoRedoManager.CanRedo;
		}

		/// <summary>
		/// Single entry point for recording history: wraps ec in an AddCommand, hands it to the
		/// manager and refreshes the Undo and Redo items. Callers have already written the new
		/// values to the grid.
		/// </summary>
		private void ChangeCellCommandAdd(DataGridView dgv, EditCellInfomation[] ec)
		{
			UndoRedo.ICommand command = new AddCommand(dgv,ec);
				undoRedoManager.Do(command);

				UndoToolStripMenuItem.Enabled = undoRedoManager.CanUndo;
				RedoToolStripMenuItem.Enabled = undoRedoManager.CanRedo;
		}

		/// <summary>
		/// Two prompts: Yes to the first opens the save dialog, and cancelling that dialog does not
		/// stop the send. OK on the second copies every non-null cell into form1.parameterData,
		/// sets send_button_click and closes; Cancel leaves the form open with parameterData
		/// touched only by a save just made.
		/// </summary>
		private void send_dialog()
		{
			DialogResult result = MessageBox.Show(
				TextLabelLang[(int)TextLabel.SendDialog1_Message,language_setting],
				TextLabelLang[(int)TextLabel.SendDialog1_Tilte,language_setting],
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Question
				);


			if(result == DialogResult.Yes)
			{
				parameter_save_dialog();
			}

			result = MessageBox.Show(
				TextLabelLang[(int)TextLabel.SendDialog2_Message,language_setting],
				TextLabelLang[(int)TextLabel.SendDialog2_Tilte,language_setting],
				MessageBoxButtons.OKCancel,
				MessageBoxIcon.Question
				);

			if (result == DialogResult.OK)
			{
				for (int sta = 0; sta < Station_Num; sta++)
				{
					for (int par = 0; par < 32; par++)
					{
						// A null cell keeps its earlier value in parameterData.
						if (dataGridView1[par, sta].Value != null)
						{
							form1.parameterData[sta, par] = dataGridView1[par, sta].Value.ToString();
						}
					}
				}

				send_button_click = true;
				this.Close();
			}
		}
		private void button_Send_Click(object sender, EventArgs e)
		{
			send_dialog();
		}

		private void SendToolStripMenuItem_Click(object sender, EventArgs e)
		{
			send_dialog();
		}

		/// <summary>
		/// Undo record for one user action over one or more cells, addressed by column and row in
		/// the given grid: Do and Redo write each value, Undo writes each prev_value back.
		/// </summary>
		private class AddCommand : UndoRedo.ICommand
		{
			private DataGridView dgv;
			private int Length;
			/// <summary>
			/// Holds copies rather than the caller's objects, so reusing edit_select or edit_cell
			/// for later edits cannot alter recorded history; 512 caps a command at the whole grid.
			/// </summary>
			private EditCellInfomation[] edit_cell = new EditCellInfomation[512];
			// undo redo の設定
			public AddCommand(DataGridView dgv,EditCellInfomation[] ec)
			{
				for (int i = 0; i < ec.Length; i++)
				{
					edit_cell[i] = new EditCellInfomation();
					edit_cell[i].value = ec[i].value;
					edit_cell[i].prev_value = ec[i].prev_value;
					edit_cell[i].col_index = ec[i].col_index;
					edit_cell[i].row_index = ec[i].row_index;
				}
				this.dgv = dgv;
				// Only the first Length slots are filled and replayed.
				Length = ec.Length;
			}
			public void Do()
			{
				for (int i = 0; i < Length; i++)
				{
					dgv[edit_cell[i].col_index, edit_cell[i].row_index].Value = edit_cell[i].value;
				}
			}
			public void Redo()
			{
				this.Do();
			}
			public void Undo()
			{
				for (int i = 0; i < Length; i++)
				{
					dgv[edit_cell[i].col_index, edit_cell[i].row_index].Value = edit_cell[i].prev_value;
				}
			}
		}

	}
}
