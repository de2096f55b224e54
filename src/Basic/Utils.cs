/*
 * Converts typed text to numbers and returns 0 instead of throwing for empty or unparseable input.
 * Any parse error is written to the console.
 */
using System;
using System.Windows.Forms;

namespace DalvoRio.Basic
{
    public class Utils
    {
        public static int GetInt(string s)
        {
            try
            {
                if (s == null)
                {
                    return 0;
                }
                if (s.Length > 0)
                {
                    // The current culture's group separators are accepted, so "1.234" gives 1234
                    // where "." groups thousands. A value beyond int range throws
                    // OverflowException, which the catch turns into 0.
                    return int.Parse(s, System.Globalization.NumberStyles.Integer | System.Globalization.NumberStyles.AllowThousands, System.Globalization.NumberFormatInfo.CurrentInfo);
                }
                return 0;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                return 0;
            }
        }

        public static decimal GetDecimal(string s)
        {
            try
            {
                // A null string throws here and is caught below, so null also yields 0.
                if (s.Length > 0)
                {
                    return decimal.Parse(s);
                }
                return 0;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                return 0;
            }
        }
    }
}
