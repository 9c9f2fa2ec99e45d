/*
 * Checks that a fresh database built from the shipped SQL holds the starting rows: eight serving
 * units in order, two cassettes for unit 1, unit types 1 and 0, some options and no shown
 * products.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace TostOtomatv1.Tests
{
    public class DatabaseTests
    {
        [Fact]
        public void ShippedSqlCreatesStartingRows()
        {
            string dir = TestDb.Fresh();
            Assert.True(File.Exists(Path.Combine(dir, "tostdb.db")));
            Settings s = clsStatics.GetSettings();
            Assert.Equal("1;2;3;4;5;6;7;8", s.UnitOrder);
            // Test mode is off in the shipped settings.
            Assert.False(clsStatics.IsInTestMode());
            using (var db = new tostdbEntities())
            {
                Assert.Equal(8, db.ServingUnit.Count());
                Assert.Equal(2, db.Kasetler.Count(k => k.UnitID == 1));
                Assert.Equal(1, db.ServingUnit.Find(1).Type);
                Assert.Equal(0, db.ServingUnit.Find(5).Type);
                Assert.True(db.Options.Any());
                Assert.Empty(db.Products_Show);
            }
        }

    }
}
