using System;
using System.Collections;
using System.Text;

namespace DeviceConnections
{
    /// <summary>
    /// Day schedule time block. Contains one block.
    /// </summary>
    public class DayScheduleBlock
    {
        /// <summary>
        /// Day number.
        /// (0 = Sunday, 6 = Saturday)
        /// </summary>
        private int _day;
        /// <summary>
        /// Day number.
        /// (0 = Sunday, 6 = Saturday)
        /// </summary>
        public int Day
        { get { return _day; } }

        /// <summary>
        /// Block start hour.
        /// </summary>
        private DateTime _startHour;
        /// <summary>
        /// Block stop hour.
        /// </summary>
        public DateTime StopHour
        { get { return _stopHour; } }

        /// <summary>
        /// Block stop hour.
        /// </summary>
        private DateTime _stopHour;
        /// <summary>
        /// Block start hour.
        /// </summary>
        public DateTime StartHour
        { get { return _startHour; } }

        /// <summary>
        /// Create day schedule time block.
        /// </summary>
        public DayScheduleBlock()
        { }

        /// <summary>
        /// Create day schedule time block.
        /// </summary>
        /// <param name="day">Day number (0 = Sunday, 6 = Saturday).</param>
        /// <param name="startHour">Block start hour.</param>
        /// <param name="stopHour">Block stop hour</param>
        public DayScheduleBlock(int day, DateTime startHour, DateTime stopHour)
        {
            // The day number is stored as given; nothing here checks that it lies in 0..6.
            _day = day;
            // Only hour and minute are kept, placed on the fixed date 1/1/1 with seconds set to
            // zero, so a block depends only on time of day. For example, a value of 08:30:45 on
            // any date is stored as 08:30:00.
            _startHour = new DateTime(1, 1, 1, startHour.Hour, startHour.Minute, 0);
            // Stop is not checked against start, so a block such as 22:00–06:00 is stored
            // unchanged and later formatted exactly as given.
            _stopHour = new DateTime(1, 1, 1, stopHour.Hour, stopHour.Minute, 0);
        }

        /// <summary>
        /// Return string generated time zone message for access controle (for one schedule block).
        /// </summary>
        /// <returns>Return string generated time zone message.</returns>
        public string GetTZStringZK(Hashtable weekTimeZone)
        {
            // Uses only the first block of each day and writes seven 8-digit groups, Sunday first,
            // with no separators, so the result is always 56 characters. For example, a table with
            // only Monday set to 08:30–17:00 gives "00000000", then "08301700", then five more
            // "00000000". Each helper returns the builder it was given, so reassigning sb keeps
            // the same object.
            StringBuilder sb = new StringBuilder();

            // Sunday
            sb = AppendZKTimeZoneString(sb, DayOfWeek.Sunday, weekTimeZone);
            // Monday
            sb = AppendZKTimeZoneString(sb, DayOfWeek.Monday, weekTimeZone);
            // Tuesday
            sb = AppendZKTimeZoneString(sb, DayOfWeek.Tuesday, weekTimeZone);
            // Wednesday
            sb = AppendZKTimeZoneString(sb, DayOfWeek.Wednesday, weekTimeZone);
            // Thursday
            sb = AppendZKTimeZoneString(sb, DayOfWeek.Thursday, weekTimeZone);
            // Friday
            sb = AppendZKTimeZoneString(sb, DayOfWeek.Friday, weekTimeZone);
            // Saturday
            sb = AppendZKTimeZoneString(sb, DayOfWeek.Saturday, weekTimeZone);

            return sb.ToString();
        }

        /// <summary>
        /// Return string generated time zone message for access controle.
        /// </summary>
        /// <param name="weekTimeZone">One week time zone.</param>
        /// <param name="numberBlock">Number block.</param>
        /// <returns>Return string generated time zone message.</returns>
        public string GetTZStringZK(Hashtable weekTimeZone, int numberBlock)
        {
            // Same layout as the one-argument overload, but it takes block numberBlock (1-based)
            // from each day. A day with fewer blocks gets "00000000". A numberBlock of zero or
            // less passes the Count check but makes the index lookup throw; the helper catches
            // that, so the day also comes out as zeros.
            StringBuilder sb = new StringBuilder();

            // Sunday
            sb = AppendZKTimeZoneString(sb, DayOfWeek.Sunday, weekTimeZone, numberBlock);
            // Monday
            sb = AppendZKTimeZoneString(sb, DayOfWeek.Monday, weekTimeZone, numberBlock);
            // Tuesday
            sb = AppendZKTimeZoneString(sb, DayOfWeek.Tuesday, weekTimeZone, numberBlock);
            // Wednesday
            sb = AppendZKTimeZoneString(sb, DayOfWeek.Wednesday, weekTimeZone, numberBlock);
            // Thursday
            sb = AppendZKTimeZoneString(sb, DayOfWeek.Thursday, weekTimeZone, numberBlock);
            // Friday
            sb = AppendZKTimeZoneString(sb, DayOfWeek.Friday, weekTimeZone, numberBlock);
            // Saturday
            sb = AppendZKTimeZoneString(sb, DayOfWeek.Saturday, weekTimeZone, numberBlock);

            return sb.ToString();
        }

