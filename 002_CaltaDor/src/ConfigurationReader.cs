/*
 * Reads a JSON settings file embedded as a resource in the assembly and returns named top-level
 * sections of it as JSON objects. Each getter reads and parses the whole resource again through
 * Json and then selects one property. The results are wrapped in already-completed tasks, so none
 * of the work runs asynchronously.
 */
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

public class ConfigurationReader
{
    public ConfigurationReader()
    {
    }

    string Json()
    {
        var assembly = typeof(ConfigurationReader).GetTypeInfo().Assembly;
        var names = assembly.GetManifestResourceNames();
        // Matches by suffix, ignoring case, so any prefix in the resource name is accepted; when
        // several names match, the first one listed is used.
        var fileName = names?.FirstOrDefault(x => x.EndsWith("settings.json", StringComparison.OrdinalIgnoreCase));
        Stream stream = assembly.GetManifestResourceStream(fileName);

        using (var reader = new StreamReader(stream))
        {
            return reader.ReadToEnd();
        }
    }

    public Task<JObject> GetReaderInfoEnabledSettings()
    {
        return Task.FromResult(JObject.Parse(Json()).Value<JObject>("reader_info_enabled_settings"));
    }

    public Task<JObject> GetEditConfigurationSettings()
    {
        return Task.FromResult(JObject.Parse(Json()).Value<JObject>("edit_configuration_settings"));
    }

    public Task<JObject> GetCustomSettings()
    {
        return Task.FromResult(JObject.Parse(Json()).Value<JObject>("custom_settings"));
    }

    public Task<JObject> GetSidemenuPagesVisibility()
    {
        return Task.FromResult(JObject.Parse(Json()).Value<JObject>("sidemenu_pages_visibility"));
    }
}
