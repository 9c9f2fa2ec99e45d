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

        [Fact]
        public void StockAndCassettesCountOnlyActiveUnits()
        {
            TestDb.Fresh();
            TestDb.Sql("INSERT INTO Products (Id, DisplayName, Type, Price) VALUES (1, 'Kaşarlı', 1, 50), (2, 'Sucuklu', 1, 60), (3, 'Ayran', 0, 10)");
            TestDb.Sql("UPDATE Kasetler SET ProductID = 1, StockAmount = 3 WHERE KasetID = 1");
            TestDb.Sql("UPDATE Kasetler SET ProductID = 1, StockAmount = 5 WHERE KasetID = 3");
            TestDb.Sql("UPDATE Kasetler SET ProductID = 2, StockAmount = 4 WHERE KasetID = 5");
            TestDb.Sql("UPDATE ServingUnit SET Active = 0 WHERE UnitId IN (2, 3)");
            using (var db = new tostdbEntities())
            {
                Assert.Equal(3, db.GetUsableStockAmount(1).FirstOrDefault());
                Assert.Null(db.GetUsableStockAmount(2).FirstOrDefault());
                Assert.Null(db.GetUsableStockAmount(3).FirstOrDefault());

                var kasets = db.FindKasetForProduct(1).ToList();
                Assert.Single(kasets);
                Assert.Equal(1, kasets[0].KasetID);
                Assert.Equal(1, kasets[0].UnitID);
                Assert.Equal(3, kasets[0].StockAmount);
                Assert.Empty(db.FindKasetForProduct(2));
            }
        }
    }
}
