using System.Drawing.Design;

namespace SYBETO.UI.Manager
{
	/// <summary>
	/// Summary description for CustomBooleanEditor.
	/// </summary>
	internal class CustomBooleanEditor : UITypeEditor
	{
        /// <summary>
        /// Adds nothing to UITypeEditor, so its base editing behaviour applies.
        /// </summary>
        public CustomBooleanEditor()
            : base()
        {
 
       }
	}
}
