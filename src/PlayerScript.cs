/*
 * Drives the player character: each time the static Anda flag is raised, the player hops 1.7 units
 * right, and after the first landing it drifts up or down, reversing direction on every landing.
 * Leaving the band between y -5 and 5, or touching an object tagged CarUp or CarDown, kills it.
 * Death plays feedback and updates PlayerPrefs counters that raise Achivment.WaitingAchieves.
 * GameEngine.Speed sets both hop and drift speed, and nothing updates while HUDManager.InPause is
 * true.
 */
using UnityEngine;
using System;

public class PlayerScript : MonoBehaviour {
	public HUDManager TheHUDManager;
	public int CountDownToCameraMovement;
	public static Transform PlayerTransform;
	public static Boolean Dead;
	public static Boolean Anda;
	public static Boolean AchiveGhost;
	public static Boolean AchiveBeatZero;
	public static Animator anim;
	public AudioClip Death;
	public AudioClip SheepWalking;
	/// <summary>
	/// Stays false until the first hop lands, so vertical drift only starts after that landing.
	/// </summary>
	private bool FirstTime;
	private float DeadAnimationTime;
	/// <summary>
	/// Hops left before the walking sound may play again.
	/// </summary>
	private int Passos;
	private int MortePub;
	private Vector3 destinationPosition;
	private bool Hopping;

	/// <summary>
	/// Flipped on each landing, so the first landing sets it false and the first drift goes upward
	/// with animation 1.
	/// </summary>
	private bool DirectionDown = true;

	// Use this for initialization
	void Start () {
		FirstTime = false;
		CountDownToCameraMovement = 6;
		Anda = false;
		PlayerTransform = transform;
		PlayerTransform.position = new Vector3(-7.75f,0,0);
		// The destination equals the start position, so no horizontal movement happens until a hop
		// sets a new one.
		destinationPosition = new Vector3(-7.75f,0,0);
		Dead = false;
		DeadAnimationTime = 0;
		anim = GetComponent<Animator>();
		anim.SetInteger("Animation", 2);
		Passos = 0;
		// The saved death count under ContagemPublicidade; each death adds one and writes it back.
		MortePub = PlayerPrefs.GetInt("ContagemPublicidade");
	}
	
