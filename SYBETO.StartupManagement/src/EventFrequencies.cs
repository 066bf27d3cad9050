namespace SYBETO.StartupManagement
{
    // for events
    public enum EventFrequencies { NotDefined, Now, Hourly, Daily, Weekly, Monthly };
}
