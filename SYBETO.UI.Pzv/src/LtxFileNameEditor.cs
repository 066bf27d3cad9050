namespace SYBETO.UI.Pzv
{
    using System;
    using System.Text;

    /// <summary>
    /// Modal editor for the legend (.ltx) file name: a file dialog.
    /// </summary>
    internal class LtxFileNameEditor : BalanceDataEditor
    {
        protected override Boolean GetBalanceValue(ProBalanceData proBalanceData, StringBuilder sb, Int32 sCount)
        {
            return proBalanceData.GetLtxFileName(sb, 256);
        }
    }
}
