// Stand-in for the Sunny.UI library, which no registry here serves: only BaseConfig<TConfig>.Current,
// the one member the plug-in calls. One instance per config type, read from <TypeName>.json beside
// the program when there is one, else the type's own defaults.
using System;
using System.IO;
using Newtonsoft.Json;

namespace Sunny.UI
{
    public class BaseConfig<TConfig> where TConfig : new()
    {
        private static readonly string FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, typeof(TConfig).Name + ".json");

        public static TConfig Current { get; } = File.Exists(FileName) ? JsonConvert.DeserializeObject<TConfig>(File.ReadAllText(FileName)) : new TConfig();
    }
}
