/*
 * Keeps the two alias text boxes in step with the company picked in the combo box, filling them
 * from the matching entry in companylist. They stay editable only when both of that company's
 * statuses are 0 or 1070. Clearing the selection empties and re-enables them.
 */
using minoDor;
using elbelia.common;
using NLog;
using RestSharp;
using System;
using System.Dynamic;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;

namespace elbelia.form.ui32
{
    public partial class Form1 : Form
    {
        private void cmbprocessedespatches_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cm = (System.Windows.Forms.ComboBox)sender;

            if (cm.SelectedItem != null)
            {
                int companyValue = Tools.IsItNumber(cm.SelectedValue.ToString());

                // With no matching company the result is null, so the null-conditional reads leave
                // both texts null and treat both statuses as 0, which keeps the boxes enabled.
                var currentType = companylist.Where(t => t.company_id == companyValue).FirstOrDefault();

                txtprocessedespatchaliasgb.Text = currentType?.gibaliasgb;
                txtprocessedespatchaliaspk.Text = currentType?.gibalias;
                // Example: gibstatus 1070 with edespatchstatus 5 makes the second condition false,
                // so both boxes are disabled.
                txtprocessedespatchaliasgb.Enabled = txtprocessedespatchaliaspk.Enabled = ((currentType?.gibstatus ?? 0) == 0 || (currentType?.gibstatus ?? 0) == 1070) && ((currentType?.edespatchstatus ?? 0) == 0 || (currentType?.edespatchstatus ?? 0) == 1070);
            }
            else
            {
                txtprocessedespatchaliasgb.Text = "";
                txtprocessedespatchaliaspk.Text = "";
                txtprocessedespatchaliasgb.Enabled = txtprocessedespatchaliaspk.Enabled = true;
            }
        }
    }
}
