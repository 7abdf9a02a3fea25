/*
 * Declares a single method that returns the name of a configuration file.
 */
namespace ElraTec
{
    public interface ISettingsContainer
    {
        string GetConfigFileName();
    }
}
