/*
 * Rescales the object uniformly so its bounds width equals XMaxSize percent of Screen.width, on
 * Awake and, unless calulateStartOnly, every FixedUpdate; scaleDownOnly skips growing.
 */
using UnityEngine;

public class XScaleModifayer : MonoBehaviour {
	public bool scaleDownOnly;
	public bool calulateStartOnly;
	public float XMaxSize = 10f;
	
	void Awake()
	{
		Calculate();
	}

	void FixedUpdate()
	{
		if(!calulateStartOnly)
			Calculate();
	}

	public void Calculate()
	{
		Rect r = PreviewScreenUtil.getObjectBounds(gameObject);
		float newSize = (Screen.width/100f)*XMaxSize;
		
		if(r.width < newSize && scaleDownOnly) {
			return;
		}
		
		
		float ratio = newSize/r.width; 
		transform.localScale = transform.localScale * ratio;
	}
}
