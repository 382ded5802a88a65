/// <summary>
/// QR configuration keys made once outside the project's code, with Python's 'cryptography' package:
/// key = part1 + salt with the PIN's big-endian bytes XORed into bytes 0, 7, 11 and 15; K1, K2 the AES-CMAC
/// subkeys of that key; plaintext = 16-byte key, flag byte, big-endian expiry (and start, flag bit 7) in
/// minutes since 2020-01-01, length-prefixed name, then the AES-CMAC of all that; ciphertext = AES-CTR
/// under K1 with the counter starting at K2. The link is "idescoder://" + hex(part1 + salt + ciphertext).
/// </summary>
static class Keys
{
    /// <summary>"Front door", PIN 1234, expires 2099-12-31.</summary>
    public const string FrontDoor = "idescoder://00112233445566778899AABBCCDDEEFFC4152D6AAA6184DEE65350DDC2C7FDD3BE3D2FEAC796FCE3CBBF8AF95BA63FBC603E2088A387E8CD2C9A4AC63E1CED39";

    /// <summary>"Garage", PIN 4321, starts 2024-01-01, expires 2099-06-30 12:00.</summary>
    public const string Garage = "idescoder://102030405060708090A0B0C0D0E0F001AC0C682CD1AE99EEF26FD80C7F5443CF016442FA60F569328C860C696FE418DC811D6293E29648349C0E8F269386DB1C";

    /// <summary>"Old office", PIN 1234, expired 2021-01-01.</summary>
    public const string OldOffice = "idescoder://01020304050607081112131415161718CC5E17AF33FC1342B4EBFA86FF387CCF0AACE0066266DD373CDFE83CB855CEB8C2CFE45FAC3B00AFA8D85D9AB0886181";
}
