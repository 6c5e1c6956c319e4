namespace Contacts.Interfaces.Managers
{
    /// <summary>
    /// Ustawienia programu (np. MaxFileSizeInMB, WarnFileSizeInMB) odczytywane jako wartość podanego typu.
    /// </summary>
    public partial interface IApplicationConfigManager
    {
        T GetConfigWithType<T>(string key);
    }
}
