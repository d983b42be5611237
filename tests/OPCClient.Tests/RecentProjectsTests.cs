/*
 * Checks the recent-projects list kept in ParamDB.mdb. Entries inserted through the table adapter
 * come back in the order they were added, and recreating the database with DBSchema.CreateDatabase
 * leaves the list empty. The adapter reads the file named in the settings, so the test writes the
 * file at that path beside the program rather than in a temporary folder.
 */
using System;
using System.IO;
using OPCClient.DataSets;
using OPCClient.DataSets.DataSetPriborTableAdapters;
using Xunit;

namespace OPCClient.Tests
{
    // The recent-projects list lives in ParamDB.mdb beside the program (setting
    // ParamDBConnectionString1); tests that touch that file share this collection.
    [Collection("ParamDB")]
    public class RecentProjectsTests
    {
        [Fact]
        public void RecentList_ReadsBackInTheOrderAdded_AndANewDatabaseStartsEmpty()
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ParamDB.mdb");
            DBSchema.CreateDatabase(file, "ProjectList");
            DBProjectListTA ta = new DBProjectListTA();
            ta.Insert("/projects/First.mdb");
            ta.Insert("/projects/Second.mdb");

            DataSetPribor ds = new DataSetPribor();
            ta.Fill(ds.DBProjectList);
            Assert.Equal(2, ds.DBProjectList.Rows.Count);
            Assert.Equal("/projects/First.mdb", ds.DBProjectList.Rows[0]["DBName"]);
            Assert.Equal("/projects/Second.mdb", ds.DBProjectList.Rows[1]["DBName"]);

            DBSchema.CreateDatabase(file, "ProjectList");
            ta.Fill(ds.DBProjectList);
            Assert.Equal(0, ds.DBProjectList.Rows.Count);
        }
    }
}
