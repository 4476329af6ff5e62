using UnityEngine;

[System.Serializable]
public class buttonresize : MonoBehaviour {
	public Vector2 startingPosition;
	public Vector2 startingScreenCenter;
	 public  virtual  void  Awake (){
		Rect inset;
		// Buttons whose inset x is above 240 are treated as the right-hand group and those below
		// as the left-hand group; a button at exactly 240 matches neither branch and is left
		// unchanged.
		if( guiTexture.pixelInset.x > 240 ){
			// Only exact widths of 1024 or 960 are adjusted; every other screen width keeps the
			// inset as authored.
			if( Screen.width == 1024 ){
				//screen
				inset = guiTexture.pixelInset; inset.x =  inset.x + 470; guiTexture.pixelInset = inset;  //x position
			 	inset = guiTexture.pixelInset; inset.y =  inset.y + 130; guiTexture.pixelInset = inset;  //y position (from the top)
				inset = guiTexture.pixelInset; inset.width =  inset.width + 75; guiTexture.pixelInset = inset;  //this makes the width get larger by the number
				inset = guiTexture.pixelInset; inset.height =  inset.height + 75; guiTexture.pixelInset = inset;
			} 
			if( Screen.width == 960 ){
				inset = guiTexture.pixelInset; inset.x =  inset.x + 345; guiTexture.pixelInset = inset;  //x position
				inset = guiTexture.pixelInset; inset.width =  inset.width + 135; guiTexture.pixelInset = inset;
				inset = guiTexture.pixelInset; inset.height =  inset.height + 135; guiTexture.pixelInset = inset;
			} 
		}
		// This test reads the inset after the first block may have moved it, so a right-hand
		// button shifted past 240 cannot be shifted again here.
		if( guiTexture.pixelInset.x < 240 ){
			if( Screen.width == 1024 ){
				//screen
				inset = guiTexture.pixelInset; inset.x =  inset.x + 25; guiTexture.pixelInset = inset;  //x position
				inset = guiTexture.pixelInset; inset.y =  inset.y + 130; guiTexture.pixelInset = inset;
				//button
				inset = guiTexture.pixelInset; inset.width =  inset.width + 60; guiTexture.pixelInset = inset;  //this makes the width get larger by the number
				inset = guiTexture.pixelInset; inset.height =  inset.height + 60; guiTexture.pixelInset = inset;
			} 
			if( Screen.width == 960 ){
				inset = guiTexture.pixelInset; inset.x =  inset.x + 25; guiTexture.pixelInset = inset;  //x position
				inset = guiTexture.pixelInset; inset.y =  inset.y + 10; guiTexture.pixelInset = inset;
				inset = guiTexture.pixelInset; inset.width =  inset.width + 120; guiTexture.pixelInset = inset;
				inset = guiTexture.pixelInset; inset.height =  inset.height + 120; guiTexture.pixelInset = inset;
			} 
		}
		//you determine the screen center by adding half the width to whatever the x is, then adding the y to half the height. 
		startingPosition = new Vector2( guiTexture.pixelInset.x, guiTexture.pixelInset.y);
		// Center is the corner plus half the size, e.g. x 300 and width 100 give a center x of
		// 350.
		startingScreenCenter = new Vector2( (guiTexture.pixelInset.x + guiTexture.pixelInset.width*0.5f), (guiTexture.pixelInset.y + guiTexture.pixelInset.height*0.5f));
	}
	 public  virtual  void  Main (){
	}
}
