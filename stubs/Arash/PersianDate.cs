// Stand-in for the outside Persian date library (namespace Arash) that StaticMethod imports; no
// package registry serves it. Only the members StaticMethod calls, computed with PersianCalendar.
using System;
using System.Globalization;

namespace Arash
{
    public class PersianDate
    {
        static readonly PersianCalendar Calendar = new PersianCalendar();

        public PersianDate(DateTime dateTime)
        {
            Year = Calendar.GetYear(dateTime);
            Month = Calendar.GetMonth(dateTime);
            Day = Calendar.GetDayOfMonth(dateTime);
        }

        public static PersianDate Today { get { return new PersianDate(DateTime.Today); } }
        public int Year { get; }
        public int Month { get; }
        public int Day { get; }
    }
}
