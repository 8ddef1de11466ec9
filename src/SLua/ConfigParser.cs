using System;
using System.Collections.Generic;
using System.Text;

namespace SLua {
    /// <summary>
    /// Settings of an INI file of the config bundle: "[Section]" lines, "key=value" lines, and
    /// comment lines starting with ';' or '#'. Section and key names ignore case.
    /// </summary>
    public class ConfigParser {
        private readonly Dictionary<string, Dictionary<string, string>> sections =
            new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// LoadConfigFile calls back before it returns, so the settings are ready at once.
        /// </summary>
        public static ConfigParser Create(string name) {
            ConfigParser parser = new ConfigParser();
            ResourceManager.Install.LoadConfigFile(name, parser.Parse);
            return parser;
        }

        private void Parse(byte[] bytes) {
            Dictionary<string, string> section = null;
            foreach (string raw in Encoding.UTF8.GetString(bytes).Split('\n')) {
                string line = raw.Trim().TrimStart('\uFEFF');
                if (line.Length == 0 || line[0] == ';' || line[0] == '#') {
                    continue;
                }
                if (line[0] == '[' && line.EndsWith("]")) {
                    string name = line.Substring(1, line.Length - 2).Trim();
                    if (!sections.TryGetValue(name, out section)) {
                        section = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                        sections.Add(name, section);
                    }
                    continue;
                }
                int eq = line.IndexOf('=');
                if (section != null && eq > 0) {
                    section[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                }
            }
        }

        /// <summary>Null when the section or the key is missing.</summary>
        public string GetSetting(string sectionName, string settingName) {
            Dictionary<string, string> section;
            string value;
            if (sections.TryGetValue(sectionName, out section) && section.TryGetValue(settingName, out value)) {
                return value;
            }
            return null;
        }

        /// <summary>0 when the setting is missing or not a number.</summary>
        public long GetLong(string sectionName, string settingName) {
            long value;
            long.TryParse(GetSetting(sectionName, settingName), out value);
            return value;
        }

        public int GetInt(string sectionName, string settingName) {
            int value;
            int.TryParse(GetSetting(sectionName, settingName), out value);
            return value;
        }

        /// <summary>"true" (any case) or "1" is true; anything else, or a missing setting, false.</summary>
        public bool GetBool(string sectionName, string settingName) {
            string value = GetSetting(sectionName, settingName);
            return value == "1" || string.Equals(value, "true", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>The keys of a section in file order; empty when the section is missing.</summary>
        public string[] EnumSection(string sectionName) {
            Dictionary<string, string> section;
            if (!sections.TryGetValue(sectionName, out section)) {
                return new string[0];
            }
            return new List<string>(section.Keys).ToArray();
        }
    }
}
