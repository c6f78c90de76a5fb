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
        int x_val_int = System.Convert.ToInt32(x_val);
        int y_val_int = System.Convert.ToInt32(y_val);

        // A negative result means x sorts first.
        return x_val_int - y_val_int;
    }

}
