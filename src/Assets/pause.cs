/*
 * Escape toggles the static escape flag, which gameplay also clears. While the flag is set, OnGUI
 * sets time scale to 0, shows a pause box with resume and main-menu buttons, and loads a display
 * ad the first time.
 */
using UnityEngine;

public class pause : MonoBehaviour
{

		public GUISkin myskin;
		public static bool escape=false;
		private float SW=Screen.width;
		private float SH=Screen.height;
		public bool isgamepause=true;
		void Start ()
		{
				// escape is static and so outlives scene loads; resetting it here keeps a new
				// scene from starting paused.
				escape=false;
				Time.timeScale=1;
				AudioListener.pause = false;
		}
		private void onModuleFailedEvent()
		{
				this.loadDisplayAd();
		}
		private void loadDisplayAd()
		{
				AdController.initAdWithSectionId("YOUR_SECTION_ID",AdController.TYPE_DISPLAY);
				AdController.loadAd();
		}
		// Update is called once per frame
		void Update ()
		{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			// Unpausing with the key restores time scale here, while pausing sets it to 0 in
			// OnGUI.
			escape=!escape;
			if(escape)
			{
				AudioListener.pause = true;
			}
			else
			{
				AudioListener. pause = false;
				Time.timeScale=1;
			}
		}
		
		}
		void OnGUI()
		{
		  GUI.skin=myskin;
		if(escape)
			{
			   if(this.isgamepause)
			{
				this.loadDisplayAd();
				this.isgamepause = false;
			}
			   Time.timeScale=0;
			   GUI.Box(new Rect(SW*0.3f,SH*0.2f,SW*0.4f,SH*0.8f),string.Empty,this.myskin.customStyles[3]);
			   if(GUI.Button(new Rect(Screen.width/2-40,Screen.height/2-20,120,60),string.Empty,this.myskin.customStyles[0]))
			   {
			     	
				   escape=false; 
				   AudioListener.pause = false;
				   Time.timeScale=1;
			   }
		
			   if(GUI.Button(new Rect(Screen.width/2-40,Screen.height/2+80,120,60)," ",this.myskin.customStyles[1])){
				   Application.LoadLevel(0);
				   escape=false;
				   Time.timeScale=1;
				   AudioListener.pause = false;
			   }
			}
		}
}
