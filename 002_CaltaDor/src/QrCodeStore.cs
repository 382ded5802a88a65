/*
 * Keeps activation records in an in-memory list that the constructor loads once from secure
 * storage as JSON. Each add, update or delete changes the list and then writes the whole list back
 * as JSON under the "qrcodes" key. Lookups read only the in-memory list.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;

public class QrCodeStore : IDataStore<ActivationRecord>
{
    /// <summary>
    /// Every method reads or changes this list, and Save serializes all of it.
    /// </summary>
    private List<ActivationRecord> _QRCodes;
    private string _stored;

    public QrCodeStore()
    {
        _QRCodes = GetQRCodes();

    }

    public async Task<bool> AddItemAsync(ActivationRecord item)
    {
        _QRCodes.Add(item);
        Save();
        return await Task.FromResult(true);

    }

    public async Task<bool> UpdateItemAsync(ActivationRecord item)
    {
        // Replacement is by Name: the first record with a matching name is removed and the new one
        // is appended at the end, so its position changes; with no match, the item is just added.
        var qr = _QRCodes.Where((i) => i.Name == item.Name).FirstOrDefault();
        _QRCodes.Remove(qr);
        _QRCodes.Add(item);
        Save();
        return await Task.FromResult(true);
    }

    public async Task<bool> DeleteItemAsync(string name)
    {
        var qr = _QRCodes.Where((i) => i.Name == name).FirstOrDefault();
        _QRCodes.Remove(qr);
        Save();
        return await Task.FromResult(true);
    }

    /// <summary>
    /// The guid argument is the search value: "name" returns the first record with that Name, and
    /// "guid" returns the last record with that GUID whose StartingTime and ExpirationTime,
    /// compared in UTC, bracket the current time.
    /// </summary>
    public async Task<ActivationRecord> GetItemAsync(string guid, string searchParameter)
    {
        switch (searchParameter)
        {
            case "name":
                return await Task.FromResult(_QRCodes.FirstOrDefault((i) => i.Name == guid));
            case "guid":
                return await Task.FromResult(_QRCodes.LastOrDefault((i) => i.GUID == guid && i.StartingTime < DateTime.UtcNow && i.ExpirationTime > DateTime.UtcNow));
            default:
                return null;
        }



    }

    public async Task<IEnumerable<ActivationRecord>> GetItemsAsync(bool IgnoreExpiration = false)
    {
        return await Task.FromResult(_QRCodes);

    }

    public void Save()
    {

            string jsonCodes = JsonConvert.SerializeObject(_QRCodes);

            try
            {
                SecureStorage.SetAsync("qrcodes", jsonCodes);
            }
            catch
            {
            }


    }

    private List<ActivationRecord> GetQRCodes()
    {
        GetLocalStorage();

        // A missing stored value gives an empty list, as does JSON that deserializes to null.
        if (_stored == null) return new List<ActivationRecord>();

        List<ActivationRecord> deserializedCodes = JsonConvert.DeserializeObject<List<ActivationRecord>>(_stored);

        if (deserializedCodes == null) return new List<ActivationRecord>();

        return deserializedCodes;



    }

    private async void GetLocalStorage()
    {
        try
        {
            // Any exception from secure storage is swallowed, leaving _stored unchanged.
            _stored = await SecureStorage.GetAsync("qrcodes");
        }
        catch { }
    }

    public byte[] Serialize(ActivationRecord instance)
    {
        return null;
    }
}
