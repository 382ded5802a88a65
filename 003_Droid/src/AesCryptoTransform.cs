using System;
using System.Security.Cryptography;

/// <summary>
/// AES in counter mode over the ECB AES it is given: each block is XORed with the encryption of the
/// counter, which starts at the pattern and grows by one per block as a big-endian number. The
/// last block may be shorter than 16 bytes.
/// </summary>
internal class AesCryptoTransform : ICryptoTransform
{
    private readonly ICryptoTransform _ecb;
    private readonly byte[] _counter;

    public AesCryptoTransform(AesManaged aes, byte[] key, byte[] counter)
    {
        _ecb = aes.CreateEncryptor(key, new byte[16]);
        _counter = (byte[])counter.Clone();
    }

    public int InputBlockSize => 16;
    public int OutputBlockSize => 16;
    public bool CanTransformMultipleBlocks => true;
    public bool CanReuseTransform => false;

    public int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
    {
        byte[] keyStream = new byte[16];
        for (int done = 0; done < inputCount; done += 16)
        {
            _ecb.TransformBlock(_counter, 0, 16, keyStream, 0);
            for (int i = 0; i < 16 && done + i < inputCount; i++)
            {
                outputBuffer[outputOffset + done + i] = (byte)(inputBuffer[inputOffset + done + i] ^ keyStream[i]);
            }
            for (int i = 15; i >= 0 && ++_counter[i] == 0; i--)
            {
            }
        }
        return inputCount;
    }

    public byte[] TransformFinalBlock(byte[] inputBuffer, int inputOffset, int inputCount)
    {
        byte[] output = new byte[inputCount];
        TransformBlock(inputBuffer, inputOffset, inputCount, output, 0);
        return output;
    }

    public void Dispose()
    {
        _ecb.Dispose();
    }
}
