// Stand-in for the Forte platform's user settings (PrilaDex.Common.Interfaces.UserSettings): settings kept in memory.
namespace PrilaDex.Common.Interfaces.UserSettings
{
  using System.Collections.Generic;

  public partial interface IUserSettingsService
  {
    bool TryGetSetting(string key, out object value);
  }

  public partial class UserSettingsService : IUserSettingsService
  {
    public Dictionary<string, object> Settings { get; } = new Dictionary<string, object>();

    public bool TryGetSetting(string key, out object value)
    {
      return Settings.TryGetValue(key, out value);
    }
  }

  public static partial class UserSettingsHelper
  {
    public const string UseLastFrameParamsKey = "UseLastFrameParams";

    /// <summary>Czy otwierać widok z ostatnimi parametrami ramki (ustawienie użytkownika; domyślnie tak).</summary>
    public static bool ShouldUseLastFrameParams(this IUserSettingsService userSettingsService)
    {
      return !userSettingsService.TryGetSetting(UseLastFrameParamsKey, out var value) || !(value is bool use) || use;
    }
  }
}
