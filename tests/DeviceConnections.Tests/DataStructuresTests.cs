/*
 * Checks the ZK, InBio and FK schedule strings built by DayScheduleBlock against worked expected
 * values, and the type checks of DayScheduleBlockCollection. A week is a Hashtable keyed by
 * DayOfWeek for the weekdays and by the int 7 for the holiday, and each value holds the blocks for
 * that key; Block and Day build these values.
 */
using System;
using System.Collections;
using DeviceConnections;
using Xunit;

namespace DeviceConnections.Tests
{
    public class DataStructuresTests
    {
        /// <summary>
        /// Every block shares one date, so the expected strings depend only on hours and minutes.
        /// </summary>
        private static DayScheduleBlock Block(DayOfWeek day, int startHour, int startMinute, int stopHour, int stopMinute)
        {
            return new DayScheduleBlock((int)day, new DateTime(2026, 1, 1, startHour, startMinute, 0), new DateTime(2026, 1, 1, stopHour, stopMinute, 0));
        }

        private static DayScheduleBlockCollection Day(params DayScheduleBlock[] blocks)
        {
            DayScheduleBlockCollection collection = new DayScheduleBlockCollection();
            foreach (DayScheduleBlock block in blocks)
                collection.Add(block);
            return collection;
        }

        /// <summary>
        /// Monday two blocks, Tuesday and Saturday one, holiday (key 7) one; the other days are missing.
        /// </summary>
        private static Hashtable Week()
        {
            Hashtable week = new Hashtable();
            week[DayOfWeek.Monday] = Day(Block(DayOfWeek.Monday, 8, 0, 12, 0), Block(DayOfWeek.Monday, 13, 0, 17, 30));
            week[DayOfWeek.Tuesday] = Day(Block(DayOfWeek.Tuesday, 9, 15, 18, 45));
            week[DayOfWeek.Saturday] = Day(Block(DayOfWeek.Saturday, 7, 5, 11, 10));
            // Key 7 is a boxed int, which a Hashtable keeps apart from any DayOfWeek key. Its
            // block says Sunday, yet Sunday stays zero in every expected string.
            week[7] = Day(Block(DayOfWeek.Sunday, 10, 0, 14, 0));
            return week;
        }

        [Fact]
        public void ZKTimeZoneTakesFirstBlockOfEachDaySundayToSaturday()
        {
            // With no index, each day's first block is used, so Monday gives 08001200. Wednesday
            // to Friday are absent and give zeros, and the holiday has no group among the seven.
            Assert.Equal("00000000" + "08001200" + "09151845" + "00000000" + "00000000" + "00000000" + "07051110",
                new DayScheduleBlock().GetTZStringZK(Week()));
        }

        [Fact]
        public void ZKTimeZoneTakesAskedBlockOfEachDay()
        {
            // Index 2 picks the second block. Only Monday has one (13001730), so the days with a
            // single block give zeros.
            Assert.Equal("00000000" + "13001730" + "00000000" + "00000000" + "00000000" + "00000000" + "00000000",
                new DayScheduleBlock().GetTZStringZK(Week(), 2));
        }

        [Fact]
        public void ZKInBioTimeZonePacksThreeBlocksADayAndHoliday()
        {
            // HHmm of the start in the high 16 bits, HHmm of the stop in the low 16 bits:
            // 0800-1200 = 800 * 65536 + 1200 = 52430000, 1300-1730 = 85198530,
            // 0915-1845 = 59967285, 0705-1110 = 46203990, 1000-1400 = 65537400.
            string expected =
                "SunTime1=00000000\tSunTime2=00000000\tSunTime3=00000000\t" +
                "MonTime1=52430000\tMonTime2=85198530\tMonTime3=00000000\t" +
                "TueTime1=59967285\tTueTime2=00000000\tTueTime3=00000000\t" +
                "WedTime1=00000000\tWedTime2=00000000\tWedTime3=00000000\t" +
                "ThuTime1=00000000\tThuTime2=00000000\tThuTime3=00000000\t" +
                "FriTime1=00000000\tFriTime2=00000000\tFriTime3=00000000\t" +
                "SatTime1=46203990\tSatTime2=00000000\tSatTime3=00000000\t" +
                "Hol1Time1=65537400\tHol1Time2=00000000\tHol1Time3=00000000\t" +
                "Hol2Time1=00000000\tHol2Time2=00000000\tHol2Time3=00000000\t" +
                "Hol3Time1=00000000\tHol3Time2=00000000\tHol3Time3=00000000\r\n";

            // Beyond the packing worked above, entries are separated by tabs and the last one is
            // followed by CRLF. The block under key 7 fills Hol1Time1 only.
            Assert.Equal(expected, new DayScheduleBlock().GetTZStringZKInBio(Week()));
        }

        [Fact]
        public void FKTimeZoneWritesHexHoursAndMinutes()
        {
            // Index 1 gives the first blocks. Each day is written as start hour, start minute,
            // stop hour and stop minute in two-digit lowercase hex, so Tuesday 09:15-18:45 becomes
            // 09 0f 12 2d.
            Assert.Equal("00 00 00 00 08 00 0c 00 09 0f 12 2d 00 00 00 00 00 00 00 00 00 00 00 00 07 05 0b 0a",
                new DayScheduleBlock().GetTZStringFK(Week(), 1));
        }

        [Fact]
        public void MissingNullAndShortDaysGiveZeros()
        {
            Hashtable week = new Hashtable();
            week[DayOfWeek.Sunday] = null;
            week[DayOfWeek.Monday] = Day();
            week[DayOfWeek.Tuesday] = Day(Block(DayOfWeek.Tuesday, 9, 15, 18, 45));
            // The holiday is a plain ArrayList rather than a DayScheduleBlockCollection, and the
            // InBio check below expects its block to be ignored.
            week[7] = new ArrayList { Block(DayOfWeek.Sunday, 10, 0, 14, 0) };
            DayScheduleBlock schedule = new DayScheduleBlock();

            // A null entry and an empty collection both give zeros, just like a day that is
            // absent.
            Assert.Equal("00000000" + "00000000" + "09151845" + "00000000" + "00000000" + "00000000" + "00000000",
                schedule.GetTZStringZK(week));
            Assert.Equal(new string('0', 56), schedule.GetTZStringZK(week, 2));
            Assert.Equal("00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00",
                schedule.GetTZStringFK(week, 2));
            string inBio = schedule.GetTZStringZKInBio(week);
            Assert.StartsWith("SunTime1=00000000\tSunTime2=00000000\tSunTime3=00000000\tMonTime1=00000000\t", inBio);
            Assert.Contains("TueTime1=59967285\tTueTime2=00000000\t", inBio);
            Assert.Contains("Hol1Time1=00000000\tHol1Time2=00000000\tHol1Time3=00000000\t", inBio);
        }

        [Fact]
        public void CollectionRefusesNullAndOtherTypes()
        {
            DayScheduleBlockCollection collection = new DayScheduleBlockCollection();
            IList list = collection;

            // Null throws ArgumentNullException and a value of another type throws
            // ArgumentException. The final Empty check shows that the failed calls added nothing.
            Assert.Throws<ArgumentNullException>(() => collection.Insert(0, null));
            Assert.Throws<ArgumentNullException>(() => list.Add(null));
            Assert.Throws<ArgumentException>(() => list.Insert(0, "08:00"));
            Assert.Throws<ArgumentException>(() => list.Add("08:00"));
            Assert.Empty(collection);
        }
    }
}
