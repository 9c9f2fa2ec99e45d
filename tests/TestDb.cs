using System;
using System.IO;
using TostOtomatv1;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TostOtomatv1.Tests
{
    /// <summary>
    /// Points the program's database at a new folder and creates it from the shipped SQL file.
    /// </summary>
    public static class TestDb
    {
        public static string Fresh()
        {
            string dir = Path.Combine(Path.GetTempPath(), "tostdb-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            AppDomain.CurrentDomain.SetData("DataDirectory", dir);
            tostdbEntities.CreateDatabaseIfMissing();
            clsStatics.GetSettings(false);
            return dir;
        }

        public static void Sql(string sql, params object[] args)
        {
            using (var db = new tostdbEntities())
            {
                db.Database.ExecuteSqlCommand(sql, args);
            }
        }
    }
}
