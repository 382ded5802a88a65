using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

class ByteArrayOps
{
    public byte[] Xor(byte[] first, byte[] second)
    {
        byte[] result;
        int index;
        // Arrays of different lengths are rejected rather than XORed over the shorter length.
        if (first.Length != second.Length)
        {
            throw new ArgumentException();
        }
        result = new byte[first.Length];
        index = 0;
        while (index < first.Length)
        {
            result[index] = (byte)(first[index] ^ second[index]);
            index++;
        }
        return result;
    }

    public byte[] PadBlock(byte[] value)
    {
        // Calculates the padding bytes.
        byte[] padding = new byte[16 - value.Length % 16];
        padding[0] = 0x80; // add marker bit after the array, then as many 0 as needed to fill up the block. 

        return value.Concat(padding.AsEnumerable()).ToArray(); // Add the padding bytes to the value.
    }

    public byte[] MultiplyByTwo(byte[] value) // left shifts the bits in an array of bytes.
    {
        byte[] result;
        byte carry = 0;
        int index;
        ushort shifted;

        result = new byte[value.Length];
        carry = 0;
        // Loop through the byte array backwards, starting at the last byte.
        for (index = value.Length - 1; index >= 0; index--)
        {
            shifted = (ushort)(value[index] << 1); // shift the value one bit to the left.
            // The carry is the high bit of the next byte to the right, so at most 1; adding it
            // never overflows because the shifted low byte is always even. Example: {0x80, 0x01}
            // becomes {0x02, 0x02}; the top bit of the first byte is dropped.
            result[index] = (byte)((shifted & 0x00ff) + carry);
            carry = (byte)((shifted & 0xff00) >> 8); // calculate carry bits
        }

        return result;
    }

    public byte[] RandomBytes(int count)
    {
        byte[] bytes;
        bytes = new byte[count];
        using (RandomNumberGenerator generator = RandomNumberGenerator.Create())
        {
            generator.GetBytes(bytes);
        }
        return bytes;
    }

    public byte[] Concat(byte[] first, params byte[][] others)
    {
        byte[] result;
        int offset;
        int size;
        byte[][] sizeParts;
        int sizeIndex;
        byte[] sizePart;
        byte[][] copyParts;
        int copyIndex;
        byte[] copyPart;
        size = first.Length;
        sizeParts = others;
        sizeIndex = 0;

        // Calculates _size_
        while (sizeIndex < sizeParts.Length)
        {
            sizePart = sizeParts[sizeIndex];
            size = size + sizePart.Length;
            sizeIndex++;
        }

        // The total is the sum of all lengths; 3 + 2 + 4 bytes gives 9. A null entry in the params
        // list throws while summing.
        result = new byte[size];    // allocate the size of all parameters (conc_value).
        first.CopyTo(result, 0);   // copy the first parameter (i_value) to result.
        // Each part lands right after the previous one, in argument order.
        offset = first.Length;
        copyParts = others;
        copyIndex = 0;

        // Copy the other parameters one after another.
        while (copyIndex < copyParts.Length)
        {
            copyPart = copyParts[copyIndex];
            copyPart.CopyTo(result, offset);
            offset = offset + copyPart.Length;
            copyIndex++;
        }

        return result;
    }
}
