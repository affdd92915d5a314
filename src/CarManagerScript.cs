/*
 * Places columns of cars across the road, one column per call to Create_Cars. Start fills the
 * opening screen by calling it until the column x reaches 9.35. After that, Update adds one more
 * column whenever other code sets the static CreateACarArray flag, then clears the flag. Each call
 * draws one of ten lane patterns and spawns a randomly chosen car prefab in every filled lane. It
 * then moves x on by 1.7 and flips the direction used by the next column, so up and down columns
 * alternate.
 */
using UnityEngine;

public class CarManagerScript : MonoBehaviour {

	/// <summary>
	/// X position of the next column; Start sets it to -6.05 and each column advances it by 1.7.
	/// </summary>
	private float CoordenateX;
	private int RandomIteration;
	/// <summary>
	/// Pattern number, 1 to 10, chosen for the current column; higher numbers mostly leave more
	/// lanes empty.
	/// </summary>
	private int CarIteration = 1;
	/// <summary>
	/// One entry per lane, from top (y 4.6) to bottom (y -4.6); 1 means a car is spawned in that
	/// lane.
	/// </summary>
	private int[] InterationArray = new int[8];
	private bool Starting = true;
	/// <summary>
	/// Static, so other scripts can request a column and the value outlives a scene load; Start
	/// clears it.
	/// </summary>
	public static bool CreateACarArray = false;
	/// <summary>
	/// Starts false, so the first column moves up and later columns alternate.
	/// </summary>
	private bool DirectionDown;
	private Transform TempCarType;

	//Declaração
	public Transform CarType1Up;
	public Transform CarType1Down;
	public Transform CarType2Up;
	public Transform CarType2Down;
	public Transform CarType3Up;
	public Transform CarType3Down;
	public Transform CarType4Up;
	public Transform CarType4Down;
	public Transform CarType5Up;
	public Transform CarType5Down;
	public Transform CarType6Up;
	public Transform CarType6Down;

	void Start(){
		CreateACarArray = false;
		CoordenateX = -6.05f;
		// Traced: x goes -6.05, -4.35, -2.65 and on to 7.55 and 9.25, then reaches about 10.95 and
		// the loop stops, leaving ten columns on screen.
		while(Starting){
			Create_Cars();
			if(CoordenateX >= 9.35f){
				Starting = false;
			}
		}
	}
	 
	/// <summary>
	/// Random.Range with ints excludes its upper bound, so 1 to 6 are drawn and TempCarType is
	/// always set; the column's direction picks the Up or Down set.
	/// </summary>
	void ChooseCarType(){
		if(DirectionDown){
			RandomIteration = Random.Range(1, 7);
			if(RandomIteration == 1){
				TempCarType = CarType1Down;
			}if(RandomIteration == 2){
				TempCarType = CarType2Down;
			}if(RandomIteration == 3){ 
				TempCarType = CarType3Down;
			}if(RandomIteration == 4){ 
				TempCarType = CarType4Down;
			}if(RandomIteration == 5){ 
				TempCarType = CarType5Down;
			}if(RandomIteration == 6){ 
				TempCarType = CarType6Down;
			}
		}else{
			RandomIteration = Random.Range(1, 7);
			if(RandomIteration == 1){
				TempCarType = CarType1Up;
			}if(RandomIteration == 2){
				TempCarType = CarType2Up;
			}if(RandomIteration == 3){ 
				TempCarType = CarType3Up;
			}if(RandomIteration == 4){ 
				TempCarType = CarType4Up;
			}if(RandomIteration == 5){ 
				TempCarType = CarType5Up;
			}if(RandomIteration == 6){ 
				TempCarType = CarType6Up;
			}
		}
	}

