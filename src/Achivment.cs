/*
 * Awards tiered and one-off achievements from counters saved in PlayerPrefs, and shows each award
 * on a banner that slides down, holds, then slides back up. Start loads the highest tier reached
 * in each family into fields. When no banner is moving, Update spends one pending WaitingAchieves
 * request per frame on CallAchievements and checks the play-time awards. CallAchievements picks at
 * most one award from a single else-if chain. DoTheAchievement saves that award, sets the banner
 * text and sprite, plays a sound, counts toward God Sheep and unlocks it on Google Play when
 * connected.
 */
using UnityEngine;

public class Achivment : MonoBehaviour {
	
	/// <summary>
	/// Each Verifica field holds the highest tier already awarded in one family and is saved under
	/// a PlayerPrefs key with the same name. A value of 0 means none, and a tier n branch fires
	/// only while the field is below n.
	/// </summary>
	private int VerificaRecord;
	private int VerificaTotalFaixa;
	private int VerificaMortePreto;
	private int VerificaMorteWhite;
	private int VerificaMorteGray;
	private int VerificaMorteBlue;
	private int VerificaMorteGreen;
	private int VerificaMorteRed;
	private int VerificaMorteEcra;
	private int VerificaMorre;
	private int VerificaDeus;
	private int VerificaTempoJogo;
	
	public TextMesh Descreve;
	
	public SpriteRenderer Logo;

    public AudioClip Blink;
	
	
	public Sprite Burro;
	public Sprite Laranja;
	public Sprite Prata;
	public Sprite Gold;
	public Sprite God;

	
	/// <summary>
	/// True while the banner animation runs; Update checks for no new awards until it ends.
	/// </summary>
	private bool GanhouAchiv;
	
	/// <summary>
	/// Pending award checks. Each idle frame, Update runs CallAchievements once and decrements
	/// this. Start resets it to 0, so requests made before Start runs are dropped.
	/// </summary>
	public static int WaitingAchieves;


	/// <summary>
	/// Banner phase: true while sliding down, false during the hold and the slide back up.
	/// </summary>
	private bool Baixo;
	/// <summary>
	/// Seconds the banner holds at its lowered position before sliding back.
	/// </summary>
	private float Timer;
	
	void Start()
	{
		GanhouAchiv = false;
		WaitingAchieves = 0;
		
		Baixo = true;
		Timer = 1.5f;
			
		VerificaMortePreto = PlayerPrefs.GetInt("VerificaMortePreto");
		VerificaMorteWhite = PlayerPrefs.GetInt("VerificaMorteWhite");
		VerificaMorteGray = PlayerPrefs.GetInt("VerificaMorteGray");
		VerificaMorteBlue = PlayerPrefs.GetInt("VerificaMorteBlue");
		VerificaMorteGreen = PlayerPrefs.GetInt("VerificaMorteGreen");
		VerificaMorteRed = PlayerPrefs.GetInt("VerificaMorteRed");
		VerificaMorteEcra = PlayerPrefs.GetInt("VerificaMorteEcra");
		VerificaMorre = PlayerPrefs.GetInt("VerificaMorre");
		VerificaRecord = PlayerPrefs.GetInt("VerificaRecord");
		VerificaTotalFaixa = PlayerPrefs.GetInt("VerificaTotalFaixa");
		VerificaTempoJogo = PlayerPrefs.GetInt("VerificaTempoJogo");
		VerificaDeus = PlayerPrefs.GetInt("VerificaDeus");
	}
	
	
	/// <summary>
	/// Saves value under the key achievement, shows description and sheepvalue on the banner and
	/// starts its animation; GoogleDescription is passed to UnlockAchievement.
	/// </summary>
	void DoTheAchievement (string achievement, int value, string description, Sprite sheepvalue, string GoogleDescription)
	{
		GanhouAchiv = true;

        if (HUDManager.SoundOn == 1)
        {
            audio.PlayOneShot(Blink);
        }

		// ContaDeus counts every award, God Sheep included; reaching 45 triggers God Sheep once.
		PlayerPrefs.SetInt ("ContaDeus", PlayerPrefs.GetInt("ContaDeus") + 1);

		// VerificaDeus is set before the nested call, so the recursion stops after one level. The
		// nested call runs to the end first, so this call then replaces Descreve and Logo with its
		// own text and sprite, and ContaDeus ends one higher.
		if(PlayerPrefs.GetInt ("ContaDeus") >= 45 && VerificaDeus < 1)
		{
			VerificaDeus = 1;
			DoTheAchievement("VerificaDeus", VerificaDeus,"God Sheep",God,"God_Sheep");
		}
		
		PlayerPrefs.SetInt (achievement, value);
			
		Descreve.text = description;
			
		Logo.sprite = sheepvalue;
			
		// If not connected, the award is still saved locally and no unlock is sent.
		if(GooglePlayConnection.state  == GPConnectionState.STATE_CONNECTED) {
			SA_Singleton<GooglePlayManager>.instance.UnlockAchievement(GoogleDescription);
		}
			
	
	}
	
