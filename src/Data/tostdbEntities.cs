/*
 * Maps the program's SQLite database to EF6 entity classes and adds two raw SQL queries over
 * cassette stock. It also resolves the database file's path and creates the file from the shipped
 * script when it is missing. EF never builds or checks the schema itself: the schema comes only
 * from that script, and the model here must match it column for column. tostdbConfiguration
 * supplies the provider factory that EF6 needs for every connection this context opens. EF6 finds
 * that configuration class on its own because it sits in the same assembly as the context.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.ModelConfiguration.Conventions;
using System.Data.SQLite;
using System.IO;
using System.Linq;

namespace TostOtomatv1
{
    /// <summary>
    /// The program's database: a SQLite file reached through EF6, mapped by code over the tables and
    /// views that Data/tostdb.sql creates.
    /// </summary>
    public partial class tostdbEntities : DbContext
    {
        /// <summary>
        /// Runs once, before the first context is made.
        /// </summary>
        static tostdbEntities()
        {
            // With a null initializer, EF neither creates the database nor compares it with the
            // model. A missing file or a column the model expects but the table lacks only shows
            // up as an error when a query runs.
            Database.SetInitializer<tostdbEntities>(null);
        }

        /// <summary>
        /// The "name=" form makes EF read the tostdbEntities entry from the config file; EF throws
        /// if that entry is absent.
        /// </summary>
        public tostdbEntities() : base("name=tostdbEntities")
        {
        }

        public virtual DbSet<Payments> Payments { get; set; }
        public virtual DbSet<Orders> Orders { get; set; }
        public virtual DbSet<OrderItems> OrderItems { get; set; }
        public virtual DbSet<MenuItems> MenuItems { get; set; }
        public virtual DbSet<Menus> Menus { get; set; }
        public virtual DbSet<Menu_Show> Menu_Show { get; set; }
        public virtual DbSet<Products> Products { get; set; }
        public virtual DbSet<Products_Show> Products_Show { get; set; }
        public virtual DbSet<JobList> JobList { get; set; }
        public virtual DbSet<JobListView> JobListView { get; set; }
        public virtual DbSet<Kasetler> Kasetler { get; set; }
        public virtual DbSet<ServingUnit> ServingUnit { get; set; }
        public virtual DbSet<Options> Options { get; set; }
        public virtual DbSet<Settings> Settings { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Without this, EF would look for pluralized table names; with it, each DbSet maps to
            // a table named exactly like its class, for example Kasetler or Payments.
            modelBuilder.Conventions.Remove<PluralizingTableNameConvention>();
            // EF requires a key on every entity and only finds one by itself when the property is
            // named Id or class name plus Id. These lines name the key wherever the property name
            // doesn't fit that pattern, for example JobID on JobList or KasetID on Kasetler.
            modelBuilder.Entity<Menu_Show>().HasKey(x => x.Id);
            modelBuilder.Entity<Products_Show>().HasKey(x => x.Id);
            modelBuilder.Entity<JobListView>().HasKey(x => x.JobID);
            modelBuilder.Entity<JobList>().HasKey(x => x.JobID);
            modelBuilder.Entity<Kasetler>().HasKey(x => x.KasetID);
            modelBuilder.Entity<Options>().HasKey(x => x.SiraNo);
            // EF would treat an int key as database-generated and leave it out of INSERTs. With
            // None, the value set on the object is the value written, so callers must give each
            // Options and ServingUnit row its own unique key.
            modelBuilder.Entity<Options>().Property(x => x.SiraNo).HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            modelBuilder.Entity<ServingUnit>().HasKey(x => x.UnitId);
            modelBuilder.Entity<ServingUnit>().Property(x => x.UnitId).HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            modelBuilder.Entity<Payments>().HasKey(x => x.PaymentID);
        }

        /// <summary>
        /// The stock of a product in the cassettes of active units; null when no such cassette holds it.
        /// </summary>
        public virtual IEnumerable<int?> GetUsableStockAmount(int product_id)
        {
            // An aggregate without GROUP BY always returns one row, so the list always holds
            // exactly one element. With no matching row, SUM gives NULL and the element is null
            // rather than 0. Example: cassettes of active units holding the product with stock 3
            // and 5 give a single element, 8.
            return Database.SqlQuery<int?>(
                "SELECT SUM(k.StockAmount) FROM Kasetler k JOIN ServingUnit u ON u.UnitId = k.UnitID " +
                "WHERE u.Active = 1 AND k.ProductID = @p0", new SQLiteParameter("@p0", product_id)).ToList();
        }

        /// <summary>
        /// The cassettes of active units that hold a product, fullest first.
        /// </summary>
        public virtual IEnumerable<FindKasetForProduct_Result> FindKasetForProduct(int product_id)
        {
            // SqlQuery fills the result objects by column name, so the aliases must match
            // FindKasetForProduct_Result's property names. Cassettes with equal stock come out in
            // KasetID order, so the order is stable from call to call. Rows whose ProductID is
            // null never match the parameter.
            return Database.SqlQuery<FindKasetForProduct_Result>(
                "SELECT k.KasetID AS KasetID, k.UnitID AS UnitID, k.StockAmount AS StockAmount FROM Kasetler k " +
                "JOIN ServingUnit u ON u.UnitId = k.UnitID WHERE u.Active = 1 AND k.ProductID = @p0 " +
                "ORDER BY k.StockAmount DESC, k.KasetID", new SQLiteParameter("@p0", product_id)).ToList();
        }

        /// <summary>
        /// The database file named by the tostdbEntities connection string (|DataDirectory| is the
        /// AppDomain's DataDirectory, or the program's folder).
        /// </summary>
        public static string DatabaseFile()
        {
            // Reads the same config entry the context's constructor uses, so both point at the
            // same file.
            string cs = ConfigurationManager.ConnectionStrings["tostdbEntities"].ConnectionString;
            string file = new SQLiteConnectionStringBuilder(cs).DataSource;
            // Example: a Data Source of |DataDirectory|tostdb.db with no DataDirectory set on the
            // AppDomain gives the program's base folder, a separator, then tostdb.db. A Data
            // Source without the placeholder comes back unchanged.
            string dir = (AppDomain.CurrentDomain.GetData("DataDirectory") as string) ?? AppDomain.CurrentDomain.BaseDirectory;
            return file.Replace("|DataDirectory|", dir + Path.DirectorySeparatorChar);
        }

        /// <summary>
        /// Creates the database from the SQL file shipped beside the program when its file is missing.
        /// </summary>
        public static void CreateDatabaseIfMissing()
        {
            string file = DatabaseFile();
            // Only the file's existence is checked. An existing but empty or partial file is left
            // as it is.
            if (File.Exists(file)) return;
            // The script is read before the connection opens, so a missing script throws before
            // any database file is created.
            string sql = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "tostdb.sql"));
            // Opening a SQLite connection on a path that doesn't exist creates an empty database
            // file there.
            using (var con = new SQLiteConnection("Data Source=" + file))
            {
                con.Open();
                using (var cmd = new SQLiteCommand(sql, con))
                {
                    // The whole script goes in as one command text, so every statement in it runs
                    // in this single call.
                    cmd.ExecuteNonQuery();
                }
            }
        }
    }

    /// <summary>
    /// Resolves the provider factory of a connection: the netstandard SQLiteConnection gives none itself.
    /// </summary>
    public class tostdbConfiguration : DbConfiguration
    {
        public tostdbConfiguration()
        {
            // Replaces EF's default resolver, which asks the connection for its factory.
            SetProviderFactoryResolver(new SQLiteFactoryResolver());
        }

        private class SQLiteFactoryResolver : IDbProviderFactoryResolver
        {
            public DbProviderFactory ResolveProviderFactory(DbConnection connection)
            {
                // SQLite connections always get the library's single shared factory. Any other
                // connection type falls back to the factories registered for it, which throws if
                // none is registered.
                if (connection is SQLiteConnection) return SQLiteFactory.Instance;
                return DbProviderFactories.GetFactory(connection);
            }
        }
    }

    public partial class Payments
    {
        /// <summary>
        /// The key is set explicitly in OnModelCreating, because PaymentID doesn't match EF's key
        /// naming pattern.
        /// </summary>
        public int PaymentID { get; set; }
        public string Action { get; set; }
        public decimal BillAmount { get; set; }
        public string CardBin { get; set; }
        public int CardType { get; set; }
        public decimal CashAmount { get; set; }
        public decimal CoinAmount { get; set; }
        public decimal CreditAmount { get; set; }
        public string LastDigits { get; set; }
        public string Method { get; set; }
        public decimal OrderPrice { get; set; }
        public decimal ReturnAmount { get; set; }
        public int SwipeType { get; set; }
        public DateTime Tarih { get; set; }
        public decimal TotalDispensed { get; set; }
        public decimal TotalPayment { get; set; }
        public string TransactionID { get; set; }
    }

    public partial class Orders
    {
        public int Id { get; set; }
        public string DeliveryStatus { get; set; }
        public DateTime OrderTime { get; set; }
        public string PaymentMethod { get; set; }
        public string PaymentStatus { get; set; }
        public decimal TotalPrice { get; set; }
        /// <summary>
        /// The model declares no relationship between entities, so this is a plain int column; EF
        /// doesn't check it against Payments or load that row.
        /// </summary>
        public int PaymentID { get; set; }
    }

    public partial class OrderItems
    {
        public int Id { get; set; }
        public int OrderId { get; set; }
        public int JobID { get; set; }
        public int MenuID { get; set; }
        public int ProductID { get; set; }
        public string ProductName { get; set; }
        public int Amount { get; set; }
        public decimal Price { get; set; }
    }

    public partial class Menus
    {
        public int Id { get; set; }
        public string DisplayName { get; set; }
        public int Position { get; set; }
        public bool Active { get; set; }
        public decimal Price { get; set; }
        public decimal? NoDiscountPrice { get; set; }
        /// <summary>
        /// byte[] maps to a BLOB column; a null array is stored as NULL.
        /// </summary>
        public byte[] MenuImage { get; set; }
        public byte[] SelectedMenuImage { get; set; }
        public int ActiveOrderAmount { get; set; }
    }

    public partial class MenuItems
    {
        public int Id { get; set; }
        public int MenuId { get; set; }
        public int ProductId { get; set; }
        public int NumberOfProducts { get; set; }
        public decimal UnitPrice { get; set; }
    }

    public partial class Menu_Show
    {
        public int Id { get; set; }
        public int Position { get; set; }
        public decimal Price { get; set; }
        public decimal? NoDiscountPrice { get; set; }
        public byte[] MenuImage { get; set; }
        public byte[] SelectedMenuImage { get; set; }
        public int ActiveOrderAmount { get; set; }
    }

    public partial class Products
    {
        public int Id { get; set; }
        public string DisplayName { get; set; }
        public int Type { get; set; }
        public int Position { get; set; }
        public bool Active { get; set; }
        public decimal Price { get; set; }
        public byte[] ProductImage { get; set; }
        public byte[] ListImage { get; set; }
        public byte[] SelectedListImage { get; set; }
        public int ActiveOrderAmount { get; set; }
    }

    public partial class Products_Show
    {
        public int Id { get; set; }
        public int Position { get; set; }
        public int Type { get; set; }
        public decimal Price { get; set; }
        public byte[] ListImage { get; set; }
        public byte[] SelectedListImage { get; set; }
        public int ActiveOrderAmount { get; set; }
    }

    public partial class JobList
    {
        public int JobID { get; set; }
        public int ProductID { get; set; }
        public int MenuID { get; set; }
        public int KasetID { get; set; }
        public int UnitID { get; set; }
        public int PisirmeSekli { get; set; }
    }

    public partial class JobListView
    {
        public int JobID { get; set; }
        public int MenuID { get; set; }
        public int ProductID { get; set; }
        public string DisplayName { get; set; }
        public int Type { get; set; }
    }

    public partial class Kasetler
    {
        public int KasetID { get; set; }
        public int UnitID { get; set; }
        public int KasetSiraNo { get; set; }
        /// <summary>
        /// Nullable, so a cassette row can exist with no product. Both stock queries compare
        /// ProductID with a parameter, so such rows never count toward any product.
        /// </summary>
        public int? ProductID { get; set; }
        public int StockAmount { get; set; }
    }

    public partial class Options
    {
        /// <summary>
        /// SiraNo is the key, and its values come from the program, not the database.
        /// </summary>
        public int SiraNo { get; set; }
        public string Name { get; set; }
        public int PisirmeSuresi { get; set; }
        public byte[] OptionPicture { get; set; }
    }

    public partial class ServingUnit
    {
        public int UnitId { get; set; }
        public int Type { get; set; }
        public bool Active { get; set; }
        public int Adres { get; set; }
        public int UstSicaklik_Set { get; set; }
        public int AltSicaklik_Set { get; set; }
        public int UstMotorTurZamani { get; set; }
        public int IticiHizi { get; set; }
        public int IticiPos1_Step { get; set; }
        public int IticiPos2_Step { get; set; }
        public int IticiPos3_Step { get; set; }
        public int IticiPos4_Step { get; set; }
        public int AsansorHizi { get; set; }
        public int AsansorPos1_Step { get; set; }
        public int AsansorPos2_Step { get; set; }
        public int Status { get; set; }
        public int ErrorCode { get; set; }
        public int TotalWorkingTime { get; set; }
        public string Version { get; set; }
    }

    /// <summary>
    /// The machine's settings row.
    /// </summary>
    public partial class Settings
    {
        public int Id { get; set; }
        public string UnitOrder { get; set; }
        public string UnitsPort { get; set; }
        public string BillAcceptorPort { get; set; }
        public int MaxSiparisZamani { get; set; }
        public bool TestMode { get; set; }
        public string WorkStart { get; set; }
        public string WorkEnd { get; set; }
    }

    public partial class FindKasetForProduct_Result
    {
        /// <summary>
        /// Not an entity: FindKasetForProduct's SqlQuery fills it from columns with these exact
        /// names.
        /// </summary>
        public int KasetID { get; set; }
        public int UnitID { get; set; }
        public int StockAmount { get; set; }
    }
}