        /// <summary>
        /// Return string generated time zone message for access controle.
        /// </summary>
        /// <returns>Return string generated time zone message.</returns>
        public string GetTZStringZKInBio(Hashtable weekTimeZone)
        {
            // Builds one tab-separated line of 30 key=value entries. First come three blocks per
            // day from Sunday to Saturday (SunTime1 through SatTime3). Next come three holiday-1
            // blocks read from key 7. Last come six fixed zero entries for holidays 2 and 3, and
            // the line ends with CRLF instead of a tab.
            StringBuilder sb = new StringBuilder();

            // The helper ignores the builder passed to it and returns a new one holding only
            // "SunTimeN=value". That text is appended here, so sb grows only through these Append
            // calls and the order of the loops fixes the order of the entries.
            for (int blockNumber = 1; blockNumber < 4; blockNumber++)
            {
                // Sunday
                sb.Append(AppendZKInBioTimeZoneString(sb, DayOfWeek.Sunday, weekTimeZone, blockNumber, false));
                // Every generated entry is followed by a tab, including the last holiday-1 entry,
                // because the fixed holiday 2 and 3 text continues the same line.
                sb.Append("\t");
            }

            // Monday's three entries follow Sunday's, so the output order is Sunday first, not
            // Monday first.
            for (int blockNumber = 1; blockNumber < 4; blockNumber++)
            {
                // Monday
                sb.Append(AppendZKInBioTimeZoneString(sb, DayOfWeek.Monday, weekTimeZone, blockNumber, false));
                sb.Append("\t");
            }

            for (int blockNumber = 1; blockNumber < 4; blockNumber++)
            {
                // Tuesday
                sb.Append(AppendZKInBioTimeZoneString(sb, DayOfWeek.Tuesday, weekTimeZone, blockNumber, false));
                sb.Append("\t");
            }

            for (int blockNumber = 1; blockNumber < 4; blockNumber++)
            {
                // Wednesday
                sb.Append(AppendZKInBioTimeZoneString(sb, DayOfWeek.Wednesday, weekTimeZone, blockNumber, false));
                sb.Append("\t");
            }

            for (int blockNumber = 1; blockNumber < 4; blockNumber++)
            {
                // Thursday
                sb.Append(AppendZKInBioTimeZoneString(sb, DayOfWeek.Thursday, weekTimeZone, blockNumber, false));
                sb.Append("\t");
            }

            for (int blockNumber = 1; blockNumber < 4; blockNumber++)
            {
                // Friday
                sb.Append(AppendZKInBioTimeZoneString(sb, DayOfWeek.Friday, weekTimeZone, blockNumber, false));
                sb.Append("\t");
            }

            for (int blockNumber = 1; blockNumber < 4; blockNumber++)
            {
                // Saturday
                sb.Append(AppendZKInBioTimeZoneString(sb, DayOfWeek.Saturday, weekTimeZone, blockNumber, false));
                sb.Append("\t");
            }

            // Holiday 1
            for (int blockNumber = 1; blockNumber < 4; blockNumber++)
            {
                // The holiday flag makes the helper read key 7 and label the entry Hol1TimeN.
                // GetWeekDay ignores the day when the flag is set, so the Sunday argument does not
                // affect the label.
                sb.Append(AppendZKInBioTimeZoneString(sb, DayOfWeek.Sunday, weekTimeZone, blockNumber, true));
                sb.Append("\t");
            }

            // Holidays 2 and 3 have no entry in the table and are always sent as zero times.
            sb.Append("Hol2Time1=00000000\tHol2Time2=00000000\tHol2Time3=00000000\t");
            // This last entry ends with CRLF rather than a tab, which closes the record.
            sb.Append("Hol3Time1=00000000\tHol3Time2=00000000\tHol3Time3=00000000\r\n");

            return sb.ToString();
        }

