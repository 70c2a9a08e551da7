/*
 * Gives static access to application settings and to checkbook, cash-account and month-boundary
 * values. Settings are read through AppSettingsReader. Checkbook and cash-account values come from
 * a new DatabaseInterface on each call.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using System.Data;

namespace BankRec
{
	public class ConfigValues
	{
		/// <summary>
		/// The private constructor stops instances, so the members are used only statically.
		/// </summary>
		private ConfigValues() { }

		/// <summary>
		/// Creates a new reader and looks the key up on every call; nothing is cached. A missing
		/// key makes GetValue throw.
		/// </summary>
		public static string Yes()
		{
			AppSettingsReader appSettings = new AppSettingsReader();
			return ((string)(appSettings.GetValue("App.Yes", typeof(string))));
		}

		public static string No()
		{
			AppSettingsReader appSettings = new AppSettingsReader();
			return ((string)(appSettings.GetValue("App.No", typeof(string))));
		}

		public static string Blank()
		{
			AppSettingsReader appSettings = new AppSettingsReader();
			return ((string)(appSettings.GetValue("App.Blank", typeof(string))));
		}

		public static string OpenDescription()
		{
			AppSettingsReader appSettings = new AppSettingsReader();
			return ((string)(appSettings.GetValue("App.OpenDescription", typeof(string))));
		}

		private static string strAppSignature = "Easy e-Bank Rec™";
		/// <summary>
		/// The settings value is read only while the cached field is empty; otherwise the field is
		/// returned as it is.
		/// </summary>
		public static string AppSignature
		{
			get
			{
				if (strAppSignature.Length == 0)
				{

					AppSettingsReader appSettings = new AppSettingsReader();
					strAppSignature = ((string)(appSettings.GetValue("App.Signature", typeof(string))));
				}

				return strAppSignature;
			}
		}
	}

    public class CurrentCheckBookId
    {
        public CurrentCheckBookId()
        {
        }

        public static string GetCheckBookId()
        {
			DatabaseInterface newG = new DatabaseInterface();
			return (newG.GetCheckBookId());
        }
		#region CashAccountIndex
		public static int CashAccountIndex()
		{
			DatabaseInterface newG = new DatabaseInterface();
			return (newG.GetCashAccountIndex());
		}
		#endregion

        /// <summary>
        /// Subtracts Day minus one, so day 17 moves back 16 days to day 1 of the same month. The
        /// time of day is kept.
        /// </summary>
        public static DateTime GetFirstDateOfMonth(DateTime DATE)
        {
            return DATE.AddDays(-1 * DATE.Day + 1);
        }

        /// <summary>
        /// Moves to day 1, adds one month, then steps back one day. Day 17 of a 30-day month goes
        /// to day 1, then day 1 of the next month, then returns day 30.
        /// </summary>
        public static DateTime GetLastDateOfMonth(DateTime DATE)
        {
            DateTime myDate;
            myDate = DATE.AddDays(-1 * DATE.Day + 1);
            myDate = myDate.AddMonths(1);
            return  myDate.AddDays(-1);
        }
    }
}
