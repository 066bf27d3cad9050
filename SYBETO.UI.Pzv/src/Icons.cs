/*
 * Gives the property grid's icon constants 16-pixel image-index names. Code that uses these names
 * follows any change to the values in CtrlPropertyGridPanel.
 */
namespace SYBETO.UI.Pzv
{
    /// <summary>
    /// Bildindizes der 16-Pixel-Bilder in der Bildliste des Eigenschaftsfensters (CtrlPropertyGridPanel.imageList)
    /// </summary>
    internal static class Icons
    {
        internal static class Images_16Px
        {
            /// <summary>
            /// Const fields are copied into the code that uses them at compile time, so assemblies
            /// that use these must be rebuilt after the grid's values change.
            /// </summary>
            internal const int IMG_SAVE_16PX = CtrlPropertyGridPanel.ICON_SAVE;
            internal const int IMG_ADDATTRIBUTE_16PX = CtrlPropertyGridPanel.ICON_NEW_ATTRIBUTE;
            internal const int IMG_DELATTRIBUTE_16PX = CtrlPropertyGridPanel.ICON_DEL_ATTRIBUTE;
            internal const int IMG_NUMBERS_16PX = CtrlPropertyGridPanel.ICON_NUMBERS;
            internal const int IMG_HELP_16PX = CtrlPropertyGridPanel.ICON_HELP;
        }
    }
}
