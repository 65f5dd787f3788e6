/*
 * Shows a spawned loading background and a slider that tracks the asynchronous load of build scene
 * 1, which Update starts on its first frame with scene activation held back.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Loading : MonoBehaviour 
{

	public static Loading instance;
	AsyncOperation async;
	int ucitano = 0;

	public GameObject slikaZaLoading;
	public Slider loadingSlider;
	
	public GameObject mustraLoadingPozadina;
	GameObject loadingPozadina;
	
	void Awake()
	{
		InitLoading();
	}
	
	void InitLoading()
	{
		Camera.main.orthographicSize = 576.0f;
		loadingSlider.value = 0.0f;
		
		loadingPozadina = (GameObject)Instantiate (mustraLoadingPozadina, new Vector3 (0.0f, 0.0f, 0.0f), Quaternion.identity);
		loadingPozadina.SetActive(true);
	}
	
	void Update () 
	{
		if(ucitano == 0){
			ucitano = 1;
			async = SceneManager.LoadSceneAsync(1, LoadSceneMode.Single);
			async.allowSceneActivation = false;
		}
		
		// Unity holds progress at 0.9 while activation is disallowed, so a threshold just below
		// 0.9 is what releases the switch.
		if(async.progress >= 0.89f){
            async.allowSceneActivation = true;
        }
		
		loadingSlider.value = async.progress;
	}
}
