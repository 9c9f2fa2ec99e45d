using System.Collections;
using System.Windows.Forms;

namespace TostOtomatv1.controls
{
    /// <summary>
    /// Edits one cassette: the product it holds and its stock, bound to its Kasetler row.
    /// </summary>
    public partial class ctrl_kaset : UserControl
    {
        public ctrl_kaset()
        {
            InitializeComponent();
        }

        /// <summary>
        /// products: items with ValueMember (product id) and DisplayMember (name). Edits go straight into
        /// the row, so the form's SaveChanges writes them.
        /// </summary>
        public void SetBindings(Kasetler kaset, IList products)
        {
            lblKaset.Text = "Kaset " + kaset.KasetSiraNo.ToString();
            cmbUrun.DisplayMember = "DisplayMember";
            cmbUrun.ValueMember = "ValueMember";
            cmbUrun.DataSource = products;
            cmbUrun.DataBindings.Add("SelectedValue", kaset, "ProductID", true, DataSourceUpdateMode.OnPropertyChanged);
            txtStok.DataBindings.Add("Text", kaset, "StockAmount", true, DataSourceUpdateMode.OnPropertyChanged);
        }
    }
}
