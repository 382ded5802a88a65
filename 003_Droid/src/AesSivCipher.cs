/*
 * Decrypts and authenticates data with AES, using a 16-byte key built from two halves and a 4-byte
 * diversifier, and is registered with the Xamarin.Forms dependency service as the ICipher
 * implementation. DecryptAndVerify mixes the diversifier into the key, gets two subkeys from
 * ComputeCmac, decrypts block by block, and checks the last 16 plaintext bytes against a tag from
 * DeriveSyntheticIv. Both helpers encrypt single blocks through EncryptCbc with a zero IV. The MAC
 * chaining value is an instance field, so calls on one instance share and overwrite it.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;

[assembly: Xamarin.Forms.Dependency(typeof(AesSivCipher))]

public class AesSivCipher : ICipher
{
	/// <summary>
	/// Arguments pass by position: data is the diversifier, key and iv are the key halves, extra is
	/// the ciphertext.
	/// </summary>
	public byte[] Transform(byte[] data, byte[] key, byte[] iv, byte[] extra)
	{
		return DecryptAndVerify(data, key, iv, extra);
	}

	private readonly ByteArrayOps byteOps = new ByteArrayOps();

	/// <summary>
	/// Chaining value: starts as zeros, may be replaced by the caller's array, and ends each MAC
	/// call holding the full tag.
	/// </summary>
	private byte[] macState = new byte[16];

	/// <summary>
	/// With no padding, data must be whole 16-byte blocks or FlushFinalBlock throws; one block with
	/// a zero IV is a plain AES block encryption.
	/// </summary>
	public byte[] EncryptCbc(byte[] key, byte[] iv, byte[] data)
	{
		byte[] array = null;
		using (MemoryStream memoryStream = new MemoryStream())
		{
			using (AesCryptoServiceProvider aesCryptoServiceProvider = new AesCryptoServiceProvider())
			{
				aesCryptoServiceProvider.Mode = CipherMode.CBC;
				aesCryptoServiceProvider.Padding = PaddingMode.None;
				using (CryptoStream cryptoStream = new CryptoStream(memoryStream, aesCryptoServiceProvider.CreateEncryptor(key, iv), CryptoStreamMode.Write))
				{
					cryptoStream.Write(data, 0, data.Length);
					cryptoStream.FlushFinalBlock();
					array = memoryStream.ToArray();
				}
			}
		}
		return array;
	}

	/// <summary>
	/// ECB ignores the IV, and zero padding is not stripped, so padding added on encryption stays
	/// in the output.
	/// </summary>
	public byte[] DecryptEcbStream(byte[] data, byte[] key, byte[] iv)
	{
		byte[] result;
		using (Aes aes = Aes.Create())
		{
			aes.Mode = CipherMode.ECB;
			aes.KeySize = 128;
			aes.BlockSize = 128;
			aes.Padding = PaddingMode.Zeros;
			aes.Key = key;
			aes.IV = iv;
			using (ICryptoTransform decryptor = aes.CreateDecryptor(aes.Key, aes.IV))
			{
				result = AesSivCipher.TransformAll(data, decryptor);
			}
		}
		return result;
	}

	/// <summary>
	/// Zero padding rounds output up to 16-byte multiples, e.g. 20 input bytes give 32.
	/// </summary>
	public byte[] EncryptEcbStream(byte[] data, byte[] key, byte[] iv)
	{
		byte[] array;
		using (Aes aes = Aes.Create())
		{
			aes.Mode = CipherMode.ECB;
			aes.KeySize = 128;
			aes.BlockSize = 128;
			aes.Padding = PaddingMode.Zeros;
			aes.FeedbackSize = 128;
			aes.Key = key;
			aes.IV = iv;
			using (ICryptoTransform encryptor = aes.CreateEncryptor(aes.Key, aes.IV))
			{
				array = AesSivCipher.TransformAll(data, encryptor);
			}
		}
		return array;
	}

	private static byte[] TransformAll(byte[] data, ICryptoTransform transform)
	{
		byte[] result;
		using (MemoryStream memoryStream = new MemoryStream())
		{
			using (CryptoStream cryptoStream = new CryptoStream(memoryStream, transform, CryptoStreamMode.Write))
			{
				cryptoStream.Write(data, 0, data.Length);
				// FlushFinalBlock must run before ToArray or the last block is still held by the
				// transform.
				cryptoStream.FlushFinalBlock();
				result = memoryStream.ToArray();
			}
		}
		return result;
	}

	/// <summary>
	/// Returns 32 bytes, first subkey then second; each doubles the previous value and XORs 135
	/// into its last byte when that value's top bit was set, as in CMAC subkey generation.
	/// </summary>
	public byte[] ComputeCmac(byte[] key)
	{
		byte[] encryptedZero = this.EncryptCbc(key, new byte[16], new byte[16]);
		byte[] firstSubkey = byteOps.MultiplyByTwo(encryptedZero);
		if ((encryptedZero[0] & 128) == 128)
		{
			firstSubkey[15] ^= 135;
		}
		byte[] secondSubkey = byteOps.MultiplyByTwo(firstSubkey);
		if ((firstSubkey[0] & 128) == 128)
		{
			secondSubkey[15] ^= 135;
		}
		return byteOps.Concat(firstSubkey, new byte[][] { secondSubkey });
	}

	/// <summary>
	/// A null initialState continues from the previous call's state; only the first length bytes of
	/// the tag are returned.
	/// </summary>
	public byte[] DeriveSyntheticIv(byte[] key, byte[] data, byte[] initialState, int length)
	{
		if (initialState != null)
		{
			macState = initialState;
		}
		byte[] firstSubkey = this.ComputeCmac(key).Take(16).ToArray();
		byte[] secondSubkey = this.ComputeCmac(key).Skip(16).Take(16).ToArray();
		// Short input is padded and takes the second subkey; exactly one block takes the first.
		if (data.Length < 16)
		{
			data = byteOps.PadBlock(data);
			data = byteOps.Xor(data, macState);
			data = byteOps.Xor(data, secondSubkey);
		}
		else if (data.Length == 16)
		{
			data = byteOps.Xor(data, macState);
			data = byteOps.Xor(data, firstSubkey);
		}
		else
		{
			byte[] block = new byte[16];
			int lastLength = 0;
			// Each block is XORed with the running state and encrypted; block keeps the last XORed
			// input, which gets a subkey and is encrypted again below.
			for (int offset = 0; offset < data.Length; offset += 16)
			{
				if (data.Length - offset < 16)
				{
					block = data.Skip(offset).ToArray();
					lastLength = block.Length;
					block = byteOps.PadBlock(block);
				}
				else
				{
					block = data.Skip(offset).Take(16).ToArray();
					lastLength = block.Length;
				}
				block = byteOps.Xor(block, macState);
				macState = this.EncryptCbc(key, new byte[16], block);
			}
			// A partial final block takes the second subkey, e.g. 20 bytes leave lastLength 4.
			if (lastLength == 0 || lastLength % 16 != 0)
			{
				block = byteOps.Xor(block, secondSubkey);
			}
			else
			{
				block = byteOps.Xor(block, firstSubkey);
			}
			data = block;
		}
		byte[] encrypted = this.EncryptCbc(key, new byte[16], data);
		byte[] mac = new byte[16];
		Array.Copy(encrypted, encrypted.Length - mac.Length, mac, 0, mac.Length);
		macState = mac;
		return mac.Take(length).ToArray();
	}

	public byte[] DecryptAndVerify(byte[] diversifier, byte[] keyPart1, byte[] keyPart2, byte[] cipherText)
	{
		byte[] zeroState = new byte[16];
		byte[] key = byteOps.Concat(keyPart1, new byte[][] { keyPart2 });
		// Wrong lengths return null instead of throwing.
		if (diversifier.Length != 4 || key.Length != 16)
		{
			return null;
		}
		// Diversifier bytes go in reverse: byte 3 into key byte 0, byte 0 into key byte 15.
		key[0] = (byte)(key[0] ^ diversifier[3]);
		key[7] = (byte)(key[7] ^ diversifier[2]);
		key[11] = (byte)(key[11] ^ diversifier[1]);
		key[15] = (byte)(key[15] ^ diversifier[0]);
		byte[] subkeys = this.ComputeCmac(key);
		using (AesBlockCipher cipher = new AesBlockCipher(subkeys.Skip(16).Take(16).ToArray()))
		{
			using (ICryptoTransform decryptor = cipher.CreateDecryptor(subkeys.Take(16).ToArray(), null))
			{
				byte[] plain = new byte[16];
				// Full blocks use TransformBlock, a trailing partial block TransformFinalBlock;
				// results are appended, with offset 0 replacing the zero buffer.
				for (int offset = 0; offset < cipherText.Length; offset += 16)
				{
					byte[] block = new byte[16];
					if (cipherText.Length - offset < 16)
					{
						byte[] remainder = cipherText.Skip(offset).ToArray();
						byte[] finalBlock = decryptor.TransformFinalBlock(remainder, 0, remainder.Length);
						plain = (offset != 0) ? byteOps.Concat(plain, new byte[][] { finalBlock }) : finalBlock;
					}
					else
					{
						decryptor.TransformBlock(cipherText.Skip(offset).Take(16).ToArray(), 0, 16, block, 0);
						plain = (offset != 0) ? byteOps.Concat(plain, new byte[][] { block }) : block;
					}
				}
				// The last 16 bytes are the tag, recomputed from a zero state; on mismatch no
				// plaintext is returned.
				byte[] tag = plain.Skip(plain.Length - 16).ToArray();
				byte[] expectedTag = this.DeriveSyntheticIv(key, plain.Take(plain.Length - 16).ToArray(), zeroState, 16);
				if (!AesSivCipher.TagsEqual(tag, expectedTag))
				{
					return null;
				}
				return plain.Take(plain.Length - 16).ToArray();
			}
		}
	}

	/// <summary>
	/// Accumulates every byte difference before deciding, so equal-length inputs are always scanned
	/// fully.
	/// </summary>
	private static bool TagsEqual(byte[] a, byte[] b)
	{
		if (a.Length != b.Length)
		{
			return false;
		}
		int diff = 0;
		for (int i = 0; i < a.Length; i++)
		{
			diff |= a[i] ^ b[i];
		}
		return diff == 0;
	}
}
