using System;

namespace iB_Flow_SupportSoft
{
    /// <summary>
    /// Call initialize once per tuning run, then calcAutoSetting for each flow reading, and read
    /// getMoveLevel and getOpenLevel after it returns NextStep.
    /// </summary>
    public class AutoSettingCalc
    {
        /// <summary>
        /// 自動設定 2分探索 計算回数
        /// </summary>
        private const int CALC_COUNT_MAX = 12;

        /// <summary>
        /// 流量目標値
        /// </summary>
        private int set_time;

        /// <summary>
        /// 開度初期値
        /// </summary>
        private int init_level;

        /// <summary>
        /// 開度Max値
        /// </summary>
        private int max_level;

        /// <summary>
        /// 開度Min値
        /// </summary>
        private int min_level;

        /// <summary>
        /// <para>
        /// 開度変化制限値
        /// </para>
        /// <para>
        /// 1回のデータ取り込みで前回の値から指定した値以上の開度変更を行わない
        /// </para>
        /// </summary>
        private int limit_level;

        /// <summary>
        /// 精度
        /// 指定した値の範囲に流量が収まると終了する
        /// </summary>
        private int accuracy;

        /// <summary>
        /// 開度移動値
        /// </summary>
        private int move_level;

        /// <summary>
        /// 到達開度
        /// </summary>
        private int open_level;

        /// <summary>
        /// 2分探索 範囲初期値 探索範囲(開始側)
        /// </summary>
        private int bisection_ra;

        /// <summary>
        /// 2分探索 範囲初期値 探索範囲(終了側)
        /// </summary>
        private int bisection_rb;

        /// <summary>
        /// 2分探索 中央値
        /// </summary>
        private int bisection_rm;

        /// <summary>
        /// 計算回数
        /// </summary>
        private int calc_count;

        /// <summary>
        /// 2分探索 中央計算結果値
        /// </summary>
        private double bisection_fm;

        /// <summary>
        /// 2分探索フラグ
        /// </summary>
        private Boolean is_bisection;

        /// <summary>
        /// 自動計算 結果
        /// </summary>
        public enum AutoSettingResult
        {
            /// <summary>
            /// 未初期化
            /// </summary>
            NotInitialize,
            /// <summary>
            /// 次ステップへ
            /// </summary>
            NextStep,
            /// <summary>
            /// 目標見つかった
            /// </summary>
            FoundEnd,
            /// <summary>
            /// 計算回数超えで見つからない
            /// </summary>
            NotFound,
            /// <summary>
            /// Maxレベル超え
            /// </summary>
            MaxLevelOver,
            /// <summary>
            /// Minレベル超え
            /// </summary>
            MinLevelOver,
        };

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="set_time">流量目標値</param>
        /// <param name="init_level">開度初期値</param>
        /// <param name="max_level">開度Max値</param>
        /// <param name="min_level">開度Min値</param>
        /// <param name="limit_level">開度変化制限値 1回のデータ取り込みで前回の値から指定した値以上の開度変更を行わない</param>
        /// <param name="accuracy">精度 指定した値の範囲に流量が収まると終了する</param>
        public void initialize(int set_time, int init_level, int max_level, int min_level, int limit_level, int accuracy)
        {
            this.set_time = set_time;
            this.init_level = init_level;
            this.max_level = max_level;
            this.min_level = min_level;
            this.limit_level = limit_level;
            this.accuracy = accuracy;

            // Until the first calculation, getOpenLevel returns the initial opening.
            this.open_level = this.init_level;
            this.move_level = 0;

            //範囲初期値設定
            bisection_ra = Convert.ToInt32(min_level * 0.9);	//Min値 × 90%
            bisection_rb = Convert.ToInt32(max_level * 1.1);	//Max値 × 110%
            bisection_rm = init_level;	//中央値 初期値

            calc_count = 0;
            bisection_fm = 0;
            is_bisection = true;
        }

