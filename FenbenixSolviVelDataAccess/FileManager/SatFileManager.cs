using Newtonsoft.Json;
using System;
using System.IO;

namespace Fenbenix.SolviVel.FileManager
{
    /// <summary>
    /// Settings of type T kept as JSON in a file named for the type, beside the program.
    /// </summary>
    public class SatFileManager<T>
    {
        private readonly string _path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, typeof(T).Name + ".json");

        public bool FileExists => File.Exists(_path);

        public T GetSatConfigFile() => JsonConvert.DeserializeObject<T>(File.ReadAllText(_path));

        public void SetSatConfigFile(T config) => File.WriteAllText(_path, JsonConvert.SerializeObject(config, Formatting.Indented));
    }
}
