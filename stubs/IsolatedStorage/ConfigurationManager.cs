// Stand-in for the IsolatedStorage.ConfigurationManager library that the program was written
// against: named settings kept as key=value lines in a file of the user's isolated storage.
using System.Collections.Generic;
using System.IO;
using System.IO.IsolatedStorage;

namespace IsolatedStorage
{
    public class ConfigurationManager
    {
        private string file;
        private Dictionary<string, string> values = new Dictionary<string, string>();

        private ConfigurationManager(string name)
        {
            file = name + ".config";
            using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForAssembly())
            {
                if (store.GetFileNames(file).Length == 0)
                    return;
                using (StreamReader reader = new StreamReader(new IsolatedStorageFileStream(file, FileMode.Open, store)))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        int i = line.IndexOf('=');
                        if (i > 0)
                            values[line.Substring(0, i)] = line.Substring(i + 1);
                    }
                }
            }
        }

        public static ConfigurationManager GetConfigurationManager(string name)
        {
            return new ConfigurationManager(name);
        }

        /// <summary>
        /// A missing value, or one that is not a boolean, gives the default.
        /// </summary>
        public bool ReadBoolean(string key, bool defaultValue)
        {
            string text;
            bool value;
            if (values.TryGetValue(key, out text) && bool.TryParse(text, out value))
                return value;
            return defaultValue;
        }

        /// <summary>
        /// A missing value, or one that is not a number (an empty combo's text), gives the default.
        /// </summary>
        public int ReadInteger(string key, int defaultValue)
        {
            string text;
            int value;
            if (values.TryGetValue(key, out text) && int.TryParse(text, out value))
                return value;
            return defaultValue;
        }

        public void Write(string key, string value)
        {
            values[key] = value;
        }

        public void Persist()
        {
            using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForAssembly())
            using (StreamWriter writer = new StreamWriter(new IsolatedStorageFileStream(file, FileMode.Create, store)))
            {
                foreach (KeyValuePair<string, string> pair in values)
                    writer.WriteLine(pair.Key + "=" + pair.Value);
            }
        }
    }
}
