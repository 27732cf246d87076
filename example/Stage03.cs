// Stage03: not built yet.
namespace Example
{
	public static class Stage03
	{
		public static void Build()
		{
		}
	}
}
