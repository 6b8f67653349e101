namespace PDFXHelper.Properties
{
    internal sealed partial class Settings
    {
        //Mono saves a setting that still has its default value as empty: set each one before saving
        public override void Save()
        {
            foreach (System.Configuration.SettingsProperty property in Properties)
                this[property.Name] = this[property.Name];
            base.Save();
        }
    }
}
