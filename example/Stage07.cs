// Stage07: not built yet.
namespace Example
{
	public static class Stage07
	{
		public static void Build()
		{
		}
	}
}
