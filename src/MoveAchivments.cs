/*
 * Reads saved player statistics and achievement tiers from PlayerPrefs, shows the totals in text
 * meshes and swaps achievement icons and their boards to the sprite for each reached tier. When
 * the Google Play connection is up, it also unlocks the matching achievements. All of that runs
 * once in Start, so the screen shows the values as they were when it loaded. Update then scrolls
 * the object vertically between y 1 and 105, using static drag values that other scripts can
 * write. CallLevantaLeader raises a flag that the next Update consumes to clear Press.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class MoveAchivments : MonoBehaviour {
	private float minSwipeDistY;
	//Ao apertar aumenta o valor do speed desse float para a página rolar
	public static bool Press = false;
	/// <summary>
	/// Used as the maximum step per frame passed to MoveTowards. Update multiplies it by 0.9 on
	/// each frame while Press is false, so one push fades out; for example 10 becomes 9, then 8.1.
	/// The decay is per frame, not per second, so a higher frame rate makes it fade sooner in real
	/// time.
	/// </summary>
	public static float DragSpeed = 0f;
	/// <summary>
	/// Vertical offset added to the current y to form the MoveTowards target each frame. Its sign
	/// picks the scroll direction, and its size caps the step together with DragSpeed.
	/// </summary>
	public static float DragSide = 0f;
	//Verifica se o record mudou!

	int VerificaRecord;
	/// <summary>
	/// Each Verifica field holds a tier number that Start loads from the PlayerPrefs key of the
	/// same name. PlayerPrefs.GetInt returns 0 for a missing key, and 0 matches no branch below, so
	/// on a fresh install no icon changes. A value with no branch, such as VerificaRecord 6, also
	/// leaves its icons untouched.
	/// </summary>
	int VerificaTotalFaixa;
	int VerificaFlash;
	int VerificaMorre;
	int VerificaLugar1;
	int VerificaLugar2;
	int VerificaLugar3;
	int Verifica1Record;
	int VerificaConectar;
	int VerificaStar;
	int VerificaWatchSheep;
	int VerificaTempoJogo;

	/// <summary>
	/// These tiers follow one pattern, using values 1 to 3 for one category each. Each higher value
	/// repeats everything the lower values do and adds one more icon and unlock.
	/// </summary>
	int VerificaMortePreto;
	int VerificaMorteWhite;
	int VerificaMorteGray;
	int VerificaMorteBlue;
	int VerificaMorteGreen;
	int VerificaMorteRed;
	int VerificaMorteEcra;
	int VerificaVolta;
	int VerificaEstupido;
	int VerificaDeus;


	/// <summary>
	/// Tier sprites assigned in Start to the icon renderers; God is used only for GodSheep. Tabua
	/// goes onto the board renderer of every achievement whose icon is set.
	/// </summary>
	public Sprite Burro;
	public Sprite Laranja;
	public Sprite Prata;
	public Sprite Gold;
	public Sprite God;
	public Sprite Tabua;
	//Para verificar se esta levantando
	static bool BotaoLevanta=false;
	//----------------------------

	public SpriteRenderer BabySteps;
	/// <summary>
	/// Each achievement has an icon renderer and a matching Tabua renderer that Start always sets
	/// together. Both must be assigned in the inspector, because a missing one throws when its tier
	/// is reached and stops the rest of Start.
	/// </summary>
	public SpriteRenderer BabyStepsTabua;

	public SpriteRenderer LongWay;
	public SpriteRenderer LongWayTabua;

	public SpriteRenderer FarWay;
	public SpriteRenderer FarWayTabua;

	public SpriteRenderer Meters100;
	public SpriteRenderer Meters100Tabua;

	public SpriteRenderer  Maratone;
	public SpriteRenderer  MaratoneTabua;

	public SpriteRenderer RoadTrip;
	public SpriteRenderer RoadTripTabua;

	public SpriteRenderer Miles500;
	public SpriteRenderer Miles500Tabua;

	public SpriteRenderer AroudWorld;
	public SpriteRenderer AroudWorldTabua;

	public SpriteRenderer Flash;
	public SpriteRenderer FlashTabua;

	public SpriteRenderer BumbRoad;
	public SpriteRenderer BumbRoadTabua;

	public SpriteRenderer SheepHappens;
	public SpriteRenderer SheepHappensTabua;

	public SpriteRenderer Genosheep;
	public SpriteRenderer GenosheepTabua;

	public SpriteRenderer HolySheep;
	public SpriteRenderer HolySheepTabua;

	public SpriteRenderer BeSheep;
	public SpriteRenderer BeSheepTabua;

	public SpriteRenderer TryBeSheep;
	public SpriteRenderer TryBeSheepTabua;

	public SpriteRenderer TryHarder;
	public SpriteRenderer TryHarderTabua;

	public SpriteRenderer Great;
	public SpriteRenderer GreatTabua;

	public SpriteRenderer JoiningHerd;
	public SpriteRenderer JoiningHerdTabua;

	public SpriteRenderer LittelLeague;
	public SpriteRenderer LittelLeagueTabua;

	public SpriteRenderer Vanity;
	public SpriteRenderer VanityTabua;

	public SpriteRenderer TimeWaster;
	public SpriteRenderer TimeWasterTabua;

	public SpriteRenderer EverAlone;
	public SpriteRenderer EverAloneTabua;

	public SpriteRenderer BlackDeath;
	public SpriteRenderer BlackDeathTabua;

	public SpriteRenderer BlackGeno;
	public SpriteRenderer BlackGenoTabua;

	public SpriteRenderer BlackRamp;
	public SpriteRenderer BlackRampTabua;

	public SpriteRenderer WhiteDeath;
	public SpriteRenderer WhiteDeathTabua;

	public SpriteRenderer WhiteGeno;
	public SpriteRenderer WhiteGenoTabua;

	public SpriteRenderer WhiteRamp;
	public SpriteRenderer WhiteRampTabua;

	public SpriteRenderer GrayDeath;
	public SpriteRenderer GrayDeathTabua;

	public SpriteRenderer GrayGeno;
	public SpriteRenderer GrayGenoTabua;

	public SpriteRenderer GrayRamp;
	public SpriteRenderer GrayRampTabua;

	public SpriteRenderer BlueDeath;
	public SpriteRenderer BlueDeathTabua;

	public SpriteRenderer BlueGeno;
	public SpriteRenderer BlueGenoTabua;

	public SpriteRenderer BlueRamp;
	public SpriteRenderer BlueRampTabua;

	public SpriteRenderer GreenDeath;
	public SpriteRenderer GreenDeathTabua;

	public SpriteRenderer GreenGeno;
	public SpriteRenderer GreenGenoTabua;

	public SpriteRenderer GreenRamp;
	public SpriteRenderer GreenRampTabua;

	public SpriteRenderer RedDeath;
	public SpriteRenderer RedDeathTabua;

	public SpriteRenderer RedGeno;
	public SpriteRenderer RedGenoTabua;

	public SpriteRenderer RedRamp;
	public SpriteRenderer RedRampTabua;

	public SpriteRenderer EcraDeath;
	public SpriteRenderer EcraDeathTabua;

	public SpriteRenderer EcraGeno;
	public SpriteRenderer EcraGenoTabua;

	public SpriteRenderer EcraRamp;
	public SpriteRenderer EcraRampTabua;

	public SpriteRenderer ComeBack;
	public SpriteRenderer ComeBackTabua;

	public SpriteRenderer Ghost;
	public SpriteRenderer GhostTabua;

	public SpriteRenderer GodSheep;
	public SpriteRenderer GodSheepTabua;


	/// <summary>
	/// These text meshes are filled once in Start from PlayerPrefs and are not refreshed
	/// afterwards.
	/// </summary>
	public TextMesh HiScore;
	public TextMesh TotalScore;
	public TextMesh TotalDeaths;
	public TextMesh TotalTime;
	public TextMesh BlackD;
	public TextMesh WhiteD;
	public TextMesh GrayD;
	public TextMesh BlueD;
	public TextMesh GreenD;
	public TextMesh RedD;
	public TextMesh IdleD;
	//Horas e os Minutos do TotalTime=
	string horas; 
	/// <summary>
	/// Two-digit strings built in Start and joined as hours:minutes for TotalTime.
	/// </summary>
	string minutos;

	/// <summary>
	/// Start does all the work in one pass. It fills the text fields, loads every tier, resets the
	/// static button flag, then runs one block per achievement category. Inside a category the
	/// if/else-if chain picks exactly one branch, and that branch reapplies all lower tiers itself,
	/// so the stored value alone decides what is shown. Separate categories are independent ifs, so
	/// several can apply on one load.
	/// </summary>
	void Start () {
		//-----------------------Horas e os Minutos do TotalTime=
		horas = Mathf.Floor(PlayerPrefs.GetFloat("TempoJogo") / 3600).ToString ("00");
		// TempoJogo is a float count of seconds. For example, 7384 gives hours floor(7384/3600) =
		// 2, shown as "02", and minutes floor(123.07 % 60) = 3, shown as "03". Hours do not wrap
		// at 24, and "00" only sets a minimum width, so 100 hours or more shows three digits.
		minutos = Mathf.Floor((PlayerPrefs.GetFloat("TempoJogo") / 60) % 60).ToString("00");

		// Concatenating with "" turns the int into its decimal text; a missing key shows "0".
		HiScore.text = "" + PlayerPrefs.GetInt("HiScore");
		TotalDeaths.text = "" + PlayerPrefs.GetInt("Morre");
		TotalScore.text = "" + PlayerPrefs.GetInt("TotalPoints");

		// With the example above, the text reads "02:03".
		TotalTime.text = horas +":"+ minutos;

		// Per-colour death counts are read from their own keys and shown without any formatting.
		BlackD.text = "" + PlayerPrefs.GetInt("DCar");
		WhiteD.text = "" + PlayerPrefs.GetInt("WCar");
		GrayD.text = "" + PlayerPrefs.GetInt("CCar");
		BlueD.text = "" + PlayerPrefs.GetInt("BCar");
		GreenD.text = "" + PlayerPrefs.GetInt("GCar");
		RedD.text = "" + PlayerPrefs.GetInt("RCar");
		IdleD.text = "" + PlayerPrefs.GetInt("SDeath");

		// All tier values are read before any branch runs, so the category blocks below depend
		// only on these fields and not on order.
		VerificaWatchSheep = PlayerPrefs.GetInt("VerificaWatchSheep");
		VerificaRecord = PlayerPrefs.GetInt("VerificaRecord");
		VerificaTotalFaixa = PlayerPrefs.GetInt("VerificaTotalFaixa");
		VerificaFlash = PlayerPrefs.GetInt("VerificaFlash");
		VerificaMorre = PlayerPrefs.GetInt("VerificaMorre");
		VerificaLugar1 = PlayerPrefs.GetInt("VerificaLugar1");
		VerificaLugar2 = PlayerPrefs.GetInt("VerificaLugar2");
		VerificaLugar3 = PlayerPrefs.GetInt("VerificaLugar3");
		Verifica1Record = PlayerPrefs.GetInt("Verifica1Record");
		VerificaConectar = PlayerPrefs.GetInt("VerificaConectar");
		VerificaStar = PlayerPrefs.GetInt("VerificaStar");
		VerificaTempoJogo = PlayerPrefs.GetInt("VerificaTempoJogo");

		VerificaMortePreto = PlayerPrefs.GetInt("VerificaMortePreto");
		VerificaMorteWhite = PlayerPrefs.GetInt("VerificaMorteWhite");
		VerificaMorteGray = PlayerPrefs.GetInt ("VerificaMorteGray");
		VerificaMorteBlue = PlayerPrefs.GetInt("VerificaMorteBlue");
		VerificaMorteGreen = PlayerPrefs.GetInt("VerificaMorteGreen");
		VerificaMorteRed = PlayerPrefs.GetInt("VerificaMorteRed");
		VerificaMorteEcra = PlayerPrefs.GetInt("VerificaMorteEcra");
		VerificaVolta = PlayerPrefs.GetInt("VerificaVolta");
		VerificaEstupido = PlayerPrefs.GetInt("VerificaEstupido");
		VerificaDeus = PlayerPrefs.GetInt("VerificaDeus");

		// BotaoLevanta is static and keeps its value across scene loads. Resetting it here stops a
		// request left by an earlier instance from clearing Press on this screen's first frame.
		BotaoLevanta = false;

		//Distancia------------
		if(VerificaRecord==5)
		{
			// Tier 5 is the highest value this chain handles. It sets all five distance icons with
			// a different sprite per step, then unlocks all five achievements.
			Maratone.sprite = Gold;
			MaratoneTabua.sprite = Tabua;

			Meters100.sprite = Prata;
			Meters100Tabua.sprite = Tabua;

			FarWay.sprite = Laranja;
			FarWayTabua.sprite = Tabua;

			LongWay.sprite = Laranja;
			LongWayTabua.sprite = Tabua;

			BabySteps.sprite = Burro;
			BabyStepsTabua.sprite= Tabua;

			// The connection state is checked before each unlock call on its own. When not
			// connected, the sprites are still updated and no unlock is sent. The calls run again
			// on every Start while the tier holds, so the stored tier, not a one-time event,
			// drives unlocking.
			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Baby_Steps");

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Long_Way_Home");

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Far_Away");

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("OneHundred_Meters");

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Marathon");

		}
		else if(VerificaRecord==4)
		{
			// Tier 4 matches tier 5 without Maratone and the Marathon unlock.
			Meters100.sprite = Prata;
			Meters100Tabua.sprite = Tabua;

			FarWay.sprite = Laranja;
			FarWayTabua.sprite = Tabua;

			LongWay.sprite = Laranja;
			LongWayTabua.sprite = Tabua;

			BabySteps.sprite = Burro;
			BabyStepsTabua.sprite= Tabua;


			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Baby_Steps");

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Long_Way_Home");

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Far_Away");

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("OneHundred_Meters");
		}
		else if(VerificaRecord==3)
		{
			// Tier 3 sets the three lowest distance icons and unlocks those three.
			FarWay.sprite = Laranja;
			FarWayTabua.sprite = Tabua;

			LongWay.sprite = Laranja;
			LongWayTabua.sprite = Tabua;

			BabySteps.sprite = Burro;
			BabyStepsTabua.sprite= Tabua;


			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Baby_Steps");

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Long_Way_Home");

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Far_Away");

		}
		else if(VerificaRecord==2)
		{
			// Tier 2 sets LongWay and BabySteps only.
			LongWay.sprite = Laranja;
			LongWayTabua.sprite = Tabua;

			BabySteps.sprite = Burro;
			BabyStepsTabua.sprite= Tabua;

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Baby_Steps");

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Long_Way_Home");
		}
		else if(VerificaRecord==1)
		{
			// Tier 1 sets only BabySteps with Burro.
			BabySteps.sprite = Burro;
			BabyStepsTabua.sprite= Tabua;

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Baby_Steps");
		}
		//----------------------


		//TotalObstacoles atravessados
		if(VerificaTotalFaixa==3)
		{
			// This category has three tiers, from 1 to 3. Each step down drops the highest icon:
			// tier 3 sets AroudWorld, Miles500 and RoadTrip, while tier 1 sets RoadTrip alone.
			AroudWorld.sprite = Gold;
			AroudWorldTabua.sprite = Tabua;

			Miles500.sprite = Prata;
			Miles500Tabua.sprite = Tabua;

			RoadTrip.sprite = Laranja;
			RoadTripTabua.sprite = Tabua;


			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Road_Trip");

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("FiveMiles");

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Around_the_World");

		}
		else if(VerificaTotalFaixa==2)
		{
			// Tier 2 stops at Miles500 and FiveMiles.
			Miles500.sprite = Prata;
			Miles500Tabua.sprite = Tabua;

			RoadTrip.sprite = Laranja;
			RoadTripTabua.sprite = Tabua;


			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Road_Trip");

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("FiveMiles");

		}
		else if(VerificaTotalFaixa==1)
		{
			RoadTrip.sprite = Laranja;
			RoadTripTabua.sprite = Tabua;


			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Road_Trip");

		}
		//-----------------------

		//Flash
		if(VerificaFlash==1)
		{
			// A single-tier flag: only the value 1 sets the Gold icon and unlocks Flash.
			Flash.sprite = Gold;
			FlashTabua.sprite = Tabua;

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Flash");
		}
		//-------
		//Morreu alguma vez
		if(VerificaMorre==4)
		{
			// This category has four tiers, using Burro, Laranja, Prata and Gold from the lowest
			// to the highest icon. For example, a stored 3 sets BumbRoad, SheepHappens and
			// Genosheep and sends three unlocks.
			BumbRoad.sprite = Burro;
			BumbRoadTabua.sprite = Tabua;

			SheepHappens.sprite = Laranja;
			SheepHappensTabua.sprite = Tabua;

			Genosheep.sprite = Prata;
			GenosheepTabua.sprite = Tabua;

			HolySheep.sprite = Gold;
			HolySheepTabua.sprite =Tabua;


			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("A_Bump_In_The_Road");

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Sheep_Happens");

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Geno_sheep");

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Holy_Sheep");
		}
		else if(VerificaMorre==3)
		{
			// Tier 3 matches tier 4 without HolySheep.
			BumbRoad.sprite = Burro;
			BumbRoadTabua.sprite = Tabua;

			SheepHappens.sprite = Laranja;
			SheepHappensTabua.sprite = Tabua;

			Genosheep.sprite = Prata;
			GenosheepTabua.sprite = Tabua;


			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("A_Bump_In_The_Road");

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Sheep_Happens");

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Geno_sheep");
		}
		else if(VerificaMorre==2)
		{
			// Tier 2 sets BumbRoad and SheepHappens.
			BumbRoad.sprite = Burro;
			BumbRoadTabua.sprite = Tabua;

			SheepHappens.sprite = Laranja;
			SheepHappensTabua.sprite = Tabua;


			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("A_Bump_In_The_Road");

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Sheep_Happens");
		}
		else if(VerificaMorre==1)
		{
			// Tier 1 sets only BumbRoad.
			BumbRoad.sprite = Burro;
			BumbRoadTabua.sprite = Tabua;

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("A_Bump_In_The_Road");
		}
		//----------------------
		//Na tela dos lideres 1,2,3
		if(VerificaLugar1==1)
		{
			// The three place flags are independent ifs, not a chain. A player whose stored flags
			// are all 1 gets all three icons, Gold, Prata and Laranja.
			BeSheep.sprite = Gold;
			BeSheepTabua.sprite = Tabua;

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Usain_Sheep_Bolt");
		}

		if(VerificaLugar2==1)
		{
			// Checked on its own, so it applies whatever VerificaLugar1 holds.
			TryBeSheep.sprite = Prata;
			TryBeSheepTabua.sprite = Tabua;

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Meet_Norman");
		}

		if(VerificaLugar3==1)
		{
			// The same single-flag pattern, with the Laranja sprite.
			TryHarder.sprite = Laranja;
			TryHarderTabua.sprite = Tabua;

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Beat_Zero");
		}

		if(Verifica1Record==1)
		{
			// A single flag, separate from the VerificaRecord tiers above.
			Great.sprite = Laranja;
			GreatTabua.sprite = Tabua;

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Great");
		}

		//-----------------------
		//Conectar
		if(VerificaConectar==1)
		{
			// Only the value 1 sets JoiningHerd and unlocks Joining_Herd.
			JoiningHerd.sprite = Laranja;
			JoiningHerdTabua.sprite =Tabua;

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Joining_Herd");
		}


		//STAR - Favoritar no google play
		if(VerificaStar==1)
		{
			// LittelLeague is also set by the VerificaWatchSheep check below with the same
			// sprites, so either flag at 1 shows it. Vanity is set only here.
			LittelLeague.sprite = Laranja;
			LittelLeagueTabua.sprite = Tabua;

			Vanity.sprite=Prata;
			VanityTabua.sprite = Tabua;

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("We_Love_You");
		}
		if(VerificaWatchSheep==1)
		{
			// Runs after the Star block and writes the same sprites to LittelLeague, so the result
			// is the same whichever flag set it.
			LittelLeague.sprite = Laranja;
			LittelLeagueTabua.sprite = Tabua;

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
					SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Watch_Sheep");
		}


		//TempoJogo
		if(VerificaTempoJogo==1)
		{
			// Here the lower tier comes first in the chain. Because the values are exact matches,
			// the order does not change which branch runs. Tier 2 repeats tier 1 and adds
			// EverAlone.
			TimeWaster.sprite=Prata;
			TimeWasterTabua.sprite = Tabua;

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Time_Waster");
		}
		else if(VerificaTempoJogo==2)
		{
			// Tier 2 also sends Time_Waster again, so reaching tier 2 without tier 1 still unlocks
			// both.
			TimeWaster.sprite=Prata;
			TimeWasterTabua.sprite = Tabua;

			EverAlone.sprite = Gold;
			EverAloneTabua.sprite = Tabua;

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Time_Waster");

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("for_ever_alone");
		}

		//MorteDoPreto
		if(VerificaMortePreto==1)
		{
			// The colour death categories use the same three steps. Tier 1 sets the Death icon
			// with Laranja, tier 2 adds the Ramp icon with Prata, and tier 3 adds the Geno icon
			// with Gold, each with its own unlock. For example, a stored 2 sends Black_Death and
			// Black_Rampage.
			BlackDeath.sprite = Laranja;
			BlackDeathTabua.sprite = Tabua;

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Black_Death");
		}
		else if(VerificaMortePreto==2)
		{
			BlackDeath.sprite = Laranja;
			BlackDeathTabua.sprite = Tabua;

			BlackRamp.sprite = Prata;
			BlackRampTabua.sprite = Tabua;

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Black_Death");

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Black_Rampage");
		}
		else if(VerificaMortePreto==3)
		{
			// Tier 3 is the highest value in this chain; anything above it matches no branch.
			BlackDeath.sprite = Laranja;
			BlackDeathTabua.sprite = Tabua;

			BlackRamp.sprite = Prata;
			BlackRampTabua.sprite = Tabua;

			BlackGeno.sprite = Gold;
			BlackGenoTabua.sprite =Tabua;

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Black_Death");

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Black_Rampage");
			
			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Black_Genocide");
		}

		//MorteWhite
		if(VerificaMorteWhite==1)
		{
			// The same pattern for the White renderers and achievement ids.
			WhiteDeath.sprite = Laranja;
			WhiteDeathTabua.sprite = Tabua;

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("White_Death");
		}
		else if(VerificaMorteWhite==2)
		{
			WhiteDeath.sprite = Laranja;
			WhiteDeathTabua.sprite = Tabua;

			WhiteRamp.sprite = Prata;
			WhiteRampTabua.sprite = Tabua;

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("White_Death");

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("White_Rampage");
		}
		else if(VerificaMorteWhite==3)
		{
			// White tier 3 adds WhiteGeno and White_Genocide on top of tier 2.
			WhiteDeath.sprite = Laranja;
			WhiteDeathTabua.sprite = Tabua;

			WhiteRamp.sprite = Prata;
			WhiteRampTabua.sprite = Tabua;

			WhiteGeno.sprite = Gold;
			WhiteGenoTabua.sprite =Tabua;

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("White_Death");

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("White_Rampage");
			
			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("White_Genocide");
		}


		//MorteGray
		if(VerificaMorteGray==1)
		{
			// The same pattern for Gray.
			GrayDeath.sprite = Laranja;
			GrayDeathTabua.sprite = Tabua;

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Gray_Death");
		}
		else if(VerificaMorteGray==2)
		{
			GrayDeath.sprite = Laranja;
			GrayDeathTabua.sprite = Tabua;

			GrayRamp.sprite = Prata;
			GrayRampTabua.sprite = Tabua;

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Gray_Death");

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Gray_Rampage");
		}
		else if(VerificaMorteGray==3)
		{
			// Gray tier 3 adds GrayGeno and Gray_Genocide.
			GrayDeath.sprite = Laranja;
			GrayDeathTabua.sprite = Tabua;

			GrayRamp.sprite = Prata;
			GrayRampTabua.sprite = Tabua;

			GrayGeno.sprite = Gold;
			GrayGenoTabua.sprite =Tabua;

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Gray_Death");

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Gray_Rampage");
			
			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Gray_Genocide");
		}


		//MorteBlue
		if(VerificaMorteBlue==1)
		{
			// The same pattern for Blue.
			BlueDeath.sprite = Laranja;
			BlueDeathTabua.sprite = Tabua;

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Blue_Death");
		}
		else if(VerificaMorteBlue==2)
		{
			BlueDeath.sprite = Laranja;
			BlueDeathTabua.sprite = Tabua;

			BlueRamp.sprite = Prata;
			BlueRampTabua.sprite = Tabua;

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Blue_Death");

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Blue_Rampage");
		}
		else if(VerificaMorteBlue==3)
		{
			// Blue tier 3 adds BlueGeno and Blue_Genocide.
			BlueDeath.sprite = Laranja;
			BlueDeathTabua.sprite = Tabua;

			BlueRamp.sprite = Prata;
			BlueRampTabua.sprite = Tabua;

			BlueGeno.sprite = Gold;
			BlueGenoTabua.sprite =Tabua;

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Blue_Death");

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Blue_Rampage");
			
			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Blue_Genocide");
		}


		//MorteGreen
		if(VerificaMorteGreen==1)
		{
			// The same pattern for Green.
			GreenDeath.sprite = Laranja;
			GreenDeathTabua.sprite = Tabua;

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Green_Death");
		}
		else if(VerificaMorteGreen==2)
		{
			GreenDeath.sprite = Laranja;
			GreenDeathTabua.sprite = Tabua;

			GreenRamp.sprite = Prata;
			GreenRampTabua.sprite = Tabua;

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Green_Death");

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Green_Rampage");
		}
		else if(VerificaMorteGreen==3)
		{
			// Green tier 3 adds GreenGeno and Green_Genocide.
			GreenDeath.sprite = Laranja;
			GreenDeathTabua.sprite = Tabua;

			GreenRamp.sprite = Prata;
			GreenRampTabua.sprite = Tabua;

			GreenGeno.sprite = Gold;
			GreenGenoTabua.sprite =Tabua;

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Green_Death");

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Green_Rampage");
			
			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Green_Genocide");
		}


		//MorteRed
		if(VerificaMorteRed==1)
		{
			// The same pattern for Red.
			RedDeath.sprite = Laranja;
			RedDeathTabua.sprite = Tabua;

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Red_Death");
		}
		else if(VerificaMorteRed==2)
		{
			RedDeath.sprite = Laranja;
			RedDeathTabua.sprite = Tabua;

			RedRamp.sprite = Prata;
			RedRampTabua.sprite = Tabua;

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Red_Death");

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Red_Rampage");
		}
		else if(VerificaMorteRed==3)
		{
			// Red tier 3 adds RedGeno and Red_Genocide.
			RedDeath.sprite = Laranja;
			RedDeathTabua.sprite = Tabua;

			RedRamp.sprite = Prata;
			RedRampTabua.sprite = Tabua;

			RedGeno.sprite = Gold;
			RedGenoTabua.sprite =Tabua;

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Red_Death");

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Red_Rampage");
			
			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Red_Genocide");
		}


		//MorteEcra
		if(VerificaMorteEcra==1)
		{
			// Ecra follows the colour pattern for its sprites. Its achievement ids do not follow
			// the colour naming, though: Most_Go_Foward, Click and Start_Walking go with tiers 1
			// to 3.
			EcraDeath.sprite = Laranja;
			EcraDeathTabua.sprite = Tabua;

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Most_Go_Foward");
			
		}
		else if(VerificaMorteEcra==2)
		{
			EcraDeath.sprite = Laranja;
			EcraDeathTabua.sprite = Tabua;
			
			EcraRamp.sprite = Prata;
			EcraRampTabua.sprite = Tabua;

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Most_Go_Foward");

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Click");
		}
		else if(VerificaMorteEcra==3)
		{
			// Ecra tier 3 adds EcraGeno and Start_Walking.
			EcraDeath.sprite = Laranja;
			EcraDeathTabua.sprite = Tabua;
			
			EcraRamp.sprite = Prata;
			EcraRampTabua.sprite = Tabua;
			
			EcraGeno.sprite = Gold;
			EcraGenoTabua.sprite =Tabua;

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Most_Go_Foward");

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Click");
			
			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Start_Walking");
		}

		//MorteVolta
		if(VerificaVolta==1)
		{
			// A single flag: only the value 1 sets ComeBack.
			ComeBack.sprite = Laranja;
			ComeBackTabua.sprite = Tabua;

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Comeback");
		}

		//Estupido
		if(VerificaEstupido==1)
		{
			// A single flag that uses Gold rather than a lower tier sprite.
			Ghost.sprite = Gold;
			GhostTabua.sprite = Tabua;

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("Ghost");
		}


		//Deus
		if(VerificaDeus==1)
		{
			// The only place the God sprite is used. It is set when the flag is 1.
			GodSheep.sprite=God;
			GodSheepTabua.sprite = Tabua;

			if(GooglePlayConnection.state==GPConnectionState.STATE_CONNECTED)
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("God_Sheep");
		}



	}

	//Script do movimento da página de baixo pra cima-depois de sair no gameOver
	void Update () {
		// Scrolling runs only while y is between 1 and 105. If something else moves the object
		// outside that range, Update stops moving it altogether. The clamps inside keep scrolling
		// from leaving the range on its own, and the clamped values 1 and 105 still pass both
		// checks.
		if (this.transform.position.y<=105) {
			if (this.transform.position.y>=1) {
				// The target is the current y plus DragSide, and MoveTowards moves at most
				// DragSpeed toward it. When the object has no parent offset, the step is the
				// smaller of the two sizes. For example, DragSide 3 with DragSpeed 10 moves 3, and
				// DragSpeed 1 moves 1.
				this.transform.position = Vector3.MoveTowards (this.transform.localPosition, new Vector3 (this.transform.position.x, this.transform.position.y + DragSide, this.transform.localPosition.z), DragSpeed);
				if(Press==false)
					{
						// Decay happens only while nothing holds Press, so a held drag keeps its
						// speed until released.
						DragSpeed *= 0.9f;
					}
					// Pins y at the top limit after an overshoot, so the outer range check still
					// passes on the next frame.
					if (this.transform.position.y>=105) {
						this.transform.position = new Vector3 (this.transform.position.x, 105, this.transform.localPosition.z);
					}
					if(this.transform.position.y<=1)
					{
						// Pins y at the bottom limit for the same reason.
						this.transform.position = new Vector3 (this.transform.position.x, 1, this.transform.localPosition.z);
					}
				}
				//Script para o botão levanta
				
			}
			// Consumed one Update after CallLevantaLeader. Press is cleared, so DragSpeed starts
			// decaying from the next frame. The flag is reset here, so a single call affects a
			// single frame.
			if(BotaoLevanta==true)
			{
				BotaoLevanta=false;
				Press=false;
			}
		}

		/// <summary>
		/// Static, so other scripts can call it without a reference to this component. It only
		/// raises the flag, and the clearing of Press waits for the next Update.
		/// </summary>
		public static void CallLevantaLeader()
		{
			BotaoLevanta=true;
		}
	}