	void Create_Cars (){
		// The first column, at the starting x, always uses pattern 10, a single car in the top
		// lane.
		if(CoordenateX == -6.05f){
			CarIteration = 10;
		}else{	
			// Tries patterns in order, each with its own odds: pattern 1 has a 1 in 10 chance,
			// then pattern 2 has 1 in 8 of what remains, and so on. The last draw is 1 to 3, so 1
			// gives pattern 9 and 2 or 3 give pattern 10; every pass therefore ends in a break.
			while(CarIteration >= 1){
				RandomIteration = Random.Range(1, 11);
				if(RandomIteration == 1){
					CarIteration = 1;
					break;
				}
				RandomIteration = Random.Range(1, 9);
				if(RandomIteration == 1){
					CarIteration = 2;
					break;
				}
				RandomIteration = Random.Range(1, 9);
				if(RandomIteration == 1){
					CarIteration = 3;
					break;
				}
				RandomIteration = Random.Range(1, 8);
				if(RandomIteration == 1){
					CarIteration = 4;
					break;
				}
				RandomIteration = Random.Range(1, 7);
				if(RandomIteration == 1){
					CarIteration = 5;
					break;
				}
				RandomIteration = Random.Range(1, 7);
				if(RandomIteration == 1){
					CarIteration = 6;
					break;
				}
				RandomIteration = Random.Range(1, 6);
				if(RandomIteration == 1){
					CarIteration = 7;
					break;
				}
				RandomIteration = Random.Range(1, 5);
				if(RandomIteration == 1){
					CarIteration = 8;
					break;
				}
				RandomIteration = Random.Range(1, 4);
				if(RandomIteration == 1){
					CarIteration = 9;
					break;
				}
				if(RandomIteration >= 2){
					CarIteration = 10;
					break;
				}
			}
		}

		// Car counts per pattern run 7, 6, 6, 5, 4, 5, 4, 4, 2, 1. The top lane is filled in all
		// of them, and none fills all eight lanes. Every entry is rewritten, so nothing carries
		// over from the previous column.
		if(CarIteration == 1){
			InterationArray[0] = 1;
			InterationArray[1] = 1;
			InterationArray[2] = 1;
			InterationArray[3] = 1;
			InterationArray[4] = 1;
			InterationArray[5] = 1;
			InterationArray[6] = 1;
			InterationArray[7] = 0;
		}else if(CarIteration == 2){
			InterationArray[0] = 1;
			InterationArray[1] = 1;
			InterationArray[2] = 1;
			InterationArray[3] = 0;
			InterationArray[4] = 1;
			InterationArray[5] = 1;
			InterationArray[6] = 1;
			InterationArray[7] = 0;
		}else if(CarIteration == 3){
			InterationArray[0] = 1;
			InterationArray[1] = 1;
			InterationArray[2] = 0;
			InterationArray[3] = 1;
			InterationArray[4] = 1;
			InterationArray[5] = 0;
			InterationArray[6] = 1;
			InterationArray[7] = 1;
		}else if(CarIteration == 4){
			InterationArray[0] = 1;
			InterationArray[1] = 1;
			InterationArray[2] = 0;
			InterationArray[3] = 1;
			InterationArray[4] = 1;
			InterationArray[5] = 0;
			InterationArray[6] = 1;
			InterationArray[7] = 0;
		}else if(CarIteration == 5){
			InterationArray[0] = 1;
			InterationArray[1] = 0;
			InterationArray[2] = 1;
			InterationArray[3] = 0;
			InterationArray[4] = 1;
			InterationArray[5] = 0;
			InterationArray[6] = 1;
			InterationArray[7] = 0;
		}else if(CarIteration == 6){
			InterationArray[0] = 1;
			InterationArray[1] = 0;
			InterationArray[2] = 1;
			InterationArray[3] = 1;
			InterationArray[4] = 0;
			InterationArray[5] = 0;
			InterationArray[6] = 1;
			InterationArray[7] = 1;
		}else if(CarIteration == 7){
			InterationArray[0] = 1;
			InterationArray[1] = 0;
			InterationArray[2] = 1;
			InterationArray[3] = 0;
			InterationArray[4] = 1;
			InterationArray[5] = 1;
			InterationArray[6] = 0;
			InterationArray[7] = 0;
		}else if(CarIteration == 8){
			InterationArray[0] = 1;
			InterationArray[1] = 1;
			InterationArray[2] = 1;
			InterationArray[3] = 1;
			InterationArray[4] = 0;
			InterationArray[5] = 0;
			InterationArray[6] = 0;
			InterationArray[7] = 0;
		}else if(CarIteration == 9){
			InterationArray[0] = 1;
			InterationArray[1] = 0;
			InterationArray[2] = 1;
			InterationArray[3] = 0;
			InterationArray[4] = 0;
			InterationArray[5] = 0;
			InterationArray[6] = 0;
			InterationArray[7] = 0;
		}else if(CarIteration == 10){
			InterationArray[0] = 1;
			InterationArray[1] = 0;
			InterationArray[2] = 0;
			InterationArray[3] = 0;
			InterationArray[4] = 0;
			InterationArray[5] = 0;
			InterationArray[6] = 0;
			InterationArray[7] = 0;
		}

		// Lanes are 1.3 apart. ChooseCarType runs once per car, so cars in one column may differ
		// in type but share its direction.
		if(InterationArray[0] == 1){
			ChooseCarType();
			Instantiate(TempCarType, new Vector3(CoordenateX, 4.6f, 0), Quaternion.identity);
		}
		if(InterationArray[1] == 1){
			ChooseCarType();
			Instantiate(TempCarType, new Vector3(CoordenateX, 3.3f, 0), Quaternion.identity);
		}
		if(InterationArray[2] == 1){
			ChooseCarType();
			Instantiate(TempCarType, new Vector3(CoordenateX, 2, 0), Quaternion.identity);
		}
		if(InterationArray[3] == 1){
			ChooseCarType();
			Instantiate(TempCarType, new Vector3(CoordenateX, 0.7f, 0), Quaternion.identity);
		}
		if(InterationArray[4] == 1){
			ChooseCarType();
			Instantiate(TempCarType, new Vector3(CoordenateX, -0.7f, 0), Quaternion.identity);
		}
		if(InterationArray[5] == 1){
			ChooseCarType();
			Instantiate(TempCarType, new Vector3(CoordenateX, -2, 0), Quaternion.identity);
		}
		if(InterationArray[6] == 1){
			ChooseCarType();
			Instantiate(TempCarType, new Vector3(CoordenateX, -3.3f, 0), Quaternion.identity);
		}
		if(InterationArray[7] == 1){
			ChooseCarType();
			Instantiate(TempCarType, new Vector3(CoordenateX, -4.6f, 0), Quaternion.identity);
		}		

		// Must come after spawning, because the column just built uses the old x and direction.
		CoordenateX += 1.7f;
		DirectionDown = !DirectionDown;
	}

	void Update(){
		if(CreateACarArray){
			Create_Cars();
			CreateACarArray = false;
		}
	}
}
