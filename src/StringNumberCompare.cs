using System;
using System.Collections;

/// <summary>
/// Compares strings only by the digits they contain. For example, "st12a3" becomes 123, and the
/// order is ascending.
/// </summary>
public class StringNumberCompare : System.Collections.IComparer
{

    public int Compare(object x, object y)
    {
        string x_val = (string)x; // 첫 번째 입력
        string y_val = (string)y; // 두 번째 입력

        // 정규표현식, 숫자만 가져온다.
        x_val = System.Text.RegularExpressions.Regex.Replace(x_val, @"[^\d]", "");
        y_val = System.Text.RegularExpressions.Regex.Replace(y_val, @"[^\d]", "");

        // 숫자로 변환
        // A name with no digits counts as 0.
        decimal x_val_num, y_val_num;
        decimal.TryParse(x_val, out x_val_num);
        decimal.TryParse(y_val, out y_val_num);

        // A negative result means x sorts first.
        return decimal.Compare(x_val_num, y_val_num);
    }

}
