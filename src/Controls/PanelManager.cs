using System.ComponentModel;
using System.Windows.Forms;

namespace TostOtomatv1.Controls
{
    /// <summary>
    /// Holds ManagedPanels and shows only the selected one; SelectedIndex and SelectedPanel follow each other.
    /// </summary>
    public class PanelManager : Control
    {
        private ManagedPanel selectedPanel;

        public PanelManager()
        {
            // The form's designer gives it a transparent background.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ManagedPanel SelectedPanel
        {
            get { return selectedPanel; }
            set
            {
                selectedPanel = value;
                foreach (Control c in Controls)
                {
                    c.Visible = c == value;
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectedIndex
        {
            get { return selectedPanel == null ? -1 : Controls.IndexOf(selectedPanel); }
            set
            {
                if (value >= 0 && value < Controls.Count)
                    SelectedPanel = (ManagedPanel)Controls[value];
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            e.Control.Dock = DockStyle.Fill;
            e.Control.Visible = e.Control == selectedPanel;
        }
    }

    /// <summary>
    /// A page of a PanelManager.
    /// </summary>
    public class ManagedPanel : Panel
    {
    }
}
