/*
 * Adds an automatic-type banner ad at the screen bottom once, when this component starts.
 */
using UnityEngine;

public class banner : MonoBehaviour {


	void Start () {
		
		StartApp.StartAppWrapper.addBanner(StartApp.StartAppWrapper.BannerType.AUTOMATIC, StartApp.StartAppWrapper.BannerPosition.BOTTOM);
	
			}
			
	void Update () {
	
	}			

}
