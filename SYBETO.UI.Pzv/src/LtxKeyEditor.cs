namespace SYBETO.UI.Pzv
{
    using System;
    using System.Text;

    /// <summary>
    /// Modal editor for the legend key: the host's picker fills the key from the legend (.ltx) file.
    /// </summary>
    internal class LtxKeyEditor : BalanceDataEditor
    {
        protected override Boolean GetBalanceValue(ProBalanceData proBalanceData, StringBuilder sb, Int32 sCount)
        {
            return proBalanceData.GetLtxKey(sb, 256);
        }
    }
}
