/*
 * Checks WeeklyEventSchedule's next ring, its rings in a range, a schedule with no days and its
 * description. Most cases start from a fixed Monday so the answers don't depend on when the tests
 * run; one test reads the real clock.
 */
using System;
using System.Collections.Generic;
using MyAlarmClock;
using MyAlarmClock.AlarmSchedules;
using Xunit;

public class ScheduleTests
{
    private static readonly DateTime Monday = new DateTime(2026, 12, 14);
    private static readonly TimeSpan HalfPastSeven = new TimeSpan(7, 30, 0);

    private static WeeklyEventSchedule MondaysAndWednesdays()
    {
        return new WeeklyEventSchedule(new List<DayOfWeek> { DayOfWeek.Monday, DayOfWeek.Wednesday }, HalfPastSeven);
    }

    [Fact]
    public void GetNextFromAMomentIsTheFirstRingStrictlyAfterIt()
    {
        WeeklyEventSchedule schedule = MondaysAndWednesdays();
        // From Monday 06:00 the ring is that Monday at 07:30. From exactly 07:30 it is Wednesday,
        // since the moment itself doesn't count. From Wednesday 08:00 it is the next Monday, seven
        // days on.
        Assert.Equal(Monday + HalfPastSeven, schedule.GetNext(Monday.AddHours(6)));
        Assert.Equal(Monday.AddDays(2) + HalfPastSeven, schedule.GetNext(Monday + HalfPastSeven));
        Assert.Equal(Monday.AddDays(7) + HalfPastSeven, schedule.GetNext(Monday.AddDays(2).AddHours(8)));

        WeeklyEventSchedule mondays = new WeeklyEventSchedule(new List<DayOfWeek> { DayOfWeek.Monday }, HalfPastSeven);
        Assert.Equal(Monday.AddDays(7) + HalfPastSeven, mondays.GetNext(Monday.AddHours(8)));
    }

    [Fact]
    public void GetInstancesListsEveryRingUpToTheEnd()
    {
        WeeklyEventSchedule schedule = MondaysAndWednesdays();
        // From Monday 00:00 to two weeks later at 07:30, the rings fall 0, 2, 7, 9 and 14 days
        // after the start; the last falls on the end itself, so the end is included. A start after
        // the end gives none.
        Assert.Equal(new[] { 0, 2, 7, 9, 14 }, schedule.GetInstances(Monday, Monday.AddDays(14) + HalfPastSeven).ConvertAll(d => (d - Monday - HalfPastSeven).Days));
        Assert.Empty(schedule.GetInstances(Monday.AddDays(3), Monday.AddDays(2)));
    }

    [Fact]
    public void ScheduleWithoutDaysHasNoNextRing()
    {
        WeeklyEventSchedule schedule = new WeeklyEventSchedule(new List<DayOfWeek>(), HalfPastSeven);
        // A schedule with no days has no ring to give, so each query must throw, with any
        // exception type.
        Assert.ThrowsAny<Exception>(() => schedule.GetNext());
        Assert.ThrowsAny<Exception>(() => schedule.GetNext(Monday));
        Assert.ThrowsAny<Exception>(() => schedule.GetInstances(Monday, Monday.AddDays(7)));
    }

    [Fact]
    public void GetNextCountsTodayOnlyWhileItsTimeIsAhead()
    {
        List<DayOfWeek> today = new List<DayOfWeek> { DateTime.Now.DayOfWeek };
        TimeSpan second = TimeSpan.FromSeconds(1);
        // Today at 23:59:59 is still ahead, unless the test runs in the day's last second, so the
        // ring is today; midnight has passed, so that ring is the same day next week. Both are
        // compared within a second.
        Assert.Equal(DateTime.Today + new TimeSpan(23, 59, 59), new WeeklyEventSchedule(today, new TimeSpan(23, 59, 59)).GetNext(), second);
        Assert.Equal(DateTime.Today.AddDays(7), new WeeklyEventSchedule(today, TimeSpan.Zero).GetNext(), second);
    }

    [Fact]
    public void DescriptionListsTheDaysAndFollowsTheClockFormat()
    {
        List<DayOfWeek> days = new List<DayOfWeek> { DayOfWeek.Monday, DayOfWeek.Wednesday };
        // In 12-hour form 00:05 is 12:05:00 AM, noon is 12:00:00 PM and 13:05 is 01:05:00 PM; a
        // schedule holding all seven days reads every day.
        Assert.Equal("will ring on Mon, Wed at 12:05:00 AM", new WeeklyEventSchedule(days, new TimeSpan(0, 5, 0)).GetScheduleDescription(Constants.ClockSystem.h12));
        Assert.Equal("will ring on Mon, Wed at 12:00:00 PM", new WeeklyEventSchedule(days, new TimeSpan(12, 0, 0)).GetScheduleDescription(Constants.ClockSystem.h12));
        Assert.Equal("will ring on Mon, Wed at 01:05:00 PM", new WeeklyEventSchedule(days, new TimeSpan(13, 5, 0)).GetScheduleDescription(Constants.ClockSystem.h12));
        List<DayOfWeek> week = new List<DayOfWeek>((DayOfWeek[])Enum.GetValues(typeof(DayOfWeek)));
        Assert.Equal("will ring every day at 13:05:00", new WeeklyEventSchedule(week, new TimeSpan(13, 5, 0)).GetScheduleDescription(Constants.ClockSystem.h24));
    }
}
