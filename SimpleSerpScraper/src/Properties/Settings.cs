using System.Configuration;

namespace SimpleSerpScraper.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>
        /// Mono writes a setting that was never assigned as empty, and saves nothing at all when
        /// App.config holds the values, so each setting is assigned its current value first.
        /// </summary>
        public override void Save()
        {
            foreach (SettingsProperty property in Properties)
            {
                this[property.Name] = this[property.Name];
            }

            base.Save();
        }
    }
}
