/*
 * Builds a weekly schedule table from day-block collections and prints it in several time-zone
 * string formats produced by DayScheduleBlock. It then configures log4net and runs one connect,
 * beep and disconnect cycle on a StandInDevice, writing its connection events and last error
 * string to the console.
 */
using System;
using System.Collections;
using System.Reflection;
using DeviceConnections;
using log4net;
using log4net.Config;

namespace Example
{
    public static class Program
    {
        /// <summary>
        /// Adds the given blocks to a new collection in argument order; with no arguments it
        /// returns an empty collection, not null.
        /// </summary>
        private static DayScheduleBlockCollection Day(params DayScheduleBlock[] blocks)
        {
            DayScheduleBlockCollection day = new DayScheduleBlockCollection();
            foreach (DayScheduleBlock block in blocks)
                day.Add(block);
            return day;
        }

        /// <summary>
        /// Only the time of day is meaningful here, since the date is fixed at year 1, January 1;
        /// for example, Hour(17, 30) gives 17:30:00 on that date.
        /// </summary>
        private static DateTime Hour(int hour, int minute)
        {
            return new DateTime(1, 1, 1, hour, minute, 0);
        }

        public static void Main()
        {
            // Week schedule: Monday two blocks, Tuesday one, Wednesday mapped to null, holiday (key 7) one.
            Hashtable week = new Hashtable();
            week[DayOfWeek.Monday] = Day(new DayScheduleBlock(1, Hour(8, 0), Hour(12, 0)), new DayScheduleBlock(1, Hour(13, 0), Hour(17, 30)));
            week[DayOfWeek.Tuesday] = Day(new DayScheduleBlock(2, Hour(9, 15), Hour(18, 45)));
            // Wednesday is stored with a null value rather than left out, so the key is still
            // present in the table.
            week[DayOfWeek.Wednesday] = null;
            week[7] = Day(new DayScheduleBlock(0, Hour(10, 0), Hour(14, 0)));

            DayScheduleBlock schedule = new DayScheduleBlock();
            Console.WriteLine("ZK:          " + schedule.GetTZStringZK(week));
            Console.WriteLine("ZK block 2:  " + schedule.GetTZStringZK(week, 2));
            // Uses Write rather than WriteLine, so no line break is added after this string.
            Console.Write("ZK InBio:    " + schedule.GetTZStringZKInBio(week));
            Console.WriteLine("FK block 1:  " + schedule.GetTZStringFK(week, 1));

            // Logging is configured only after the schedule output, just before the device is
            // created.
            BasicConfigurator.Configure(LogManager.GetRepository(Assembly.GetEntryAssembly()));

            StandInDevice device = new StandInDevice("1", "Entrance", "Lobby", "127.0.0.1", 4370, true, "", "", true, true, false, true, true, false, 0);
            // Both handlers are attached before ConnectEthernet is called, so they are already in
            // place when the connection is made.
            device.OnConnect += (sender, deviceID) => Console.WriteLine("Connected device " + deviceID);
            device.OnDisconnect += (sender, deviceID) => Console.WriteLine("Disconnected device " + deviceID);

            device.ConnectEthernet();
            device.Beep(100);
            Console.WriteLine("Beep: " + device.LastErrorString);
            device.Disconnect();
        }
    }
}
