/*
 * Checks every frame whether the level is won or lost by counting lion- and stag-tagged objects
 * against deercount, then draws the matching result screen. Update sets gamesuc or gameover,
 * requests one display ad per outcome and clears pause.escape. OnGUI reads those flags, disables
 * both first-person controllers and offers restart, next-level or main-menu buttons. A win also
 * stores a flag under the scene's name, and levels reads that flag to unlock the next button.
 */
using UnityEngine;
public class gameplay:MonoBehaviour
{
		public bool gameover;
		public Texture gameoverpic;
		public FPSInputController fps;
		public FPSController fps2;
		public Texture gamesucpic;
		public int deercount;
		public bool gamesuc;
		public GUISkin myskin;
		private float SW = Screen.width;
		private float SH = Screen.height;
		//gameover是游戏失败   gamesuc是游戏成功
		
		//deercount是游戏中鹿的数量 ，通过这个变量和场景中鹿的数量对比进行游戏是否成功或者失败的判断   
		
		//myskin是自定义皮肤  游戏胜利输入菜单界面皮肤  失败主界面皮肤
	
		// Use this for initialization
		void Start ()
		{
				Time.timeScale = 1;
				gamesuc = false;
				gameover = false;
				
		}
		/// <summary>
		/// Each flag lets its outcome request an ad only on the first frame that outcome is
		/// reached.
		/// </summary>
		public bool isgamveoveradd = true;
		public bool isgamesucradd = true;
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
				GameObject[] lion = GameObject.FindGameObjectsWithTag ("lion");
				GameObject[] stag = GameObject.FindGameObjectsWithTag ("stag");
		
				// A win needs no lions left and at least deercount stags. For example, deercount 3
				// with 3 stags and 0 lions counts as a win.
				if (lion.Length == 0 && stag.Length >= deercount) {
						
						//当前场景下，只要lion标签为0时防护鹿标签数量大于
					if(this.isgamesucradd)
					{
						this.loadDisplayAd();
						this.isgamesucradd = false;
					}
						gamesuc = true;
						// This is held false every frame after an outcome, so the pause menu,
						// which draws only while escape is true, stays shut over the result
						// screen.
						pause.escape = false;
			
						//成功
				}
		
				// The level is lost as soon as fewer than deercount stags remain, whether or not
				// any lions are left.
				if (stag.Length < deercount) {
					
						if(this.isgamveoveradd)
						{
								this.loadDisplayAd();
								this.isgamveoveradd = false;
						}
						gameover = true;
						pause.escape = false;
			
				}
		}
		void OnGUI ()
		{
				GUI.skin = myskin; 
				if (gameover) 
				{
						this.fps.enabled = false;
						this.fps2.enabled = false;
				//failure
						GUI.Box (new Rect (SW * 0.4f, SH * 0.1f, SW * 0.4f, SH * 0.4f), this.gameoverpic, this.myskin.customStyles [7]);
						
						if (GUI.Button (new Rect (Screen.width / 2 - 65, Screen.height / 2 - 20, 150, 60), string.Empty, this.myskin.customStyles [3])) 
						{
								Application.LoadLevel (Application.loadedLevel);
								Time.timeScale = 1;
						}
			
						if (GUI.Button (new Rect (Screen.width / 2 - 65, Screen.height / 2 + 60, 150, 60), string.Empty, this.myskin.customStyles [4])) {
								Application.LoadLevel (0);
								Time.timeScale = 1;
						}
			
				}
				if (gamesuc) 
				{
			   
						// This runs on every GUI pass while the level is won. A scene named "level
						// 1" stores 1 under that key, which unlocks the second button in levels.
						PlayerPrefs.SetInt (Application.loadedLevelName, 1);
						this.fps.enabled = false;
						this.fps2.enabled = false;
			
			
						GUI.Box (new Rect (SW * 0.4f, SH * 0.1f, SW * 0.4f, SH * 0.4f), this.gamesucpic, this.myskin.customStyles [7]);
			
						if (GUI.Button (new Rect (Screen.width / 2 - 65, Screen.height / 2 - 40, 150, 60), string.Empty, this.myskin.customStyles [0])) {
								Application.LoadLevel (Application.loadedLevel + 1);
								Time.timeScale = 1;
						}
			
						if (GUI.Button (new Rect (Screen.width / 2 - 65, Screen.height / 2 + 30, 150, 60), string.Empty, this.myskin.customStyles [1])) {
						
								Application.LoadLevel (Application.loadedLevel);
				
						}
						if (GUI.Button (new Rect (Screen.width / 2 - 65, Screen.height / 2 + 100, 150, 60), string.Empty, this.myskin.customStyles [2])) {
								Application.LoadLevel (0);
								Time.timeScale = 1;
						}
			
			
				}
		}
}
