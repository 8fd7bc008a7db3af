/*
 * Mirrors the company picked in the cancel e-invoice combo into two alias text boxes, taken from
 * the matching companylist entry. The boxes stay editable only while both status fields are 0 or
 * 1070.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using elbelia.common;
#pragma warning disable CA1416
#pragma warning disable CS0168
namespace elbelia.form.ui32
{
    public partial class Form1 : Form
    {

        private void cmbcanceleinvoices_SelectedIndexChanged(object sender, EventArgs e)
        {
            var cb = (ComboBox)sender;
            if (cb.SelectedItem != null)
            {
                int cid = Tools.IsItNumber(cb.SelectedValue.ToString(), null);
                // With no matching company, db is null, so both texts become null and both
                // statuses count as 0, which leaves the boxes enabled.
                var db = companylist.Where(t => t.company_id == cid).FirstOrDefault();
                txtcanceleinvoicealiasgb.Text = db?.gibaliasgb;
                txtcanceleinvoicealiaspk.Text = db?.gibalias;
                if (((db?.gibstatus ?? 0) == 0 || (db?.gibstatus ?? 0) == 1070) && ((db?.edespatchstatus ?? 0) == 0 || (db?.edespatchstatus ?? 0) == 1070))
                {
                    txtcanceleinvoicealiasgb.Enabled = txtcanceleinvoicealiaspk.Enabled = true;
                }
                else
                {
                    txtcanceleinvoicealiasgb.Enabled = txtcanceleinvoicealiaspk.Enabled = false;
                }
            }
            else
            {
                // Clearing the selection empties the boxes and makes them editable again.
                txtcanceleinvoicealiasgb.Text = "";
                txtcanceleinvoicealiaspk.Text = "";
                txtcanceleinvoicealiasgb.Enabled = txtcanceleinvoicealiaspk.Enabled = true;
            }
        }



    }

}
