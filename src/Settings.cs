/*
 * Keeps the mod's multipliers as indented JSON in a file at a path relative to the working
 * directory. The module load step writes defaults if the file is absent, and each renown
 * calculation loads it again.
 */
using System;
using System.IO;

namespace MoreRenown
{
    /**
     * Class is used to handle Settings for this mod
     */
    static class Settings
    {
        private static readonly String fileLocation = "../../Modules/MoreRenown/settings.json";

        public static void Save(SettingsObject settingsObject)
        {
            // CreateText replaces any existing file, so a save overwrites earlier settings
            // entirely.
            using (StreamWriter file = File.CreateText(fileLocation))
            {
                Newtonsoft.Json.JsonSerializer serializer = new Newtonsoft.Json.JsonSerializer();
                string serializedObject = Newtonsoft.Json.JsonConvert.SerializeObject(settingsObject, Newtonsoft.Json.Formatting.Indented);
                file.Write(serializedObject);
            }
        }

        public static SettingsObject Load()
        {
            // Reads the file on every call, so edits apply at the next reward; a missing file
            // makes ReadAllText throw.
            return Newtonsoft.Json.JsonConvert.DeserializeObject<SettingsObject>(File.ReadAllText(fileLocation));
        }

        public static bool SettingsExist()
        {
            return File.Exists(fileLocation);
        }

        public static void CreateNewSettings()
        {
            // Defaults multiply battle and tournament renown by 4 each.
            Settings.Save(new SettingsObject(4, 4));
        }
    }
}