        /// <summary>
        /// Return string generated time zone message for access controle.
        /// </summary>
        /// <param name="weekTimeZone">One week time zone.</param>
        /// <param name="numberBlock">Number block.</param>
        /// <returns>Return string generated time zone message.</returns>
        public string GetTZStringFK(Hashtable weekTimeZone, int numberBlock)
        {
            // Writes block numberBlock of each day as four lowercase hex bytes, "hh mm hh mm"
            // (start, then stop). Days are separated by one space, with none at either end, so the
            // result is always 7 × 11 + 6 = 83 characters. For example, 08:30–17:00 becomes "08 1e
            // 11 00", and a missing day becomes "00 00 00 00".
            StringBuilder sb = new StringBuilder();

            // Sunday
            sb = AppendFKTimeZoneString(sb, DayOfWeek.Sunday, weekTimeZone, numberBlock);
            // The helper adds no leading or trailing space, so days are separated only by these
            // spaces; none is added after Saturday.
            sb.Append(" ");
            // Monday
            sb = AppendFKTimeZoneString(sb, DayOfWeek.Monday, weekTimeZone, numberBlock);
            sb.Append(" ");
            // Tuesday
            sb = AppendFKTimeZoneString(sb, DayOfWeek.Tuesday, weekTimeZone, numberBlock);
            sb.Append(" ");
            // Wednesday
            sb = AppendFKTimeZoneString(sb, DayOfWeek.Wednesday, weekTimeZone, numberBlock);
            sb.Append(" ");
            // Thursday
            sb = AppendFKTimeZoneString(sb, DayOfWeek.Thursday, weekTimeZone, numberBlock);
            sb.Append(" ");
            // Friday
            sb = AppendFKTimeZoneString(sb, DayOfWeek.Friday, weekTimeZone, numberBlock);
            sb.Append(" ");
            // Saturday
            sb = AppendFKTimeZoneString(sb, DayOfWeek.Saturday, weekTimeZone, numberBlock);
            
            return sb.ToString();
        }

        #region Private methods

        /// <summary>
        /// Gives the hour and minute as two zero-padded decimal digits each, with no separator:
        /// 8:05 gives "0805" and 17:00 gives "1700", so the result is always four characters.
        /// </summary>
        private string GetStringHour(DateTime date)
        {
            string hh = String.Format("{0:00}", date.Hour);
            string mm = String.Format("{0:00}", date.Minute);

            StringBuilder sb = new StringBuilder();
            sb.Append(hh).Append(mm);
            return sb.ToString();
        }

        /// <summary>
        /// Gives the hour and minute as two lowercase hex digits each, separated by one space: 8:05
        /// gives "08 05" and 23:59 gives "17 3b". Since hour ≤ 23 and minute ≤ 59, two digits are
        /// always enough.
        /// </summary>
        private string GetStringHourInHex(DateTime date)
        {
            string hh = String.Format("{0:x2}", date.Hour);
            string mm = String.Format("{0:x2}", date.Minute);

            StringBuilder sb = new StringBuilder();
            sb.Append(hh).Append(" ").Append(mm);
            return sb.ToString();
        }

        /// <summary>
        /// Create time zone string for addes day.
        /// </summary>
        /// <param name="sb">Actual time zone string.</param>
        /// <param name="day">Day to add to time zone.</param>
        /// <param name="weekTimeZone">One week time zone.</param>
        private StringBuilder AppendZKTimeZoneString(StringBuilder sb, DayOfWeek day, Hashtable weekTimeZone)
        {
            // Any exception in the try block is caught and the day is written as zero times, which
            // keeps the output at its fixed width. Examples are a null table, or a value that is
            // not a DayScheduleBlockCollection (a DayScheduleBlockList included), which makes the
            // cast throw.
            try
            {
                // Keys are looked up as boxed DayOfWeek values. A boxed enum is not equal to a
                // boxed int, so an entry stored under a plain int such as 1 counts as missing and
                // gives zeros.
                if (weekTimeZone.ContainsKey(day))
                {
                    if (weekTimeZone[day] != null)
                    {
                        // Only index 0 is read, so any later blocks for the day have no effect on
                        // this overload's output.
                        if (((DayScheduleBlockCollection)weekTimeZone[day]).Count > 0)
                        {
                            DayScheduleBlock blockDay = ((DayScheduleBlockCollection)weekTimeZone[day])[0];
                            sb.Append(GetStringHour(blockDay.StartHour));
                            sb.Append(GetStringHour(blockDay.StopHour));
                        }
                        else
                        {
                            // A day with no usable block is sent as 00:00–00:00, that is "0000"
                            // twice.
                            sb.Append(GetStringHour(new DateTime(1, 1, 1, 0, 0, 0)));
                            sb.Append(GetStringHour(new DateTime(1, 1, 1, 0, 0, 0)));
                        }
                    }
                    else
                    {
                        sb.Append(GetStringHour(new DateTime(1, 1, 1, 0, 0, 0)));
                        sb.Append(GetStringHour(new DateTime(1, 1, 1, 0, 0, 0)));
                    }
                }
                else
                {
                    sb.Append(GetStringHour(new DateTime(1, 1, 1, 0, 0, 0)));
                    sb.Append(GetStringHour(new DateTime(1, 1, 1, 0, 0, 0)));
                }
            }
            catch (Exception)
            {
                sb.Append(GetStringHour(new DateTime(1, 1, 1, 0, 0, 0)));
                sb.Append(GetStringHour(new DateTime(1, 1, 1, 0, 0, 0)));
            }

            return sb;
        }

