/*
 * Gives this object's UI Image a new sprite built from an assigned texture, choosing the branch by
 * the GameObject's name, img1 to img4. Any other name changes nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class tempScript : MonoBehaviour {

	public Texture2D img1;
	public Texture2D img2;
	public Texture2D img3;
	public Texture2D img4;

	// Use this for initialization
	void Start () {
	
		if (gameObject.name.Equals("img1")) {

			Image imaggeWithNoLoop =  gameObject.GetComponent<Image> ();
			// Takes a fixed 250 by 200 rectangle from img1's lower-left corner, with the pivot
			// centred.
			imaggeWithNoLoop.sprite =
				Sprite.Create(img1, new Rect(0,0,250,200), new Vector2(0.5f, 0.5f));
		} else if(gameObject.name.Equals("img4")) {

			Image imaggeWithLoop =  gameObject.GetComponent<Image> ();
			imaggeWithLoop.sprite =
				Sprite.Create(img4, new Rect(0,0,img4.width,img4.height), new Vector2(0.5f, 0.5f));
		} else if(gameObject.name.Equals("img2")) {

			Image imaggeWithSprite =  gameObject.GetComponent<Image> ();
			// Resize changes img2's dimensions to match the current sprite's texture, and Apply
			// uploads the change. img2's new size then sets the rectangle taken from img1.
			img2.Resize (imaggeWithSprite.sprite.texture.width, imaggeWithSprite.sprite.texture.height);
			img2.Apply ();
			imaggeWithSprite.sprite =
				Sprite.Create(img1, new Rect(0,0,img2.width,img2.height), new Vector2(0.5f, 0.5f));
		} else if(gameObject.name.Equals("img3")) {

			Image imaggeWithSpriteNoLoop =  gameObject.GetComponent<Image> ();
			// This works like the img2 branch but with a fixed 250 by 200 size.
			img3.Resize (250,200);
			img3.Apply ();
			imaggeWithSpriteNoLoop.sprite =
				Sprite.Create(img1, new Rect(0,0,img3.width,img3.height), new Vector2(0.5f, 0.5f));
		}

	}
}
