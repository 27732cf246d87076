// Stage05: not built yet.
namespace Example
{
	public static class Stage05
	{
		public static void Build()
		{
		}
	}
}
