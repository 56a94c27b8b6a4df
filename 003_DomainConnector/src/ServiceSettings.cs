using System;
using System.Collections.Generic;
using System.IO;
using BiConfiguration.EndPointVars;
using Microsoft.FSharp.Core;

namespace DomainConnector
{
    public static partial class ServiceEntry
    {
        /// <summary>
        /// settings.ini in the common application-data folder. The first time, the settings.ini
        /// shipped beside the program is copied there; null when neither is to be had.
        /// </summary>
        internal static string getSettingsFilePath()
        {
            string programData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            string settingsPath = Path.Combine(programData, EndPointVars.KeyMakerFolder, "settings.ini");
            if (File.Exists(settingsPath))
            {
                return settingsPath;
            }
            string shippedPath = Path.Combine(AppContext.BaseDirectory, "settings.ini");
            return copySettingsFile(shippedPath, settingsPath) ? settingsPath : null;
        }

        /// <summary>
        /// The optional key multiDc; false when absent. A value other than true or false throws.
        /// </summary>
        internal static bool getMultiDc(Dictionary<string, string> settingsDict)
        {
            FSharpOption<string> multiDc = tryGetValue(settingsDict, "multiDc");
            return multiDc != null && bool.Parse(multiDc.Value);
        }
    }
}
