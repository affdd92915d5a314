/*
 * Connects to Google Play Games on start and hides the login button's sprite and collider once the
 * connection is up. Update polls the connection each frame. When connected, it hides the button,
 * writes 47 to VerificaLogin and disables itself. LoginCarregado retries the connection only while
 * disconnected.
 */
using UnityEngine;
using UnionAssets.FLE;

public class Login : MonoBehaviour
{
    void Start()
    {
        // The handler is empty; the connection state is read by polling instead.
        SA_Singleton<GooglePlayConnection>.instance.addEventListener("connection_result_received", OnConnectionResult);
        SA_Singleton<GooglePlayConnection>.instance.connect();

        if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED)
        {
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            gameObject.GetComponent<CircleCollider2D>().enabled = false;
        }
    }
    void OnDestroy()
    {
        SA_Singleton<GooglePlayConnection>.instance.removeEventListener("connection_result_received", OnConnectionResult);
    }
    void Update()
    {
        if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED)
        {
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            gameObject.GetComponent<CircleCollider2D>().enabled = false;
            PlayerPrefs.SetInt("VerificaLogin", 47);
            gameObject.GetComponent<Login>().enabled = false;
        }
    }

    public void LoginCarregado()
    {
        if (GooglePlayConnection.state != GPConnectionState.STATE_CONNECTED)
        {

            SA_Singleton<GooglePlayConnection>.instance.connect();

        }
    }
    void OnPlayerConnected()
    {
        // Stores the signed-in player's name and the same VerificaLogin value that Update writes.
        PlayerPrefs.SetString("Player Name", SA_Singleton<GooglePlayManager>.instance.player.name);

        PlayerPrefs.SetInt("VerificaLogin", 47);
    }

    void OnConnectionResult(CEvent e)
    {
    }
}
