using System;
using System.Collections.Generic;

namespace DalvoRio.Basic
{
    /// <summary>
    /// Splits a GS1-128 code into its application identifiers (AI) and their values. A fixed-length
    /// value ends after its length; a variable one at the group separator (char 29) or at the end
    /// of the code.
    /// </summary>
    public class EAN128Parser
    {
        private const char GroupSeparator = (char)29;

        /// <summary>
        /// Example: "0104012345678901" + "3103001250" + "10AB12" gives 01 = "04012345678901",
        /// 3103 = "001250" and 10 = "AB12"; the key of a weight AI keeps its decimal digit. An
        /// unknown AI or a fixed value cut short is malformed: with throwException a
        /// FormatException is thrown, else parsing ends there and the values read so far are
        /// returned.
        /// </summary>
        public static Dictionary<string, string> ParseWithKey(string code, bool throwException)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            int pos = 0;
            while (pos < code.Length)
            {
                // A separator after a fixed-length value is allowed and skipped.
                if (code[pos] == GroupSeparator)
                {
                    pos++;
                    continue;
                }

                int aiLength;
                int dataLength;
                if (!getAi(code, pos, out aiLength, out dataLength))
                {
                    if (throwException)
                    {
                        throw new FormatException("Ungültiger EAN128-Code ab Stelle " + pos + ": " + code);
                    }
                    break;
                }

                string ai = code.Substring(pos, aiLength);
                pos += aiLength;
                int end = pos + dataLength;
                if (dataLength == 0)
                {
                    end = code.IndexOf(GroupSeparator, pos);
                    if (end < 0)
                    {
                        end = code.Length;
                    }
                }
                result[ai] = code.Substring(pos, end - pos);
                pos = end;
            }
            return result;
        }

        /// <summary>
        /// Length of the AI at pos and of its value (0 for a variable value); false when the AI is
        /// unknown or the code ends before them.
        /// </summary>
        private static bool getAi(string code, int pos, out int aiLength, out int dataLength)
        {
            aiLength = 2;
            dataLength = 0;
            if (pos + 2 > code.Length)
            {
                return false;
            }
            switch (code.Substring(pos, 2))
            {
                case "00":
                    dataLength = 18;
                    break;
                case "01":
                case "02":
                    dataLength = 14;
                    break;
                case "11":
                case "12":
                case "13":
                case "15":
                case "16":
                case "17":
                    dataLength = 6;
                    break;
                case "20":
                    dataLength = 2;
                    break;
                case "10":
                case "21":
                case "22":
                case "30":
                case "37":
                case "90":
                case "91":
                case "92":
                case "93":
                case "94":
                case "95":
                case "96":
                case "97":
                case "98":
                case "99":
                    break;
                case "24":
                case "25":
                case "40":
                case "42":
                    aiLength = 3;
                    break;
                case "41":
                    aiLength = 3;
                    dataLength = 13;
                    break;
                case "31":
                case "32":
                case "33":
                case "34":
                case "35":
                case "36":
                    // 310n to 369n: six digits with n decimals.
                    aiLength = 4;
                    dataLength = 6;
                    break;
                case "39":
                    aiLength = 4;
                    break;
                default:
                    return false;
            }

            if (pos + aiLength + dataLength > code.Length)
            {
                return false;
            }
            for (int i = pos; i < pos + aiLength; i++)
            {
                if (!char.IsDigit(code[i]))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
