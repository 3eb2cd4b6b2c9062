/*
 * Draws the track selection screen in a 1024x768 layout scaled to the screen. The player browses
 * three tracks with Next and Previous and sets laps from 1 to 4. The select button saves
 * NumberofLap and SelectedTrack to PlayerPrefs and returns to MainMenu. Start reads those same
 * keys, so the screen opens on the last saved track and lap count. Update drives inc, the pulsing
 * size of an icon button that the cross button hides.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;
//----------------------------------------------------------------------------------
// Title: trackSelector
// Desc: used for managing the lap and track selecting menu
//----------------------------------------------------------------------------------
[System.Serializable]
public class TrackSelectMenu : MonoBehaviour
{
	float originalWidth = 1024; // original width and height
	float originalHeight = 768;

	Vector3 scale;
	
	FXSound myFxSound;

	public Texture texture1;
	public Texture texture2;
	public Texture texture3;
	public Texture texture4;
	public Texture lockedTexture;
	public Texture comingSoonTexture;

	bool isFrom3rdMap;

	public Texture ctexture3;
	public Texture selectBtnTexture;
	public Texture sBtnSelector;

	Texture tempTexture3;
	public Texture frameTexture2;
	public Texture backgroundFrameTexture2;
	public Texture backGroundTexture;
	public GUISkin bgSkin;

	public GUISkin skin; // Set the attached texures for the buttons
	public GUISkin btnSkin;
	public GUISkin btnSkin2;
	public GUISkin incSkin;
	public GUISkin decSkin;

	public Font textFont;

	public int selGridInt = 1;
	
	bool bol;
	
	/// <summary>
	/// Index of the track shown, 0 to 2; DisplayTracks picks the name, length and preview from it,
	/// and selectTracks saves it.
	/// </summary>
	int trackIndex;
	
	int Lapcounter;//how many laps the player wants 
	
	public Texture trackTexture1;
	public Texture trackTexture2;
	public Texture trackTexture3;
	
	/// <summary>
	/// Side length of the icon button; Update moves it by one per frame between 50 and 200.
	/// </summary>
	public int inc;
	public bool increasing = true;
	
	public Texture Icon;
	public Texture Cross;
	
	public bool ShowCross = true;

	public void Start()
	{
		myFxSound = (FXSound)FindObjectOfType(typeof(FXSound));
		
		selGridInt = 1;
		
		// GetInt returns 0 for a missing key, so a first run stores the default of 3 laps.
		if (PlayerPrefs.GetInt("NumberofLap") == 0)
			PlayerPrefs.SetInt("NumberofLap",3);
		
		Lapcounter = PlayerPrefs.GetInt("NumberofLap");
		
		// SelectedTrack is 0 when never saved; OnGUI and DisplayTracks only draw a track and the
		// select button for 0, 1 or 2.
		trackIndex =  PlayerPrefs.GetInt("SelectedTrack");
		
	}

	/// <summary>
	/// Ping-pongs inc: it rises by one per frame to 200, falls to 50, then rises again, taking 200
	/// frames for the first rise from 0. Once inc is 200, the next frame flips the flag and the
	/// second block steps inc down to 199 in that same frame.
	/// </summary>
	public void Update()
	{
		if (increasing)
		{
			if (inc < 200)
			{
				inc++;
			}
			else if (increasing && inc >= 200)
			{
				increasing = !increasing;
			}
		}
		
		if (!increasing)
		{
			if (inc > 50)
			{
				inc--;
			}
			else if (!increasing && inc <= 50)
			{
				increasing = !increasing;
			}
		}	
	}

	//-------------------------------------------------------------------------------
	//Function : OnGUI
	//Desc :Monitors the navigation to each menu 
	//-------------------------------------------------------------------------------
	public void OnGUI()
	{
		GUI.skin  = skin;
		
		GUI.skin.font = textFont;
		
		// For example, a 2048x1536 screen gives scale 2 on both axes, so the 1024x768 layout fills
		// it.
		scale.x = Screen.width/originalWidth; // calculate hor scale
		scale.y = Screen.height/originalHeight; // calculate vert scale
		scale.z = 1;
		var svMat = GUI.matrix; // save current matrix
		
		
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, scale);
		GUI.skin = bgSkin;
		
		GUI.Box(new Rect(0,0,originalWidth,originalHeight), string.Empty);
		
		// The icon opens an external web page through Application.OpenURL. Clicking the cross sets
		// ShowCross false, which hides both buttons for the rest of this component's life.
		if (ShowCross)
		{
			if (GUI.Button(new Rect(40,540,inc,inc),Icon,""))
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.otherapp&hl=en");
			
			if (GUI.Button(new Rect(10,540,40,40),Cross,""))
				ShowCross = !ShowCross;
		}
	
		// All three branches draw the same select button. RepeatButton fires on every GUI pass
		// while it is held, so selectTracks runs as soon as it is pressed.
		if (trackIndex == 0)
		{
			if (GUI.RepeatButton(new Rect(scale.x + 530,scale.y + 660,selectBtnTexture.width,selectBtnTexture.height),selectBtnTexture))
				selectTracks();
		}
		else if (trackIndex == 1)
		{
			if (GUI.RepeatButton(new Rect(scale.x + 530,scale.y + 660,selectBtnTexture.width,selectBtnTexture.height),selectBtnTexture))
				selectTracks();
		}
		else if(trackIndex == 2)
			if (GUI.RepeatButton(new Rect(scale.x + 530,scale.y + 660,selectBtnTexture.width,selectBtnTexture.height),selectBtnTexture))
				selectTracks();        
		
		// The MainMenu, Car Garage and Settings entries load those scenes; the third entry only
		// sets selGridInt.
		if (GUI.Button(new Rect(scale.x + 795,scale.y + 132,texture1.width,texture1.height),texture1,""))
		{
			Application.LoadLevel("MainMenu");
			myFxSound.SendMessage("buttonPressed_Menu");
		}
		if (GUI.Button(new Rect(scale.x + 795,scale.y + 243,texture2.width,texture2.height),texture2,""))
		{
			Application.LoadLevel("Car Garage");
			myFxSound.SendMessage("buttonPressed_Menu");
		}
		if (GUI.Button(new Rect(scale.x + 795,scale.y + 355,ctexture3.width,ctexture3.height),ctexture3,""))
		{
			selGridInt = 2;
			myFxSound.SendMessage("buttonPressed_Menu");
		}
		
		if (GUI.Button(new Rect(scale.x + 795,scale.y + 468,texture4.width,texture4.height),texture4,""))
		{
			Application.LoadLevel("Settings");
			myFxSound.SendMessage("buttonPressed_Menu");
		}
		
		if (selGridInt == 1)
			texture3 = ctexture3;
		else
			texture3 = tempTexture3;
		
		GUI.Box(new Rect (scale.x,0,backgroundFrameTexture2.width,backgroundFrameTexture2.height),backgroundFrameTexture2, GUIStyle.none);
		
		GUI.Box(new Rect (scale.x + 760,scale.y + 78,frameTexture2.width,frameTexture2.height),frameTexture2, GUIStyle.none);
		
		// Drawn before the arrow buttons. DisplayTracks sets the skins for the lap buttons and
		// leaves skin active, which the arrow buttons then replace with btnSkin and btnSkin2.
		DisplayTracks();

		// Next is hidden on the last track and Previous on the first, which, with the checks in
		// ShowNext and ShowPrevious, keeps trackIndex within 0 to 2.
		if (trackIndex != 2)
		{
			GUI.skin = btnSkin;
			// Button to show next track
			if (GUI.Button(new Rect(scale.x + 700,scale.y + 390,54,64),""))
			{
				ShowNext();
				myFxSound.SendMessage("buttonPressed_SetCar");
			}
		}
		if (trackIndex != 0)
		{
			GUI.skin = btnSkin2;
			// Button to show previous track
			if (GUI.Button(new Rect(scale.x + 250,scale.y + 390,54,64),""))
			{
				ShowPrevious();
				myFxSound.SendMessage("buttonPressed_SetCar");
			}
		}
	
		GUI.matrix = svMat; // restore the original coordinates
	}

//-------------------------------------------------------------------------------
//Function : DisplayTracks
//Desc :handles the Track Preview and Information
//-------------------------------------------------------------------------------
		
	public void DisplayTracks()
	{
		
		// Shows the coin and win counts, the lap stepper, and the name, length and preview of the
		// track at trackIndex. Each lap click writes NumberofLap at once, and the lap label reads
		// that key back rather than Lapcounter.
		GUI.Label (new Rect(scale.x + 900,scale.y + 15,350,200),PlayerPrefs.GetInt("Toatal Coins").ToString());
		GUI.Label (new Rect(scale.x + 960,scale.y + 60,350,200),PlayerPrefs.GetInt("Race Wins").ToString());
		
		if (!bol)
			bol = true;
	
			// Plus is drawn only below 4 and minus only above 1, so clicks keep Lapcounter within
			// 1 to 4; for example, at 4 only minus shows, and one click gives 3.
			if (Lapcounter < 4)
			{
				GUI.skin = incSkin;
				if (GUI.Button(new Rect(scale.x + 700,scale.y + 530,50,50),""))
				{
					Lapcounter++;
					PlayerPrefs.SetInt("NumberofLap",Lapcounter);
					myFxSound.SendMessage("buttonPressed_Settings");
				}
			}
			if (Lapcounter > 1)
			{
				GUI.skin = decSkin;
				if (GUI.Button(new Rect(scale.x + 645,scale.y + 530,50,50),""))
				{
					Lapcounter--;
					PlayerPrefs.SetInt("NumberofLap",Lapcounter);
					myFxSound.SendMessage("buttonPressed_Settings");
				}
			}
		
			if (trackIndex == 0)//Race 1
			{
				
				GUI.Label (new Rect(scale.x + 35,scale.y + 157,300,50),"Green Hills");
				GUI.Label (new Rect(scale.x + 560,scale.y + 530,20,50),PlayerPrefs.GetInt("NumberofLap").ToString());	
			    // The 4 and the track length are fixed text for each track; only the lap count is
			    // read from PlayerPrefs.
			    GUI.Label (new Rect(scale.x + 550,scale.y + 577,20,50),"4");	
			    GUI.Label (new Rect(scale.x + 540,scale.y + 620,100,50),"2.05 Km");
				
				GUI.skin = skin;
				GUI.Box (new Rect(scale.x + 330,scale.y + 220,450,450),trackTexture1);
		
			}//if
			else if (trackIndex == 1)//Race 2
			{
			
				GUI.Label (new Rect(scale.x + 35,scale.y + 157,100,50),"Snow Hills");
				GUI.Label (new Rect(scale.x + 560,scale.y + 530,20,50),PlayerPrefs.GetInt("NumberofLap").ToString());	
			    GUI.Label (new Rect(scale.x + 550,scale.y + 577,50,50),"4");	
			    GUI.Label (new Rect(scale.x + 540,scale.y + 620,100,50),"3.5 Km");
				
				GUI.skin = skin;
				GUI.Box (new Rect(scale.x + 330,scale.y + 190,420,420),trackTexture2);
				
			}//else if
			else if (trackIndex == 2)
			{	
				GUI.Label (new Rect(scale.x + 35,scale.y + 157,50,50),"City ");
				
				GUI.Label (new Rect(scale.x + 560,scale.y + 530,50,50),PlayerPrefs.GetInt("NumberofLap").ToString());	
			    GUI.Label (new Rect(scale.x + 550,scale.y + 577,50,50),"4");	
			    GUI.Label (new Rect(scale.x + 540,scale.y + 620,100,50),"4.5 Km");
				
				GUI.skin = skin;
				GUI.Box (new Rect(scale.x + 330,scale.y + 190,450,450),trackTexture3);
				
				isFrom3rdMap = true;
			}//else
		
	}

//-------------------------------------------------------------------------------
//Function : ShowNext
//Desc  : increments the counter for the purpose of browsing the tracks
//-------------------------------------------------------------------------------
	public void ShowNext()
	{
		// Capped at 2, the last track, so repeated calls stay there.
		if (trackIndex < 2)
		trackIndex += 1;
	}

//-------------------------------------------------------------------------------
//Function : ShowPrevious
//Desc :decrements the counter for the purpose of browsing the tracks
//-------------------------------------------------------------------------------
	public void ShowPrevious()
	{	
	// Floored at 0, the first track.
	if (trackIndex > 0)
		trackIndex -= 1;
	}

//-------------------------------------------------------------------------------
//Function : selectTracks
//Desc : For selector menu Track Selector
//-------------------------------------------------------------------------------		
	public void selectTracks()
	{
		// Plays the select sound, draws the pressed texture over the button for this pass, saves
		// the lap count and track index, then loads MainMenu. Its callers run it inside OnGUI,
		// where GUI drawing is allowed.
		myFxSound.SendMessage("buttonPressed_Select");
		GUI.DrawTexture(new Rect(scale.x + 542,scale.y + 665,sBtnSelector.width - 25, sBtnSelector.height - 8),sBtnSelector);			
	//Saving data
		PlayerPrefs.SetInt("NumberofLap",Lapcounter);
		PlayerPrefs.SetInt("SelectedTrack",trackIndex);
		Application.LoadLevel("MainMenu");
	
	}
	
	public void Main()
	{
		
	}
}
