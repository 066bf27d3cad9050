namespace SYBETO.UI.Pzv
{
    using System;
    using System.Text;

    /// <summary>
    /// Modal editor for the PICTURE attribute: picks a slide (.sld) and keeps its name without extension.
    /// </summary>
    internal class PictureNameEditor : ManagerFileEditor
    {
        protected override Boolean GetManagerFileName(ProGraphicsData proGraphicsData, StringBuilder sb, Int32 sCount)
        {
            return proGraphicsData.GetPictureName(sb, 256);
        }
    }
}
