/*
 * Places an on-screen control by adjusting its GUITexture pixel inset every frame. Update reads
 * twelve saved integers from PlayerPrefs into the public fields. LateUpdate, which Unity runs
 * after every Update, takes the values read this frame. It resets the inset to the one captured in
 * Start, then moves and grows it by the saved values for each enabled role flag, plus fixed
 * per-screen-width amounts. Because of that reset, adjustments never pile up from frame to frame.
 * The role flags are not exclusive: if several are set, their offsets add together.
 */
using UnityEngine;

[System.Serializable]

public class SetCOntrolMover : MonoBehaviour {

	public bool joystick;
	public bool joystickBack;
	public bool jumpbutton;
	public bool fireButton;
	
	public int fireX;
	public int fireY;
	public int fireH;
	public int fireW;
	
	public int jumpX;
	public int jumpY;
	public int jumpH;
	public int jumpW;
	
	public int padX;
	public int padY;
	public int padH;
	public int padW;
	
	
	public Vector2 startingPosition;   
	public Vector2 startingScreenCenter;
	
	
	public virtual void  Update (){
		
		// GetInt returns 0 for a key that was never saved, so on a fresh install each offset is
		// zero and the control keeps its starting inset.
		fireX = PlayerPrefs.GetInt("fireX");
		fireY = PlayerPrefs.GetInt("fireY");
		fireH = PlayerPrefs.GetInt("fireH");
		fireW = PlayerPrefs.GetInt("fireW");
		
		jumpX = PlayerPrefs.GetInt("jumpX");
		jumpY = PlayerPrefs.GetInt("jumpY");
		jumpH = PlayerPrefs.GetInt("jumpH");
		jumpW = PlayerPrefs.GetInt("jumpW");
		
		padX = PlayerPrefs.GetInt("padX");
		padY = PlayerPrefs.GetInt("padY");
		padH = PlayerPrefs.GetInt("padH");
		padW = PlayerPrefs.GetInt("padW");
	}
	
	/// <summary>
	/// pixelInset hands back a copy of a Rect struct, so each helper reads it, changes one field
	/// and writes the whole Rect back. Changing the field on the property directly would not be
	/// stored.
	/// </summary>
	void moveInsetX (float amount){
		Rect inset = guiTexture.pixelInset;
		inset.x = inset.x + amount;
		guiTexture.pixelInset = inset;
	}
	
	void moveInsetY (float amount){
		Rect inset = guiTexture.pixelInset;
		inset.y = inset.y + amount;
		guiTexture.pixelInset = inset;
	}
	
	void growInsetWidth (float amount){
		Rect inset = guiTexture.pixelInset;
		inset.width = inset.width + amount;
		guiTexture.pixelInset = inset;
	}
	
	void growInsetHeight (float amount){
		Rect inset = guiTexture.pixelInset;
		inset.height = inset.height + amount;
		guiTexture.pixelInset = inset;
	}
	
	
	/// <summary>
	/// This is captured once in Start and restored at the top of each LateUpdate, so the inset
	/// never drifts.
	/// </summary>
	Rect startInset;

	public virtual void  Start (){
		startInset = guiTexture.pixelInset;
	}

// Called every frame after all the Update functions have been called.
	public virtual void  LateUpdate (){
	// The saved offsets and screen adjustments apply to the inset the control started with.
	guiTexture.pixelInset = startInset;
	
	// Example: startInset x=100, padX=5, Screen.width=1024. Then x becomes 105 and y becomes
	// startY+padY+140; width and height each grow by their saved value plus 20.
	if (joystick)
	
	{
	
	moveInsetX(padX);
 	moveInsetY(padY);

 	growInsetWidth(padH);
 	growInsetHeight(padW);
 	
	   // Only exact widths match. A 1024-wide screen moves it 140 pixels up and grows it 20 pixels
	   // each way.
	   if (Screen.width == 1024)
	{ 
		moveInsetY(140);
		growInsetWidth(20);
		growInsetHeight(20);
	}
	
	   if (Screen.width == 960)
	{ 
		moveInsetX(10);
		moveInsetY(15);
		growInsetWidth(95);
		growInsetHeight(95);
	}
	}
	
	
	// This applies the same pad offsets and screen-width amounts as the joystick branch.
	if (joystickBack)
	
	{
	
	moveInsetX(padX);
 	moveInsetY(padY);

 	growInsetWidth(padH);
 	growInsetHeight(padW);
		
		if (Screen.width == 1024)
	{ 
				moveInsetY(140);
				growInsetWidth(20);
			growInsetHeight(20);
	}
	if (Screen.width == 960)
	{ 
			moveInsetX(10);
			moveInsetY(15);
			growInsetWidth(95);
		growInsetHeight(95);
	}
	}
	
	
	// Example at width 960: x moves by jumpX+325, y by jumpY+15, and width and height each grow by
	// their saved value plus 95.
	if (jumpbutton)
	
	{
		moveInsetX(jumpX);
		moveInsetY(jumpY);
		
		growInsetWidth(jumpH);
		growInsetHeight(jumpW);
		
		
		if (Screen.width == 1024)
	{
		moveInsetX(440);
		moveInsetY(140);
		growInsetWidth(20);
		growInsetHeight(20);
	}
	if (Screen.width == 960)
	{ 
		moveInsetX(325);
		moveInsetY(15);
		growInsetWidth(95);
		growInsetHeight(95);
		}
		 
	}
	
	
// The fire button gets its own per-width amounts: 475/160/20 at 1024 and 375/80/70 at 960.
if (fireButton)
	
	{
	
		moveInsetX(fireX);
		moveInsetY(fireY);
		
		growInsetWidth(fireH);
		growInsetHeight(fireW);
		
		
		if (Screen.width == 1024)
	{
		moveInsetX(475);
		moveInsetY(160);
		growInsetWidth(20);
		growInsetHeight(20);
	}
	if (Screen.width == 960)
	{ 
		moveInsetX(375);
		moveInsetY(80);
		growInsetWidth(70);
		growInsetHeight(70);
		}
	}  
	
	// These are read after all adjustments. Example: an inset of x=100, y=50, width=80, height=60
	// gives position (100,50) and center (140,80).
	startingPosition = new Vector2(guiTexture.pixelInset.x,guiTexture.pixelInset.y);
  	startingScreenCenter = new Vector2(guiTexture.pixelInset.x + (guiTexture.pixelInset.width*0.5f), guiTexture.pixelInset.y + (guiTexture.pixelInset.height*0.5f));	
		
		
 		
	}
	
	
	public virtual void Main (){}
}
