/*
 * The saved user data is the prefs: LoadData readies them before a run reads them.
 */
namespace Global
{
	public static class UserData
	{
		public static void LoadData()
		{
			Prefs.Init();
		}
	}
}
