// Stand-in for NGUI's UISprite: keeps the name of the atlas sprite that it shows.
public class UISprite : UIWidget {

	public string spriteName;
}
