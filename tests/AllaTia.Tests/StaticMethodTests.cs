/*
 * Pins the behaviour of the static StaticMethod helpers to hand-worked expectations: EAN check
 * digits, Persian dates, time-to-number forms, weight units, text cleanup and price formatting.
 * Each test calls the helpers directly and shares no state. The only exception is the price test,
 * which changes the thread culture and restores it afterwards.
 */
using System;
using System.Globalization;
using System.Threading;
using Xunit;

namespace AllaTia.Tests
{
    /// <summary>
    /// The shared helpers the dialogs rest on, with values worked out by hand.
    /// </summary>
    public class StaticMethodTests
    {
        [Theory]
        [InlineData("4006381333931", true)]   // EAN-13: 23*3 + 20 = 89, check digit 1
        [InlineData("4006381333932", false)]  // EAN-13 with a wrong check digit
        [InlineData("96385074", true)]        // EAN-8: 24*3 + 14 = 86, check digit 4
        [InlineData("96385075", false)]       // EAN-8 with a wrong check digit
        [InlineData("7100000000000", true)]   // 1*3 + 7 = 10: a multiple of 10 needs check digit 0
        public void ValidationBarcode_ChecksTheCheckDigit(string Barcode, bool Valid)
        {
            // The same method serves both EAN-13 and EAN-8, so the length of the code is enough to
            // choose the layout.
            Assert.Equal(Valid, StaticMethod.ValidationBarcode(Barcode));
        }

        [Fact]
        public void DateAndTimeNumberForms_GiveZeroForBadInput()
        {
            Assert.Equal(521719, StaticMethod.convertDateTimeToNumberFormat("1402/5/20"));
            // An early year, a month of 13 and a dash separator each give 0 rather than an
            // exception, so callers must treat 0 as "not a date".
            Assert.Equal(0, StaticMethod.convertDateTimeToNumberFormat("1386/5/20"));
            Assert.Equal(0, StaticMethod.convertDateTimeToNumberFormat("1402/13/20"));
            Assert.Equal(0, StaticMethod.convertDateTimeToNumberFormat("1402-05-20"));

            // Times become minutes since midnight and seconds are ignored: 13*60+45 = 825, 8*60+5
            // = 485, 1*60+1 = 61.
            Assert.Equal(825, StaticMethod.convertTimeToNumberFormat("13:45:10"));
            Assert.Equal(485, StaticMethod.convertTimeToNumberFormat("8:5:30:250"));
            Assert.Equal(61, StaticMethod.convertTimeToNumberFormat("1:1"));
            // Input without a colon, or with non-digit parts, also yields 0.
            Assert.Equal(0, StaticMethod.convertTimeToNumberFormat("1345"));
            Assert.Equal(0, StaticMethod.convertTimeToNumberFormat("ab:cd"));

            // Seconds and leading zeros are dropped, and the current hour is shown unpadded in the
            // same way.
            Assert.Equal("8:5", StaticMethod.ConvertTime5("08:05:30"));
            Assert.Matches(@"^\d{1,2}:\d{1,2}:\d{1,2}$", StaticMethod.GetHourNow(true, false));
        }

        [Fact]
        public void ConvertGoodWeightValue_PicksTheUnit()
        {
            // WeightDouble is in kilos: 500 grams gives 0.5, while ScaleWeight keeps the raw
            // value.
            var Grams = StaticMethod.ConvertGoodWeightValue("500");
            Assert.Equal(500, Grams.ScaleWeight);
            Assert.Equal(0.5, Grams.WeightDouble);
            Assert.Equal("گرم", Grams.WeightUnit);

            var Kilos = StaticMethod.ConvertGoodWeightValue("1500", true);
            Assert.Equal(1.5, Kilos.WeightDouble);
            Assert.Equal(" کیلو", Kilos.WeightUnit);

            // The optional flag changes which unit a value gets: with it, 1500 is shown in kilos
            // but 2000 in grams, and without it 2000 is shown in kilos.
            Assert.Equal("گرم", StaticMethod.ConvertGoodWeightValue("2000", true).WeightUnit);
            Assert.Equal(" کیلو", StaticMethod.ConvertGoodWeightValue("2000").WeightUnit);

            // Zero gets no unit at all, so callers must handle a null WeightUnit.
            var Zero = StaticMethod.ConvertGoodWeightValue("0");
            Assert.Equal(0, Zero.WeightDouble);
            Assert.Null(Zero.WeightUnit);
        }

        [Fact]
        public void PersianDates_OfAKnownDay()
        {
            var Day = new DateTime(2023, 7, 29);
            // The display form is unpadded, while the compact form pads month and day to eight
            // digits.
            Assert.Equal("1402/5/7", StaticMethod.GetDatePersian(Day));
            Assert.Equal("14020507", StaticMethod.toStrPersionDate(Day));
            Assert.Matches(@"^14\d\d/\d\d/\d\d$", StaticMethod.GetTodayPersianDate());
        }

        [Fact]
        public void TextHelpers_LimitsDefaultsAndCharacterChecks()
        {
            // Names are cut to 15 characters, and shorter names pass through unchanged.
            Assert.Equal("abcdefghijklmno", StaticMethod.GetGoodNameByTypeScale("abcdefghijklmnopqrst"));
            Assert.Equal("abcdefghijklmno", StaticMethod.GetGoodNameByTypeScale("abcdefghijklmno"));

            // After cutting to the limit, "..." is appended. Blank input falls back to the default
            // with Arabic letters turned into Persian ones, and null becomes empty.
            Assert.Equal("abcde...", StaticMethod.FillStringSafe("abcdefg", "", 5));
            Assert.Equal("یک", StaticMethod.FillStringSafe("  ", "يك"));
            Assert.Equal("", StaticMethod.FillStringSafe(null));

            // Comparison treats Arabic kaf and yeh as their Persian forms.
            Assert.True(StaticMethod.IsMatchCompareString("كيك", "کیک"));
            Assert.True(StaticMethod.IsMatchEnglishCharString("سیب a"));
            Assert.False(StaticMethod.IsMatchEnglishCharString("سیب ۱۲"));
            Assert.True(StaticMethod.IsMatchSpecialCharString("سیب_"));
            Assert.False(StaticMethod.IsMatchSpecialCharString("سیب قرمز"));

            // Only the digits change, and the slash stays.
            Assert.Equal("۱۴۰۲/۰۵", StaticMethod.ConvertToPersianNumberFormat("1402/05"));
            // The input is trimmed and then left-padded with zeros to the given width.
            Assert.Equal("00042", StaticMethod.GenerateZeroValue(" 42", 5));
            Assert.Equal("12 عدد", StaticMethod.GetGoodNumberValue("12"));
            Assert.Equal(1907, StaticMethod.AlfabetToNumber("zsuk"));
        }

        [Fact]
        public void ConvertToPriceMode_GroupsThousandsAndDropsTrailingZeros()
        {
            // Grouping and decimal marks follow the current culture, so the test pins the
            // invariant culture and restores the old one in finally. Tests run serially, so no
            // other test sees the change.
            var Culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                // The trailing zero of 1234567.50 is dropped, giving a single decimal.
                Assert.Equal("1,234,567.5", StaticMethod.ConvertToPriceMode(1234567.50m));
                Assert.Equal("0", StaticMethod.ConvertToPriceMode("0"));
            }
            finally { Thread.CurrentThread.CurrentCulture = Culture; }
        }
    }
}