        /// <summary>
        /// Create time zone string for addes day and number block.
        /// </summary>
        /// <param name="sb">Actual time zone string.</param>
        /// <param name="day">Day to add to time zone.</param>
        /// <param name="weekTimeZone">One week time zone.</param>
        /// <param name="blockNumber">Number block.</param>
        private StringBuilder AppendZKTimeZoneString(StringBuilder sb, DayOfWeek day, Hashtable weekTimeZone, int blockNumber)
        {
            try
            {
                if (weekTimeZone.ContainsKey(day))
                {
                    if (weekTimeZone[day] != null)
                    {
                        // blockNumber is 1-based, so Count >= blockNumber means index blockNumber
                        // - 1 exists for positive numbers. For example, Count 2 allows blocks 1
                        // and 2, while block 3 falls through to zeros.
                        if (((DayScheduleBlockCollection)weekTimeZone[day]).Count >= blockNumber)
                        {
                            DayScheduleBlock blockDay = ((DayScheduleBlockCollection)weekTimeZone[day])[blockNumber - 1];
                            sb.Append(GetStringHour(blockDay.StartHour));
                            sb.Append(GetStringHour(blockDay.StopHour));
                        }
                        else
                        {
                            sb.Append(GetStringHour(new DateTime(1, 1, 1, 0, 0, 0)));
                            sb.Append(GetStringHour(new DateTime(1, 1, 1, 0, 0, 0)));
                        }
                    }
                    else
                    {
                        sb.Append(GetStringHour(new DateTime(1, 1, 1, 0, 0, 0)));
                        sb.Append(GetStringHour(new DateTime(1, 1, 1, 0, 0, 0)));
                    }
                }
                else
                {
                    sb.Append(GetStringHour(new DateTime(1, 1, 1, 0, 0, 0)));
                    sb.Append(GetStringHour(new DateTime(1, 1, 1, 0, 0, 0)));
                }
            }
            catch (Exception)
            {
                sb.Append(GetStringHour(new DateTime(1, 1, 1, 0, 0, 0)));
                sb.Append(GetStringHour(new DateTime(1, 1, 1, 0, 0, 0)));
            }

            return sb;
        }

