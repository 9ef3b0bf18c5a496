using System;
using System.IO;
using System.Reflection;
using System.IO.Compression;
using System.Security.Cryptography;

namespace Resources
{
	class ResourceDecryptor
	{
		private const int EncryptedFlag = 2;
		private const int CompressedFlag = 8;

		private static readonly Object syncRoot;
		private static readonly MemoryStream decryptedStream;
		private static readonly MemoryStream inflatedStream;

		static ResourceDecryptor()
		{
			decryptedStream     = new MemoryStream(0);
			inflatedStream      = new MemoryStream(0);
			syncRoot            = new object();

		}

		private static byte[] GetPublicKeyToken( Assembly assembly)
		{
			try
			{
				String fullName = assembly.FullName;

				int index = fullName.IndexOf("PublicKeyToken=");

				if (index < 0)
					index = fullName.IndexOf("publickeytoken=");

				if (index < 0)
					return null;

				index += 15;
				if (fullName[index] == 'n' || fullName[index] == 'N')
					return null;

				String tokenText = fullName.Substring(index, 16);
				long tokenValue = Int64.Parse(tokenText, System.Globalization.NumberStyles.HexNumber);
				byte[] tokenBytes = BitConverter.GetBytes(tokenValue);
				Array.Reverse(tokenBytes);

				return tokenBytes;
			}
			catch
			{
			}

			return null;
		}

		internal static byte[] DecryptSynchronized(Stream input)
		{
			lock (syncRoot)
			{
				return DecryptStream(97, input);
			}
		}

		internal static byte[] DecryptResource( Int64 seed, Stream input)
		{
			try
			{
				return DecryptSynchronized( input);
			}
			catch (System.Security.HostProtectionException)
			{
				return DecryptStream(97, input);
			}
		}

		internal static byte[] DecryptStream( Int64 seed, Stream input)
		{
			Stream source = input;

			input.ReadByte();
			input.ReadByte();
			input.ReadByte();

			UInt16 flags = (UInt16)input.ReadByte();
			flags = (UInt16)~flags;

			MemoryStream result      = null;

			if ((flags & EncryptedFlag) != 0)
			{
				DESCryptoServiceProvider des  = new DESCryptoServiceProvider();
				byte[] iv        = new byte[8];

				input.Read(iv, 0, 8);

				des.IV           = iv;

				byte[] key = new byte[8];
				input.Read(key, 0, 8);
				bool keyIsEmpty = true;
				if (key != null)
					foreach (byte keyByte in key)
						if (keyByte != 0)
						{
							keyIsEmpty = false;
							break;
						}

				if (keyIsEmpty)
					key =  GetPublicKeyToken(Assembly.GetExecutingAssembly());

				des.Key          = key;

				decryptedStream.Position          = 0;
				ICryptoTransform decryptor = des.CreateDecryptor();
				int blockSize          = decryptor.InputBlockSize;

				byte[] outputBlock      =
					new byte[decryptor.OutputBlockSize];
				byte[] inputBlock       =
					new byte[decryptor.InputBlockSize];

				Int32 position          =
					(int)input.Position;

				while(position + blockSize < input.Length)
				{
					input.Read(inputBlock, 0, blockSize);

					Int32 written                  = decryptor.TransformBlock(
						inputBlock, 0, blockSize,
						outputBlock                    , 0);

					decryptedStream.Write(outputBlock, 0, written);

					position += blockSize;
				}

				input.Read ( 
					inputBlock, 0, 
					(int)(input.Length - position));

				byte[] finalBlock    = decryptor.TransformFinalBlock(
					inputBlock, 0, 
					(int)(input.Length - position));

				decryptedStream.Write(finalBlock, 0, finalBlock.Length);
				source       = decryptedStream;
				source.Position =
					0;

				result         = decryptedStream;
			}

			if ((flags & CompressedFlag) != 0)
			{
				inflatedStream.Position = 0;
				DeflateStream deflate  =  new DeflateStream(
					source, CompressionMode.Decompress);
				Int32 bufferSize          = 1000;
				byte[] buffer         = new byte[bufferSize];
				Int32 bytesRead          = 0;

				do
				{
					bytesRead            = deflate.Read(
						buffer, 0, bufferSize);

					if (bytesRead > 0)
						inflatedStream.Write(                      buffer, 0, bytesRead);
				}
				while (bytesRead >= bufferSize);
				result = inflatedStream;
			}

			if (result != null)
				return result.ToArray();

			byte[] remaining = new byte[input.Length - input.Position];
			input.Read(remaining, 0, remaining.Length);

			return remaining;
		}
	}
}
