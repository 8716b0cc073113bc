/*
 * Draws the level-select screen: a full-screen background and a grid of five columns by three rows
 * of skinned buttons. The first button always loads scene 2. Each later button up to the ninth
 * loads the scene index one higher than its position, but only when PlayerPrefs holds 1 under
 * "level N" for the previous level; otherwise a Lock texture fills its slot. gameplay writes those
 * keys when a level is won.
 */
using UnityEngine;

public class levels : MonoBehaviour
{

		public GUISkin mySkin;
		public Texture bg;
		public Texture Level1;
		public Texture Level2;
		public Texture Level3;
		public Texture Level4;
		public Texture Lock;
		/// <summary>
		/// Screen size is read once when the component is created, and every rect below is a
		/// fraction of it. On 1280x720 the first button sits at (89.6, 72) and is 153.6 by 144.
		/// </summary>
		private int W = Screen.width;
		private int H = Screen.height;
		void Start ()
		{
				Time.timeScale = 1;
		}

		// Update is called once per frame
		void Update ()
		{
		}
		void OnGUI ()
		{
				GUI.skin = mySkin;
				// The background is drawn first so the buttons and lock images paint over it.
				GUI.DrawTexture (new Rect (0, 0, this.W, this.H), this.bg);
				if (GUI.Button (new Rect (this.W * 0.07f, this.H * 0.1f, this.W * 0.12f, this.H * 0.2f), string.Empty, this.mySkin.customStyles [0])) {
						Application.LoadLevel (2);
				}
				//第二个按扭
				if (PlayerPrefs.GetInt ("level 1") == 1) {
						if (GUI.Button (new Rect (this.W * 0.23f, this.H * 0.1f, this.W * 0.12f, this.H * 0.2f), string.Empty, this.mySkin.customStyles [1])) {
								Application.LoadLevel (3);
						}
				} else {
						// The lock uses the same rect as the button it replaces, which keeps the
						// grid aligned.
						GUI.DrawTexture (new Rect (this.W * 0.23f, this.H * 0.1f, this.W * 0.12f, this.H * 0.2f), this.Lock);
				}
				//第三个按扭
				if (PlayerPrefs.GetInt ("level 2") == 1) {
						// The pattern repeats: button N uses custom style N-1 and loads scene N+1.
						if (GUI.Button (new Rect (this.W * 0.39f, this.H * 0.1f, this.W * 0.12f, this.H * 0.2f), string.Empty, this.mySkin.customStyles [2])) {
								Application.LoadLevel (4);
						}
				} else {
						GUI.DrawTexture (new Rect (this.W * 0.39f, this.H * 0.1f, this.W * 0.12f, this.H * 0.2f), this.Lock);
				}
				//第四个按钮
			
				if (PlayerPrefs.GetInt ("level 3") == 1) {
						if (GUI.Button (new Rect (this.W * 0.55f, this.H * 0.1f, this.W * 0.12f, this.H * 0.2f), string.Empty, this.mySkin.customStyles [3])) {
								Application.LoadLevel (5);
						}	
				} else {
						GUI.DrawTexture (new Rect (this.W * 0.55f, this.H * 0.1f, this.W * 0.12f, this.H * 0.2f), this.Lock);
				}
				//第五个按钮
	
				if (PlayerPrefs.GetInt ("level 4") == 1) {
						if (GUI.Button (new Rect (this.W * 0.73f, this.H * 0.1f, this.W * 0.12f, this.H * 0.2f), string.Empty, this.mySkin.customStyles [4])) 
						{
								Application.LoadLevel(6);
						}
				} else 
				{
						GUI.DrawTexture (new Rect (this.W * 0.73f, this.H * 0.1f, this.W * 0.12f, this.H * 0.2f), this.Lock);
				}
				//第六个按钮
				
				if (PlayerPrefs.GetInt ("level 5") == 1) {
						// The second row starts at 40% of screen height and reuses the first row's
						// column offsets.
						if (GUI.Button (new Rect (this.W * 0.07f, this.H * 0.4f, this.W * 0.12f, this.H * 0.2f), string.Empty, this.mySkin.customStyles [5])) 
						{
				
								Application.LoadLevel(7);
						}
				} else 
				{
						GUI.DrawTexture (new Rect (this.W * 0.07f, this.H * 0.4f, this.W * 0.12f, this.H * 0.2f), this.Lock);
				}
			
				//第七个按钮
			
				if (PlayerPrefs.GetInt ("level 6") == 1) {
						if (GUI.Button (new Rect (this.W * 0.23f, this.H * 0.4f, this.W * 0.12f, this.H * 0.2f), string.Empty, this.mySkin.customStyles [6])) 
					{
							Application.LoadLevel(8);
					}
				} else 
				{
						GUI.DrawTexture (new Rect (this.W * 0.23f, this.H * 0.4f, this.W * 0.12f, this.H * 0.2f), this.Lock);
				}
				//第八个按钮
				
				if (PlayerPrefs.GetInt ("level 7") == 1) {
						if (GUI.Button (new Rect (this.W * 0.39f, this.H * 0.4f, this.W * 0.12f, this.H * 0.2f), string.Empty, this.mySkin.customStyles [7])) 
					{
							Application.LoadLevel(9);
					}
				} else 
				{
						GUI.DrawTexture (new Rect (this.W * 0.39f, this.H * 0.4f, this.W * 0.12f, this.H * 0.2f), this.Lock);
				}
			
						
				//第九个按钮
				
				if (PlayerPrefs.GetInt ("level 8") == 1) {
						if (GUI.Button (new Rect (this.W * 0.55f, this.H * 0.4f, this.W * 0.12f, this.H * 0.2f), string.Empty, this.mySkin.customStyles [8])) 
						{
								Application.LoadLevel(10);
						}
				} else 
				{
						GUI.DrawTexture (new Rect (this.W * 0.55f, this.H * 0.4f, this.W * 0.12f, this.H * 0.2f), this.Lock);
				}
					
					//第十个按钮
					if (GUI.Button (new Rect (this.W * 0.73f, this.H * 0.4f, this.W * 0.12f, this.H * 0.2f), string.Empty, this.mySkin.customStyles [9])) {
							
					}
					// The third row sits at 70% of screen height.
					if (GUI.Button (new Rect (this.W * 0.07f, this.H * 0.7f, this.W * 0.12f, this.H * 0.2f), string.Empty, this.mySkin.customStyles [9])) {
							
					}
					if (GUI.Button (new Rect (this.W * 0.23f, this.H * 0.7f, this.W * 0.12f, this.H * 0.2f), string.Empty, this.mySkin.customStyles [9])) {
							
					}
					if (GUI.Button (new Rect (this.W * 0.39f, this.H * 0.7f, this.W * 0.12f, this.H * 0.2f), string.Empty, this.mySkin.customStyles [9])) {
							
					}
					if (GUI.Button (new Rect (this.W * 0.55f, this.H * 0.7f, this.W * 0.12f, this.H * 0.2f), string.Empty, this.mySkin.customStyles [9])) {
							
					}
					if (GUI.Button (new Rect (this.W * 0.73f, this.H * 0.7f, this.W * 0.12f, this.H * 0.2f), string.Empty, this.mySkin.customStyles [9])) {
							
					}
		}

}
