/*
 * Draws the settings screen on each GUI pass in a 1024x768 layout scaled to the screen. Menu
 * buttons load other scenes. Plus and minus buttons resize the music and FX volume bars and send
 * volume messages to the Music and FXSound components that Start finds. The transmission, music
 * and FX choices are saved to PlayerPrefs and marked with select or unselect textures.
 */
using System;
using UnityEngine;
using System.Collections;
using Object = UnityEngine.Object;
//----------------------------------------------------------------------------------
// Title: Settings Button.
// Desc : Manages The Settings Menu Functionality
//----------------------------------------------------------------------------------
[System.Serializable]
public class SettingsButton : MonoBehaviour
{
	/// <summary>
	/// Virtual screen size. OnGUI scales the GUI matrix by the real screen size over these values,
	/// so every rect below is laid out as if on a 1024x768 screen.
	/// </summary>
	float originalWidth = 1024; // orginal width and height
	float originalHeight = 768;
	Vector3 scale;
	
	public Texture texture1;
	public Texture texture2;
	public Texture texture3;
	public Texture texture4;
	public Texture ctexture4;
	
	Music myMusic;
	FXSound myFxSound;
	
	Texture tempTexture4; 
	public Texture frameTexture2;
	public Texture backgroundframeTexture;
	public Texture backgroundFrameTexture2;
	public GUISkin skin; // Set the attached texures for the buttons
	public GUISkin bgSkin; // Set the background texture
	public Font textFont; // Set the font for the text
	public GUISkin updateSkin;
	public GUISkin plusSkin;
	public GUISkin minusSkin;
	
	public Texture progressBar_Music;
	public Texture progressBar_FX;
	
	Texture set_Auto_Texture;
	Texture set_Manual_Texture;
	
	Texture set_Music_ON_Texture;
	Texture set_Music_OFF_Texture;
	
	Texture set_FX_ON_Texture;
	Texture set_FX_OFF_Texture;
	
	/// <summary>
	/// Set to 1 in Start and by the fourth menu button; while it is 1, texture4 is ctexture4.
	/// </summary>
	public int selGridInt;
	
	float slideValue;
	bool kmhToggle = true;
	bool mphToggle = false;
	bool soundOnToggle = true;
	bool soundOffToggle = false;
	
	/// <summary>
	/// Widths in pixels of the music and FX volume bars, 0 to 320 in steps of 32 (ten steps). They
	/// are drawn directly as bar widths and saved to PlayerPrefs.
	/// </summary>
	int xForProgressBar_Music;
	int xForProgressBar_FX;
	
	/// <summary>
	/// Set by the music plus and minus buttons just before they call progressBar_Inc or
	/// progressBar_Dec, which read it to pick the music bar and then clear it. The FX buttons leave
	/// it false, so their calls fall to the FX bar.
	/// </summary>
	bool isFromMusic;
	
	public GameObject ADs;
	
	public Texture transmission_select;
	public Texture transmission_unselect;
	
	/// <summary>
	/// Finds the Music and FXSound components by type, then sets the indicator textures to Manual,
	/// Music On and FX On. Only the bar widths are read back from PlayerPrefs, by
	/// applyingSavedSettings.
	/// </summary>
	public void Start()
	{
		myMusic = (Music)FindObjectOfType(typeof(Music));
		myFxSound = (FXSound)FindObjectOfType(typeof(FXSound));
		
		selGridInt = 1;
		
		set_Manual_Texture = transmission_select;
		set_Auto_Texture = transmission_unselect;
		
		set_Music_ON_Texture = transmission_select;
		set_Music_OFF_Texture = transmission_unselect;
		
		set_FX_ON_Texture = transmission_select;
		set_FX_OFF_Texture = transmission_unselect;
		
		applyingSavedSettings();
		
		ADs.SendMessage("ShowAdmob");
	}

	
	public void Update()
	{

	}

	public void OnGUI()
	{
		GUI.skin = skin;
		GUI.skin.font = textFont;
		
		// base those positions on whatever your looking at the moment
		scale.x = Screen.width/originalWidth; // calculate hor scale
		scale.y = Screen.height/originalHeight; // calculate vert scale
		scale.z = 1;
		var svMat = GUI.matrix; // save current matrix
		
		// substitute matrix - only scale is altered from standard
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, scale);
		GUI.skin = bgSkin;
		GUI.Box(new Rect(0,0,originalWidth, originalHeight), string.Empty);
		
