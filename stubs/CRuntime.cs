// Stand-in for the C runtime's time functions (_time64, _localtime64) and its counted printf
// (_vsnprintf_s, _vscprintf) over a Windows x64 va_list.
using System;
using System.Globalization;
using System.Text;

internal unsafe partial class Module1
{
    [ThreadStatic] private static tm* localTime;

    internal static long _time64(long* _Time)
    {
        long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        if (_Time != null)
            *_Time = now;
        return now;
    }

    /// <summary>
    /// Local broken-down time in a per-thread tm that the next call reuses; null for times before
    /// 1970 or past the CRT's last one (3000-12-31 23:59:59 UTC).
    /// </summary>
    internal static tm* _localtime64(long* _Time)
    {
        if (*_Time < 0 || *_Time > 32535215999L)
            return null;
        if (localTime == null)
            localTime = (tm*)@new((ulong)sizeof(tm));
        DateTime local = DateTimeOffset.FromUnixTimeSeconds(*_Time).LocalDateTime;
        localTime->tm_sec = local.Second;
        localTime->tm_min = local.Minute;
        localTime->tm_hour = local.Hour;
        localTime->tm_mday = local.Day;
        localTime->tm_mon = local.Month - 1;
        localTime->tm_year = local.Year - 1900;
        localTime->tm_wday = (int)local.DayOfWeek;
        localTime->tm_yday = local.DayOfYear - 1;
        localTime->tm_isdst = TimeZoneInfo.Local.IsDaylightSavingTime(local) ? 1 : 0;
        return localTime;
    }

    /// <summary>
    /// Writes at most sizeOfBuffer - 1 characters and a NUL; -1 when the output was cut or the
    /// format is bad. count is always _TRUNCATE here.
    /// </summary>
    internal static int _vsnprintf_s(sbyte* buffer, ulong sizeOfBuffer, ulong count, sbyte* format, sbyte* argptr)
    {
        string text = FormatVaList(format, argptr);
        int written = text == null ? 0 : (int)Math.Min((ulong)text.Length, sizeOfBuffer - 1);
        for (int i = 0; i < written; i++)
            buffer[i] = (sbyte)text[i];
        buffer[written] = 0;
        return text != null && written == text.Length ? written : -1;
    }

    internal static int _vscprintf(sbyte* format, sbyte* argptr) => FormatVaList(format, argptr)?.Length ?? -1;

    /// <summary>
    /// printf over a va_list of consecutive 8-byte slots: %d %i %u %x %X %s %c %f %% with the '-'
    /// and '0' flags, width, precision and the h/l/ll sizes (only ll reads all 64 bits). Returns
    /// null for a conversion it does not know. Characters are single bytes.
    /// </summary>
    private static string FormatVaList(sbyte* format, sbyte* argptr)
    {
        StringBuilder output = new StringBuilder();
        long* arg = (long*)argptr;
        for (byte* p = (byte*)format; *p != 0; p++)
        {
            if (*p != '%')
            {
                output.Append((char)*p);
                continue;
            }
            bool left = false, zero = false, wide = false;
            for (p++; *p == '-' || *p == '0'; p++)
            {
                left |= *p == '-';
                zero |= *p == '0';
            }
            int width = ReadFormatNumber(ref p), precision = -1;
            if (*p == '.')
            {
                p++;
                precision = ReadFormatNumber(ref p);
            }
            for (; *p == 'l' || *p == 'h'; p++)
                wide |= *p == 'l' && p[1] == 'l';
            string text;
            switch ((char)*p)
            {
                case 'd':
                case 'i':
                    text = (wide ? *arg : (int)*arg).ToString(CultureInfo.InvariantCulture);
                    break;
                case 'u':
                    text = (wide ? (ulong)*arg : (uint)*arg).ToString(CultureInfo.InvariantCulture);
                    break;
                case 'x':
                case 'X':
                    text = (wide ? (ulong)*arg : (uint)*arg).ToString(*p == 'x' ? "x" : "X");
                    break;
                case 'c':
                    text = ((char)(byte)*arg).ToString();
                    break;
                case 's':
                    text = *arg == 0 ? "(null)" : ReadCString((byte*)*arg, precision);
                    break;
                case 'f':
                    text = (*(double*)arg).ToString("F" + (precision < 0 ? 6 : precision), CultureInfo.InvariantCulture);
                    break;
                case '%':
                    output.Append('%');
                    continue;
                default:
                    return null;
            }
            arg++;
            if (text.Length < width)
            {
                if (left)
                    text = text.PadRight(width);
                else if (zero && *p != 's' && *p != 'c' && text[0] == '-')
                    text = "-" + text.Substring(1).PadLeft(width - 1, '0');
                else
                    text = text.PadLeft(width, zero && *p != 's' && *p != 'c' ? '0' : ' ');
            }
            output.Append(text);
        }
        return output.ToString();
    }

    private static int ReadFormatNumber(ref byte* p)
    {
        int value = 0;
        for (; *p >= '0' && *p <= '9'; p++)
            value = value * 10 + (*p - '0');
        return value;
    }

    // At most max bytes when max is not negative.
    private static string ReadCString(byte* text, int max)
    {
        StringBuilder value = new StringBuilder();
        for (int i = 0; text[i] != 0 && (max < 0 || i < max); i++)
            value.Append((char)text[i]);
        return value.ToString();
    }
}
