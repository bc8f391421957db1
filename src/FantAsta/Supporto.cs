/*
 * Holds two name-to-number tables, null until something assigns them, and the Italian labels as
 * static strings that are not readonly.
 */
using System.Collections.Generic;

namespace FantAsta
{
	static class IndiciSquadre
	{
		public static Dictionary<string, int> Loghi;
		public static Dictionary<string, int> Scudi;
	}

	static class Strings
	{
		public static string LBL_Info = "Info: ";
		public static string LBL_No = "No";
		public static string LBL_Yes = "Sì";
		public static string LBL_NomeRosaMancante = "Inserire il nome della rosa";
		public static string LBL_RosaDeleteMess = "Eliminare la rosa selezionata?";
	}
}