        /// <summary>
        /// 流量値から自動計算 次の開度値を求める
        /// </summary>
        /// <param name="move_time">流量値</param>
        /// <returns>自動計算 結果</returns>
        public AutoSettingResult calcAutoSetting(
            int move_time			// 流量値
        )
        {
            // Signed error: positive means the flow is above the target. Example: target 500, flow
            // 520 gives +20.
            bisection_fm = move_time - set_time;

            move_level = 0;
            // Records the opening that produced this flow before rm moves to the next opening.
            open_level = bisection_rm;

            //目標値か?
            if (set_time + accuracy >= move_time && set_time - accuracy <= move_time)
            {
                return AutoSettingResult.FoundEnd;
            }

            //回数を超えたか？
            if (calc_count >= CALC_COUNT_MAX)
            {
                return AutoSettingResult.NotFound;
            }

            //Maxを超えていないか?
            if (bisection_rm >= max_level)
            {
                bisection_rm = max_level;
                if (bisection_fm > 0)
                {
                    //開度をMaxにして目標を超えたら終了
                    return AutoSettingResult.MaxLevelOver;
                }
            }
            //Minより小さくないか?
            else if (bisection_rm <= min_level)
            {
                bisection_rm = min_level;
                if (bisection_fm < 0)
                {
                    //開度をMinにして目標に達しなかったら終了
                    return AutoSettingResult.MinLevelOver;
                }
            }

            //2分探索
            if (is_bisection)
            {
                // A positive error moves the start side up to rm, so the next midpoint lies toward
                // the end side. This treats a larger opening as lowering the flow value, which
                // matches the MaxLevelOver check.
                if (bisection_fm > 0)
                {
                    bisection_ra = bisection_rm;
                }
                else
                {
                    bisection_rb = bisection_rm;
                }

                // Integer division truncates. Example: 9 and 110 give 59.
                int next_rm = (bisection_ra + bisection_rb) / 2;
                //Maxでカット
                if (next_rm > max_level) {
                    next_rm = max_level;
                }
                //Minでカット
                else if (next_rm < min_level) {
                    next_rm = min_level;
                }

                move_level = next_rm - bisection_rm;
                // Clamps one step to limit_level without changing ra or rb, so later calls keep
                // moving toward the same midpoint. Example: rm 50, next_rm 59, limit 5 gives move
                // 5 and rm 55.
                if (Math.Abs(move_level) > limit_level)
                {
                    if (move_level > 0)
                    {
                        move_level = limit_level;
                    }
                    else
                    {
                        move_level = -limit_level;
                    }
                    bisection_rm += move_level;
                }
                else
                {
                    bisection_rm = next_rm;
                }
            }
            // A zero move means the midpoint no longer changes. The search then switches to steps
            // of one and stays that way until initialize is called again.
            if (move_level == 0)
            {
                is_bisection = false;
            }
            if (!is_bisection)
            {
                if (bisection_fm > 0)
                {
                    move_level = 1;
                }
                else
                {
                    move_level = -1;
                }
                // A unit step is not clamped here; the bounds check on the next call pulls rm back
                // within the limits.
                bisection_rm += move_level;
            }

            // Only NextStep results are counted.
            calc_count++;

            return AutoSettingResult.NextStep;
        }

        /// <summary>
        /// 求めた計算結果を開度移動値で返す
        /// </summary>
        public int getMoveLevel()
        {
            return move_level;
        }

        /// <summary>
        /// 求めた計算結果を到達開度で返す
        /// </summary>
        public int getOpenLevel()
        {
            return open_level;
        }

        /// <summary>
        /// 開度初期値を返す
        /// </summary>
        public int InitLevel()
        {
            return init_level;
        }
        /// <summary>
        /// 開度Max値を返す
        /// </summary>
        public int MaxLevel()
        {
            return max_level;
        }
        /// <summary>
        /// 開度Min値を返す
        /// </summary>
        public int MinLevel()
        {
            return min_level;
        }
        /// <summary>
        /// <para>
        /// 開度変化制限値を返す
        /// </para>
        /// <para>
        /// 1回のデータ取り込みで前回の値から指定した値以上の開度変更を行わない
        /// </para>
        /// </summary>
        public int LimitLevel()
        {
            return limit_level;
        }
        /// <summary>
        /// 精度を返す
        /// </summary>
        public int Accuracy()
        {
            return accuracy;
        }
        /// <summary>
        /// 流量目標値を返す
        /// </summary>
        public int SetTime()
        {
            return set_time;
        }
    }
}
