/*
 * Shared static helpers for text, Persian dates, times, barcodes and weights, with no state apart
 * from reading the current time. The text helpers turn Arabic yeh and kaf into their Persian forms
 * so that comparison and display agree, and FillStringSafe and IsMatchCompareString both go
 * through ConvertStringArabic. The date and time helpers build and parse slash- and
 * colon-separated strings. The number converters then turn those strings into integers that can be
 * compared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using Arash;
using ViewModel.ViewModels;
using System.Globalization;
using System.Text.RegularExpressions;
using System.ComponentModel;

namespace AllaTia
{
    public static class StaticMethod
    {
        /// <summary>
        /// True for null, empty or whitespace-only text, since the IsNullOrWhiteSpace test alone
        /// already covers all three; callers here treat blank text as missing.
        /// </summary>
        public static bool IsNullOrEmpty(string Value) {
            if (string.IsNullOrEmpty(Value) || string.IsNullOrWhiteSpace(Value))
                return true;
            return false;
        }

        /// <summary>
        /// Builds an unpadded h:m[:s[:ms]] string, so 9:05:07 gives "9:5:7". Milliseconds are added
        /// only together with seconds, and the output has the shape that convertTimeToNumberFormat
        /// parses.
        /// </summary>
        public static string GetHourNow(bool HasSecond, bool HasMilliSecond) {
            DateTime Now = DateTime.Now;
            string ReturnValue = Now.Hour.ToString() + ":" + Now.Minute.ToString();
            if (HasSecond) {
                ReturnValue += ":" + Now.Second.ToString();
                if (HasMilliSecond)
                    ReturnValue += ":" + Now.Millisecond.ToString();
            }
            return ReturnValue;
        }

        /// <summary>
        /// Zero-pads month and day to two digits, so month 3 becomes "03" and the result is always
        /// four/two/two digits, which sorts correctly as text.
        /// </summary>
        public static string GetTodayPersianDate() {
            string Year = PersianDate.Today.Year.ToString();
            string Month = PersianDate.Today.Month.ToString();
            if (Month.Length == 1)
                Month = "0" + Month;
            string Day = PersianDate.Today.Day.ToString();
            if (Day.Length == 1)
                Day = "0" + Day;
            return Year + "/" + Month + "/" + Day;
        }

        /// <summary>
        /// Unlike GetTodayPersianDate this does not pad, so month 3 day 7 comes out as y/3/7 rather
        /// than y/03/07.
        /// </summary>
        public static string GetDatePersian(DateTime dateTime)
        {
            PersianDate persianDate = new PersianDate(dateTime);
            return persianDate.Year.ToString() + "/" + persianDate.Month.ToString() + "/" + persianDate.Day.ToString();
        }

        /// <summary>
        /// Replaces each ASCII digit with the matching Persian digit, one Replace per digit; other
        /// characters are left as they are, and null input throws.
        /// </summary>
        public static string ConvertToPersianNumberFormat(string Value)
        {
            return Value.Replace("0", "۰").Replace("1", "۱").Replace("2", "۲").Replace("3", "۳").Replace("4", "۴").Replace("5", "۵").Replace("6", "۶").Replace("7", "۷").Replace("8", "۸").Replace("9", "۹");
        }

        /// <summary>
        /// Both sides are normalised first, so text that differs only in Arabic versus Persian yeh
        /// or kaf matches, and null, empty and blank values all compare equal as the empty string.
        /// </summary>
        public static bool IsMatchCompareString(string StringValue, string ComparedValue)
        {
            if (ConvertStringArabic(StringValue) == ConvertStringArabic(ComparedValue))
                return true;
            else
                return false;
        }

        public static bool IsMatchEnglishCharString(string StringValue)
        {
            // The pattern is not anchored, so a single Latin letter anywhere is enough; "12a"
            // returns true.
            if (Regex.IsMatch(StringValue, "[a-zA-Z]"))
                return true;
            else
                return false;
        }

        public static bool IsMatchEnglishAndPersianCharString(string StringValue)
        {
            // Also not anchored: true when at least one Latin letter or one of the listed Persian
            // letters appears, so digits and symbols alone return false.
            if (Regex.IsMatch(StringValue, "[a-zA-Zااًءآبپتةثجچحخدذرزژسشصضطظعغفقکگلمنوههٔی]"))
                return true;
            else
                return false;
        }

        public static bool IsMatchSpecialCharString(string StringValue)
        {
            string SpecialChar = "%!@#$%^&*()?/>.<,:;'\\|}]{[_~`+=-\"";
            // IndexOfAny returns -1 only when none of the listed punctuation characters occur in
            // the text.
            if (StringValue.IndexOfAny(SpecialChar.ToCharArray()) == -1)
                return false;
            else
                return true;
        }

        public static string ConvertStringArabic(string StringValue)
        {
            // Blank input is turned into string.Empty before any replacing, which is why callers
            // may pass null here.
            if (IsNullOrEmpty(StringValue))
                return string.Empty;
            return StringValue.Replace("ي", "ی").Replace("ك", "ک");
        }

        public static string FillStringSafe(string Value, string DefaultValue = "", int LimitString = 0)
        {
            // Whitespace-only Value is treated as missing and DefaultValue is used instead.
            // Truncation appends "..." after the cut, so "abcdef" with LimitString 4 becomes
            // "abcd...", seven characters; a LimitString of 0 means no limit.
            if (Value != null && !IsNullOrEmpty(Value)) {
                Value = ConvertStringArabic(Value);
                if(LimitString > 0 && Value.Length > LimitString)
                    Value = Value.Substring(0, LimitString) + "...";

            } else {
                if (!IsNullOrEmpty(DefaultValue))
                    Value = ConvertStringArabic(DefaultValue);
                else
                    Value = string.Empty;
            }
            return Value;
        }

        public static string ConvertToPriceMode(object Value) {
            // The value goes through ToString and then Convert.ToDecimal, so both strings and
            // numbers are accepted. The pattern adds group separators and up to five decimals:
            // with a culture using comma and dot, 1234567.5 gives "1,234,567.5" and 2 gives "2".
            return Convert.ToDecimal(Value.ToString()).ToString("#,0.#####");
        }

        /// <summary>
        /// Checks the EAN-13 or EAN-8 check digit: every digit except the last is weighted 3 and 1
        /// alternately, starting from the right. For 4006381333931, the odd positions
        /// 0+6+8+3+3+3=23 times 3 give 69, plus the even positions 4+0+3+1+3+9=20, for 89; 10-9=1
        /// matches the last digit. Any other length leaves Sum at 0, so only a final 0 passes.
        /// </summary>
        public static bool ValidationBarcode(string barcode)
        {
            // Holds every digit except the check digit; a non-digit character makes Convert.ToByte
            // throw.
            byte[] barByte = new byte[barcode.Length - 1];
            int Sum = 0;
            int LastControlDigit = 0;

            for (int i = 0; i < barcode.Length - 1; i++)
            {
                barByte[i] = Convert.ToByte(barcode.Substring(i, 1));
            }
            if (barcode.Length == 13)
            {
                Sum = (barByte[1] + barByte[3] + barByte[5] + barByte[7] + barByte[9] + barByte[11]) * 3 + (barByte[0] + barByte[2] + barByte[4] + barByte[6] + barByte[8] + barByte[10]);
            }
            else if (barcode.Length == 8)
            {
                Sum = (barByte[0] + barByte[2] + barByte[4] + barByte[6]) * 3 + (barByte[1] + barByte[3] + barByte[5]);
            }
            LastControlDigit = Sum % 10;
            // A remainder of 0 gives 10 here, and the next step folds that back to 0.
            LastControlDigit = 10 - (LastControlDigit);
            if (LastControlDigit == 10)
                LastControlDigit = 0;

            if (LastControlDigit != Convert.ToInt32(barcode.Substring(barcode.Length - 1, 1)))
                return false;

            return true;
        }

        /// <summary>
        /// Turns y/m/d text into one integer, year*372 + month*31 + day. Every month counts as 31
        /// days, so later dates always give larger numbers: month 1 day 31 gives 31+31=62 and month
        /// 2 day 1 gives 63. Returns 0 if a slash is missing, a part does not parse, or the year is
        /// outside 1387–1499, the month outside 1–12 or the day outside 1–31.
        /// </summary>
        public static int convertDateTimeToNumberFormat(string strDate)
        {
            int DateNumber = 0;
            int p1 = 0;
            int p2 = 0;
            int p3 = 0;

            try
            {
                p1 = int.Parse(strDate.Substring(0, strDate.IndexOf("/")));
                strDate = strDate.Substring(strDate.IndexOf("/") + 1);
                p2 = int.Parse(strDate.Substring(0, strDate.IndexOf("/")));
                strDate = strDate.Substring(strDate.IndexOf("/") + 1);
                p3 = int.Parse(strDate);

                if (p1 > 1386 && p1 < 1500 && p2 > 0 && p2 < 13 && p3 > 0 && p3 < 32)
                {
                    DateNumber = p1 * 12 * 31 + p2 * 31 + p3;
                }
                return DateNumber;
            }
            catch { return 0; }
        }

        /// <summary>
        /// Returns minutes since midnight from h:m, h:m:s or h:m:s:ms text, so "14:30:15" gives
        /// 14*60+30=870. Seconds and milliseconds are parsed but not counted, yet a bad value in
        /// them still makes the whole result 0 through the catch.
        /// </summary>
        public static int convertTimeToNumberFormat(string strTime)
        {
            int h = 0;
            int m = 0;
            int s = 0;
            int ms = 0;

            try
            {
                h = int.Parse(strTime.Substring(0, strTime.IndexOf(":")));
                strTime = strTime.Substring(strTime.IndexOf(":") + 1);
                if (strTime.IndexOf(":") >= 0)
                {
                    m = int.Parse(strTime.Substring(0, strTime.IndexOf(":")));
                    strTime = strTime.Substring(strTime.IndexOf(":") + 1);
                    if (strTime.IndexOf(":") > 0)
                    {
                        s = int.Parse(strTime.Substring(0, strTime.IndexOf(":")));
                        strTime = strTime.Substring(strTime.IndexOf(":") + 1);
                        ms = int.Parse(strTime);
                    }
                    else
                    {
                        s = int.Parse(strTime);
                    }
                }
                else
                {
                    m = int.Parse(strTime);
                }

                return (h * 60) + m;
            }
            catch { return 0; }
        }

        /// <summary>
        /// Parses the same way as convertTimeToNumberFormat but without a catch, so bad input
        /// throws. It returns only hour and minute, unpadded, so "09:05:30" gives "9:5".
        /// </summary>
        public static string ConvertTime5(string strTime)
        {
            int h = 0;
            int m = 0;
            int s = 0;
            int ms = 0;
            h = int.Parse(strTime.Substring(0, strTime.IndexOf(":")));
            strTime = strTime.Substring(strTime.IndexOf(":") + 1);
            if (strTime.IndexOf(":") >= 0)
            {
                m = int.Parse(strTime.Substring(0, strTime.IndexOf(":")));
                strTime = strTime.Substring(strTime.IndexOf(":") + 1);
                if (strTime.IndexOf(":") > 0)
                {
                    s = int.Parse(strTime.Substring(0, strTime.IndexOf(":")));
                    strTime = strTime.Substring(strTime.IndexOf(":") + 1);
                    ms = int.Parse(strTime);
                }
            }

            return h.ToString() + ":" + m.ToString();
        }

        /// <summary>
        /// Gives one string per UTF-16 char, so a surrogate pair becomes two entries.
        /// </summary>
        public static string[] GetAllValueChars(string stringValue) {
            return stringValue.ToCharArray().Select(c => c.ToString()).ToArray();
        }

        /// <summary>
        /// Returns the last stringLength characters; stringLength must not be larger than the text,
        /// or Substring throws.
        /// </summary>
        public static string GetLastChar(string stringValue, int stringLength = 1) {
            if (IsNullOrEmpty(stringValue))
                return string.Empty;
            return stringValue.Substring(stringValue.Length - (stringLength));
        }

        /// <summary>
        /// Left-pads the trimmed value with zeros up to MaxLengthValue, so "42" with 5 gives
        /// "00042"; a longer value gets no zeros and is not cut.
        /// </summary>
        public static string GenerateZeroValue(string Value, int MaxLengthValue) {
            int ZeroCount = MaxLengthValue - Value.Trim().Length;
            string ZeroValue = string.Empty;
            for (int i = 0; i < ZeroCount; i++) {
                ZeroValue += "0";
            }
            Value = ZeroValue + Value.Trim();
            return Value;
        }

        /// <summary>
        /// RemoveLength must not be larger than the text; blank input returns empty instead of
        /// throwing.
        /// </summary>
        public static string RemoveLastChar(string stringValue, int RemoveLength = 1) {
            if (IsNullOrEmpty(stringValue))
                return string.Empty;
            stringValue = stringValue.Remove(stringValue.Length - RemoveLength, RemoveLength);
            return stringValue;
        }

        /// <summary>
        /// Drops the first RemoveLength characters under the same length rule as RemoveLastChar.
        /// </summary>
        public static string RemoveFirstChar(string stringValue, int RemoveLength = 1) {
            if (IsNullOrEmpty(stringValue))
                return string.Empty;
            stringValue = stringValue.Substring(RemoveLength, stringValue.Length - RemoveLength);
            return stringValue;
        }

        /// <summary>
        /// بر اساس نوع ترازو تعداد کاراکتر مشخصی را محدود می کند
        /// </summary>
        public static string GetGoodNameByTypeScale(string GoodName)
        {
            // Names longer than 15 characters after trimming are trimmed and cut to 15; shorter
            // names are returned as given, untrimmed.
            if (GoodName.Trim().Length > 15)
            {
                int RemoveValue = GoodName.Trim().Length - 15;
                GoodName = RemoveLastChar(GoodName.Trim(), RemoveValue);
            }
            return GoodName;
        }

        /// <summary>
        /// تبدیل مقدار رشته ای وزن کالا به رشته متفاوت واحد وزن کالا
        /// مثلا اگر وزن کالا 500 گرم باشد و آز کنترل کالا با حافظه بند کالا فراخوانی شوند
        /// در این مدل چک کنیم که آیا مقدار وزن 500 است که وزن گرمی دارد برای جنس فله
        /// با پیام مشخص واحد گرم را به نمایش بگذاریم
        /// نه کیلو گرم
        /// </summary>
        public static GetWeightResponseViewModel ConvertGoodWeightValue(string Weight, bool HandleGr = false)
        {
            GetWeightResponseViewModel _Response = new GetWeightResponseViewModel();
            // Weight is parsed as a whole number and the double value is that number divided by
            // 1000, so "1500" gives 1.5. A zero returns early without setting WeightUnit.
            _Response.ScaleWeight = int.Parse(Weight);
            if (_Response.ScaleWeight == 0)
            {
                _Response.WeightDouble = 0;
                return _Response;
            }
            _Response.WeightDouble = (Convert.ToDouble(Weight) / 1000);
            //بررسی تعداد کاراکتر مقدار ورودی و تشخیص واحد وزن
            if (Weight.Length < 4)
            {
                _Response.WeightUnit = "گرم";
                return _Response;
            }
            else
            {
                // The unit is chosen by digit count, not by value. Under four characters gets the
                // gram label, so "500" gives 0.5 with grams, while "0500" has four characters and
                // gets the kilo label. With HandleGr, exact thousands such as "2000" also get the
                // gram label.
                if (HandleGr && (Convert.ToDouble(Weight) % 1000) == 0)
                    _Response.WeightUnit = "گرم";
                else
                    _Response.WeightUnit = " کیلو";
                return _Response;
            }
        }

        /// <summary>
        /// Zero is returned bare; any other value gets the count suffix appended after a space.
        /// </summary>
        public static string GetGoodNumberValue(string Number) {
            if (Number == "0")
                return Number;
            Number += " عدد";
            return Number;
        }

        public static bool ValidPasswordOnKeyUp(string Password)
        {
            // True when the text holds any character other than a Latin letter, a digit, @ or !,
            // so a true result flags a character that is not allowed.
            return Regex.IsMatch(Password, "[^a-zA-Z0-9@!]");
        }

        /// <summary>
        /// Produces yyyyMMdd with zero padding by formatting with slashes and then removing them; a
        /// date that PersianCalendar cannot convert is caught and gives an empty string.
        /// </summary>
        public static string toStrPersionDate(DateTime dateTime)
        {
            PersianCalendar persianCalendar = new PersianCalendar();
            string result = "";
            try
            {
                result = persianCalendar.GetYear(dateTime).ToString("#0000") + "/" + persianCalendar.GetMonth(dateTime).ToString("#00") + "/" + persianCalendar.GetDayOfMonth(dateTime).ToString("#00");
            }
            catch (Exception)
            { }

            return result.Replace("/", "");
        }
        /// <summary>
        /// Maps each of ten specific letters to a digit and joins the digits, so "zA" becomes "12"
        /// and then 12. Characters not in the switch are skipped, and case matters because only
        /// uppercase A is mapped.
        /// </summary>
        public static int AlfabetToNumber(string str)
        {
            string tmp = str;
            str = "";
            foreach (char ch in tmp)
            {
                switch (ch)
                {
                    case 'u': str += "0"; break;
                    case 'z': str += "1"; break;
                    case 'A': str += "2"; break;
                    case 'g': str += "3"; break;
                    case 'w': str += "4"; break;
                    case 'q': str += "5"; break;
                    case 'p': str += "6"; break;
                    case 'k': str += "7"; break;
                    case 'h': str += "8"; break;
                    case 's': str += "9"; break;
                }
            }
            return Convert.ToInt32(str);
        }

    }
}//end AllaTia