        /// <summary>
        /// Create time zone string for addes day and number block.
        /// </summary>
        /// <param name="sb">Actual time zone string.</param>
        /// <param name="day">Day to add to time zone.</param>
        /// <param name="weekTimeZone">One week time zone.</param>
        /// <param name="blockNumber">Number block.</param>
        private StringBuilder AppendFKTimeZoneString(StringBuilder sb, DayOfWeek day, Hashtable weekTimeZone, int blockNumber)
        {
            try
            {
                // The block is chosen by the same rules as the numbered ZK helper; only the
                // formatting differs, using hex bytes.
                if (weekTimeZone.ContainsKey(day))
                {
                    if (weekTimeZone[day] != null)
                    {
                        if (((DayScheduleBlockCollection)weekTimeZone[day]).Count >= blockNumber)
                        {
                            DayScheduleBlock blockDay = ((DayScheduleBlockCollection)weekTimeZone[day])[blockNumber - 1];
                            sb.Append(GetStringHourInHex(blockDay.StartHour));
                            // This space sits between start and stop, so a found block, like the
                            // zero case, reads as four space-separated bytes.
                            sb.Append(" ");
                            sb.Append(GetStringHourInHex(blockDay.StopHour));
                        }
                        else
                        {
                            sb.Append(GetStringHourInHex(new DateTime(1, 1, 1, 0, 0, 0)));
                            sb.Append(" ");
                            sb.Append(GetStringHourInHex(new DateTime(1, 1, 1, 0, 0, 0)));
                        }
                    }
                    else
                    {
                        sb.Append(GetStringHourInHex(new DateTime(1, 1, 1, 0, 0, 0)));
                        sb.Append(" ");
                        sb.Append(GetStringHourInHex(new DateTime(1, 1, 1, 0, 0, 0)));
                    }
                }
                else
                {
                    sb.Append(GetStringHourInHex(new DateTime(1, 1, 1, 0, 0, 0)));
                    sb.Append(" ");
                    sb.Append(GetStringHourInHex(new DateTime(1, 1, 1, 0, 0, 0)));
                }
            }
            catch (Exception)
            {
                sb.Append(GetStringHourInHex(new DateTime(1, 1, 1, 0, 0, 0)));
                sb.Append(" ");
                sb.Append(GetStringHourInHex(new DateTime(1, 1, 1, 0, 0, 0)));
            }

            return sb;
        }
        /// <summary>
        /// Create time zone string for addes day and number block.
        /// </summary>
        /// <param name="sb">Actual time zone string.</param>
        /// <param name="day">Day to add to time zone.</param>
        /// <param name="weekTimeZone">One week time zone.</param>
        /// <param name="blockNumber">Number block.</param>
        /// <param name="holiday">Create holiday time zone string.</param>
        private StringBuilder AppendZKInBioTimeZoneString(StringBuilder sb, DayOfWeek day, Hashtable weekTimeZone, int blockNumber, bool holiday)
        {
            try
            {
                // Holiday entries come from the integer key 7 rather than a DayOfWeek key, since
                // DayOfWeek covers only Sunday (0) to Saturday (6).
                if (holiday)
                {
                    if (weekTimeZone.ContainsKey(7))
                    {
                        if (weekTimeZone[7] != null)
                        {
                            if (((DayScheduleBlockCollection)weekTimeZone[7]).Count >= blockNumber)
                            {
                                DayScheduleBlock blockDay = ((DayScheduleBlockCollection)weekTimeZone[7])[blockNumber - 1];
                                // Replaces the incoming builder with a fresh one holding the entry
                                // label, e.g. "Hol1Time2=". From here on only that new builder is
                                // written, and it is what the method returns.
                                sb = GetWeekDay(DayOfWeek.Sunday, blockNumber, true);

                                // Each time becomes a decimal number hour × 100 + minute, e.g.
                                // 08:30 gives 830 and 17:00 gives 1700. The largest value, 2359,
                                // fits in four hex digits.
                                int startTime = (blockDay.StartHour.Hour * 100) + blockDay.StartHour.Minute;
                                int endTime = (blockDay.StopHour.Hour * 100) + blockDay.StopHour.Minute;
                                // Lowercase hex with no padding: 830 gives "33e" and 1700 gives
                                // "6a4".
                                string strStartTime = startTime.ToString("x");
                                string strEndTime = endTime.ToString("x");
                                
                                string resultstring = strStartTime;

                                // Pads the end part to four hex digits so that it fills the low 16
                                // bits. The start part needs no padding because it leads. For
                                // example, "33e" + "0" + "6a4" gives "33e06a4".
                                for(int i=strEndTime.Length;i<4;i++)
                                {
                                    resultstring = resultstring + "0";          
                                }
                                resultstring = resultstring + strEndTime;
                                // Parsing back as hex yields start × 65536 + end: 0x33E06A4 = 830
                                // × 65536 + 1700 = 54396580, which is written in decimal. With
                                // both parts at most 2359, the value stays below int.MaxValue.
                                int timeVal = int.Parse(resultstring, System.Globalization.NumberStyles.HexNumber);

                                sb.Append(timeVal.ToString());
                            }
                            else
                            {
                                sb = GetWeekDay(day, blockNumber, true);
                                // Empty slots are written as the literal "00000000". A real
                                // 00:00–00:00 block goes through the encoding above and is written
                                // as "0".
                                sb.Append("0000");
                                sb.Append("0000");
                            }
                        }
                        else
                        {
                            sb = GetWeekDay(day, blockNumber, true);
                            sb.Append("0000");
                            sb.Append("0000");
                        }
                    }
                    else
                    {
                        sb = GetWeekDay(day, blockNumber, true);
                        sb.Append("0000");
                        sb.Append("0000");
                    }
                }
                else
                {
                    if (weekTimeZone.ContainsKey(day))
                    {
                        if (weekTimeZone[day] != null)
                        {
                            // Same numbering rule as the other helpers: Count >= blockNumber means
                            // the 1-based block exists.
                            if (((DayScheduleBlockCollection)weekTimeZone[day]).Count >= blockNumber)
                            {
                                DayScheduleBlock blockDay = ((DayScheduleBlockCollection)weekTimeZone[day])[blockNumber - 1];
                                // For weekdays the label comes from the day itself, e.g.
                                // "MonTime3=" for Monday's third block.
                                sb = GetWeekDay(day, blockNumber, false);
                                int startTime = (blockDay.StartHour.Hour * 100) + blockDay.StartHour.Minute;
                                int endTime = (blockDay.StopHour.Hour * 100) + blockDay.StopHour.Minute;
                                string strStartTime = startTime.ToString("x");
                                string strEndTime = endTime.ToString("x");
                                
                                string resultstring = strStartTime;

                                for(int i=strEndTime.Length;i<4;i++)
                                {
                                    resultstring = resultstring + "0";          
                                }
                                resultstring = resultstring + strEndTime;
                                int timeVal = int.Parse(resultstring, System.Globalization.NumberStyles.HexNumber);
                                
                                sb.Append(timeVal.ToString());
                            }
                            else
                            {
                                sb = GetWeekDay(day, blockNumber, false);
                                sb.Append("0000");
                                sb.Append("0000");
                            }
                        }
                        else
                        {
                            sb = GetWeekDay(day, blockNumber, false);
                            sb.Append("0000");
                            sb.Append("0000");
                        }
                    }
                    else
                    {
                        sb = GetWeekDay(day, blockNumber, false);
                        sb.Append("0000");
                        sb.Append("0000");
                    }
                }
            }
            catch (Exception)
            {
                // The label keeps the holiday flag, so a failed holiday lookup still produces a
                // Hol1TimeN entry with zero times and the line keeps its 30 entries.
                sb = GetWeekDay(day, blockNumber, holiday);
                sb.Append("0000");
                sb.Append("0000");
            }

            return sb;
        }
        /// <summary>
        /// Builds the "key=" prefix for one InBio entry. It gives "Hol1Time&lt;n&gt;=" when holiday
        /// is set; otherwise it gives a three-letter day name plus "Time&lt;n&gt;=", e.g.
        /// "WedTime2=" for Wednesday block 2.
        /// </summary>
        private StringBuilder GetWeekDay(DayOfWeek day, int blockNumber, bool holiday)
        {
            StringBuilder sb = new StringBuilder();
            if (holiday)
            {
                sb.Append("Hol1Time" + blockNumber.ToString());
            }
            else
            {
                // All seven DayOfWeek values have a case. A value outside them matches none,
                // leaving only "=" in the builder.
                switch (day)
                {
                    case DayOfWeek.Monday:
                        sb.Append("MonTime" + blockNumber.ToString());
                        break;
                    case DayOfWeek.Tuesday:
                        sb.Append("TueTime" + blockNumber.ToString());
                        break;
                    case DayOfWeek.Wednesday:
                        sb.Append("WedTime" + blockNumber.ToString());
                        break;
                    case DayOfWeek.Thursday:
                        sb.Append("ThuTime" + blockNumber.ToString());
                        break;
                    case DayOfWeek.Friday:
                        sb.Append("FriTime" + blockNumber.ToString());
                        break;
                    case DayOfWeek.Saturday:
                        sb.Append("SatTime" + blockNumber.ToString());
                        break;
                    case DayOfWeek.Sunday:
                        sb.Append(String.Format("SunTime{0}", blockNumber));
                        break;
                }
            }
            sb.Append("=");
            return sb;
        }
        