		// The three navigation buttons load the MainMenu, Car Garage and Tracks scenes, and each
		// sends buttonPressed_Menu to the FX component for the click sound.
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
		if (GUI.Button(new Rect(scale.x + 795,scale.y + 355,texture3.width,texture3.height),texture3,""))
		{
			Application.LoadLevel("Tracks");
			 myFxSound.SendMessage("buttonPressed_Menu");
		}
		
		
		// The fourth menu entry only resets selGridInt instead of loading a scene.
		if (GUI.Button(new Rect(scale.x + 795,scale.y + 468,ctexture4.width,ctexture4.height),ctexture4,""))
		{
			selGridInt = 1;
			 myFxSound.SendMessage("buttonPressed_Menu");
		}
		
		if (selGridInt == 1)
			texture4 = ctexture4;
		else
			texture4 = tempTexture4;
		
		GUI.Box(new Rect (0,0,backgroundframeTexture.width, backgroundframeTexture.height),backgroundframeTexture, GUIStyle.none);
		GUI.Box(new Rect (scale.x + 760,scale.y + 78,frameTexture2.width,frameTexture2.height),frameTexture2, GUIStyle.none);
		
		//Display Total Coins
		GUI.Label (new Rect (scale.x + 900,scale.y + 15,350,200),PlayerPrefs.GetInt("Toatal Coins").ToString());
		// For both labels, GetInt returns 0 when the key has never been written.
		GUI.Label (new Rect (scale.x + 960,scale.y + 60,350,200),PlayerPrefs.GetInt("Race Wins").ToString());
		
		// Bar widths come straight from xForProgressBar_Music and xForProgressBar_FX, so 0 draws
		// nothing and 320 draws the full bar.
		GUI.DrawTexture(new Rect(scale.x + 91,scale.y + 436,xForProgressBar_Music,22),progressBar_Music);
		GUI.DrawTexture(new Rect(scale.x + 91,scale.y + 509,xForProgressBar_FX,21),progressBar_FX);
		
		
		GUI.skin = minusSkin;
		// Music minus: isFromMusic is set first so progressBar_Dec changes the music bar, then
		// Music is told to lower its volume.
		if (GUI.Button(new Rect(scale.x + 40,scale.y + 434,48,36)," "))
		{
			isFromMusic = true;
			progressBar_Dec();
			myMusic.SendMessage("VolumeDown_Music");
			myFxSound.SendMessage("buttonPressed_Settings");
		}
		// FX minus: isFromMusic stays false, so progressBar_Dec changes the FX bar, and the volume
		// message goes to the FX component.
		if (GUI.Button(new Rect(scale.x + 40,scale.y + 507,48,36)," "))
		{
			progressBar_Dec();
			myFxSound.SendMessage("VolumeDown_FX");
			myFxSound.SendMessage("buttonPressed_Settings");
		}
		GUI.skin = plusSkin;
		if (GUI.Button(new Rect(scale.x + 416,scale.y + 434,48,36)," "))
		{
			isFromMusic = true;
			progressBar_Inc();
			myMusic.SendMessage("VolumeUp_Music");
			myFxSound.SendMessage("buttonPressed_Settings");
		}
		
		if (GUI.Button(new Rect(scale.x + 416,scale.y + 507,48,36)," "))
		{
			progressBar_Inc();
			myFxSound.SendMessage("VolumeUp_FX");
			myFxSound.SendMessage("buttonPressed_Settings");
		}
		
		GUI.skin = updateSkin;
		GUI.skin.button.fontSize = 20;
		
		GUI.DrawTexture(new Rect(scale.x + 40,scale.y + 270,48,36),set_Auto_Texture);
		GUI.DrawTexture(new Rect(scale.x + 370,scale.y + 270,48,36),set_Manual_Texture);
		
