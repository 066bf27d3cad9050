// Replacement for the wizard framework under its other name, RALBETO.Windows.Forms (SelectParkPage,
// SelectPLLegPage of SYBETO.UI.Manager): the same types, so these pages go into SMS.Windows.Forms.WizardPage arrays.
namespace RALBETO.Windows.Forms
{
    [System.Flags]
    public enum WizardButton { Back = 1, Next = 2, Finish = 4, DisabledFinish = 8, Cancel = 16, Help = 32 }

    public class InteriorWizardPage : SMS.Windows.Forms.InteriorWizardPage
    {
    }
}
