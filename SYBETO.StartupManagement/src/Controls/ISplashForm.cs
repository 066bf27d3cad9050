/*
 * Splash screen contract: a timed display plus replaceable status text.
 */
namespace SYBETO.StartupManagement.Controls
{
    public interface ISplashForm
    {
        void ShowWithTimer(int displayTime);
        void SetStatusInfo(string newStatusInfo);
    }
}
