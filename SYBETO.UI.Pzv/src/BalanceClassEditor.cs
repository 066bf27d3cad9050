namespace SYBETO.UI.Pzv
{
    using System;
    using System.Text;

    /// <summary>
    /// Modal editor for the balance class: the host's picker returns the class id, which SetBalanceClass stores and resolves to its name.
    /// </summary>
    internal class BalanceClassEditor : BalanceDataEditor
    {
        protected override Boolean GetBalanceValue(ProBalanceData proBalanceData, StringBuilder sb, Int32 sCount)
        {
            // The picker starts from an empty buffer, not from the shown name.
            sb.Length = 0;
            if (!proBalanceData.GetBalanceClass(sb, 256))
                return false;
            // The grid's set value is ignored for this property; the class is changed here.
            proBalanceData.SetBalanceClass(sb.ToString());
            return true;
        }
    }
}
