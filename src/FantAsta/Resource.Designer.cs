#pragma warning disable 1591

namespace FantAsta
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public class Resource
	{
		static Resource()
		{
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}

		public static void UpdateIdValues()
		{
		}

		public class Attribute
		{
			
			static Attribute()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute()
			{
			}
		}
		
		public class Color
		{
			// aapt resource value: 0x7f070000
			public const int azzurro = 2131165184;

			// aapt resource value: 0x7f070001
			public const int orange = 2131165185;

			static Color()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			private Color()
			{
			}
		}
		public class Drawable
		{
			
			// aapt resource value: 0x7f020000
			public const int Add42 = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int Assist = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int AutoGoal = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int CustomButton = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int CustomColumn = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int CustomColumnSelected = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int Delete42 = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int empty = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int FantAstaLogo512_rounded = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int FantAstaLogo64_rounded = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int FantAstaLogoPro64_rounded = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int Favourites = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int Goal = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int GoalSubito = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int Help42 = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int Icon = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int myATA = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int myBOL = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int myCAR = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int myCHI = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int myEMP = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int myFIO = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int myFRO = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int myGEN = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int myINT = 2130837528;
			
			// aapt resource value: 0x7f020019
			public const int myJUV = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public const int myLAZ = 2130837530;
			
			// aapt resource value: 0x7f02001b
			public const int myMIL = 2130837531;
			
			// aapt resource value: 0x7f02001c
			public const int myNAP = 2130837532;
			
			// aapt resource value: 0x7f02001d
			public const int myPAL = 2130837533;
			
			// aapt resource value: 0x7f02001e
			public const int myROM = 2130837534;
			
			// aapt resource value: 0x7f02001f
			public const int mySAM = 2130837535;
			
			// aapt resource value: 0x7f020020
			public const int mySAS = 2130837536;
			
			// aapt resource value: 0x7f020021
			public const int mySquadre = 2130837537;
			
			// aapt resource value: 0x7f020022
			public const int myTOR = 2130837538;
			
			// aapt resource value: 0x7f020023
			public const int myUDI = 2130837539;
			
			// aapt resource value: 0x7f020024
			public const int myVER = 2130837540;
			
			// aapt resource value: 0x7f020025
			public const int RedCard16 = 2130837541;
			
			// aapt resource value: 0x7f020026
			public const int RigoreFatto24 = 2130837542;
			
			// aapt resource value: 0x7f020027
			public const int RigoreParato24 = 2130837543;
			
			// aapt resource value: 0x7f020028
			public const int RigoreSbag24 = 2130837544;
			
			// aapt resource value: 0x7f020029
			public const int RigoreSubito24 = 2130837545;
			
			// aapt resource value: 0x7f02002a
			public const int rounded_def = 2130837546;
			
			// aapt resource value: 0x7f02002b
			public const int ruoli = 2130837547;
			
			// aapt resource value: 0x7f02002c
			public const int Save42azure = 2130837548;
			
			// aapt resource value: 0x7f02002d
			public const int scudetto42 = 2130837549;
			
			// aapt resource value: 0x7f02002e
			public const int Setting42 = 2130837550;
			
			// aapt resource value: 0x7f02002f
			public const int SoccerPlayer42Free = 2130837551;
			
			// aapt resource value: 0x7f020030
			public const int Statistics = 2130837552;
			
			// aapt resource value: 0x7f020031
			public const int YellowCard16 = 2130837553;
			
			// aapt resource value: 0x7f020032
			public const int assist = 2130837554;

			// aapt resource value: 0x7f020033
			public const int bologna = 2130837555;

			// aapt resource value: 0x7f020034
			public const int cagliari = 2130837556;

			// aapt resource value: 0x7f020035
			public const int catania = 2130837557;

			// aapt resource value: 0x7f020036
			public const int chievo = 2130837558;

			// aapt resource value: 0x7f020037
			public const int empoli = 2130837559;

			// aapt resource value: 0x7f020038
			public const int espulsione = 2130837560;

			// aapt resource value: 0x7f020039
			public const int fiorentina = 2130837561;

			// aapt resource value: 0x7f02003a
			public const int frosinone = 2130837562;

			// aapt resource value: 0x7f02003b
			public const int genoa = 2130837563;

			// aapt resource value: 0x7f02003c
			public const int heallasverona = 2130837564;

			// aapt resource value: 0x7f02003d
			public const int icon = 2130837565;

			// aapt resource value: 0x7f02003e
			public const int iconfanta = 2130837566;

			// aapt resource value: 0x7f02003f
			public const int image001 = 2130837567;

			// aapt resource value: 0x7f020040
			public const int inter = 2130837568;

			// aapt resource value: 0x7f020041
			public const int juventus = 2130837569;

			// aapt resource value: 0x7f020042
			public const int lazio = 2130837570;

			// aapt resource value: 0x7f020043
			public const int logo_ACF32 = 2130837571;

			// aapt resource value: 0x7f020044
			public const int logo_CAG32 = 2130837572;

			// aapt resource value: 0x7f020045
			public const int logo_CCM32 = 2130837573;

			// aapt resource value: 0x7f020046
			public const int logo_CCR32 = 2130837574;

			// aapt resource value: 0x7f020047
			public const int logo_CEG32 = 2130837575;

			// aapt resource value: 0x7f020048
			public const int logo_CEI32 = 2130837576;

			// aapt resource value: 0x7f020049
			public const int logo_CPA32 = 2130837577;

			// aapt resource value: 0x7f02004a
			public const int logo_CPO32 = 2130837578;

			// aapt resource value: 0x7f02004b
			public const int logo_CPP32 = 2130837579;

			// aapt resource value: 0x7f02004c
			public const int logo_CPS32 = 2130837580;

			// aapt resource value: 0x7f02004d
			public const int logo_CTF32 = 2130837581;

			// aapt resource value: 0x7f02004e
			public const int logo_CVG32 = 2130837582;

			// aapt resource value: 0x7f02004f
			public const int logo_HLC32 = 2130837583;

			// aapt resource value: 0x7f020050
			public const int logo_JTD32 = 2130837584;

			// aapt resource value: 0x7f020051
			public const int logo_KLT32 = 2130837585;

			// aapt resource value: 0x7f020052
			public const int logo_MSI32 = 2130837586;

			// aapt resource value: 0x7f020053
			public const int logo_OPC32 = 2130837587;

			// aapt resource value: 0x7f020054
			public const int logo_PCF32 = 2130837588;

			// aapt resource value: 0x7f020055
			public const int milan = 2130837589;

			// aapt resource value: 0x7f020056
			public const int napoli = 2130837590;

			// aapt resource value: 0x7f020057
			public const int palermo = 2130837591;

			// aapt resource value: 0x7f020058
			public const int palla = 2130837592;

			// aapt resource value: 0x7f020059
			public const int parato = 2130837593;

			// aapt resource value: 0x7f02005a
			public const int parma = 2130837594;

			// aapt resource value: 0x7f02005b
			public const int rigore = 2130837595;

			// aapt resource value: 0x7f02005c
			public const int rigoresbagliato = 2130837596;

			// aapt resource value: 0x7f02005d
			public const int roma = 2130837597;

			// aapt resource value: 0x7f02005e
			public const int rosso = 2130837598;

			// aapt resource value: 0x7f02005f
			public const int sampdoria = 2130837599;

			// aapt resource value: 0x7f020060
			public const int sassolo = 2130837600;

			// aapt resource value: 0x7f020061
			public const int scudoatalanta = 2130837601;

			// aapt resource value: 0x7f020062
			public const int scudobolo = 2130837602;

			// aapt resource value: 0x7f020063
			public const int scudocastel = 2130837603;

			// aapt resource value: 0x7f020064
			public const int scudocesena = 2130837604;

			// aapt resource value: 0x7f020065
			public const int scudochievo = 2130837605;

			// aapt resource value: 0x7f020066
			public const int scudoempoli = 2130837606;

			// aapt resource value: 0x7f020067
			public const int scudofiorentina = 2130837607;

			// aapt resource value: 0x7f020068
			public const int scudogenova = 2130837608;

			// aapt resource value: 0x7f020069
			public const int scudointer = 2130837609;

			// aapt resource value: 0x7f02006a
			public const int scudolaziocompleto = 2130837610;

			// aapt resource value: 0x7f02006b
			public const int scudomilan = 2130837611;

			// aapt resource value: 0x7f02006c
			public const int scudonapoli = 2130837612;

			// aapt resource value: 0x7f02006d
			public const int scudopalermo = 2130837613;

			// aapt resource value: 0x7f02006e
			public const int scudoparma = 2130837614;

			// aapt resource value: 0x7f02006f
			public const int scudoradiu = 2130837615;

			// aapt resource value: 0x7f020070
			public const int scudoroma = 2130837616;

			// aapt resource value: 0x7f020071
			public const int scudosamp = 2130837617;

			// aapt resource value: 0x7f020072
			public const int scudosassuolo = 2130837618;

			// aapt resource value: 0x7f020073
			public const int scudoudinese = 2130837619;

			// aapt resource value: 0x7f020074
			public const int scudoverona = 2130837620;

			// aapt resource value: 0x7f020075
			public const int silver = 2130837621;

			// aapt resource value: 0x7f020076
			public const int torino = 2130837622;

			static Drawable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable()
			{
			}
		}
		
		public class Id
		{
			
			// aapt resource value: 0x7f06000c
			public const int Infos = 2131099660;
			
			// aapt resource value: 0x7f060000
			public const int InfosOne = 2131099648;
			
			// aapt resource value: 0x7f060005
			public const int PlayerMediaVoto = 2131099653;
			
			// aapt resource value: 0x7f060004
			public const int PlayerMediaVotoMagic = 2131099652;
			
			// aapt resource value: 0x7f060003
			public const int PlayerName = 2131099651;
			
			// aapt resource value: 0x7f060006
			public const int PlayerPartGioc = 2131099654;
			
			// aapt resource value: 0x7f060002
			public const int PlayerRuolo = 2131099650;
			
			// aapt resource value: 0x7f060001
			public const int PlayerSquadra = 2131099649;
			
			// aapt resource value: 0x7f06000e
			public const int StatDesc = 2131099662;
			
			// aapt resource value: 0x7f06000d
			public const int StatImage = 2131099661;
			
			// aapt resource value: 0x7f06000f
			public const int StatVal = 2131099663;
			
			// aapt resource value: 0x7f060036
			public const int btnRoseAdd = 2131099702;
			
			// aapt resource value: 0x7f060037
			public const int btnRoseDelete = 2131099703;
			
			// aapt resource value: 0x7f060038
			public const int btnRoseFinish = 2131099704;
			
			// aapt resource value: 0x7f060035
			public const int btnRoseSave = 2131099701;
			
			// aapt resource value: 0x7f060008
			public const int cvs_Image = 2131099656;
			
			// aapt resource value: 0x7f060007
			public const int cvs_InfosOne = 2131099655;
			
			// aapt resource value: 0x7f06000a
			public const int cvs_Nome = 2131099658;
			
			// aapt resource value: 0x7f060009
			public const int cvs_Ruolo = 2131099657;
			
			// aapt resource value: 0x7f06000b
			public const int cvs_Valore = 2131099659;
			
			// aapt resource value: 0x7f060031
			public const int editRoseFML = 2131099697;
			
			// aapt resource value: 0x7f060033
			public const int editRoseName = 2131099699;
			
			// aapt resource value: 0x7f06001b
			public const int help_btnClose = 2131099675;
			
			// aapt resource value: 0x7f06001e
			public const int horizontalScrollBtns = 2131099678;
			
			// aapt resource value: 0x7f060017
			public const int imageView1 = 2131099671;
			
			// aapt resource value: 0x7f060014
			public const int imageView10 = 2131099668;
			
			// aapt resource value: 0x7f06001a
			public const int imageView19 = 2131099674;
			
			// aapt resource value: 0x7f060019
			public const int imageView20 = 2131099673;
			
			// aapt resource value: 0x7f060016
			public const int linearLayout1 = 2131099670;
			
			// aapt resource value: 0x7f060013
			public const int linearLayout10 = 2131099667;
			
			// aapt resource value: 0x7f060039
			public const int listRoseView = 2131099705;
			
			// aapt resource value: 0x7f060050
			public const int listStatPlayer = 2131099728;
			
			// aapt resource value: 0x7f06002e
			public const int listView = 2131099694;
			
			// aapt resource value: 0x7f06001f
			public const int main_BtnFormaz = 2131099679;
			
			// aapt resource value: 0x7f060025
			public const int main_BtnHelp = 2131099685;
			
			// aapt resource value: 0x7f060022
			public const int main_BtnPref = 2131099682;
			
			// aapt resource value: 0x7f060020
			public const int main_BtnRuoli = 2131099680;
			
			// aapt resource value: 0x7f060024
			public const int main_BtnSettings = 2131099684;
			
			// aapt resource value: 0x7f060021
			public const int main_BtnSquad = 2131099681;
			
			// aapt resource value: 0x7f060023
			public const int main_BtnStat = 2131099683;
			
			// aapt resource value: 0x7f060027
			public const int main_editCerca = 2131099687;
			
			// aapt resource value: 0x7f060026
			public const int main_texCerca = 2131099686;
			
			// aapt resource value: 0x7f06002b
			public const int main_texFM = 2131099691;
			
			// aapt resource value: 0x7f06002c
			public const int main_texMV = 2131099692;
			
			// aapt resource value: 0x7f06002a
			public const int main_texNOME = 2131099690;
			
			// aapt resource value: 0x7f06002d
			public const int main_texPG = 2131099693;
			
			// aapt resource value: 0x7f060029
			public const int main_texRU = 2131099689;
			
			// aapt resource value: 0x7f060028
			public const int main_texSQ = 2131099688;
			
			// aapt resource value: 0x7f06001d
			public const int progressBar_loading = 2131099677;
			
			// aapt resource value: 0x7f060049
			public const int radioGroup1 = 2131099721;
			
			// aapt resource value: 0x7f06002f
			public const int rd_listView1 = 2131099695;
			
			// aapt resource value: 0x7f060034
			public const int rose_ckMia = 2131099700;
			
			// aapt resource value: 0x7f060040
			public const int roseview_A = 2131099712;
			
			// aapt resource value: 0x7f06003e
			public const int roseview_C = 2131099710;
			
			// aapt resource value: 0x7f06003d
			public const int roseview_D = 2131099709;
			
			// aapt resource value: 0x7f060041
			public const int roseview_FML = 2131099713;
			
			// aapt resource value: 0x7f06003b
			public const int roseview_Nome = 2131099707;
			
			// aapt resource value: 0x7f06003c
			public const int roseview_P = 2131099708;
			
			// aapt resource value: 0x7f06003f
			public const int roseview_T = 2131099711;
			
			// aapt resource value: 0x7f06003a
			public const int roseview_layout = 2131099706;
			
			// aapt resource value: 0x7f060010
			public const int scrollView1 = 2131099664;
			
			// aapt resource value: 0x7f06004f
			public const int settP_btnSalva = 2131099727;
			
			// aapt resource value: 0x7f06004d
			public const int settP_ckAltri = 2131099725;
			
			// aapt resource value: 0x7f06004a
			public const int settP_ckLibero = 2131099722;
			
			// aapt resource value: 0x7f06004c
			public const int settP_ckMio = 2131099724;
			
			// aapt resource value: 0x7f06004b
			public const int settP_ckVorrei = 2131099723;
			
			// aapt resource value: 0x7f060048
			public const int settP_numValore = 2131099720;
			
			// aapt resource value: 0x7f060046
			public const int settP_texNomeGioc = 2131099718;
			
			// aapt resource value: 0x7f06004e
			public const int settP_texRosa = 2131099726;
			
			// aapt resource value: 0x7f060047
			public const int settP_texValore = 2131099719;
			
			// aapt resource value: 0x7f060042
			public const int sett_LabNomeAll = 2131099714;
			
			// aapt resource value: 0x7f060045
			public const int sett_btnSave = 2131099717;
			
			// aapt resource value: 0x7f060044
			public const int sett_ckTreq = 2131099716;
			
			// aapt resource value: 0x7f060043
			public const int sett_texNomeAll = 2131099715;
			
			// aapt resource value: 0x7f060030
			public const int textRoseFML = 2131099696;
			
			// aapt resource value: 0x7f060032
			public const int textRoseName = 2131099698;
			
			// aapt resource value: 0x7f060018
			public const int textView1 = 2131099672;
			
			// aapt resource value: 0x7f060015
			public const int textView10 = 2131099669;
			
			// aapt resource value: 0x7f060011
			public const int textView2 = 2131099665;
			
			// aapt resource value: 0x7f060012
			public const int textView3 = 2131099666;
			
			// aapt resource value: 0x7f06001c
			public const int textView_Loading = 2131099676;
			
			// aapt resource value: 0x7f060051
			public const int btAdd = 2131099729;

			// aapt resource value: 0x7f060052
			public const int btChiudi = 2131099730;

			// aapt resource value: 0x7f060053
			public const int btDelete = 2131099731;

			// aapt resource value: 0x7f060054
			public const int btSave = 2131099732;

			// aapt resource value: 0x7f060055
			public const int btnHelp = 2131099733;

			// aapt resource value: 0x7f060056
			public const int btnSave = 2131099734;

			// aapt resource value: 0x7f060057
			public const int btn_salva = 2131099735;

			// aapt resource value: 0x7f060058
			public const int chkMia = 2131099736;

			// aapt resource value: 0x7f060059
			public const int chkTrequartista = 2131099737;

			// aapt resource value: 0x7f06005a
			public const int etDispon = 2131099738;

			// aapt resource value: 0x7f06005b
			public const int etName = 2131099739;

			// aapt resource value: 0x7f06005c
			public const int imagePlayer = 2131099740;

			// aapt resource value: 0x7f06005d
			public const int listView1 = 2131099741;

			// aapt resource value: 0x7f06005e
			public const int lstRosa = 2131099742;

			// aapt resource value: 0x7f06005f
			public const int pbLoad = 2131099743;

			// aapt resource value: 0x7f060060
			public const int rbAcquisito = 2131099744;

			// aapt resource value: 0x7f060061
			public const int rbArrivato = 2131099745;

			// aapt resource value: 0x7f060062
			public const int rbInCampo = 2131099746;

			// aapt resource value: 0x7f060063
			public const int rbSvincolato = 2131099747;

			// aapt resource value: 0x7f060064
			public const int rowMG = 2131099748;

			// aapt resource value: 0x7f060065
			public const int rowMV = 2131099749;

			// aapt resource value: 0x7f060066
			public const int rowNome = 2131099750;

			// aapt resource value: 0x7f060067
			public const int rowPG = 2131099751;

			// aapt resource value: 0x7f060068
			public const int rowRuolo = 2131099752;

			// aapt resource value: 0x7f060069
			public const int rowTeam = 2131099753;

			// aapt resource value: 0x7f06006a
			public const int tvName = 2131099754;

			// aapt resource value: 0x7f06006b
			public const int tvSquadra = 2131099755;

			// aapt resource value: 0x7f06006c
			public const int tvValore = 2131099756;

			// aapt resource value: 0x7f06006d
			public const int txtAcquisitoDa = 2131099757;

			// aapt resource value: 0x7f06006e
			public const int txtAtt = 2131099758;

			// aapt resource value: 0x7f06006f
			public const int txtCalciatore = 2131099759;

			// aapt resource value: 0x7f060070
			public const int txtCen = 2131099760;

			// aapt resource value: 0x7f060071
			public const int txtDif = 2131099761;

			// aapt resource value: 0x7f060072
			public const int txtFMLRimasti = 2131099762;

			// aapt resource value: 0x7f060073
			public const int txtMessLoad = 2131099763;

			// aapt resource value: 0x7f060074
			public const int txtNomeAllenatore = 2131099764;

			// aapt resource value: 0x7f060075
			public const int txtPor = 2131099765;

			// aapt resource value: 0x7f060076
			public const int txtRose = 2131099766;

			// aapt resource value: 0x7f060077
			public const int txtTre = 2131099767;

			// aapt resource value: 0x7f060078
			public const int txtValoreP = 2131099768;

			static Id()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id()
			{
			}
		}
		
		public class Layout
		{
			
			// aapt resource value: 0x7f030000
			public const int CustomView = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int CustomViewSmall = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int CustomViewStatist = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int Help = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int Loading = 2130903044;
			
			// aapt resource value: 0x7f030005
			public const int Main = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int RosaDetail = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int Rose = 2130903047;
			
			// aapt resource value: 0x7f030008
			public const int RoseView = 2130903048;
			
			// aapt resource value: 0x7f030009
			public const int Settings = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int SettingsPlayer = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public const int StatistichePlayer = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public const int RosaCellLayout = 2130903052;

			// aapt resource value: 0x7f03000d
			public const int RoseManager = 2130903053;

			// aapt resource value: 0x7f03000e
			public const int StatLayer = 2130903054;

			// aapt resource value: 0x7f03000f
			public const int elementolistastatori = 2130903055;

			// aapt resource value: 0x7f030010
			public const int frmHelp = 2130903056;

			// aapt resource value: 0x7f030011
			public const int frmSettings = 2130903057;

			// aapt resource value: 0x7f030012
			public const int pRosaDetails = 2130903058;

			// aapt resource value: 0x7f030013
			public const int pRosaItemTemplate = 2130903059;

			// aapt resource value: 0x7f030014
			public const int pSettings = 2130903060;

			// aapt resource value: 0x7f030015
			public const int rowPlayersDetail = 2130903061;

			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout()
			{
			}
		}
		
		public class String
		{
			
			// aapt resource value: 0x7f040001
			public const int app_name = 2130968577;
			
			// aapt resource value: 0x7f040000
			public const int hello = 2130968576;
			
			static String()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String()
			{
			}
		}
		
		public class Style
		{
			
			// aapt resource value: 0x7f050000
			public const int CustomTitleStyle = 2131034112;
			
			// aapt resource value: 0x7f050007
			public const int boldOnlyText = 2131034119;
			
			// aapt resource value: 0x7f050005
			public const int boldText = 2131034117;
			
			// aapt resource value: 0x7f050002
			public const int btnsColumnsOrange = 2131034114;
			
			// aapt resource value: 0x7f050003
			public const int btnsColumnsWhite = 2131034115;
			
			// aapt resource value: 0x7f050004
			public const int btnsGraph = 2131034116;
			
			// aapt resource value: 0x7f050001
			public const int btnsMenu = 2131034113;
			
			// aapt resource value: 0x7f050006
			public const int normalText = 2131034118;
			
			// aapt resource value: 0x7f050008
			public const int calendario_row = 2131034120;

			static Style()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style()
			{
			}
		}
		internal static int ResolveCodeValue(int code)
		{
			switch (code) {
				case 99:
					return 23;
				case 100:
					return 19;
				case 101:
					return 10;
				case 102:
					return 12;
				case 110:
					return -38;
				case 111:
					return 27;
				case 113:
					return -31;
				case 115:
					return -29;
				case 118:
					return 30;
				case 121:
					return 251;
				case 128:
					return 13;
				default:
					return -1;
			}
		}
	}
}
#pragma warning restore 1591
