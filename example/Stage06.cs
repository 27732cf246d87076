// Stage06: not built yet.
namespace Example
{
	public static class Stage06
	{
		public static void Build()
		{
		}
	}
}
