/*
 * Dialog for entering the height and width of a symbol frame and of a hatch frame; OK and Cancel
 * close it through their dialog results, and a help button is also provided. CheckStringDouble
 * checks each of the four text boxes on every change. Accepted text, with commas turned into dots,
 * is stored in that box's last-value field, and rejected text is replaced by the stored value.
 */
using System;
using System.Windows.Forms;
using que = SYBETO.UI.Queries;
using qLand = SYBETO.UI.Queries.Land;
using qKat = SYBETO.UI.Queries.Kataster;
using qHydro = SYBETO.UI.Queries.Hydrologie;
using qSchutz = SYBETO.UI.Queries.Schutzwald;
using qWaldbaulich = SYBETO.UI.Queries.Waldbaulich;
using qLand_sql = SYBETO.UI.Queries.Land.sql;
using qUmlegung_sql = SYBETO.UI.Queries.Umlegung.sql;
using qKat_sql = SYBETO.UI.Queries.Kataster.sql;
using qHydro_sql = SYBETO.UI.Queries.Hydrologie.sql;
using qSchutz_sql = SYBETO.UI.Queries.Schutzwald.sql;
using qWaldbaulich_sql = SYBETO.UI.Queries.Waldbaulich.sql;
using System.Data.Odbc;
using SYBETO.GlobalFunctions;
using System.Globalization;
using SYBETO.Exceptions;

namespace SYBETO.UI.Manager.Wizards
{
    public partial class WizFrmPLLegFrame : Form
    {
        /// <summary>
        /// These hold the last text of each box that passed CheckStringDouble and are used to undo
        /// a rejected edit. They start empty because the designer sets the start values before
        /// attaching the handlers.
        /// </summary>
        private string txtSymbolHeightLast = "";
        private string txtSymbolWidthLast = "";

        private string txtHatchHeightLast = "";
        private string txtHatchWidthLast = "";

        public WizFrmPLLegFrame()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns whether the text reads as a number and, through ref, hands back the text with
        /// commas replaced by dots. Empty text counts as valid, so a box can be cleared.
        /// </summary>
        internal bool CheckStringDouble(ref string stringVal)
        {
            if (stringVal == "") return true;

            try
            {
                // The invariant parse treats a comma as a thousands separator, so "1,5" would be
                // read as 15; after this line it becomes "1.5", which is read as 1.5.
                stringVal = stringVal.Replace(',', '.');
                if ((stringVal.Contains(".")) && (stringVal.IndexOf('.') != stringVal.LastIndexOf('.')))
                { 
                    // es gibt mehr als einen Punkt
                    return false;
                }

                // Only a thrown exception matters here, and the parsed value is dropped. "-" or
                // "abc" throws and ends in false, while "1e3" is accepted.
                Convert.ToDouble(stringVal, CultureInfo.InvariantCulture);
                return true;
            }
            catch (System.Exception)
            { 

            }
            return false;
        }

        private void txtSymbolHeight_TextChanged(object sender, EventArgs e)
        {
            string stringVal = txtSymbolHeight.Text;
            // The caret position is saved first, because assigning Text moves the caret.
            int sst = txtSymbolHeight.SelectionStart;

            if (CheckStringDouble(ref stringVal))
            { 
                // Ok
                txtSymbolHeightLast = stringVal;

                // The text is written back only when it differs. The assignment raises TextChanged
                // again, and the nested call finds no comma, so it leaves the text alone and the
                // recursion stops.
                if (txtSymbolHeight.Text != stringVal)
                {
                    txtSymbolHeight.Text = stringVal;
                    txtSymbolHeight.SelectionStart = sst;
                }
            }

            else
            {
                // The reverted text passed the check earlier, so the TextChanged raised by this
                // assignment accepts it.
                txtSymbolHeight.Text = txtSymbolHeightLast;
                txtSymbolHeight.SelectionStart = sst;
                return;
            }
        }

        /// <summary>
        /// This follows the same scheme as txtSymbolHeight_TextChanged and keeps its own last-value
        /// field.
        /// </summary>
        private void txtSymbolWidth_TextChanged(object sender, EventArgs e)
        {
            string stringVal = txtSymbolWidth.Text;
            int sst = txtSymbolWidth.SelectionStart;

            if (CheckStringDouble(ref stringVal))
            {
                // Ok
                txtSymbolWidthLast = stringVal;

                if (txtSymbolWidth.Text != stringVal)
                {
                    txtSymbolWidth.Text = stringVal;
                    txtSymbolWidth.SelectionStart = sst;
                }
            }

            else
            {
                txtSymbolWidth.Text = txtSymbolWidthLast;
                txtSymbolWidth.SelectionStart = sst;
                return;
            }
        }

        private void txtHatchHeight_TextChanged(object sender, EventArgs e)
        {
            string stringVal = txtHatchHeight.Text;
            int sst = txtHatchHeight.SelectionStart;

            if (CheckStringDouble(ref stringVal))
            {
                // Ok
                txtHatchHeightLast = stringVal;

                if (txtHatchHeight.Text != stringVal)
                {
                    txtHatchHeight.Text = stringVal;
                    txtHatchHeight.SelectionStart = sst;
                }
            }

            else
            {
                txtHatchHeight.Text = txtHatchHeightLast;
                txtHatchHeight.SelectionStart = sst;
                return;
            }
        }

        private void txtHatchWidth_TextChanged(object sender, EventArgs e)
        {
            string stringVal = txtHatchWidth.Text;
            int sst = txtHatchWidth.SelectionStart;

            if (CheckStringDouble(ref stringVal))
            {
                // Ok
                txtHatchWidthLast = stringVal;

                if (txtHatchWidth.Text != stringVal)
                {
                    txtHatchWidth.Text = stringVal;
                    txtHatchWidth.SelectionStart = sst;
                }
            }

            else
            {
                txtHatchWidth.Text = txtHatchWidthLast;
                txtHatchWidth.SelectionStart = sst;
                return;
            }    
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception from this call, not only a missing key, leads to the message box
                // below.
                ARXCallPLLeg.Manager_CB_GetHelp("wizard");
            }
            catch
            {
                MessageBox.Show("HelpKey [PLLegMan] - 'wizard' not found.", "WS LANDCAD", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
   }
}
