/*
 * Turns database values into int or double, giving 0 for null, DBNull, blank text or anything that
 * does not parse.
 */
using System;

namespace EvreTix.Common
{
    /// <summary>
    /// 数据转换：空值、空白或非数字均转为 0
    /// </summary>
    public class DataConverter
    {
        public static int CLng(object input)
        {
            int result = 0;
            if (input != null && input != DBNull.Value)
            {
                // TryParse sets result to 0 on failure, so " 42 " gives 42 while "4.5" or "abc"
                // gives 0.
                int.TryParse(input.ToString().Trim(), out result);
            }
            return result;
        }

        public static double CDouble(object input)
        {
            double result = 0;
            if (input != null && input != DBNull.Value)
            {
                // The text is trimmed and parsed with the current culture's number format.
                double.TryParse(input.ToString().Trim(), out result);
            }
            return result;
        }
    }
}