		if (GUI.Button(new Rect(scale.x + 100,scale.y + 270,200,50),"AutoMatic")) 
		{
			myFxSound.SendMessage("buttonPressed_Settings");
			
			set_Auto_Texture = transmission_select;
			set_Manual_Texture = transmission_unselect;
			
			// Both marker states and the tranmission key are saved, with 1 meaning automatic and 0
			// manual; the Manual button writes the mirror values.
			PlayerPrefs.SetInt("set_Auto_Texture",1);
			PlayerPrefs.SetInt("set_Manual_Texture",0);
			
			PlayerPrefs.SetInt("tranmission",1);
		}
		if (GUI.Button(new Rect(scale.x + 430,scale.y + 270,200,50),"Manual")) 
		{
			myFxSound.SendMessage("buttonPressed_Settings");
			
			set_Manual_Texture = transmission_select;
			set_Auto_Texture = transmission_unselect;
			
			PlayerPrefs.SetInt("set_Manual_Texture",1);
			PlayerPrefs.SetInt("set_Auto_Texture",0);
			
			PlayerPrefs.SetInt("tranmission",0);
		}
		
		GUI.DrawTexture(new Rect(scale.x + 120,scale.y + 580,transmission_unselect.width,transmission_unselect.height),set_Music_ON_Texture);
		GUI.DrawTexture(new Rect(scale.x + 520,scale.y + 580,transmission_unselect.width,transmission_unselect.height),set_Music_OFF_Texture);
		if (GUI.Button(new Rect(scale.x + 200,scale.y + 580,280,70),"On")) 
		{
			// Music_ON goes to the Music component, and the choice is stored as a 1/0 pair of
			// keys, one for each marker.
			myMusic.SendMessage("Music_ON");
			myFxSound.SendMessage("buttonPressed_Settings");
			
			set_Music_ON_Texture = transmission_select;
			set_Music_OFF_Texture = transmission_unselect;
			
			PlayerPrefs.SetInt("set_Music_ON_Texture",1);
			PlayerPrefs.SetInt("set_Music_OFF_Texture",0);
		}
		if (GUI.Button(new Rect(scale.x + 600,scale.y + 580,280,70),"Off")) 
		{
			myMusic.SendMessage("Music_OFF");
			myFxSound.SendMessage("buttonPressed_Settings");
			
			set_Music_OFF_Texture = transmission_select;
			set_Music_ON_Texture = transmission_unselect;
			
			PlayerPrefs.SetInt("set_Music_OFF_Texture",1);
			PlayerPrefs.SetInt("set_Music_ON_Texture",0);
		}
		
		GUI.DrawTexture(new Rect(scale.x + 120,scale.y + 670,transmission_unselect.width,transmission_unselect.height),set_FX_ON_Texture);
		GUI.DrawTexture(new Rect(scale.x + 520,scale.y + 670,transmission_unselect.width,transmission_unselect.height),set_FX_OFF_Texture);
		if (GUI.Button(new Rect(scale.x + 200,scale.y + 670,280,70),"On")) 
		{
			myFxSound.SendMessage("FX_ON");
			myFxSound.SendMessage("buttonPressed_Settings");
			
			set_FX_ON_Texture = transmission_select;
			set_FX_OFF_Texture = transmission_unselect;
			
			PlayerPrefs.SetInt("set_FX_ON_Texture",1);
			PlayerPrefs.SetInt("set_FX_OFF_Texture",0);
		}
		if (GUI.Button(new Rect(scale.x + 600,scale.y + 670,280,70),"Off")) 
		{
			myFxSound.SendMessage("FX_OFF");
			myFxSound.SendMessage("buttonPressed_Settings");
			
			set_FX_OFF_Texture = transmission_select;
			set_FX_ON_Texture = transmission_unselect;
			
			PlayerPrefs.SetInt("set_FX_OFF_Texture",1);
			PlayerPrefs.SetInt("set_FX_ON_Texture",0);
		}    
	
