// Stage02: not built yet.
namespace Example
{
	public static class Stage02
	{
		public static void Build()
		{
		}
	}
}
