/*
 * Grays out the text of rows whose bound profile reports it does not exist, changing the cell
 * style on each paint before the base painting uses it.
 */
using SYBETO.ProfileManagement.PersistentUnits;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SYBETO.StartupManagement.Controls
{
    public partial class XCadProfileDataGridView : DataGridView
    {
        public XCadProfileDataGridView() : base()
        {
            InitializeComponent();
            DataSourceChanged += XCadProfileDataGridView_DataSourceChanged;
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            GrayOutMissingProfile(e);
            base.OnCellPainting(e);
        }

        private void GrayOutMissingProfile(DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // Header cells have RowIndex -1, and a source other than this BindingList fails
                // the cast; both throw, are caught below, and leave the default color.
                if (!((BindingList<XCadProfile>)DataSource)[e.RowIndex].Exists)
                {
                    e.CellStyle.ForeColor = System.Drawing.SystemColors.GrayText;
                }
            }
            catch (Exception) { }
        }

        private void XCadProfileDataGridView_DataSourceChanged(object sender, EventArgs e)
        {
            if (DataSource == null) return;
        }
    }
}