	void Update()
	{

		if(GanhouAchiv)
		{
			if(Baixo)
			{
				// Moves at 5 units per second toward y 4.21 at z -1, keeping x.
				transform.position = Vector3.MoveTowards(transform.position,new Vector3(transform.position.x,4.21f,-1),5f*Time.deltaTime);
				// The 4.25 check ends the descent 0.04 short of the target; from y 7 that is 2.75
				// units, about 0.55 seconds.
				if(transform.position.y <= 4.25f)
				{
					Baixo = false;
				}
			}
			else
			{
				// Waits until Timer drops below zero, roughly 1.5 seconds.
				if(Timer >= 0)
				{
					Timer -= Time.deltaTime;
				}
				else
				{
					transform.position = Vector3.MoveTowards(transform.position,new Vector3(transform.position.x,7f,-1),5f*Time.deltaTime);
					// Reaching y 7 ends the cycle and resets the phase and timer for the next
					// award.
					if(transform.position.y >= 7)
					{
						GanhouAchiv = false;
						Timer = 1.5f;
						Baixo = true;
					}
				}
			}
		}
		else
		{
			// One request per idle frame; the decrement happens whether or not CallAchievements
			// awarded anything.
			if(WaitingAchieves > 0)
			{
				CallAchievements();
				WaitingAchieves--;
			}

			// Because of the else-if, a total of 86400 or more with no tier yet first gives Time
			// Waster, and 4 Ever Alone comes on a later idle frame. This can award in the same
			// frame as CallAchievements, and then the banner shows the later call's text and
			// sprite.
			if(GameEngine.TotalTempoJogo >= 3600 && VerificaTempoJogo < 1)
			{
				VerificaTempoJogo = 1;
				DoTheAchievement("VerificaTempoJogo", VerificaTempoJogo,"Time Waster",Prata,"Time_Waster");
			}
			else if(GameEngine.TotalTempoJogo >= 86400 && VerificaTempoJogo < 2)
			{
				VerificaTempoJogo = 2;
				DoTheAchievement("VerificaTempoJogo", VerificaTempoJogo,"4 Ever Alone",Gold,"for_ever_alone");
			}

		}
	}

