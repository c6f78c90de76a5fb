/*
 * A plain record with public fields; value and prev_value are untyped objects that hold whatever
 * the cell held.
 */
namespace iB_Flow_SupportSoft
{
    /// <summary>
    /// 一括パラメータ表で編集したセル1つの位置と編集前後の値（元に戻す/やり直し用）
    /// </summary>
    public class EditCellInfomation
    {
        public int row_index;
        public int col_index;
        public object value;
        public object prev_value;
    }
}
