// Stand-in for the maker's cipher. The code hides the stored id on purpose; this stand-in decodes
// nothing and gives back no text.
public static class Crypt
{
	public static string Decrypt(string text)
	{
		return string.Empty;
	}
}
