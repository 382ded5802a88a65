/*
 * Keeps a list of ProtocolPacket entries in memory, matched by Name, and stores it as one JSON
 * string in Xamarin.Essentials SecureStorage under the key "configurations". The constructor loads
 * the list once. Each add, delete and update changes the in-memory list and then calls Save to
 * rewrite the whole JSON. Reads are answered from memory only. Serialize separately turns one
 * packet into the tag-length-value bytes written to a tag.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Xamarin.Essentials;

public class AccountStore : IDataStore<ProtocolPacket>
{
    /// <summary>
    /// In-memory list that every method reads and changes; Save persists it as a whole.
    /// </summary>
    List<ProtocolPacket> configurations;
    /// <summary>
    /// Raw JSON read back from SecureStorage; null means nothing was stored.
    /// </summary>
    string configurationsStr;

    public AccountStore()
    {
        configurations = Configurations();
    }

    public async Task<bool> AddItemAsync(ProtocolPacket element)
    {
        configurations.Add(element);
        Save();

        return await Task.FromResult(true);
    }

    public async Task<bool> DeleteItemAsync(string Key)
    {
        // Only the first entry with a matching Name is removed; other entries with the same Name
        // stay.
        var oldConfiguration = configurations.Where(x => x.Name == Key).FirstOrDefault();
        configurations.Remove(oldConfiguration);
        Save();

        return await Task.FromResult(true);
    }

    public async Task<bool> UpdateItemAsync(ProtocolPacket element)
    {

        // Only the first match is removed, and element is appended at the end, so an updated entry
        // moves to the last position. With no match the call acts as a plain add.
        var oldConfiguration = configurations.Where(x => x.Name == element.Name).FirstOrDefault();
        
        configurations.Remove(oldConfiguration);
        configurations.Add(element);

        Save() ;

        return await Task.FromResult(true);
    }

    public async Task<ProtocolPacket> GetItemAsync(string Key, string value)
    {
        return await Task.FromResult(configurations.Where(x => x.Name == Key).FirstOrDefault());
    }


    public async Task<IEnumerable<ProtocolPacket>> GetItemsAsync(bool forceRefresh = false)
    {
        // Returns the live list itself, so callers see later changes and can alter the contents
        // without Save being called.
        return await Task.FromResult(configurations);
    }

    public void Save()
    {
        // The full list is serialized on every call, so the stored value is always one JSON array
        // holding every entry.
        var json = Newtonsoft.Json.JsonConvert.SerializeObject(configurations);
        
        try
        {
            SecureStorage.SetAsync("configurations", json);
        }
        catch
        {

        }
    }

    private List<ProtocolPacket> Configurations()
    {
        SetConfigurationsStr();

        if (configurationsStr == null) //Empty Configurations
        {
            return new List<ProtocolPacket>();
        }
        else
        {
            var result = Newtonsoft.Json.JsonConvert.DeserializeObject<List<ProtocolPacket>>(configurationsStr);
            // JSON text "null" deserializes to null, which becomes an empty list here.
            return result ?? new List<ProtocolPacket>();
        }
        

    }


    private async void SetConfigurationsStr()
    {
        try
        {
            var value = await SecureStorage.GetAsync("configurations");
            configurationsStr = value;
        }
        catch (Exception ex)
        {

        }
    }


    /// <summary>
    /// Convierte configuracion en bytes para escritura en Tag
    /// </summary>
    public byte[] Serialize(ProtocolPacket aConfiguration)
    {
        // Layout is tag 0x01 with length 1 and version, tag 0x02 with name byte count then the
        // UTF-8 name, tag 0x03 with length 1 and Length, tag 0x04 with length 1 and Timeout.
        // For a name "ab" this gives 3 + 2 + 2 + 3 + 3 = 13 bytes. Each (byte) cast keeps only the
        // low 8 bits, so values above 255 wrap.
        byte[] cOpcion = new byte[] { 0x01, 0x01, (byte) aConfiguration.Version};
        // The length field counts bytes, not characters: the name "ñ" gives 2 bytes.
        byte[] cNombre = Encoding.UTF8.GetBytes(aConfiguration.Name);
        byte[] cLargo = new byte[] { 0x02, (byte) cNombre.Length };
        byte[] cValue = new byte[] { 0x03, 0x01, (byte) aConfiguration.Length};
        byte[] cedgeLinux = new byte[] { 0x04, 0x01, (byte) aConfiguration.Timeout};

        byte[] result = new byte[cOpcion.Length + cLargo.Length + cNombre.Length + cValue.Length + cedgeLinux.Length];
        // Each destination offset is the sum of the lengths of the chunks before it, so the chunks
        // land back to back in order: tag 1, tag 2 header, name bytes, tag 3, tag 4.
        System.Buffer.BlockCopy(cOpcion, 0, result, 0, cOpcion.Length);
        System.Buffer.BlockCopy(cLargo, 0, result, cOpcion.Length, cLargo.Length);
        System.Buffer.BlockCopy(cNombre, 0, result, cOpcion.Length + cLargo.Length, cNombre.Length);
        System.Buffer.BlockCopy(cValue, 0, result, cOpcion.Length + cLargo.Length + cNombre.Length, cValue.Length);
        System.Buffer.BlockCopy(cedgeLinux, 0, result, cOpcion.Length + cLargo.Length + cNombre.Length + cValue.Length, cedgeLinux.Length);

        return result;
    }




}
