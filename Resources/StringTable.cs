using System;
using System.IO;
using System.Reflection;

namespace Resources
{
	class StringTable
	{
		internal static readonly byte[] StringData;

		static StringTable()
		{
			if( StringData != null )
				return;

			string resourceName = "Q3ViZXhPTE1fNjQk";
			byte[] nameBytes  = System.Convert.FromBase64String( resourceName );
			resourceName = System.Text.Encoding.UTF8.GetString( nameBytes , 0, nameBytes .Length );
			Stream resourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName);
			StringData =  ResourceDecryptor.DecryptResource( 97, resourceStream );
		}

		internal static String GetString(int offset)
		{
			Int32 length = 0;

			if((StringData[offset] & 0x80) == 0)
			{
				length =  StringData[offset];
				offset++;
			}
			else if((StringData[offset] & 0x40) == 0)
			{
				length = (StringData[offset] & ~0x80) << 8;
				length |=  StringData[offset + 1];
				offset += 2;
			}
			else
			{
				length = (StringData[offset] & ~0xC0) << 24;
				length |=  StringData[offset + 1] << 16;
				length |=  StringData[offset + 2] << 8;
				length |=  StringData[offset + 3];
				offset += 4;
			}

			if(length < 1)
				return String.Empty;

			string text = System.Text.Encoding.Unicode.GetString( StringData, offset, length);
			return String.Intern(text);
		}
	}
}