	// Update is called once per frame
	void Update () {
		if(!Dead && !HUDManager.InPause)
		{
			// A request raised mid-hop is not cleared here, so it starts the next hop as soon as
			// the current one lands.
			if(Anda && !Hopping)
			{
				anim.SetInteger("Animation", 2);
				Hopping = true;
				Anda = false;
				destinationPosition = new Vector3(PlayerTransform.position.x + 1.7f, PlayerTransform.position.y, PlayerTransform.position.z);
				// Starting at 6 and dropping once per landing, the count reads 1 when the sixth
				// hop begins, so that hop and every later one set the flag.
				if(CountDownToCameraMovement <= 1)
				{
					CarManagerScript.CreateACarArray = true;
				}
				// With sound on, the sound plays, then five hops only decrement, so it sounds once
				// every sixth hop. With sound off, Passos just keeps falling below zero.
				if(Passos <= 0 && HUDManager.SoundOn == 1)
				{
					audio.PlayOneShot(SheepWalking);
					Passos = 5;
				}
				else
				{
					Passos--;
				}
			}
			// MoveTowards returns the target exactly once it is within one step, so this exact
			// comparison ends the hop. At Speed 1 the player covers 8 units per second, so 1.7
			// units take about 0.21 s.
			if(PlayerTransform.position.x != destinationPosition.x)
			{
				PlayerTransform.position = Vector3.MoveTowards(PlayerTransform.position, new Vector3(destinationPosition.x, PlayerTransform.position.y, 0), GameEngine.Speed*8*Time.deltaTime);
			}
			else if(Hopping)
			{
				// Speed grows 0.002 per landing. From 1.999 it reaches 2.001 once, then the next
				// landing clamps it to 2.
				if(GameEngine.Speed < 2)
				{
					GameEngine.Speed += 0.002f;
				}
				else
				{
					GameEngine.Speed = 2;
				}
				FirstTime = true;
				DirectionDown = !DirectionDown;
				CountDownToCameraMovement --;
				Hopping = false;
				PlayerTransform.position = new Vector3(destinationPosition.x, PlayerTransform.position.y, PlayerTransform.position.z);
				if(DirectionDown)
				{
					anim.SetInteger("Animation", 0);
				}
				else
				{
					anim.SetInteger("Animation", 1);
				}
				TheHUDManager.UpdateInGameScore();
			}
			// Drift runs every frame, even during a hop, at Speed units per second in the current
			// direction.
			if(FirstTime)
			{
				if(DirectionDown)
				{
					PlayerTransform.position = new Vector3(PlayerTransform.position.x, PlayerTransform.position.y - (GameEngine.Speed * Time.deltaTime), PlayerTransform.position.z);
				}
				else
				{
					PlayerTransform.position = new Vector3(PlayerTransform.position.x, PlayerTransform.position.y + (GameEngine.Speed * Time.deltaTime), PlayerTransform.position.z);
				}
			}
			// Out-of-bounds death runs the same bookkeeping as a car hit, plus the SDeath counter.
			if(PlayerTransform.position.y >= 5  || PlayerTransform.position.y <= -5)
			{
				Dead = true;
				anim.SetInteger("Animation", 3);
				if(HUDManager.SoundOn == 1)
				{
					Handheld.Vibrate();
					audio.PlayOneShot(Death);
					TheHUDManager.audio.Stop();
				}
				// Deaths whose play times sum to at most 60 s count toward the ghost achievement.
				// With 10 s runs, the totals reach 10, 20, 30, 40, 50, and the fifth death sets
				// MorteGhost to 5. A death that overflows the window restarts it with this run's
				// time and a count of 1.
				if(PlayerPrefs.GetFloat("TempoGhost") + GameEngine.ThisPlayTime <= 60)
				{
					PlayerPrefs.SetFloat("TempoGhost", PlayerPrefs.GetFloat("TempoGhost") + GameEngine.ThisPlayTime);
					PlayerPrefs.SetInt("MorteGhost", (PlayerPrefs.GetInt("MorteGhost") + 1));
					if(PlayerPrefs.GetInt("MorteGhost") >= 5)
					{
						AchiveGhost = true;
						Achivment.WaitingAchieves ++;
					}
				}
				else
				{
					PlayerPrefs.SetFloat("TempoGhost",  GameEngine.ThisPlayTime);
					PlayerPrefs.SetInt("MorteGhost", 1);
				}
				// The value is compared before adding one, so the 11th, 51st and 101st such deaths
				// each add one waiting achievement.
				int iMorresNoPovo = PlayerPrefs.GetInt("SDeath");
				PlayerPrefs.SetInt("SDeath", iMorresNoPovo + 1);
				if(iMorresNoPovo == 10)
					Achivment.WaitingAchieves ++;
				if(iMorresNoPovo == 50)
					Achivment.WaitingAchieves ++;
				if(iMorresNoPovo == 100)
					Achivment.WaitingAchieves ++;
				
				int iMorreu = PlayerPrefs.GetInt("Morre");
				PlayerPrefs.SetInt("Morre", iMorreu + 1);
				// These tests use >= on the count before this death, so every later death passes
				// them too. An old count of 100, for example, adds two.
				if(iMorreu >= 5)
					Achivment.WaitingAchieves ++;
				if(iMorreu >= 100)
					Achivment.WaitingAchieves ++;
				if(iMorreu >= 10000)
					Achivment.WaitingAchieves ++;
				if(iMorreu >= 100000)
					Achivment.WaitingAchieves ++;
                MortePub += 1;
                PlayerPrefs.SetInt("ContagemPublicidade", MortePub);
			}
		}
		else if(Dead && !HUDManager.InPause)
		{
			// Once dead, the player sinks slowly in z each frame until the scene changes.
			PlayerTransform.position = new Vector3(PlayerTransform.position.x, PlayerTransform.position.y, PlayerTransform.position.z - 0.01f);
			DeadAnimationTime += Time.deltaTime;
			// Raising Anda while dead skips the rest of the two-second wait.
			if(DeadAnimationTime >= 2 || Anda)
			{
				Application.LoadLevel("gameover");
			}
		}
	}
	
