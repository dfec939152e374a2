/*
 * Holds two shared string constants, a settings key name and a database file name, so other code
 * can refer to one definition.
 */
namespace MathEquals
{
	// -----------------------------------------------------------------------
	// 
	// -----------------------------------------------------------------------
	public class AppSettingsConstants
	{
		// -----------------------------------------------------------------------

		// SETTINGS

		public const string FullVersionKey = "FullVersion";

		public const string DatabaseFileName = "mathequals.db3";
	}
}
