/*
 * Declares a tool-settings contract with separate apply and update operations.
 */
namespace SYBETO.StartupManagement
{
    public interface ISettingsManager
    // ToolSettings
    {
        void ApplySettings();
        void UpdateSettings();
    }
}
