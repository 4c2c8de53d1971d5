using System.ComponentModel;
using System.Configuration;

namespace DorteRo
{
    /// <summary>
    /// Under Mono, Save() writes only the settings whose values were read or set in this run and
    /// empties all the others in user.config. Before each save every setting is read and put back,
    /// so the whole set is written with its current values.
    /// </summary>
    internal static class SettingsValuesKeeper
    {
        public static void Keep(ApplicationSettingsBase settings)
        {
            foreach (SettingsProperty property in settings.Properties)
            {
                if (property.Attributes[typeof(UserScopedSettingAttribute)] == null)
                {
                    continue;
                }
                settings[property.Name] = settings[property.Name];
            }
        }
    }

    internal sealed partial class AdditionalServices
    {
        public AdditionalServices()
        {
            this.SettingsSaving += new SettingsSavingEventHandler(KeepValuesOnSave);
        }

        private void KeepValuesOnSave(object sender, CancelEventArgs e)
        {
            SettingsValuesKeeper.Keep(this);
        }
    }

    internal sealed partial class SettingsURLs
    {
        public SettingsURLs()
        {
            this.SettingsSaving += new SettingsSavingEventHandler(KeepValuesOnSave);
        }

        private void KeepValuesOnSave(object sender, CancelEventArgs e)
        {
            SettingsValuesKeeper.Keep(this);
        }
    }
}

namespace DorteRo.Properties
{
    internal sealed partial class Settings
    {
        public Settings()
        {
            this.SettingsSaving += new SettingsSavingEventHandler(KeepValuesOnSave);
        }

        private void KeepValuesOnSave(object sender, CancelEventArgs e)
        {
            SettingsValuesKeeper.Keep(this);
        }
    }
}