        #endregion
    }

    /// <summary>
    /// DayScheduleBlockList collection with methods ICollection and IList.
    /// </summary>
    public class DayScheduleBlockCollection : IList
    {
        /// <summary>
        /// This is the backing store; every member forwards to it, and reads cast items back to
        /// DayScheduleBlock.
        /// </summary>
        private ArrayList arrList = new ArrayList();

        //Property IList
        public bool IsReadOnly
        {
            // A plain ArrayList reports false here and for IsFixedSize, so the collection can
            // always grow and shrink.
            get { return arrList.IsReadOnly; }
        }

        //Property IList
        bool IList.IsReadOnly
        {
            get { return this.IsReadOnly; }
        }

        /// <summary>
        /// Typed indexer. Assigning null is silently ignored and the old item stays, while an index
        /// outside 0..Count-1 throws from the ArrayList.
        /// </summary>
        public DayScheduleBlock this[int index]
        {
            get { return (DayScheduleBlock)arrList[index]; }
            set { if (value != null) arrList[index] = value; }
        }

        //Indexer IList
        object IList.this[int index]
        {
            get { return arrList[index]; }
            // Null values and values that are not DayScheduleBlock are dropped without error.
            // Insert and the IList Add, by contrast, throw for the same input.
            set
            {
                //As this method is explicitly implementing the IList interface,
                //The setter passes the input value as object type which needs to be converted
                //to the DayScheduleBlock type.
                if (null != value)
                {
                    DayScheduleBlock dhListItem = value as DayScheduleBlock;
                    if (null != dhListItem)
                        arrList[index] = dhListItem;
                }
            }
        }

        //IList
        void IList.RemoveAt(int index)
        {
            RemoveAt(index);
        }

        //Method
        public void RemoveAt(int index)
        {
            arrList.RemoveAt(index);
        }

