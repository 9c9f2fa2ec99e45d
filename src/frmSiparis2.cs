/*
 * Runs the ordering screen: on load it builds fixed sets of paged TableLayoutPanels for menus,
 * single products and per-toast cooking options, fills them from the database and shows one panel
 * at a time according to displayMode and the page counters. The active order is kept in the
 * database rather than in the form: each ordered unit is a JobList row, and Products and Menus
 * carry ActiveOrderAmount counters that the add, remove and clean methods keep in step. Control
 * events change those rows and then refresh the price and time labels. A one-second timer counts
 * IdleTimeout down and, at zero, wipes the order and returns to the product view; payment and
 * settings stop that timer while their dialogs are open.
 */
using MimeKit;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using TostOtomatv1.controls;
using TostOtomatv1.hw_layer;
using TostOtomatv1.Loging;
using TostOtomatv1.PaymentSystem;
using static TostOtomatv1.controls.controls_event_args;

namespace TostOtomatv1
{
    public partial class frmSiparis2 : Form
    {
        /// <summary>
        /// Seconds left before an idle reset. Each user action sets it back to MaxSiparisZamani
        /// from the settings, and each timer tick lowers it by one until it reaches 0.
        /// </summary>
        public int IdleTimeout;

        /// <summary>
        /// Cooking option images loaded from the Options table in SiraNo order. Every
        /// cooking-option control is handed this list, and reloads clear and refill the same list
        /// object rather than replacing it.
        /// </summary>
        public List<clsPisirmeSecenek> pisirme_secenekleri;

        /// <summary>
        /// Selects which family of panels PageChanged shows and which page counter the arrow images
        /// move.
        /// </summary>
        public enum DisplayMode
        {
            TostVeIcecek,
            Menuler,
            PisirmeSecenekleri
        }

        public DisplayMode displayMode = DisplayMode.TostVeIcecek;

        /// <summary>
        /// Current page and highest page index, both zero-based, for each panel family. The Fill
        /// methods set the maximums and PageChanged clamps the current pages into 0..max.
        /// </summary>
        public int ProductPage = 0;
        public int ProductPageMax = 0;

        public int MenuPage= 0;
        public int MenuPageMax = 0;

        public int PisirmePage = 0;
        public int PisirmePageMax = 0;

        /// <summary>
        /// Tap counter for the hidden way into settings: each click on lblTostAdedi adds one and
        /// each timer tick takes one away, so the count only passes three when the taps come in
        /// quick succession.
        /// </summary>
        public int Ayarlara_Gecis = 0;

        /// <summary>
        /// Every control created for one family, in creation order: row by row inside a panel,
        /// panel after panel. The Fill methods address them by this index, so index divided by
        /// controls-per-panel gives the page.
        /// </summary>
        private List<menu_ctrl> Menu_Controls;
        private List<tost_ve_icecek> Product_Controls;
        private List<pisirme_ctl> Pisirme_Controls;

        /// <summary>
        /// Only the designer controls are built here; the paged panels are created later in the
        /// Load handler.
        /// </summary>
        public frmSiparis2()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Builds nine panels per family. With 4 controls per menu panel, 8 per product panel and 4
        /// per cooking panel, that gives 36 menu, 72 product and 36 cooking-option controls; items
        /// beyond those counts have no control to show them.
        /// </summary>
        private void InitalizePages()
        {
            int defaultPageNumber = 9;

            InitializeMenuPages(defaultPageNumber);
            InitializeProductPages(defaultPageNumber);
            InitializePisirmeSecekneleriPages(defaultPageNumber);
        }

