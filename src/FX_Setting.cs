/*
 * Destroys the effect after LifeTime seconds and changes its light's intensity each frame, never
 * letting it go below zero.
 */
using UnityEngine;

public class FX_Setting : MonoBehaviour {

	public Light PointLight;	
	public float LightIntensityMult=-1;
	public float LifeTime = 2.0f;
	
	void Start () {
		Destroy (gameObject,LifeTime);
		if(PointLight==null && GetComponent<Light>()){
			PointLight = GetComponent<Light>();
		}
	}


	void Update () {
		if(PointLight!=null){
			// With the defaults, -1 and 2 seconds, a light starting at 2 reaches 0 just as the
			// object is destroyed.
			PointLight.intensity += LightIntensityMult*Time.deltaTime;
			if(PointLight.intensity<0){
				PointLight.intensity=0;
			}
		}
	}
}
