/*
 * Tests for the server API types: how ScheduleApiAttribute parses its time strings and sets its
 * validity, and how UserInfo reads user fields from a DataRow.
 */
using System;
using System.Data;
using GrapeCity.Forguncy.ServerApi;
using Xunit;

namespace ForguncyPlugins.Tests
{
    public class ServerApiTests
    {
        [Fact]
        public void ScheduleApi_ParsesStartAndInterval()
        {
            // The start "08:30" parses as 8 h 30 min and the interval "00:10:00" as 10 minutes.
            // Because a start is given, the schedule does not begin with the server.
            var attribute = new ScheduleApiAttribute("08:30", "00:10:00");

            Assert.Equal(new TimeSpan(8, 30, 0), attribute.StartWhen);
            Assert.Equal(TimeSpan.FromMinutes(10), attribute.Interval);
            Assert.False(attribute.StartWhenServerStart);
            Assert.True(attribute.IsValid);
        }

        [Fact]
        public void ScheduleApi_EmptyStartStartsWithServer_BadIntervalIsInvalid()
        {
            // With one argument no start is set, so the schedule begins at server start and
            // StartWhen stays zero.
            var fromServerStart = new ScheduleApiAttribute("01:00:00");
            Assert.True(fromServerStart.StartWhenServerStart);
            Assert.Equal(TimeSpan.Zero, fromServerStart.StartWhen);
            Assert.True(fromServerStart.IsValid);

            // An unparsable interval marks the attribute invalid and leaves Interval at zero.
            var invalid = new ScheduleApiAttribute("08:30", "every hour");
            Assert.False(invalid.IsValid);
            Assert.Equal(TimeSpan.Zero, invalid.Interval);
        }

        [Fact]
        public void UserInfo_ReadsRowColumns_NonStringIsNull()
        {
            var table = new DataTable();
            foreach (var column in new[] { "FGC_UserName", "FGC_FullName", "FGC_Email", "FGC_Role", "Department" })
            {
                table.Columns.Add(column, typeof(string));
            }
            table.Columns.Add("Age", typeof(int));
            var row = table.Rows.Add("alice", "Alice Smith", "alice@example.com", "Admin;Sales", "R&D", 30);

            var user = new UserInfo(row);

            Assert.Equal("alice", user.UserName);
            Assert.Equal("Alice Smith", user.FullName);
            Assert.Equal("alice@example.com", user.Email);
            Assert.Equal("Admin;Sales", user.Role);
            Assert.Equal("R&D", user.GetPropertyValue("Department"));
            // Only string values come back, so the int column gives null.
            Assert.Null(user.GetPropertyValue("Age"));
            // The email read after clearing the column is null, so UserInfo reads the row on each
            // access and maps DBNull to null.
            row["FGC_Email"] = DBNull.Value;
            Assert.Null(user.Email);
        }
    }
}