        private void InitializeMenuPages(int numberOfPages)
        {
            Menu_Controls = new List<menu_ctrl>(); 

            // A panel left under the same name is removed first, so PageChanged's lookup by name
            // finds only the panel built here.
            for (int i = 0; i < numberOfPages; i++)
            {
                string panelName = "MenuPanel"+i.ToString();
                if (this.Controls.ContainsKey(panelName))
                {
                    this.Controls.RemoveByKey(panelName);
                }

                // Panels are created hidden at the same place as the designer's tblPanel, so they
                // stack on top of each other and PageChanged shows one of them.
                TableLayoutPanel newPanel = new TableLayoutPanel();
                newPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                newPanel.Name = panelName;

                newPanel.Size = new System.Drawing.Size(1073, 519);
                newPanel.Visible = false;
                newPanel.Location = new Point(103, 181);

                // Define column count and styles
                newPanel.ColumnCount = 2;
                newPanel.ColumnStyles.Clear(); // Clear any existing styles
                newPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F)); // 50% width for the first column
                newPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F)); // 50% width for the second column

                // Define row count and styles
                newPanel.RowCount = 2;
                newPanel.RowStyles.Clear(); // Clear any existing styles
                newPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F)); // 50% height for the first row
                newPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F)); // 50% height for the second row

                // Add the panel to the form
                this.Controls.Add(newPanel);

                // Add controls to the panel
                for (int row = 0; row < newPanel.RowCount; row++)
                {
                    for (int col = 0; col < newPanel.ColumnCount; col++)
                    {
                        menu_ctrl p = new menu_ctrl();
                        p.AdetChanged += MenuAdetChanged;
                        // Adding row by row fills col 0 then col 1 of each row, so list indices
                        // 4k..4k+3 belong to panel k.
                        newPanel.Controls.Add(p, col, row);
                        Menu_Controls.Add(p);
                    }
                }
            }
        }

        /// <summary>
        /// Same scheme as the menu pages, but with a 2 x 4 grid holding 8 controls per panel.
        /// </summary>
        private void InitializeProductPages(int numberOfPages)
        {
            Product_Controls = new List<tost_ve_icecek>(); 

            for (int i = 0; i < numberOfPages; i++)
            {
                string panelName = "ProductPanel" + i.ToString();
                if (this.Controls.ContainsKey(panelName))
                {
                    this.Controls.RemoveByKey(panelName);
                }

                TableLayoutPanel newPanel = new TableLayoutPanel();
                newPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                newPanel.Name = panelName;
                newPanel.Location = new Point(103, 181);
                newPanel.Size = new System.Drawing.Size(1073, 519);
                newPanel.Visible = false;

                // Define column count and styles
                newPanel.ColumnCount = 2;
                newPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F)); // 50% width for the first column
                newPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F)); // 50% width for the second column

                // Define row count and styles
                newPanel.RowCount = 4;
                newPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 25F)); // 25% height for the first row
                newPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 25F)); // 25% height for the second row
                newPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 25F)); // 25% height for the third row
                newPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 25F)); // 25% height for the fourth row

                // Add the panel to the form
                this.Controls.Add(newPanel);

                // Add controls to the panel
                for (int row = 0; row < newPanel.RowCount; row++)
                {
                    for (int col = 0; col < newPanel.ColumnCount; col++)
                    {
                        // Indices 8k..8k+7 belong to panel k, with even indices in the left column
                        // and odd ones in the right; FillProductPages relies on this to put toasts
                        // on the left and drinks on the right.
                        tost_ve_icecek p = new tost_ve_icecek();
                        p.BackColor = System.Drawing.Color.Transparent;
                        p.AdetChanged += ProductAdetChanged;
                        
                        newPanel.Controls.Add(p, col, row);
                        p.BackColor = System.Drawing.Color.Transparent;
                        
                        Product_Controls.Add(p);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds pisirme_secenekleri from the database. An existing list is cleared rather than
        /// replaced, so the list object handed out earlier is the one that gets the new contents.
        /// </summary>
        private void LoadPisirmeSecenekleriPictures()
        {
            if (pisirme_secenekleri == null)
            {
                pisirme_secenekleri = new List<clsPisirmeSecenek>();
            }
            else
            {
                pisirme_secenekleri.Clear();
            }

            using (var context = new tostdbEntities())
            {
                var pisirmeSecenekleriDB = context.Options.OrderBy(x => x.SiraNo);
                foreach (Options item in pisirmeSecenekleriDB)
                {
                    clsPisirmeSecenek m = new clsPisirmeSecenek();
                    m.No = item.SiraNo;
                    // The MemoryStream is left open because Image.FromStream needs its stream to
                    // stay available for as long as the image is used.
                    m.Picture = Image.FromStream(new MemoryStream(item.OptionPicture));
                    pisirme_secenekleri.Add(m);
                }
            }
        }

        /// <summary>
        /// Loads the option pictures before any control exists, since each control created below is
        /// given that list; each panel is one column of four rows.
        /// </summary>
        private void InitializePisirmeSecekneleriPages(int numberOfPages)
        {
            // Her pisirme ekranında kullaanılsın diye

            // DB den pisirme sekillerini image olarak yukle.
            LoadPisirmeSecenekleriPictures();
            Pisirme_Controls = new List<pisirme_ctl>();

            for (int i = 0; i < numberOfPages; i++)
            {
                string panelName = "PisirmePanel" + i.ToString();
                if (this.Controls.ContainsKey(panelName))
                {
                    this.Controls.RemoveByKey(panelName);
                }

                TableLayoutPanel newPanel = new TableLayoutPanel();
                newPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                newPanel.Name = panelName;

                newPanel.Size = new System.Drawing.Size(1073, 519);
                newPanel.Visible = false;
                newPanel.Location = new Point(103, 181);

                newPanel.ColumnCount = 1;
                newPanel.ColumnStyles.Clear(); // Clear any existing styles
                newPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F)); // 100% width for the only column

                newPanel.RowCount = 4;
                newPanel.RowStyles.Clear(); // Clear any existing styles
                newPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 25F)); // 25% height for the first row
                newPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 25F)); // 25% height for the second row
                newPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 25F)); // 25% height for the third row
                newPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 25F)); // 25% height for the fourth row

                // Add the panel to the form
                this.Controls.Add(newPanel);

                for (int row = 0; row < newPanel.RowCount; row++)
                {
                    for (int col = 0; col < newPanel.ColumnCount; col++)
                    {
                        pisirme_ctl p = new pisirme_ctl(); 
                        p.SecenekChanged += SecenekChanged;
                        newPanel.Controls.Add(p, col, row);

                        // Every control receives the list that LoadPisirmeSecenekleriPictures just
                        // filled.
                        p.pisirme_secenekleri = pisirme_secenekleri;

                        Pisirme_Controls.Add(p);
                    }
                }
            }
        } 

        /// <summary>
        /// Each Fill method hides all of its own controls and refills them from the database
        /// independently of the others.
        /// </summary>
        private void FillPages()
        {
            FillMenuPages();
            FillProductPages();
            FillPisirmePages();
        }

        /// <summary>
        /// Hides all menu controls, then binds one per Menu_Show row in Position order, so a menu
        /// that is no longer in the view disappears on the next fill.
        /// </summary>
        private void FillMenuPages()
        {
            foreach (menu_ctrl item in Menu_Controls)
            {
                item.Visible = false;
            }

            MenuPageMax = 0;

            int index = 0; 

            using (var context = new tostdbEntities())
            {
                IOrderedQueryable<Menu_Show> menusDB = context.Menu_Show.OrderBy(x => x.Position);
                foreach (Menu_Show item in menusDB)
                {
                    try
                    {
                        // A row past the 36th control makes this index lookup throw; the catch
                        // logs it, index still advances, and the extra menu is not shown.
                        menu_ctrl m = Menu_Controls[index];
                        m.NormalBackground = Image.FromStream(new MemoryStream(item.MenuImage));
                        m.SelectedBackground = Image.FromStream(new MemoryStream(item.SelectedMenuImage));
                        // The "#.##" format drops trailing zeros and gives an empty string for 0:
                        // 12.50 becomes 12.5, written with the current culture's decimal
                        // separator.
                        m.Fiyat = item.Price.ToString("#.##") + " ₺";
                        m.Fiyat_NoDiscount = item.NoDiscountPrice.GetValueOrDefault().ToString("#.##");
                        m.MenuID = item.Id;
                        // Adet is taken from the amount already in the active order, so refilled
                        // pages keep the user's selection.
                        m.Adet = item.ActiveOrderAmount;
                        m.InitilizeDraw();
                        m.Visible = true;
                    }
                    catch (Exception ex)
                    {
                        Log.Error("CreateMenuPages", ex.Message);
                    }
                    index++;
                }
            }
            if (index > 0)
            {
                index--; // index zaten bir kere arttırılmıştı. son elemanının leri kendisi alıyordu.
                // With 4 controls per panel the last used index decides the last page: 5 menus
                // leave index at 5, it is lowered to 4 and 4 / 4 = 1, so pages 0 and 1 exist. With
                // no rows MenuPageMax stays 0.
                MenuPageMax = index / 4;
            }
        }

        /// <summary>
        /// Puts toast rows at even list indices and drink rows at odd ones, each in Position order,
        /// which places toasts in the left column and drinks in the right column of every product
        /// panel. i tracks the highest index used by either kind.
        /// </summary>
        private void FillProductPages()
        {
            foreach (tost_ve_icecek item in Product_Controls)
            {
                item.Visible = false;
            }

            ProductPageMax = 0;

            int index1 = 0;
            int i = 0;

            using (var context = new tostdbEntities())
            {
                index1 = 0;
                var productsDB = context.Products_Show.OrderBy(x => x.Position);
                foreach (Products_Show item in productsDB)
                {
                    // Only toast rows reach the increment below in this pass; other types are
                    // skipped before it.
                    if (item.Type != (int)UrunTipi.Tost) continue;
                    try
                    {
                        tost_ve_icecek p = Product_Controls[index1];
                        p.NormalBackground = image_helper.ByteArrayToImage(item.ListImage);
                        p.SelectedBackground = image_helper.ByteArrayToImage(item.SelectedListImage);
                        p.Fiyat = item.Price.ToString("#.##") + " ₺";
                        p.UrunID = item.Id;
                        p.Adet = item.ActiveOrderAmount;
                        p.InitilizeDraw();
                        p.Visible = true;

                        if (index1 > i)
                        {
                            i = index1;
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Error("CreateProductPages", ex.Message);
                    }
                    // Steps by two to stay in the left column: 0, 2, 4 and so on.
                    index1 = index1 + 2;
                }

                // The second pass starts at 1 for the right column; enumerating the query again
                // runs it against the database again.
                index1 = 1;
                foreach (Products_Show item in productsDB)
                {
                    if (item.Type != (int)UrunTipi.Icecek) continue;
                    try
                    {
                        tost_ve_icecek p = Product_Controls[index1];

                        p.NormalBackground = Image.FromStream(new MemoryStream(item.ListImage));
                        p.SelectedBackground = Image.FromStream(new MemoryStream(item.SelectedListImage));
                        p.Fiyat = item.Price.ToString("#.##") + " ₺";
                        p.UrunID = item.Id;
                        p.Adet = item.ActiveOrderAmount;
                        p.InitilizeDraw();
                        p.Visible = true;


                        if (index1 > i)
                        {
                            i = index1;
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Error("CreateProductPages", ex.Message);
                    }
                    index1 = index1 + 2;
                }
            }

            if (i > 0)
            {
                // With 8 controls per panel the highest used index gives the last page: 5 toasts
                // use indices 0 to 8, so i = 8 and 8 / 8 = 1 makes two pages, while 4 toasts and 4
                // drinks end at index 7 and stay on page 0.
                ProductPageMax = i / 8;
            }
        }
        
        /// <summary>
        /// Shows one cooking-option control per toast unit in the active order, one for every
        /// JobList row whose product is a toast, preset with the option saved on that row. JobID
        /// ties the control back to its row for SecenekChanged.
        /// </summary>
        private void FillPisirmePages()
        {
            foreach (pisirme_ctl item in Pisirme_Controls)
            {
                item.Visible = false;
            }

            PisirmePageMax = 0;
            int index = 0;
            using (var context = new tostdbEntities())
            {
                var siparistekiUrunler = context.JobList;
                foreach (JobList item in siparistekiUrunler)
                {
                    Products u = context.Products.Find(item.ProductID);
                    // Rows of other product types are skipped and do not take up a control.
                    if (u.Type==(int)UrunTipi.Tost)
                    {
                        pisirme_ctl p = Pisirme_Controls[index];
                        p.SetProductImage(image_helper.ByteArrayToImage(u.ProductImage));
                        p.SetName(u.DisplayName);
                        p.UrunID = u.Id;
                        p.JobID = item.JobID;
                        p.SecenekNo = item.PisirmeSekli;
                        p.Visible = true;

                        index++;
                    }
                }
            }
            if (index > 0)
            {
                index--;  // for indexdeki fark
                // Same last-page rule as the menus with 4 controls per panel: 6 toasts leave index
                // at 6, it is lowered to 5, and 5 / 4 = 1.
                PisirmePageMax = (index) / 4;
            }
        }

        /// <summary>
        /// Panels must be built before ReloadPages, because the Fill methods index into the control
        /// lists that InitalizePages creates; PageChanged then shows the first product page.
        /// </summary>
        private void frmSiparis_Load(object sender, EventArgs e)
        {
            IdleTimeout = clsStatics.GetSettings().MaxSiparisZamani;
            InitalizePages();
            ReloadPages();

            displayMode = DisplayMode.TostVeIcecek;
            PageChanged();
        }

        /// <summary>
        /// Writes the option chosen on a cooking control to its JobList row at once, then
        /// recomputes the total time label from clsTostDBHelper.GetToplamSure.
        /// </summary>
        private void SecenekChanged(object sender, controls_event_args e)
        {
            IdleTimeout = clsStatics.GetSettings().MaxSiparisZamani;
            pisirme_ctl c = (pisirme_ctl)sender;

            using (tostdbEntities context = new tostdbEntities())
            {
                var item = context.JobList.Find(c.JobID);
                item.PisirmeSekli = c.SecenekNo;

                context.SaveChanges();
            }

            UpdateToplamSure();
        }

        private void frmSiparis_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Hidden path to settings: four taps in quick succession push the counter past three and
        /// call btnMenu_Click, which still asks for the password outside test mode. In test mode a
        /// single tap is enough.
        /// </summary>
        private void lblTostAdedi_Click(object sender, EventArgs e)
        {
            IdleTimeout = clsStatics.GetSettings().MaxSiparisZamani;
            Ayarlara_Gecis++;

            if (Ayarlara_Gecis > 3 || clsStatics.IsInTestMode())
            {
                btnMenu_Click(null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Moves one page forward in whichever family is showing. The counter may overshoot its
        /// maximum; PageChanged clamps it back. Only one branch can match because displayMode holds
        /// one value.
        /// </summary>
        private void pctRight_Click(object sender, EventArgs e)
        {
            IdleTimeout = clsStatics.GetSettings().MaxSiparisZamani;

            if (displayMode == DisplayMode.Menuler)
            {
                MenuPage++;
                this.PageChanged();
            }

            if (displayMode == DisplayMode.TostVeIcecek)
            {
                ProductPage++;
                this.PageChanged();
            }

            if (displayMode == DisplayMode.PisirmeSecenekleri)
            {
                this.PisirmePage++;
                this.PageChanged();
            }
        }

        /// <summary>
        /// Mirror of pctRight_Click; a page below 0 is clamped back to 0 by PageChanged.
        /// </summary>
        private void pctLeft_Click(object sender, EventArgs e)
        {
            IdleTimeout = clsStatics.GetSettings().MaxSiparisZamani;

            if (displayMode == DisplayMode.Menuler)
            {
                MenuPage--;
                PageChanged();
            }

            if (displayMode == DisplayMode.TostVeIcecek)
            {
                ProductPage--;
                PageChanged();
            }

            if (displayMode == DisplayMode.PisirmeSecenekleri)
            {
                this.PisirmePage--;
                PageChanged();
            }
        }

        /// <summary>
        /// Opens the cooking-option view only when the order holds at least one toast unit. The
        /// panels are refilled first so they match the current JobList rows.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            IdleTimeout = clsStatics.GetSettings().MaxSiparisZamani;
            // pisirmeSeçeneklerine geçiş
            if ((displayMode == DisplayMode.Menuler || displayMode == DisplayMode.TostVeIcecek) && GetSiparistekiTostAdedi() > 0)
            {
                FillPisirmePages();
                displayMode = DisplayMode.PisirmeSecenekleri;
                PageChanged();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Switches to the menu panels. The designer also wires pictureBox2 to this handler, so
        /// both images act the same.
        /// </summary>
        private void pictureBox3_Click(object sender, EventArgs e)
        {
            IdleTimeout = clsStatics.GetSettings().MaxSiparisZamani;
            // Menülere Geçiş
            if (displayMode == DisplayMode.PisirmeSecenekleri || displayMode == DisplayMode.TostVeIcecek)
            {
                displayMode = DisplayMode.Menuler;
                PageChanged();
            }
        }

        /// <summary>
        /// Switches to the toast and drink panels; pictureBox5 shares this handler.
        /// </summary>
        private void pictureBox4_Click(object sender, EventArgs e)
        {
            IdleTimeout = clsStatics.GetSettings().MaxSiparisZamani;
            // Tost ve İçecek sayfasına geçiş
            if (displayMode == DisplayMode.PisirmeSecenekleri || displayMode == DisplayMode.Menuler)
            {
                displayMode = DisplayMode.TostVeIcecek;
                PageChanged();
            }
        }

        /// <summary>
        /// Opens the settings dialog, guarded by the AyarlarPassword setting outside test mode.
        /// Cancelling the prompt or giving a wrong password returns before the timer is stopped, so
        /// the idle countdown keeps running. After the dialog closes, serving-unit parameters are
        /// reloaded, the pages are refilled from the database, and the product view is shown before
        /// the timer restarts.
        /// </summary>
        private void btnMenu_Click(object sender, EventArgs e)
        {
            IdleTimeout = clsStatics.GetSettings().MaxSiparisZamani;
            string pass = "";

            Log.Info("frmSiparis2", "Ayarlara geciliyor.");
            if (!clsStatics.IsInTestMode())
            {
                if (frmInputBox.Show("Parolayı giriniz : ", "Password", true, 30, ref pass) != DialogResult.OK) {return;}
                if (pass != Properties.Settings.Default.AyarlarPassword) { Log.Info("frmSiparis2", "Parola yanlis."); return; }
                Log.Info("frmSiparis2", "Parola dogru.");
            }
            else
            {
                Log.Info("frmSiparis2", "TestModd'an ayarlara parolasız geçiş.");
            }
            // The idle reset is held while the settings are open, as during a payment.
            tmrBackProcess.Stop();
            frmSettings f = new frmSettings();
            f.ShowDialog();
            f.Dispose();
            clsStatics.UpdateServingUnitsParamtersFromDB();
            ReloadPages();
            displayMode = DisplayMode.TostVeIcecek;
            PageChanged();
            tmrBackProcess.Start();
        }

        /// <summary>
        /// A purple background marks test mode. The colour is assigned only when it differs, so the
        /// call made on every tick leaves the form alone unless the mode has changed.
        /// </summary>
        private void CheckForTestMode()
        {
            if (clsStatics.IsInTestMode())
            {
                if (this.BackColor != Color.Purple) {this.BackColor = Color.Purple;}
            }
            else
            {
                if (this.BackColor != Color.White) {this.BackColor = Color.White;}
            }
        }

        /// <summary>
        /// Runs once a second. The timer is stopped for the length of the handler and started again
        /// at the end, also after an exception, so no new tick arrives while the body runs.
        /// </summary>
        private void tmrBackProcess_Tick(object sender, EventArgs e)
        {
            tmrBackProcess.Stop();
            try
            {
                this.CheckForTestMode();

                // Both counters decay by one per second and stop at 0.
                if (Ayarlara_Gecis > 0) { Ayarlara_Gecis--; }
                if (IdleTimeout > 0) { IdleTimeout--; }
                
                
                // Reached after IdleTimeout seconds with no user action, every time the countdown
                // expires, whether or not an order exists. The order is wiped, the pages are
                // refilled, the view returns to products and the countdown restarts. A report mail
                // is sent on a pool thread so the UI does not wait, and the form closes outside
                // working time.
                if (IdleTimeout == 0)
                {
                    Clean_Order();
                    ReloadPages();
                    if (displayMode == DisplayMode.PisirmeSecenekleri || displayMode == DisplayMode.Menuler)
                    {
                        displayMode = DisplayMode.TostVeIcecek;
                    }
                    PageChanged();
                    IdleTimeout = clsStatics.GetSettings().MaxSiparisZamani;
                    Task.Run(() =>
                    {
                        clsMailer.SendReportMail();
                    });
                    if (!clsStatics.CheckWorkingTime()) { Close(); }

                }
            }
            catch (Exception ex)
            {
                Log.Error("frmSiparis2", "tmrBackProcess_Tick", ex.Message);
            }
            tmrBackProcess.Start();
        }

        /// <summary>
        /// Handles plus, minus and reset from a product control. A plus is refused through e.Cancel
        /// when stock or a usable kaset is missing or the database write fails. Minus removes one
        /// standalone unit and reset removes all of them; units that came with a menu are not
        /// touched.
        /// </summary>
        private void ProductAdetChanged(object sender, controls_event_args e)
        {
            IdleTimeout = clsStatics.GetSettings().MaxSiparisZamani;
            int urun_id = ((tost_ve_icecek)sender).UrunID;

            if (e.button_type == button_types.PLUS)
            {
                int kasetID = -1;
                if (CanAddProductToActiveOrder(urun_id, ref kasetID))
                {
                    // kasetID was filled through ref by CanAddProductToActiveOrder and is stored
                    // on the new JobList row.
                    if (!AddProductToActiveOrder(urun_id, 0,kasetID)) { e.Cancel = true; }
                }
                else
                {
                    e.Cancel = true; 
                }

            }

            if (e.button_type == button_types.MINUS)
            {
                RemoveProductFromActiveOrder(urun_id, false);
            }

            if (e.button_type == button_types.RESET)
            {
                RemoveProductFromActiveOrder(urun_id, true);
            }


            // The price update runs before the time update because UpdateToplamSure reads
            // pictureBox6.Visible, which UpdateToplamTutar sets.
            UpdateToplamTutar();
            UpdateToplamSure();
        }

        /// <summary>
        /// A menu plus adds NumberOfProducts units of each of the menu's products as JobList rows
        /// tagged with menu_id. If any unit cannot be added, every row of this menu is removed
        /// again and the plus is refused through e.Cancel. For example, with 2 toasts and an
        /// out-of-stock drink reached after them, both toast rows are added, the drink fails, and
        /// those two rows are deleted.
        /// </summary>
        private void MenuAdetChanged(object sender, controls_event_args e)
        {
            IdleTimeout = clsStatics.GetSettings().MaxSiparisZamani;
            int menu_id = ((menu_ctrl)sender).MenuID;

            if (e.button_type == button_types.PLUS)
            {
                bool sucess = true;
                using (var context = new tostdbEntities())
                {
                    var menuitems = context.MenuItems.Where(x => x.MenuId == menu_id);
                    foreach (MenuItems item in menuitems)
                    {
                        for (int i = 0; i < item.NumberOfProducts; i++)
                        {
                            int kasetid = -1;
                            if (CanAddProductToActiveOrder(item.ProductId, ref kasetid))
                            {
                                if (!AddProductToActiveOrder(item.ProductId, menu_id, kasetid)) { sucess = false; }
                            }
                            else
                            {
                                sucess = false;
                            }
                        }
                        // After a failure the inner loop still tries the remaining units of the
                        // current item; this break only skips the later items.
                        if (!sucess) { break; }
                    }

                    if (!sucess)
                    {
                        RemoveMenuFromActiveOrder(menu_id);
                        e.Cancel = true;
                    }
                }
            }
            // Reset removes the menu's rows and clears its flag.
            if (e.button_type == button_types.RESET)
            {
                RemoveMenuFromActiveOrder(menu_id);
            }


            UpdateToplamTutar();
            UpdateToplamSure();
        }

        private bool CheckUnitTemp(int unit_id)
        {
            return clsTeslimat.CheckUnitTemp(unit_id);
        }

        /// <summary>
        /// Refreshes everything from the database. StockCheckDeActivateUnits runs before the Fill
        /// methods, and the price total is updated before the time total because the time label
        /// depends on pictureBox6's visibility.
        /// </summary>
        private void ReloadPages()
        {
            clsTeslimat.StockCheckDeActivateUnits();
            FillPages();
            UpdateToplamTutar();
            UpdateToplamSure();
        }

        /// <summary>
        /// Each JobListView row is one ordered unit, so this counts toast units, not distinct
        /// products.
        /// </summary>
        private int GetSiparistekiTostAdedi()
        {
            using (var context = new tostdbEntities())
            {
                return context.JobListView.Where(x => x.Type == (int)UrunTipi.Tost).Count();
            }
        }

        private decimal GetOrderTotalPrice()
        {
            decimal total = 0;
            using (var context = new tostdbEntities())
            {
                // The total is computed from the database on every call as amount x price over all
                // menus and products. Menus contribute at most once, because their amount is 0 or
                // 1. An empty table sums to null, which counts as 0.
                total = (context.Menus.Sum(x => (decimal?)(x.ActiveOrderAmount*x.Price)) ?? 0) + (context.Products.Sum(x => (decimal?)(x.ActiveOrderAmount*x.Price)) ?? 0);
            }
            return total;
        }

        /// <summary>
        /// Checks that usable stock covers what is already ordered plus addAmountToOrder. Ordered
        /// units are counted from all JobList rows of the product, including those added through
        /// menus. For example, stock 3 with 2 rows already ordered accepts one more (3 &gt;= 2 +
        /// 1), and with 3 rows it refuses.
        /// </summary>
        private bool ProductStockCheck(int product_id, int addAmountToOrder)
        {
            using (var context = new tostdbEntities())
            {
                // A null result from the stored procedure becomes -1, so a missing value is
                // treated like no stock.
                int stock_amount = context.GetUsableStockAmount(product_id).FirstOrDefault() ?? -1;
                if (stock_amount <= 0) { return false; }  // herhangi bi hata oldu veya elde stok yok

                int ordered_amount = context.JobList.Where(oj => oj.ProductID == product_id).Count();
                if (stock_amount >= ordered_amount + addAmountToOrder) { return true; }
                return false;
            }
        }
        /// <summary>
        /// Sipariş edilen ürün için uygun kaseti bulur.
        /// </summary>
        /// <param name="product_id"></param>
        /// <returns></returns>
        private int FindKasetForProduct(int product_id)
        {
            // Takes the first kaset, in the procedure's result order, that has stock and whose
            // unit is known to serial_Worker. Kasets of non-toast units are accepted as they are,
            // while kasets of toast units also need CheckUnitTemp to pass; -1 means none
            // qualified.
            using (var context = new tostdbEntities())
            {
                var result  = context.FindKasetForProduct(product_id);
                if (result==null) { return -1; } // hata oldu
                foreach (FindKasetForProduct_Result item in result)
                {
                    if (item.StockAmount <= 0) continue;
                    service_unit u = clsStatics.serial_Worker.GetUnitByID(item.UnitID);
                    if (u != null)
                    {
                        if (u.UnitType != UrunTipi.Tost)
                        {
                            return item.KasetID; //Aradığımız kaseti bulduk, kaseti engelsiz ver. Kaset bizi memnun etti.
                        }
                        if (CheckUnitTemp(item.UnitID)) // Tost ya temperature check edilerek yeterli ise
                        {
                            return item.KasetID; //Aradığımız kaseti bulduk, kaseti engelsiz ver. Kaset bizi memnun etti.
                        }
                    }
                }
            }
            return -1;
        }
        /// <summary>
        /// Runs the stock check before the kaset search, and each shows its own message and returns
        /// false on failure. On success kasetID holds the chosen kaset for AddProductToActiveOrder.
        /// </summary>
        private bool CanAddProductToActiveOrder(int product_id, ref int kasetID)
        {
            if (!ProductStockCheck(product_id, 1)) { frmMessage.Show("Bu ürün tükenmiş.", "Üzgünüz", MessageBoxButtons.OK, 20); return false; }
            kasetID = FindKasetForProduct(product_id);
            if (kasetID<0) { frmMessage.Show($"Teknik bir sebepten dolayı bu ürünü şu an veremiyoruz. Lütfen daha sonra tekrar deneyiniz.", "Üzgünüz", MessageBoxButtons.OK, 20); return false; }
            return true;
        }

        /// <summary>
        /// A menu_id of 0 marks a standalone unit and raises the product's own counter, while a
        /// nonzero menu_id only sets the menu's flag to 1, so a menu unit's price is counted
        /// through the menu and not the product. The unit comes from the kaset, and cooking option
        /// 1 is the starting value that SecenekChanged can later change. Any exception is logged
        /// and returns false, and because SaveChanges is the last step, an exception before it
        /// writes nothing from this call.
        /// </summary>
        private bool AddProductToActiveOrder(int product_id, int menu_id, int kasetID)
        {
            try
            {
                using (var context = new tostdbEntities())
                {
                    if (menu_id == 0)
                    {
                        context.Products.Find(product_id).ActiveOrderAmount++;
                    }
                    else
                    {
                        context.Menus.Find(menu_id).ActiveOrderAmount = 1;
                    }

                    JobList p = new JobList();
                    p.KasetID = kasetID;
                    p.MenuID = menu_id;
                    p.ProductID = product_id;
                    p.UnitID = context.Kasetler.Find(kasetID).UnitID;
                    p.PisirmeSekli = 1; // ilk değer

                    context.JobList.Add(p);
                    context.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                Log.Error("AddProductToActiveOrder", ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Works only on standalone rows with MenuID 0. With all set, the counter goes to 0 and
        /// every such row is deleted; otherwise one row is deleted and the counter drops by one,
        /// and nothing changes when the counter is already 0. It returns true whenever it does not
        /// throw.
        /// </summary>
        private bool RemoveProductFromActiveOrder(int product_id, bool all = false)
        {
            using (var context = new tostdbEntities())
            {
                if (all)
                {
                    context.Products.Find(product_id).ActiveOrderAmount = 0;

                    context.JobList.RemoveRange(context.JobList.Where(x => x.MenuID == 0 && x.ProductID == product_id));
                }
                else
                {
                    var product = context.Products.Find(product_id);
                    if (product.ActiveOrderAmount > 0)
                    {
                        product.ActiveOrderAmount--;
                        context.JobList.Remove(context.JobList.Where(x => x.MenuID == 0 && x.ProductID == product_id).First());
                    }
                }
                context.SaveChanges();
            }
            return true;
        }

        /// <summary>
        /// Clears the menu's flag and deletes every JobList row tagged with it, whenever it was
        /// added. Used both for reset and for undoing a partly added menu.
        /// </summary>
        private bool RemoveMenuFromActiveOrder(int menu_id)
        {
            using (var context = new tostdbEntities())
            {
                context.Menus.Find(menu_id).ActiveOrderAmount = 0;
                context.JobList.RemoveRange(context.JobList.Where(x => x.MenuID == menu_id));
                context.SaveChanges();
            }
            return true;
        }

        /// <summary>
        /// Besides the price label, the total decides whether the pay button and the time image are
        /// shown: any positive total shows them and hides the prompt lblSeciniz. The "0.##" format
        /// keeps a zero visible, so an empty order shows 0 with the currency sign, and 12.50 shows
        /// as 12.5 with the culture's separator.
        /// </summary>
        private void UpdateToplamTutar()
        {
            decimal total = this.GetOrderTotalPrice();

            lblToplamTutar.Text = total.ToString("0.##") + " ₺";
            if (total > 0)
            {
                pctOdemeYap.Visible = true;
                lblSeciniz.Visible = false;
                pictureBox6.Visible = true;
            }
            else
            {
                pctOdemeYap.Visible = false;
                lblSeciniz.Visible = true;
                pictureBox6.Visible = false;
            }
        }

        /// <summary>
        /// Turns the total seconds into minutes and seconds, shown only while pictureBox6 is
        /// visible; only the Minutes and Seconds parts of the TimeSpan are used, so 125 seconds
        /// shows as 2:05.
        /// </summary>
        private void UpdateToplamSure()
        {
            int toplam_sure = clsTostDBHelper.GetToplamSure();
            TimeSpan toplamSure = new TimeSpan(0, 0, toplam_sure);
            if (pictureBox6.Visible)
            {
                lblTostAdedi.Text = toplamSure.Minutes.ToString("#0") + ":" + toplamSure.Seconds.ToString("00");
            }
            else
            {
                lblTostAdedi.Text = "";
            }
        }

        /// <summary>
        /// Clamps all three page counters into 0..max and hides every TableLayoutPanel directly on
        /// the form, the designer's tblPanel included. It then shows the current panel of the
        /// active family by name. Each arrow is shown only when a page exists in its direction. A
        /// name with no panel makes the indexer return null, and the resulting exception is logged.
        /// </summary>
        public void PageChanged()
        {
            try
            {
                //-------------------Sayfa değiştirme indislerini kontrol et----------------

                if (MenuPage < 0) { MenuPage = 0; }
                if (MenuPage > MenuPageMax) { MenuPage = MenuPageMax; }

                if (ProductPage < 0) { ProductPage = 0; }
                if (ProductPage > ProductPageMax) { ProductPage = ProductPageMax; }

                if (PisirmePage< 0) { PisirmePage = 0; }
                if (PisirmePage > PisirmePageMax) { PisirmePage = PisirmePageMax; }

                //-------------------Mevcut Paneli gizle -----------------------------------
                foreach (Control item in Controls)
                {
                    if (item is TableLayoutPanel) { item.Visible = false; }
                }
                //-------------------Ekranı Re-design et---------------------------------
                if (displayMode == DisplayMode.Menuler)
                {
                    Controls["MenuPanel"+MenuPage.ToString()].Visible = true;
                    pctLeft.Visible = (MenuPage > 0);
                    pctRight.Visible = (MenuPage < MenuPageMax);
                }
                if (displayMode == DisplayMode.TostVeIcecek)
                {
                    Controls["ProductPanel"+ProductPage.ToString()].Visible = true;
                    pctLeft.Visible = (ProductPage > 0);
                    pctRight.Visible = (ProductPage < ProductPageMax);
                }

                if (displayMode == DisplayMode.PisirmeSecenekleri)
                {
                    Controls["PisirmePanel"+PisirmePage.ToString()].Visible=true;
                    pctLeft.Visible = (PisirmePage > 0);
                    pctRight.Visible = (PisirmePage < PisirmePageMax);
                }
            }
            catch (Exception ex)
            {
                Log.Error("PageChanged", ex.Message);
            }
        }

        /// <summary>
        /// Stops the idle timer for the whole payment and delivery. The total is read again from
        /// the database, and nothing happens when it is 0. The payment model is started with the
        /// total before the payment dialog is shown, and only an OK result runs the delivery
        /// dialog. Whether or not payment succeeded, the order is then cleared and the pages
        /// reloaded, and ClearAllUnits_IstenenUrun and the timer restart run even after an
        /// exception.
        /// </summary>
        private void pctOdemeYap_Click(object sender, EventArgs e)
        {
            tmrBackProcess.Stop();
            try
            {
                IdleTimeout = clsStatics.GetSettings().MaxSiparisZamani;
                decimal toplam_tutar = this.GetOrderTotalPrice(); 
                if (toplam_tutar > 0)
                {
                    Log.Info("frmSiparis2", "Odeme basliyor.");
                    Log.Info("frmSiparis2", "Toplam tutar : " + toplam_tutar.ToString());
                    PaymentForm f = new PaymentForm();
                    var payment_model = f.GetPaymentModel();
                    payment_model.UI_StartPayment(toplam_tutar, false);
                    
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        Log.Info("frmSiparis2", "Teslimat basliyor.");
                        frmTeslimat f2 = new frmTeslimat();
                        f2.ShowDialog();
                        f2.Dispose();
                        Log.Info("frmSiparis2", "Teslimat bitti.");
                    }
                    f.Dispose();

                    Clean_Order();
                    ReloadPages();
                    // The cooking view is left because its rows were just deleted; the menu view
                    // may stay.
                    if (this.displayMode == DisplayMode.PisirmeSecenekleri)
                    {
                        this.displayMode = DisplayMode.TostVeIcecek;
                    }
                    this.PageChanged();
                }
            }
            catch (Exception ex)
            {
                Log.Error("OdemeYap_Click", ex.Message );
            }
            clsStatics.ClearAllUnits_IstenenUrun();
            tmrBackProcess.Start();
        }

        /// <summary>
        /// Ends the active order in a single SaveChanges: all product and menu counters go to 0 and
        /// every JobList row is deleted.
        /// </summary>
        private void Clean_Order()
        {
            using (var context = new tostdbEntities())
            {
                foreach (Products item in context.Products.Where(x => x.ActiveOrderAmount > 0))
                {
                    item.ActiveOrderAmount = 0;
                }
                foreach (Menus item in context.Menus.Where(x => x.ActiveOrderAmount > 0))
                {
                    item.ActiveOrderAmount = 0;
                }
                context.JobList.RemoveRange(context.JobList);
                context.SaveChanges();
            }
        }
    }
}