	void OnTriggerEnter2D(Collider2D col)
	{
		if(!Dead && !HUDManager.InPause)
		{
			// Object names only choose which per-type hit counter to bump. Each counter compares
			// its old value, so the 11th, 51st and 101st hits of a type queue achievements.
			if(col.gameObject.name == "CarType1Down(Clone)" || col.gameObject.name == "CarType1Up(Clone)")
			{
				int iCarrosDeMordomo = PlayerPrefs.GetInt("BCar");
				PlayerPrefs.SetInt("BCar",iCarrosDeMordomo + 1);
				if(iCarrosDeMordomo == 10)
					Achivment.WaitingAchieves ++;
				if(iCarrosDeMordomo == 50)
					Achivment.WaitingAchieves ++;
				if(iCarrosDeMordomo == 100)
					Achivment.WaitingAchieves ++;
			}
			else if(col.gameObject.name == "CarType2Down(Clone)" || col.gameObject.name == "CarType2Up(Clone)")
			{
				int iCarrosDeRico = PlayerPrefs.GetInt("RCar");
				PlayerPrefs.SetInt("RCar",iCarrosDeRico + 1);
				if(iCarrosDeRico == 10)
					Achivment.WaitingAchieves ++;
				if(iCarrosDeRico == 50)
					Achivment.WaitingAchieves ++;
				if(iCarrosDeRico == 100)
					Achivment.WaitingAchieves ++;
			}
			else if(col.gameObject.name == "CarType3Down(Clone)" || col.gameObject.name == "CarType3Up(Clone)")
			{
				int iCarrosDeGrilhao = PlayerPrefs.GetInt("GCar");
				PlayerPrefs.SetInt("GCar",iCarrosDeGrilhao + 1);
				if(iCarrosDeGrilhao == 10)
					Achivment.WaitingAchieves ++;
				if(iCarrosDeGrilhao == 50)
					Achivment.WaitingAchieves ++;
				if(iCarrosDeGrilhao == 100)
					Achivment.WaitingAchieves ++;
			}
			else if(col.gameObject.name == "CarType4Down(Clone)" || col.gameObject.name == "CarType4Up(Clone)")
			{
				int iCarrosDeCoveiro = PlayerPrefs.GetInt("CCar");
				PlayerPrefs.SetInt("CCar",iCarrosDeCoveiro + 1);
				if(iCarrosDeCoveiro == 10)
					Achivment.WaitingAchieves ++;
				if(iCarrosDeCoveiro == 50)
					Achivment.WaitingAchieves ++;
				if(iCarrosDeCoveiro == 100)
					Achivment.WaitingAchieves ++;
			}
			else if(col.gameObject.name == "CarType5Down(Clone)" || col.gameObject.name == "CarType5Up(Clone)")
			{
				int iCarrosDeDroga = PlayerPrefs.GetInt("DCar");
				PlayerPrefs.SetInt("DCar",iCarrosDeDroga + 1);
				if(iCarrosDeDroga == 10)
					Achivment.WaitingAchieves ++;
				if(iCarrosDeDroga == 50)
					Achivment.WaitingAchieves ++;
				if(iCarrosDeDroga == 100)
					Achivment.WaitingAchieves ++;
			}
			else if(col.gameObject.name == "CarType6Down(Clone)" || col.gameObject.name == "CarType6Up(Clone)")
			{
				int iCarrosDeWesley = PlayerPrefs.GetInt("WCar");
				PlayerPrefs.SetInt("WCar",iCarrosDeWesley + 1);
				if(iCarrosDeWesley == 10)
					Achivment.WaitingAchieves ++;
				if(iCarrosDeWesley == 50)
					Achivment.WaitingAchieves ++;
				if(iCarrosDeWesley == 100)
					Achivment.WaitingAchieves ++;
			}
			// Death from a car depends on the tag alone, so a tagged object with an unlisted name
			// still kills without touching any per-type counter.
			if(col.gameObject.tag == "CarUp" || col.gameObject.tag == "CarDown")
			{
				Dead = true;
				anim.SetInteger("Animation", 3);
				if(HUDManager.SoundOn == 1)
				{
					Handheld.Vibrate();
					audio.PlayOneShot(Death);
					TheHUDManager.audio.Stop();
				}
				if(PlayerPrefs.GetFloat("TempoGhost") + GameEngine.ThisPlayTime <= 60)
				{
					PlayerPrefs.SetFloat("TempoGhost", PlayerPrefs.GetFloat("TempoGhost") + GameEngine.ThisPlayTime);
					PlayerPrefs.SetInt("MorteGhost", (PlayerPrefs.GetInt("MorteGhost") + 1));
					if(PlayerPrefs.GetInt("MorteGhost") >= 5)
					{
						AchiveGhost = true;
						Achivment.WaitingAchieves ++;
					}
				}
				else
				{
					PlayerPrefs.SetFloat("TempoGhost",  GameEngine.ThisPlayTime);
					PlayerPrefs.SetInt("MorteGhost", 1);
				}
				int iMorreu = PlayerPrefs.GetInt("Morre");
				PlayerPrefs.SetInt("Morre", iMorreu + 1);
				if(iMorreu >= 5)
					Achivment.WaitingAchieves ++;
				if(iMorreu >= 100)
					Achivment.WaitingAchieves ++;
				if(iMorreu >= 10000)
					Achivment.WaitingAchieves ++;
				if(iMorreu >= 100000)
					Achivment.WaitingAchieves ++;
				// Dying to a car with zero points also queues the BeatZero achievement.
				if(HUDManager.Points == 0)
				{
					AchiveBeatZero = true;
					Achivment.WaitingAchieves ++;
				}
				MortePub += 1;
				PlayerPrefs.SetInt("ContagemPublicidade", MortePub);
			}
		}
	}
}
