/*
 * Shows the contract list in the grid and sets which controls can be used, based on whether any
 * contract still awaits signing. An empty or null list shows an information message instead. A
 * helper also wraps the order fetch in a task that has not been started.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using elbelia.common;
using elbelia.common.Enums;
using NLog;

namespace elbelia.form.ui32
{
    public partial class Form1 : Form
    {
        private void RefreshContractUI(bool externalwaitscope = false)
        {
            lock (contractlocker)
            {
                // ToArray builds the rows while the lock is held, so the grid does not read
                // contracts again later; a null list clears the grid.
                dgviewContracts.DataSource = contracts?.Select((dynamic t) => new
                {
                    customer_taxnumber = t.customer_taxnumber,
                    filename = t.filename,
                    statusdesc = t.statusdesc,
                    customercontractid = t.customercontractid
                }).ToArray();
            }
            if (contracts == null || contracts.Count() == 0)
            {
                setTabControlsAccessibility(true, 14);
                Cursor.Current = Cursors.Default;
                string message = "Sözleşme tipiniz ıslak imzalı olduğundan, doğrudan portal imzalamaya geçebilirsiniz.";
                Append(message);
                Tools.logInfo(logger, message, 0);
                MessageBox.Show(message, "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                btnsign.Enabled = true;
                // A contract counts as pending when its numeric status is at or below
                // SignedByIntegrator.
                bool hasPendingContracts = contracts.Any((dynamic t) => (int)t.status <= (int)CustomerContractStatus.SignedByIntegrator);
                TextBox pinTextBox = txtcontractpin;
                Button signButton = btnsign;
                bool pinEnabled = (pictureBoxContractPin.Enabled = hasPendingContracts);
                signButton.Enabled = (pinTextBox.Enabled = pinEnabled);
                setTabControlsAccessibility(!hasPendingContracts, 12);
                if (hasPendingContracts)
                {
                    setTabControlsAccessibility(true, (int)tabselection.ContractTab);
                    tabcontrol.SelectTab(tabcontracts);
                }
                // A caller that runs its own wait cursor passes true, so the cursor is left as it
                // is.
                if (!externalwaitscope)
                {
                    Cursor.Current = Cursors.Default;
                }
                Refresh();
            }
        }

        private Task GetOrderWithContentAsync()
        {
            // The task is created but not started, so the caller must call Start or GetOrders
            // never runs.
            return new Task(delegate
            {
                GetOrders(false);
            });
        }
    }
}