        /// <summary>
        /// Null is refused with ArgumentNullException. Valid positions run from 0 to Count, as
        /// ArrayList.Insert enforces.
        /// </summary>
        public void Insert(int index, DayScheduleBlock value)
        {
            if (null == value)
                throw new ArgumentNullException("value", "Collection does not accept null members");
            else
                arrList.Insert(index, value);
        }

        //Explicit implementation of IList interface
        void IList.Remove(object value)
        {
            // A value of another type becomes null here before being passed on to Remove.
            DayScheduleBlock dsObject = value as DayScheduleBlock;
            Remove(dsObject);
        }

        public void Remove(DayScheduleBlock value)
        {
            // Removes only the first equal item. DayScheduleBlock does not override Equals, so
            // only the same instance matches, not a different block with the same day and times.
            arrList.Remove(value);
        }

        //Explicit implementation of IList interface
        bool IList.Contains(object value)
        {
            // Null and foreign types return false instead of throwing.
            if (null == value)
                return false;
            DayScheduleBlock dsObject = value as DayScheduleBlock;
            if (null == dsObject)
                return false;
            return Contains(dsObject);
        }

        public bool Contains(DayScheduleBlock value)
        {
            if (null == value)
                return false;
            return arrList.Contains(value);
        }

        //IList
        void IList.Clear()
        {
            Clear();
        }

        //Method
        public void Clear()
        {
            arrList.Clear();
        }

        //Explicit implementation of IList interface
        int IList.IndexOf(object value)
        {
            // Returns -1 for null or for a value of another type; otherwise it returns the first
            // index holding that same instance.
            DayScheduleBlock dsObject = value as DayScheduleBlock;
            if (null == value)
                return -1;
            if (null == dsObject)
                return -1;
            return IndexOf(dsObject);
        }

        public int IndexOf(DayScheduleBlock value)
        {
            if (null == value)
                return -1;
            return arrList.IndexOf(value);
        }

        //Explicit implementation of IList interface
        void IList.Insert(int index, object value)
        {
            // Unlike the object indexer setter, inserting null or a wrong type throws here.
            DayScheduleBlock dhListItem = value as DayScheduleBlock;
            if (null == value)
                throw new ArgumentNullException("value", "Collection does not accept null members");
            if (null == dhListItem)
                throw new ArgumentException("Collection member must be of type DayScheduleBlock", "value");
            Insert(index, dhListItem);
        }

        //Explicit implementation of IList interface
        int IList.Add(object value)
        {
            // The checks make this entry point reject null with ArgumentNullException and foreign
            // types with ArgumentException before reaching the typed Add.
            DayScheduleBlock dhListItem = value as DayScheduleBlock;
            if (null == value)
                throw new ArgumentNullException("value", "You cannot add an object with null reference to the collection");
            if (null == dhListItem)
                throw new ArgumentException("Collection member must be of type DayScheduleBlock", "value");
            return (Add(dhListItem));
        }

        /// <summary>
        /// Passes the value straight to the list and returns its new index, which equals the Count
        /// before the call.
        /// </summary>
        public int Add(DayScheduleBlock value)
        {
            return arrList.Add(value);
        }

        //Property IList
        bool IList.IsFixedSize
        {
            get { return this.IsFixedSize; }
        }

        //Property IList
        public bool IsFixedSize
        {
            get { return arrList.IsFixedSize; }
        }

        //Property ICollection
        public bool IsSynchronized
        {
            // Reports the inner list's flag, which is false for a plain ArrayList; this class does
            // no locking of its own.
            get { return arrList.IsSynchronized; }
        }

        //Property ICollection
        public int Count
        {
            get { return arrList.Count; }
        }

        //Method ICollection
        public void CopyTo(Array array, int index)
        {
            // Copies the raw items in list order, starting at index in the target array, which
            // must be able to hold DayScheduleBlock references.
            arrList.CopyTo(array, index);
        }

        //Property ICollection
        public object SyncRoot
        {
            // Callers who lock on SyncRoot lock the collection object itself, not the inner list.
            get { return this; }
        }

        //Methods IEnumerable
        public IEnumerator GetEnumerator()
        {
            // This is the ArrayList's enumerator, so changing the collection while enumerating
            // makes the next MoveNext throw InvalidOperationException.
            return arrList.GetEnumerator();
        }
    }

    /// <summary>
    /// DayScheduleBlockList collection with methods ICollection and IList.
    /// </summary>
    internal class DayScheduleBlockList : IList
    {

        /// <summary>
        /// An internal class with the same members and behaviour as DayScheduleBlockCollection. The
        /// schedule helpers above cast only to DayScheduleBlockCollection, so a
        /// DayScheduleBlockList stored in a schedule table makes that cast throw, and the day is
        /// written as zeros.
        /// </summary>
        private ArrayList arrList = new ArrayList();

