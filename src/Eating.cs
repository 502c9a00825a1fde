/*
 * Lets the player bite holes in this sprite once AppController.isEating is set. The sprite's
 * texture is first copied into a writable RGBA32 texture. A touch, or a mouse press off Android,
 * that lands on this collider calls EatIt, which stamps dummyTexture onto the copy around the
 * pointer. The detected flag limits eating to one bite per press.
 */
using UnityEngine;

public class Eating : MonoBehaviour {

	public Texture2D dummyTexture;
	private Sprite originalSprite;
	private Texture2D originalSpriteTexture;
	private Texture2D originalTextureDummy;
	private Texture2D maskedSprite;
	private Color colorPixel;
	private bool detected;

	void Awake()
	{
		CreateDummySprite ();
	}
	
	/// <summary>
	/// This method is public so FlavourRender can rebuild the copy after swapping sprites. The new
	/// sprite keeps the original rect, a centre pivot and 100 pixels per unit, and maskedSprite
	/// refers to the copy's texture.
	/// </summary>
	public void CreateDummySprite()
	{
		originalSprite = GetComponent<SpriteRenderer>().sprite;
		originalSpriteTexture = originalSprite.texture;
		int width = originalSpriteTexture.width;
		int height = originalSpriteTexture.height;
		
		originalTextureDummy = new Texture2D(width, height, TextureFormat.RGBA32, false);
		Color[] originalColor = originalSprite.texture.GetPixels(0,0, width, height);
		originalTextureDummy.SetPixels(originalColor);
		originalTextureDummy.Apply();
		
		GetComponent<SpriteRenderer>().sprite = Sprite.Create( originalTextureDummy, originalSprite.rect, new Vector2(0.5f,0.5f), 100);
		maskedSprite = GetComponent<SpriteRenderer>().sprite.texture;
	}
	

	void Update () {

		if(AppController.isEating)
		{
						if (Input.touchCount == 1) {
								Vector3 wp = Camera.main.ScreenToWorldPoint (Input.GetTouch (0).position);
								Vector2 touchPos = new Vector2 (wp.x, wp.y);

								// OverlapPointAll lets a bite register even under an overlapping
								// collider. The sound uses OverlapPoint, so it plays only when
								// this collider is the one returned.
								if (Input.GetTouch (0).phase == TouchPhase.Began && !detected) {
										Collider2D[] objs = Physics2D.OverlapPointAll (touchPos);
										for (int i = 0; i < objs.Length; ++i) {
												if (objs [i] == collider2D) {
														EatIt (new Vector2 (Input.mousePosition.x, Input.mousePosition.y));
														detected = true;
														break;
												}
										}
					if (collider2D == Physics2D.OverlapPoint (touchPos) && AppController.isSound) {
						SoundPoolInit.activity.Call<int> ("playSound", 1, false);
					}
								}

				
								if (Input.GetTouch (0).phase == TouchPhase.Ended
								    || Input.GetTouch (0).phase == TouchPhase.Canceled) {
										if (detected) {
												detected = false;
										}
								}
						} else {
								detected = false;
						}


						// The else branch clears detected on every frame without a new mouse
						// press, and on Android that is every frame.
						if (Input.GetMouseButtonDown (0) && Application.platform != RuntimePlatform.Android) {

								Vector3 wp = Camera.main.ScreenToWorldPoint (Input.mousePosition);
								Vector2 touchPos = new Vector2 (wp.x, wp.y);

								if (!detected) {
										Collider2D[] objs = Physics2D.OverlapPointAll (touchPos);
										for (int i = 0; i < objs.Length; ++i) {
												if (objs [i] == collider2D) {
														EatIt (new Vector2 (Input.mousePosition.x, Input.mousePosition.y));
														break;
												}
										}
					detected = true;
								}
				
						} else {
								detected = false;
						}
				}
	}

	
	void EatIt(Vector2 touchPos)
	{
		Vector3 screenObjPos = Camera.main.WorldToScreenPoint(this.transform.position);
		Vector2 screenPos = new Vector2(screenObjPos.x,screenObjPos.y);

		// origin is the screen position of the sprite's lower-left corner: its centre minus half
		// of the scaled texture size.
		Vector2 origin = new Vector2(screenPos.x-(AppController.getMWidth(maskedSprite.width)/2) , screenPos.y-(AppController.getMHeight(maskedSprite.height)/2));
		
		Vector2 localMousePos = new Vector2 (touchPos.x - origin.x, touchPos.y - origin.y);
		
		for(int x=0; x<dummyTexture.width; x++) 
		{
			for(int y=0; y<dummyTexture.height; y++) 
			{	
				// The brush is centred on the converted pointer. With a 32-pixel-wide dummyTexture
				// and a converted x of 100, columns 84 to 115 are visited.
				Vector2 showPixel = new Vector2(AppController.getRWidth(localMousePos.x)-dummyTexture.width/2 + x,AppController.getRHeight(localMousePos.y)-dummyTexture.height/2 + y);
				
				// Only transparent brush pixels cut, and only inside the texture; the strict
				// greater-than-zero tests skip row and column 0.
				if(dummyTexture.GetPixel(x,y).a==0 && showPixel.x< maskedSprite.width && showPixel.x>0 && showPixel.y< maskedSprite.height && showPixel.y>0)
				{

					colorPixel = maskedSprite.GetPixel(Mathf.FloorToInt(showPixel.x),Mathf.FloorToInt(showPixel.y));
									colorPixel.a = 0;

					maskedSprite.SetPixel(Mathf.FloorToInt(showPixel.x),Mathf.FloorToInt(showPixel.y), colorPixel);
				}  
			}
		}
		
		maskedSprite.Apply();
	}
}
