/*
 * Makes every save write each setting explicitly, through a handler the constructor attaches to
 * SettingsSaving.
 */
namespace DropMail.Properties {
    internal sealed partial class Settings {
        
        public Settings() {
            this.SettingsSaving += this.SettingsSavingEventHandler;
        }

        private void SettingChangingEventHandler(object sender, System.Configuration.SettingChangingEventArgs e) {
        }
        
        private void SettingsSavingEventHandler(object sender, System.ComponentModel.CancelEventArgs e) {
            //Mono は既定値のままの設定を空で保存するため、保存前に値として設定し直す
            foreach (System.Configuration.SettingsProperty property in this.Properties) {
                // Assigning a value to itself marks it as set, so defaults are written as real
                // values.
                this[property.Name] = this[property.Name];
            }
        }
    }
}
