// Stage04: not built yet.
namespace Example
{
	public static class Stage04
	{
		public static void Build()
		{
		}
	}
}
