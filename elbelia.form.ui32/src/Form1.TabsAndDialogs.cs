/*
 * Handles part of the main form's order and tab UI. It writes a date picked in the calendar back
 * to the matching order product and rebinds the order grid. It enables or disables groups of tab
 * pages and grids, chosen by bit flags. It also shows a customer-info dialog for confirmation.
 * setSelectedActivationDate relies on lastActivationDateCell being set before the calendar
 * appears. setTabControlsAccessibility uses dgviewEnabled to give grids a disabled look.
 */
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ralvoNor;
using Microsoft.Win32;
using System.Linq;

namespace elbelia.form.ui32
{
    public partial class Form1 : Form
    {
        private void setSelectedActivationDate()
        {
            MonthCalendar.Hide();
            // Detaching the handler stops later calendar selections from writing into this cell
            // until the handler is attached again.
            MonthCalendar.DateSelected -= new DateRangeEventHandler(this.picker_DateSelected);
            this.lastActivationDateCell.Value = this.MonthCalendar.SelectionStart;

            // The grid row's seq cell is cast to int and used to find the model item; if several
            // items share a seq, FirstOrDefault updates only the first.
            int seq = (int)dgviewOrderProducts.Rows[lastActivationDateCell.RowIndex].Cells["seq"].Value;
            orderproducttype orderproduct = orderproducts.Where(t => t.seq == seq).FirstOrDefault();
            if (orderproduct != null)
            {
                orderproduct.activation_datetime = this.MonthCalendar.SelectionStart;
                // The updated flag together with the enabled button marks the order as having
                // unsaved changes.
                orderproduct.updated = true;
                this.btnupdateorder.Enabled = true;
            }

            // The grid is rebound to a fresh projection of the seven shown fields, so the new date
            // comes from the model rather than only from the edited cell.
            dgviewOrderProducts.DataSource = orderproducts.Select(t => new { t.order_id, t.order_datetime, t.confirm_datetime, t.seq, t.product_name, t.counts, t.activation_datetime }).ToArray();
            dgviewOrderProducts.Refresh();
            dgviewOrderProducts.Select();
        }

        /// <summary>
        /// tabs is a flag mask, and each block runs when any of its bits overlap the mask; the
        /// default 14 sets the bits 2, 4 and 8 and leaves bit 1 clear.
        /// </summary>
        private void setTabControlsAccessibility(bool enabled, int tabs = 14)
        {
            if ((tabs & (int)tabselection.GibTabs) > 0)
            {
                this.tabpagecancelarchive.Enabled = this.tabpagegibaccounts.Enabled = enabled;
                this.tabpageprocessarchive.Enabled = enabled;
                
                this.tabpagecanceleticket.Enabled = enabled;
                this.tabpageprocesseticket.Enabled = enabled;

                this.tabpagecancelepreceipt.Enabled = enabled;
                this.tabpageprocessepreceipt.Enabled = enabled;

                this.tabpagecancelesevoucher.Enabled = enabled;
                this.tabpageprocessesevoucher.Enabled = enabled;

                this.tabpagecanceledespatch.Enabled = enabled;
                this.tabpageprocessedespatch.Enabled = enabled;

                this.tabpagecancelearchive.Enabled = enabled;
                this.tabpageprocessearchive.Enabled = enabled;

                this.tabpagecanceleinvoice.Enabled = enabled;
                this.tabpageprocesseinvoice.Enabled = enabled;

                this.tabpageprocessedoviz.Enabled = enabled;
                this.tabpagecanceledoviz.Enabled = enabled;
                this.tabpageprocesseadisyon.Enabled = enabled;                
                this.tabpagecanceleadisyon.Enabled = enabled;                                
                this.tabpageprocessesigorta.Enabled = enabled;
                this.tabpagecancelesigorta.Enabled = enabled;
            }

            if ((tabs & (int)tabselection.OrderTab) > 0)
            {
                this.taborders.Enabled = enabled;
                dgviewEnabled(this.dgviewOrderProducts, enabled);
            }
            
            if ((tabs & (int)tabselection.ContractTab) > 0)
            {
                // For contracts only the grid is restyled; no tab page's Enabled is changed.
                dgviewEnabled(this.dgviewContracts, enabled);
            }
        }
        /// <summary>
        /// The grid's Enabled property is never touched: disabling only makes it read-only and
        /// grey, so it can still be scrolled and selected.
        /// </summary>
        private void dgviewEnabled(DataGridView dgviewcontrol, bool enable)
        {
            if (enable)
            {
                dgviewcontrol.BackgroundColor = SystemColors.Window;
                dgviewcontrol.DefaultCellStyle.BackColor = SystemColors.Window;
                dgviewcontrol.DefaultCellStyle.ForeColor = SystemColors.ControlText;
                dgviewcontrol.ColumnHeadersDefaultCellStyle.BackColor = SystemColors.Window;
                dgviewcontrol.ColumnHeadersDefaultCellStyle.ForeColor = SystemColors.ControlText;
                dgviewcontrol.ReadOnly = false;
                dgviewcontrol.EnableHeadersVisualStyles = true;
            }
            else
            {
                dgviewcontrol.BackgroundColor = SystemColors.Control;
                dgviewcontrol.DefaultCellStyle.BackColor = SystemColors.Control;
                dgviewcontrol.DefaultCellStyle.ForeColor = SystemColors.GrayText;
                dgviewcontrol.ColumnHeadersDefaultCellStyle.BackColor = SystemColors.Control;
                dgviewcontrol.ColumnHeadersDefaultCellStyle.ForeColor = SystemColors.GrayText;
                dgviewcontrol.ReadOnly = true;
                // Header colours only take effect when header visual styles are off, so this is
                // needed for the grey headers to show.
                dgviewcontrol.EnableHeadersVisualStyles = false;
            }
        }
        private bool confirmCustomerInfo(out string msg)
        {
            bool result = false;
            msg = "";
            DialogResult dres;
            var frm = new FrmCustomerInfo();

            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            dres = frm.ShowDialog(this); frm.Dispose();
            // Only a Yes result counts as confirmation; No, Cancel or closing the window all
            // return false.
            result = (dres == DialogResult.Yes);
            return result;
        }
    }
}