	/// <summary>
	/// Reads the raw counters, then walks one else-if chain in priority order: HiScore tiers,
	/// TotalPoints tiers, HUD flags, screen visits, Google Play connection, oClick and PlayerScript
	/// flags, then the death counters. Only the first match awards, so other earned achievements
	/// wait for later calls.
	/// </summary>
	public void CallAchievements ()
	{
		int VerificaPreto = PlayerPrefs.GetInt ("DCar");
		int VerificaWhite = PlayerPrefs.GetInt ("WCar");
		int VerificaGray  = PlayerPrefs.GetInt ("CCar");
		int VerificaBlue = PlayerPrefs.GetInt ("BCar");
		int VerificaGreen = PlayerPrefs.GetInt ("GCar");
		int VerificaRed = PlayerPrefs.GetInt ("RCar");
		int VerificaSplat = PlayerPrefs.GetInt ("SDeath");
		int VerificaMorrePLS = PlayerPrefs.GetInt ("Morre");
		int VerificaRecordPLS = PlayerPrefs.GetInt ("HiScore");
		int VerificaTotalPLS = PlayerPrefs.GetInt ("TotalPoints");

				
				// Tiers step one at a time. With HiScore 150 and VerificaRecord 0, successive
				// calls award Baby Steps, Long Way Home, Far Away and 100 Meters, and Marathon
				// waits for 1000. Until those are done, no later branch can fire.
				if(VerificaRecordPLS >= 1 && VerificaRecord < 1)
				{
					VerificaRecord = 1;
					DoTheAchievement("VerificaRecord", VerificaRecord,"Baby Steps",Burro,"Baby_Steps");
				}
				else if(VerificaRecordPLS >= 5 && VerificaRecord < 2)
				{
					VerificaRecord = 2;
					DoTheAchievement("VerificaRecord", VerificaRecord,"Long Way Home",Laranja,"Long_Way_Home");
				}
				else if(VerificaRecordPLS >= 20 && VerificaRecord < 3)
				{
					VerificaRecord = 3;
					DoTheAchievement("VerificaRecord", VerificaRecord,"Far Away",Laranja,"Far_Away");
				}
				else if(VerificaRecordPLS >= 100 && VerificaRecord < 4)
				{
					VerificaRecord = 4;
					DoTheAchievement("VerificaRecord", VerificaRecord,"100 Meters",Prata,"OneHundred_Meters");
				}
				else if(VerificaRecordPLS >= 1000 && VerificaRecord < 5)
				{
					VerificaRecord = 5;
					DoTheAchievement("VerificaRecord", VerificaRecord,"Marathon",Gold,"Marathon");
				}
				
				else if(VerificaTotalPLS >= 10000 && VerificaTotalFaixa < 1)
				{
					VerificaTotalFaixa = 1;
					DoTheAchievement("VerificaTotalFaixa", VerificaTotalFaixa,"Road Trip",Laranja,"Road_Trip");
				}
				
				else if(VerificaTotalPLS >= 100000 && VerificaTotalFaixa < 2)
				{
					VerificaTotalFaixa = 2;
					DoTheAchievement("VerificaTotalFaixa", VerificaTotalFaixa,"500 Miles",Prata,"FiveMiles");
				}

				else if(VerificaTotalPLS >= 1000000 && VerificaTotalFaixa < 3)
				{
					VerificaTotalFaixa = 3;
					DoTheAchievement("VerificaTotalFaixa", VerificaTotalFaixa,"A Rond The World",Gold,"Around_the_World");
				}

				else if(HUDManager.AchiveFlash && PlayerPrefs.GetInt ("VerificaFlash") < 1)
				{
					// One-off awards have no cached field: the condition reads the PlayerPrefs key
					// on every call, and storing 1 here stops a repeat.
					DoTheAchievement("VerificaFlash", 1,"Flash",Gold,"Flash");
				}

				else if(HUDManager.AchiveBolt && PlayerPrefs.GetInt ("VerificaLugar1") < 1)
				{
					DoTheAchievement("VerificaLugar1", 1,"Usain Sheep Bolt",Gold,"Usain_Sheep_Bolt");
				}

				else if(HUDManager.AchiveBeatHiScore  && PlayerPrefs.GetInt ("Verifica1Record") < 1)
				{
					DoTheAchievement("Verifica1Record", 1,"Great",Laranja,"Great");
				}

				else if(HUDManager.AchiveComeBack && PlayerPrefs.GetInt ("VerificaVolta") < 1)
				{
					DoTheAchievement("VerificaVolta", 1,"Comeback",Laranja,"Comeback");
				}

				else if(PlayerPrefs.GetInt ("VerificaPassaMainMenu") == 1
				       && PlayerPrefs.GetInt ("VerificaPassaGameOver") == 1
				       && PlayerPrefs.GetInt ("VerificaPassaCredits") == 1
				       && PlayerPrefs.GetInt ("VerificaPassaTrofeus") == 1
				       && PlayerPrefs.GetInt ("VerificaPassaLeaderBoard") == 1
				       && PlayerPrefs.GetInt ("VerificaWatchSheep") < 1)
				{
					// Needs each of the five visit keys set to exactly 1.
					DoTheAchievement("VerificaWatchSheep", 1,"Watch Sheep",Prata,"Watch_Sheep");
				}

				else if(GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED && PlayerPrefs.GetInt ("VerificaConectar") < 1)
				{
					DoTheAchievement("VerificaConectar", 1,"Joining Herd",Laranja,"Joining_Herd");
				}

				else if(oClick.AchiveNorman && PlayerPrefs.GetInt ("VerificaLugar2") < 1)
				{
					DoTheAchievement("VerificaLugar2", 1,"Meet Norman",Prata,"Meet_Norman");
				}

	else if(oClick.AchiveStar && PlayerPrefs.GetInt ("VerificaStar") < 1)
	{
		DoTheAchievement("VerificaStar", 1,"We Love You",Laranja,"We_Love_You");
	}

	else if(PlayerScript.AchiveBeatZero && PlayerPrefs.GetInt ("VerificaLugar3") < 1)
	{
		DoTheAchievement("VerificaLugar3", 1,"Beat Zero",Laranja,"Beat_Zero");
	}

	else if(PlayerScript.AchiveGhost && PlayerPrefs.GetInt ("VerificaEstupido") < 1)
	{
		DoTheAchievement("VerificaEstupido", 1,"Ghost",Gold,"Ghost");
	}
	
	else if(VerificaMorrePLS >= 5 && VerificaMorre < 1)
	{
		VerificaMorre = 1;
		DoTheAchievement("VerificaMorre", VerificaMorre,"A Bump In The Road",Burro,"A_Bump_In_The_Road");
	}
	else if(VerificaMorrePLS >= 100 && VerificaMorre < 2)
	{
		VerificaMorre = 2;
		DoTheAchievement("VerificaMorre", VerificaMorre,"Sheep Happens",Laranja,"Sheep_Happens");
	}
	else if(VerificaMorrePLS >= 10000 && VerificaMorre < 3)
	{
		VerificaMorre = 3;
		DoTheAchievement("VerificaMorre", VerificaMorre,"Genosheep",Prata,"Geno_sheep");
	}
	else if(VerificaMorrePLS >= 100000 && VerificaMorre < 4)
	{
		VerificaMorre = 4;
		DoTheAchievement("VerificaMorre", VerificaMorre,"Holy sheep",Gold,"Holy_Sheep");
	}
	
	else if(VerificaPreto >= 10 && VerificaMortePreto < 1)
	{
		// Each family from VerificaPreto through VerificaSplat uses thresholds 10, 50 and 100 and
		// is checked in that order, so a pending VerificaPreto tier holds back a VerificaRed one.
		VerificaMortePreto = 1;
		DoTheAchievement("VerificaMortePreto", VerificaMortePreto,"Black Death",Laranja,"Black_Death");
	}
	else if(VerificaPreto >= 50 && VerificaMortePreto < 2)
	{
		VerificaMortePreto = 2;
		DoTheAchievement("VerificaMortePreto", VerificaMortePreto,"Black Rampage",Prata,"Black_Rampage");
	}
	else if(VerificaPreto >= 100 && VerificaMortePreto < 3)
	{
		VerificaMortePreto = 3;
		DoTheAchievement("VerificaMortePreto", VerificaMortePreto,"Black Genocide",Gold,"Black_Genocide");
	}
	else if(VerificaWhite >= 10 && VerificaMorteWhite < 1)
	{
		VerificaMorteWhite = 1;
		DoTheAchievement("VerificaMorteWhite", VerificaMorteWhite,"White Death",Laranja,"White_Death");
	}
	else if(VerificaWhite >= 50 && VerificaMorteWhite < 2)
	{
		VerificaMorteWhite = 2;
		DoTheAchievement("VerificaMorteWhite", VerificaMorteWhite,"White Rampage",Prata,"White_Rampage");
	}
	else if(VerificaWhite >= 100 && VerificaMorteWhite < 3)
	{
		VerificaMorteWhite = 3;
		DoTheAchievement("VerificaMorteWhite", VerificaMorteWhite,"White Genocide",Gold,"White_Genocide");
	}
	else if(VerificaGray >= 10 && VerificaMorteGray < 1)
	{
		VerificaMorteGray = 1;
		DoTheAchievement("VerificaMorteGray", VerificaMorteGray,"Gray Death",Laranja,"Gray_Death");
	}
	else if(VerificaGray >= 50 && VerificaMorteGray < 2)
	{
		VerificaMorteGray = 2;
		DoTheAchievement("VerificaMorteGray", VerificaMorteGray,"Gray Rampage",Prata,"Gray_Rampage");
	}
	else if(VerificaGray >= 100 && VerificaMorteGray < 3)
	{
		VerificaMorteGray = 3;
		DoTheAchievement("VerificaMorteGray", VerificaMorteGray,"Gray Genocide",Gold,"Gray_Genocide");
	}
	else if(VerificaBlue >= 10 && VerificaMorteBlue < 1)
	{
		VerificaMorteBlue = 1;
		DoTheAchievement("VerificaMorteBlue", VerificaMorteBlue,"Blue Death",Laranja,"Blue_Death");
	}
	else if(VerificaBlue >= 50 && VerificaMorteBlue < 2)
	{
		VerificaMorteBlue = 2;
		DoTheAchievement("VerificaMorteBlue", VerificaMorteBlue,"Blue Rampage",Prata,"Blue_Rampage");
	}
	else if(VerificaBlue >= 100 && VerificaMorteBlue < 3)
	{
		VerificaMorteBlue = 3;
		DoTheAchievement("VerificaMorteBlue", VerificaMorteBlue,"Blue Genocide",Gold,"Blue_Genocide");
	}
	else if(VerificaGreen >= 10 && VerificaMorteGreen < 1)
	{
		VerificaMorteGreen = 1;
		DoTheAchievement("VerificaMorteGreen", VerificaMorteGreen,"Green Death",Laranja,"Green_Death");
	}
	else if(VerificaGreen >= 50 && VerificaMorteGreen < 2)
	{
		VerificaMorteGreen = 2;
		DoTheAchievement("VerificaMorteGreen", VerificaMorteGreen,"Green Rampage",Prata,"Green_Rampage");
	}
	else if(VerificaGreen >= 100 && VerificaMorteGreen < 3)
	{
		VerificaMorteGreen = 3;
		DoTheAchievement("VerificaMorteGreen", VerificaMorteGreen,"Green Genocide",Gold,"Green_Genocide");
	}
	else if(VerificaRed >= 10 && VerificaMorteRed < 1)
	{
		VerificaMorteRed = 1;
		DoTheAchievement("VerificaMorteRed", VerificaMorteRed,"Red Death",Laranja,"Red_Death");
	}
	else if(VerificaRed >= 50 && VerificaMorteRed < 2)
	{
		VerificaMorteRed = 2;
		DoTheAchievement("VerificaMorteRed", VerificaMorteRed,"Red Rampage",Prata,"Red_Rampage");
	}
	else if(VerificaRed >= 100 && VerificaMorteRed < 3)
	{
		VerificaMorteRed = 3;
		DoTheAchievement("VerificaMorteRed", VerificaMorteRed,"Red Genocide",Gold,"Red_Genocide");
	}
	else if(VerificaSplat >= 10 && VerificaMorteEcra < 1)
	{
		VerificaMorteEcra = 1;
		DoTheAchievement("VerificaMorteEcra", VerificaMorteEcra,"Must Go Foward",Laranja,"Most_Go_Foward");
	}
	else if(VerificaSplat >= 50 && VerificaMorteEcra < 2)
	{
		VerificaMorteEcra = 2;
		DoTheAchievement("VerificaMorteEcra", VerificaMorteEcra,"Click",Prata,"Click");
	}
	else if(VerificaSplat >= 100 && VerificaMorteEcra < 3)
	{
		VerificaMorteEcra = 3;
		DoTheAchievement("VerificaMorteEcra", VerificaMorteEcra,"Start Walking",Gold,"Start_Walking");
	}
	
	}
}
