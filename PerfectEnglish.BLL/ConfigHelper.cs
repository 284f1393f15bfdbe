/*
 * Reads values from the application's settings (appSettings).
 */
using System.Configuration;
namespace LTP.Common
{
	/// <summary>
	/// web.config/app.config 操作类
	/// </summary>
	public class ConfigHelper
	{
		/// <summary>
		/// The appSettings value as an int; 0 when it is missing or not a number.
		/// </summary>
		public static int GetConfigInt(string key)
		{
			int result;
			int.TryParse(ConfigurationManager.AppSettings[key], out result);
			return result;
		}
	}
}
