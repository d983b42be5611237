using System;
using System.Configuration;
using System.Data;
using System.IO;
using OPCClient.DataSets;
using OPCClient.DataSets.DataSetBaseTableAdapters;
using Xunit;

namespace OPCClient.Tests
{
    // Properties.Settings is one shared object, and Mono loads it unsafely from two threads at
    // once: this test shares the collection of the other test that touches the settings.
    [Collection("ParamDB")]
    public class ReadingsTests
    {
        [Fact]
        public void Readings_StoredForAnItem_AreReadBackByItemAndTimeWindow()
        {
            // A new project base; the adapters take it from WorkConnectionString, as ClProject
            // sets it when a project is created or opened.
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Readings.mdb");
            DBSchema.CreateDatabase(file, "Project");
            ApplicationSettingsBase settings = (ApplicationSettingsBase)typeof(DataSetBase).Assembly
                .GetType("OPCClient.Properties.Settings").GetProperty("Default").GetValue(null, null);
            settings["WorkConnectionString"] = "Provider=Microsoft.Jet.OLEDB.4.0;User ID=Admin;Data Source=" + file + ";Persist Security Info=False";

            DateTime t0 = new DateTime(2026, 1, 10, 12, 0, 0);
            DataSetBase written = new DataSetBase();
            AddReading(written.Data, 5, t0.AddHours(-1), 1.0);
            AddReading(written.Data, 5, t0.AddHours(1), 2.5);
            AddReading(written.Data, 5, t0, 1.5);
            AddReading(written.Data, 5, t0.AddHours(3), 9.0);
            AddReading(written.Data, 6, t0.AddHours(1), 7.0);
            new DataTableAdapter().Update(written.Data);

            // Item 5 between t0 and t0 + 2 h: both ends count, in time order; item 6 stays out.
            DataSetBase read = new DataSetBase();
            new DataTableAdapter().FillByItamTime(read.Data, 5, t0, t0.AddHours(2));
            Assert.Equal(2, read.Data.Rows.Count);
            Assert.Equal(t0, read.Data.Rows[0]["Time"]);
            Assert.Equal(1.5, read.Data.Rows[0]["Value"]);
            Assert.Equal(t0.AddHours(1), read.Data.Rows[1]["Time"]);
            Assert.Equal(2.5, read.Data.Rows[1]["Value"]);
            Assert.Equal(192, read.Data.Rows[1]["Quality"]);
        }

        private static void AddReading(DataTable table, int itemID, DateTime time, double value)
        {
            DataRow row = table.NewRow();
            row["ItemID"] = itemID;
            row["Time"] = time;
            row["LocalTime"] = time.AddMinutes(1);
            row["Value"] = value;
            row["Quality"] = 192;
            row["Flags"] = 1;
            table.Rows.Add(row);
        }
    }
}
