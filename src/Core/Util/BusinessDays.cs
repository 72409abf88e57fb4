/*
 * Extension and iterator helpers that step through dates one day at a time from start up to, but
 * not including, end. Only Saturdays and Sundays count as non-working days. If start is not
 * earlier than end, the helpers yield nothing or return 0.
 */
using System;
using System.Collections.Generic;

namespace Core.Util {
    public static class BusinessDays {

        public static bool WorkingDay(this DateTime date) {
            return date.DayOfWeek != DayOfWeek.Saturday && date.DayOfWeek != DayOfWeek.Sunday;
        }

		public static IEnumerable<DateTime> GetAllDates(DateTime start, DateTime end) {
			for (var currLoopDate = start; currLoopDate < end; currLoopDate = currLoopDate.AddDays(1)) {
				yield return currLoopDate;
			}
		}

		public static IEnumerable<DateTime> GetWorkingDates(DateTime start, DateTime end) {
			for (var currLoopDate = start; currLoopDate < end; currLoopDate = currLoopDate.AddDays(1)) {
				if (WorkingDay(currLoopDate)) {
					yield return currLoopDate;
				}
			}
		}

		public static int CountWorkingDays(DateTime start, DateTime end) {
			int workingDays = 0;
			// The time of day is kept and compared. Monday 10:00 to Friday 09:00 counts Monday
			// through Thursday, giving 4.
			for (var currLoopDate = start; currLoopDate < end; currLoopDate = currLoopDate.AddDays(1)) {
				if (WorkingDay(currLoopDate)) {
					workingDays++;
				}
			}
            return workingDays;
		}

	}
}
