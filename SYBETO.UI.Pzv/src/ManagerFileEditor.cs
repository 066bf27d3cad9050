/*
 * Three ManagerFileEditor variants that differ only in which ProGraphicsData call fills the name
 * buffer: GetHatchName, GetPlmName or GetBlockName.
 */
namespace SYBETO.UI.Pzv
{
    using System;
   
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using System.Text;
    using System.Drawing.Design;

    internal class HatchNameEditor : ManagerFileEditor
    {
        /// <summary>
        /// Each override passes a fixed 256 as the buffer size to ProGraphicsData and hands its
        /// boolean result back to ManagerFileEditor unchanged.
        /// </summary>
        protected override Boolean GetManagerFileName(ProGraphicsData proGraphicsData, StringBuilder sb, Int32 sCount)
        {
            return proGraphicsData.GetHatchName(sb, 256);
        }
    }

    internal class PlmNameEditor : ManagerFileEditor
    {
        protected override Boolean GetManagerFileName(ProGraphicsData proGraphicsData, StringBuilder sb, Int32 sCount)
        {
            return proGraphicsData.GetPlmName(sb, 256);
        }
    }

    internal class BlockNameEditor : ManagerFileEditor
    {
        protected override Boolean GetManagerFileName(ProGraphicsData proGraphicsData, StringBuilder sb, Int32 sCount)
        {
            return proGraphicsData.GetBlockName(sb, 256);
        }
    }

}
