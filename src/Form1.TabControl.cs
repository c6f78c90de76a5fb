/*
 * Builds the main form and handles its custom drawing for the tab control and the auto-setting
 * group box. The constructor runs the setup steps inside one try block, and only if all succeed
 * does it set the scaling mode. The tab handlers share the running-state flags: while certain
 * flags are set, leaving the current page is cancelled and the tab headers are drawn greyed out.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.IO.Ports;
using System.Resources;
using System.Timers;
using System.Windows.Forms;

namespace iB_Flow_SupportSoft
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        // メインフォーム起動処理
        public Form1()
        {
            try
            {
                // The designer controls are created first, so the setup calls that follow run on a
                // form whose controls already exist.
                InitializeComponent();                          // Windowsフォームデザイナでツールで作成した内容を初期化
                Form1New();                                   // コンポーネント初期化
                Form1Initialize();                            // フォーム初期化
                MyInitialize();                               // 固有の初期化データを生成
            }
            catch (Exception ex)
            {
                // The failure is shown and passed on, so no half-built form opens.
                MessageBox.Show(ex.Message, TextLabelLang[(int)TextLabel.Error, language_setting], MessageBoxButtons.OK, MessageBoxIcon.Hand);
                throw;
            }
            // This is reached only after every setup step succeeds, and it turns off automatic
            // rescaling of the form.
            this.AutoScaleMode = AutoScaleMode.None;
        }

        /// <summary>
        /// メインフォーム描画処理
        /// </summary>
        #region Form1_Paint
        private void groupBox_AutoSettingState_Paint(object sender, PaintEventArgs e)
        {
            // 始点座標
            int y1 = 25;
            // x1 is the fixed horizontal position of every arrow, y is the top of the first arrow
            // and y1 is each arrow's length.
            int x1 = 84;
            int y = 210;


            // 描くのに使うGraphicsオブジェクトを取得する
            Graphics g = e.Graphics;
            // Penを作成する
            Pen p = new Pen(Color.Black, 1);
            // The cap is 6 wide and 6 high and not filled, and it sits at the line's end point, so
            // each arrow points downward.
            AdjustableArrowCap cap = new AdjustableArrowCap(6, 6, false);
            p.CustomEndCap = cap;

            for (int i = 0; i < 3; i++)
            {
                // Each arrow is 50 pixels below the previous one: i=0 draws 210 to 235, i=1 draws
                // 260 to 285 and i=2 draws 310 to 335.
                g.DrawLine(p, new Point(x1, y + (i * 50)), new Point(x1, y + y1 + (i * 50)));
            }
            // The pen and the cap are created again on every paint, so they are released here at
            // the end of each paint.
            cap.Dispose();
            p.Dispose();

        }
        #endregion

        /// <summary>
        /// tabControl処理
        /// </summary>
        #region tabControl

        // tabpageの切り替え禁止
        private void tabControl_Deselecting(object sender, TabControlCancelEventArgs e)
        {
            // If any of these five flags is set, the switch away from the current page is
            // cancelled and the user stays on it.
            if (isRunningTimeMonitor || isRunningAutoSeting || isRunnintAdjustTimeMonitor || isRunningOpenLevelAdjust || isEndAbsoluteModeOrg)
            {
                e.Cancel = true;
            }
        }


        // tabPage文字列を中央描画
        private void tabControl_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Any exception thrown while drawing is caught, so that tab's header is simply left
            // undrawn instead of the error escaping the paint event.
            try
            {
                // tabページを描画

                // 選択状態により描画パターンを変更
                SolidBrush fontColor, fillColor;
                Font tabFont;
                // The selected tab gets dark text, a light fill and an underlined font, while the
                // other tabs get grey text and the plain control colour.
                if (tabControl.SelectedIndex == e.Index)
                {
                    fontColor = new SolidBrush(Color.FromKnownColor(KnownColor.ControlText));
                    fillColor = new SolidBrush(Color.FromKnownColor(KnownColor.ControlLightLight));
                    tabFont = new Font(TextLabelLangFontName[language_setting], 9, FontStyle.Underline);
                }
                else
                {
                    fontColor = new SolidBrush(Color.FromKnownColor(KnownColor.GrayText));
                    fillColor = new SolidBrush(Color.FromKnownColor(KnownColor.Control));
                    tabFont = new Font(TextLabelLangFontName[language_setting], 9, FontStyle.Regular);
                }

                // tabControl使用不可なら描画パターンを変更
                if (tabControl.Enabled == false)
                {
                    fontColor = new SolidBrush(Color.FromKnownColor(KnownColor.GrayText));
                    fillColor = new SolidBrush(Color.FromKnownColor(KnownColor.Control));
                    tabFont = new Font(TextLabelLangFontName[language_setting], 9, FontStyle.Regular);

                }
                else if (isRunningTimeMonitor || isRunningAutoSeting)
                {
                    fontColor = new SolidBrush(Color.FromKnownColor(KnownColor.GrayText));
                    fillColor = new SolidBrush(Color.FromKnownColor(KnownColor.Control));
                    tabFont = new Font(TextLabelLangFontName[language_setting], 9, FontStyle.Regular);
                }


                StringFormat stringFormat = new StringFormat();     // StringFormatを作成
                // 文字列を描画する長方形の範囲と書式(中央)を指定
                stringFormat.Alignment = StringAlignment.Center;        // 横方向位置をCenteに変更
                stringFormat.LineAlignment = StringAlignment.Center;    // 縦方向位置をCenterに変更
                RectangleF tabRectangleF;                               // タブページ範囲
                Rectangle rectangle = e.Bounds;                         // Rectangle 構造体から、X Y座標, サイズを取得して、新しくRectangleF 構造体を生成 
                // RectangleF(x座標, y座標, width座標, height座標)
                tabRectangleF = new RectangleF(rectangle.X, e.Bounds.Y + 1, e.Bounds.Width, e.Bounds.Height);

                // fill:塗りつぶし範囲 RectangleF(LT_X.LT_Y,RB_X,RB_Y)
                e.Graphics.FillRectangle(fillColor, e.Bounds.X + 4, e.Bounds.Y + 2, e.Bounds.Width - 8, e.Bounds.Height - 2);
                // 文字描画
                e.Graphics.DrawString(tabControl.TabPages[e.Index].Text,
                    tabFont, fontColor, tabRectangleF, stringFormat);
            }
            catch (Exception)
            {
            }
        }


        private void tabControl_EnabledChanged(object sender, EventArgs e)
        {
            // Refresh forces the tabs to be drawn again, so the disabled grey style from DrawItem
            // appears or clears at once.
            tabControl.Refresh();
        }

        #endregion
    }
}
