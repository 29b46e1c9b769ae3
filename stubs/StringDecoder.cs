// Stand-in: the program's own decoder for its hidden strings is not part of this library.
// It returns the bytes read as UTF-8 text just as they stand, with no table and no key.
using System.Text;
namespace App.Interop
{
	internal static class StringDecoder
	{
		internal static string DecodeLookupUtf8(byte[] bytes)
		{
			return Encoding.UTF8.GetString(bytes);
		}
	}
}