		GUI.matrix = svMat; // restore the original coordinates
	}
	
	/// <summary>
	/// Adds 32 to the chosen bar unless it has reached 320, saves it, and for music clears
	/// isFromMusic. For example, 288 becomes 320, and a further press leaves 320 but still saves
	/// it.
	/// </summary>
	public void progressBar_Inc()
	{
		if (isFromMusic)
		{
			if (xForProgressBar_Music < 320)
				xForProgressBar_Music += 32;
			PlayerPrefs.SetInt("xForProgressBar_Music",xForProgressBar_Music);
			isFromMusic = false;
		}
		else
		{
			if (xForProgressBar_FX < 320)
				xForProgressBar_FX += 32;
			PlayerPrefs.SetInt("xForProgressBar_FX",xForProgressBar_FX);
		}
	}
	
	/// <summary>
	/// Subtracts 32 from the chosen bar while it is above 0, clamps anything below 0 to 0, then
	/// saves. For example, 32 becomes 0, and a further press keeps it at 0.
	/// </summary>
	public void progressBar_Dec()
	{
		if (isFromMusic)
		{
			if (xForProgressBar_Music > 0)
				xForProgressBar_Music -= 32;
			if (xForProgressBar_Music < 0)
				xForProgressBar_Music = 0;
			PlayerPrefs.SetInt("xForProgressBar_Music",xForProgressBar_Music);
			isFromMusic = false;
		}
		else
		{
			if (xForProgressBar_FX > 0)
				xForProgressBar_FX -= 32;
			if (xForProgressBar_FX < 0)
				xForProgressBar_FX = 0;
			PlayerPrefs.SetInt("xForProgressBar_FX",xForProgressBar_FX);
		}
	}
	
	/// <summary>
	/// Restores both bar widths from PlayerPrefs; when a key is missing, that bar defaults to 320,
	/// the full bar.
	/// </summary>
	public void applyingSavedSettings()
	{
		if (PlayerPrefs.HasKey("xForProgressBar_Music"))
			xForProgressBar_Music = PlayerPrefs.GetInt("xForProgressBar_Music");
		else
			xForProgressBar_Music = 320;
			
		if (PlayerPrefs.HasKey("xForProgressBar_FX"))
			xForProgressBar_FX = PlayerPrefs.GetInt("xForProgressBar_FX");
		else
			xForProgressBar_FX = 320;
	}
	
	/// <summary>
	/// Draws a panel in raw screen pixels with no scaling: a 0 to 100 sensitivity slider with plus
	/// and minus repeat buttons, and two pairs of toggles that act as radio buttons.
	/// </summary>
	public void Setting()
	{
		
		GUI.Label (new Rect((Screen.width - 200) / 2,100,200,50),"Accelerometer Sensitivety");
		GUI.Label (new Rect((Screen.width - 200) / 2,250,200,50),"Units");
		GUI.Label (new Rect((Screen.width - 200) / 2,350,200,50),"Sound");
		
		slideValue = GUI.HorizontalSlider(new Rect((Screen.width - 370) / 2,170,300,30),slideValue,0,100);
		// RepeatButton returns true on every GUI pass while it is held, so the value moves by 1
		// per pass and stops at 0 or 100.
		if (GUI.RepeatButton(new Rect(90,165,48,36),"+"))
		{
			if (!(slideValue >= 100))
			slideValue += 1;
		}
		if (GUI.RepeatButton(new Rect(40,165,48,36),"-")) 
		{
			if (!(slideValue <= 0))
			slideValue -= 1;
		}
			
		// Clicking one toggle of a pair forces its partner off, so one of each pair stays on; the
		// choices are held only in these fields.
		if (GUI.Toggle(new Rect(250,300,64,36),kmhToggle,"Km/h"))
		{
			mphToggle = false;
			kmhToggle = true;
		}
		if (GUI.Toggle(new Rect(450,300,100,36),mphToggle,"MPh"))
		{
			kmhToggle = false;
			mphToggle = true;
		}  
		if (GUI.Toggle(new Rect(250,400,100,36),soundOnToggle,"ON"))
		{
			soundOffToggle = false;
			soundOnToggle = true;
		}
		if (GUI.Toggle(new Rect(450,400,100,36),soundOffToggle,"OFF"))
		{
			soundOnToggle = false;
			soundOffToggle = true;
		}      	        
	}
	
	public void Credits()
	{
		
	}
	
	
	/// <summary>
	/// Coroutine that starts the handheld activity indicator, yields once, forces a garbage
	/// collection, then loads scene index 2 from the build settings.
	/// </summary>
	public IEnumerator CacheRemover()
	{
		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Small);
		Handheld.StartActivityIndicator ();
		
		yield return new WaitForSeconds(0.0f);
		GC.Collect();
		Application.LoadLevel(2);
	}
	
	public void Main()
	{
		
	}
}
