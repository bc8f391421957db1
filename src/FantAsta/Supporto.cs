using System.Collections.Generic;

namespace FantAsta
{
	static class DataLoader
	{
		public static void InitRoseMan() { GlobalState.InitAll(); }
	}

	static class RoseStorage
	{
		public static void GetRoseList(RoseManager rm) { rm.LoadRose(); }
	}

	static class RosaEditor
	{
		public static void DoAdd(RoseManager rm) { rm.NewRosa(); }
	}

	static class RosaMiaUpdater
	{
		public static void RefreshMyRoseBuff(Rosa rosa) { rosa.SalvaRosa(); }
	}

	static class SingletonOne
	{
		public static string ScarseRosa(Rosa rosa) { return rosa.SalvaRosaFF(); }
	}

	static class SingletonFive
	{
		public static List<string> TutorialList(RoseManager rm) { return rm.ListaNomiRoseNonMia; }
	}

	static class SettingsStore
	{
		public static void a() { GlobalState.SaveSettings(); }
	}

	static class PlayerStore
	{
		public static void a(PlayerStatistica stat) { stat.AggiornaValNum(); }
	}

	static class importCsv
	{
		public static List<Player> GetPlayers(RDCloud cloud) { return cloud.UpdateStatGioc(); }
	}

	static class PlayersCloudReader
	{
		public static List<Player> GetPlayers13_14() { return cStat_13_14.ListaStat(); }

		// No 2014-15 list is in the code base.
		public static List<Player> GetPlayers14_15() { return new List<Player>(); }
	}

	static class IniSaver
	{
		public static bool a(MicroIni.IniFile ini) { return ini.Save(); }
	}

	static class RosaFiles
	{
		public static bool SaveMicroIni(MicroIni.IniFile ini) { return ini.Save(); }
	}

	static class IniExistenceChecker
	{
		public static bool a(MicroIni.IniFile ini) { return ini.AdvanceEntry(); }
	}

	static class IdReader
	{
		public static string a(MicroIni.IniFile ini) { return ini.CurrentKey; }
	}

	static class DecodingReader
	{
		public static string a(MicroIni.IniFile ini) { return ini.CurrentValue; }
	}

	static class PlayerListHelper
	{
		public static void spannaGiocs(List<Player> list, bool b) { GlobalState.OrdinaPerRuolo(list, b); }
	}

	static class PlayerLookup
	{
		public static List<Player> getPlayersFromIDs(List<int> ids) { return GlobalState.GetListaByIDs(ids); }
	}

	static class IndexLookups
	{
		public static Dictionary<string, int> ColumnAliases;
		public static Dictionary<string, int> ColumnGroups;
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
