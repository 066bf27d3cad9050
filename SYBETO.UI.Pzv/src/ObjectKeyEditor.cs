namespace SYBETO.UI.Pzv
{
    using System;
    using System.Text;

    /// <summary>
    /// Modal editor for the object key: the host's picker fills the key.
    /// </summary>
    internal class ObjectKeyEditor : BalanceDataEditor
    {
        protected override Boolean GetBalanceValue(ProBalanceData proBalanceData, StringBuilder sb, Int32 sCount)
        {
            return proBalanceData.GetObjectKey(sb, 256);
        }
    }
}
