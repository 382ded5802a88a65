/*
 * Wraps an AES instance fixed to ECB mode with no padding, and hands out AesCryptoTransform
 * objects built from it, the caller's key and a pattern byte array that is set at construction.
 * The IV argument is ignored.
 */
using System.Security.Cryptography;

internal class AesBlockCipher : SymmetricAlgorithm
{
    private readonly AesManaged _base;
    private byte[] _pattern;
    public AesBlockCipher(byte[] pattern)
    {
        _base = new AesManaged
        {
            Mode = CipherMode.ECB,
            Padding = PaddingMode.None
        };
        _pattern = pattern;
    }
    public override ICryptoTransform CreateEncryptor(byte[] rgbKey, byte[] ignoredParameter)
    {
        return new AesCryptoTransform(_base, rgbKey, _pattern);
    }
    /// <summary>
    /// Built with exactly the same arguments as the encryptor, so any difference between the two
    /// directions lies inside AesCryptoTransform.
    /// </summary>
    public override ICryptoTransform CreateDecryptor(byte[] rgbKey, byte[] ignoredParameter)
    {
        return new AesCryptoTransform(_base, rgbKey, _pattern);
    }
    public override void GenerateKey()
    {
        _base.GenerateKey();
    }
    public override void GenerateIV()
    {
        // Never override the IV since this will be our pattern
    }
}