        //Property IList
        public bool IsReadOnly
        {
            get { return arrList.IsReadOnly; }
        }

        //Property IList
        bool IList.IsReadOnly
        {
            get { return this.IsReadOnly; }
        }

        public DayScheduleBlock this[int index]
        {
            get { return (DayScheduleBlock)arrList[index]; }
            // As in the public collection, assigning null keeps the existing item without error.
            set { if (value != null) arrList[index] = value; }
        }

        //Indexer IList
        object IList.this[int index]
        {
            get { return arrList[index]; }
            set
            {
                //As this method is explicitly implementing the IList interface,
                //The setter passes the input value as object type which needs to be converted
                //to the DayScheduleBlock type.
                if (null != value)
                {
                    DayScheduleBlock dhListItem = value as DayScheduleBlock;
                    if (null != dhListItem)
                        arrList[index] = dhListItem;
                }
            }
        }

        //IList
        void IList.RemoveAt(int index)
        {
            RemoveAt(index);
        }

        //Method
        public void RemoveAt(int index)
        {
            arrList.RemoveAt(index);
        }

        public void Insert(int index, DayScheduleBlock value)
        {
            if (null == value)
                throw new ArgumentNullException("value", "Collection does not accept null members");
            else
                arrList.Insert(index, value);
        }

        //Explicit implementation of IList interface
        void IList.Remove(object value)
        {
            // A value of another type becomes null here before being passed on to Remove.
            DayScheduleBlock dsObject = value as DayScheduleBlock;
            Remove(dsObject);
        }

        public void Remove(DayScheduleBlock value)
        {
            arrList.Remove(value);
        }

        //Explicit implementation of IList interface
        bool IList.Contains(object value)
        {
            if (null == value)
                return false;
            DayScheduleBlock dsObject = value as DayScheduleBlock;
            if (null == dsObject)
                return false;
            return Contains(dsObject);
        }

        /// <summary>
        /// Matching is by reference, since DayScheduleBlock does not override Equals.
        /// </summary>
        public bool Contains(DayScheduleBlock value)
        {
            if (null == value)
                return false;
            return arrList.Contains(value);
        }

        //IList
        void IList.Clear()
        {
            Clear();
        }

        //Method
        public void Clear()
        {
            arrList.Clear();
        }

        //Explicit implementation of IList interface
        int IList.IndexOf(object value)
        {
            DayScheduleBlock dsObject = value as DayScheduleBlock;
            if (null == value)
                return -1;
            if (null == dsObject)
                return -1;
            return IndexOf(dsObject);
        }

        public int IndexOf(DayScheduleBlock value)
        {
            if (null == value)
                return -1;
            return arrList.IndexOf(value);
        }

        //Explicit implementation of IList interface
        void IList.Insert(int index, object value)
        {
            DayScheduleBlock dhListItem = value as DayScheduleBlock;
            if (null == value)
                throw new ArgumentNullException("value", "Collection does not accept null members");
            if (null == dhListItem)
                throw new ArgumentException("Collection member must be of type DayScheduleBlock", "value");
            Insert(index, dhListItem);
        }

        //Explicit implementation of IList interface
        int IList.Add(object value)
        {
            DayScheduleBlock dhListItem = value as DayScheduleBlock;
            if (null == value)
                throw new ArgumentNullException("value", "You cannot add an object with null reference to the collection");
            if (null == dhListItem)
                throw new ArgumentException("Collection member must be of type DayScheduleBlock", "value");
            return (Add(dhListItem));
        }

        /// <summary>
        /// No null check here: the value goes straight to the list, and the return is its new
        /// index.
        /// </summary>
        public int Add(DayScheduleBlock value)
        {
            return arrList.Add(value);
        }

        //Property IList
        bool IList.IsFixedSize
        {
            get { return this.IsFixedSize; }
        }

        //Property IList
        public bool IsFixedSize
        {
            get { return arrList.IsFixedSize; }
        }

        //Property ICollection
        public bool IsSynchronized
        {
            get { return arrList.IsSynchronized; }
        }

        //Property ICollection
        public int Count
        {
            get { return arrList.Count; }
        }

        //Method ICollection
        public void CopyTo(Array array, int index)
        {
            arrList.CopyTo(array, index);
        }

        //Property ICollection
        public object SyncRoot
        {
            // Locks on SyncRoot use this object rather than the inner ArrayList.
            get { return this; }
        }

        //Methods IEnumerable
        public IEnumerator GetEnumerator()
        {
            return arrList.GetEnumerator();
        }
    }
}
