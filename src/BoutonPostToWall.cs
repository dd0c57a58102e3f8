/*
 * On click, builds a French message and passes it to FB.Feed together with a caption, a fixed link
 * and an image address; the other arguments are empty strings or null.
 */
using UnityEngine;

public class BoutonPostToWall : MonoBehaviour {
    
    public void OnClick()
    {
        PostToWall();
    }

    private void PostToWall()
    {
        // Reads the "Sticker" balance, the money the game keeps encrypted.
        string message = "Je viens d'atteindre " + (EncryptedPlayerPrefs.GetInt("Sticker")) + " dollars! Fais mieux !";

        // The int is concatenated as is: a balance of 250 gives "Je viens d'atteindre 250 dollars!
        // Fais mieux !".
        FB.Feed(
            string.Empty,
            "http://google.com",
            "Check that score !",
            message,
            string.Empty,
            "http://www.journaldugeek.com/files/2013/09/05386305-photo-troll-face1.jpg",
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty,
            null,
            null
            );
    }
}
