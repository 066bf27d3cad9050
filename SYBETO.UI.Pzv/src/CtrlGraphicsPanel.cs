using System.Windows.Forms;

namespace SYBETO.UI.Pzv
{
	public partial class CtrlGraphicsPanel : UserControl
	{
		#region Private fields
		internal DlgMain dlgMain;
		#endregion

		#region Construction
		/// <summary>
		/// Initializes a new instance of this class with the specified owning dialog.
		/// </summary>
		/// <param name="dlgMain">The dialog owning this panel.</param>
		public CtrlGraphicsPanel (DlgMain dlgMain)
			: base ()
		{
			// The owner is stored before InitializeComponent runs, so it is already set while the
			// canvas is built.
			this.dlgMain = dlgMain;
			InitializeComponent ();
		}
		#endregion
	}
}
