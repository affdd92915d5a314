/*
 * Opens and closes a column of four menu buttons with an animated slide. CarregaBotao only sets a
 * flag. The next Update shows the buttons, turns off their colliders, reverses the direction and
 * starts the motion. While moving, each button slides toward its open or closed height each frame,
 * and when the watched button arrives all four snap into place. Opening re-enables the colliders
 * and closing hides everything; the login button is shown and made clickable only while
 * disconnected.
 */
using UnityEngine;

public class OptionBotton : MonoBehaviour
{
    public GameObject Trofeu;
    public GameObject LoginObj;
    public GameObject LeaderBoard;
    public GameObject Credits;
    /// <summary>
    /// Set by CarregaBotao and consumed by the next Update.
    /// </summary>
    bool BotaoCarregado;
    /// <summary>
    /// Direction of the current or last slide: true opens and false closes.
    /// </summary>
    bool SobeBotoes;
    /// <summary>
    /// True while a slide is in progress.
    /// </summary>
    bool MoveBotoes;

    void Start()
    {
        SobeBotoes = false;
        BotaoCarregado = false;
        MoveBotoes = false;
    }

    void Update()
    {
        if (MoveBotoes)
        {
            if (SobeBotoes)
            {
                // Speeds of 15, 30, 45 and 60 grow with distance so the buttons arrive together.
                // From -3.6, Trofeu covers 1.5 in 0.1 s and LoginObj covers 6.3 in 0.105 s.
                Trofeu.GetComponent<Transform>().localPosition = Vector3.MoveTowards(Trofeu.GetComponent<Transform>().localPosition, new Vector3(-6.7f, -2.1f, -8.9f), Time.deltaTime * 15);
                Credits.GetComponent<Transform>().localPosition = Vector3.MoveTowards(Credits.GetComponent<Transform>().localPosition, new Vector3(-6.7f, -0.6f, -8.8f), Time.deltaTime * 30);
                LeaderBoard.GetComponent<Transform>().localPosition = Vector3.MoveTowards(LeaderBoard.GetComponent<Transform>().localPosition, new Vector3(-6.7f, 1.1f, -8.7f), Time.deltaTime * 45);
                LoginObj.GetComponent<Transform>().localPosition = Vector3.MoveTowards(LoginObj.GetComponent<Transform>().localPosition, new Vector3(-6.7f, 2.7f, -8.6f), Time.deltaTime * 60);


                // Only Trofeu is tested and the others may still be slightly short, so all four
                // are snapped to their exact open positions.
                if (Trofeu.GetComponent<Transform>().localPosition.y >= -2.1f)
                {
                    Trofeu.GetComponent<Transform>().localPosition = new Vector3(-6.7f, -2.1f, -8.9f);
                    Credits.GetComponent<Transform>().localPosition = new Vector3(-6.7f, -0.6f, -8.8f);
                    LeaderBoard.GetComponent<Transform>().localPosition = new Vector3(-6.7f, 1.1f, -8.7f);
                    LoginObj.GetComponent<Transform>().localPosition = new Vector3(-6.7f, 2.7f, -8.6f);
                    MoveBotoes = false;
                    Trofeu.GetComponent<Collider2D>().enabled = true;
                    Credits.GetComponent<Collider2D>().enabled = true;
                    LeaderBoard.GetComponent<Collider2D>().enabled = true;
                    // A connected player gets no clickable login button.
                    if (GooglePlayConnection.state != GPConnectionState.STATE_CONNECTED)
                    {
                        LoginObj.GetComponent<Collider2D>().enabled = true;
                    }

                }
            }
            else
            {
                Trofeu.GetComponent<Transform>().localPosition = Vector3.MoveTowards(Trofeu.GetComponent<Transform>().localPosition, new Vector3(-6.7f, -3.6f, -8.9f), Time.deltaTime * 15);
                Credits.GetComponent<Transform>().localPosition = Vector3.MoveTowards(Credits.GetComponent<Transform>().localPosition, new Vector3(-6.7f, -3.6f, -8.8f), Time.deltaTime * 30);
                LeaderBoard.GetComponent<Transform>().localPosition = Vector3.MoveTowards(LeaderBoard.GetComponent<Transform>().localPosition, new Vector3(-6.7f, -3.6f, -8.7f), Time.deltaTime * 45);
                LoginObj.GetComponent<Transform>().localPosition = Vector3.MoveTowards(LoginObj.GetComponent<Transform>().localPosition, new Vector3(-6.7f, -3.6f, -8.6f), Time.deltaTime * 60);

                // Closing waits on LoginObj, which from the open layout takes the longest (0.105 s
                // against 0.1 s for Trofeu), then snaps all four to the shared closed height of
                // -3.6 and hides them.
                if (LoginObj.GetComponent<Transform>().localPosition.y <= -3.6f)
                {
                    Trofeu.GetComponent<Transform>().localPosition = new Vector3(-6.7f, -3.6f, -8.9f);
                    Credits.GetComponent<Transform>().localPosition = new Vector3(-6.7f, -3.6f, -8.8f);
                    LeaderBoard.GetComponent<Transform>().localPosition = new Vector3(-6.7f, -3.6f, -8.7f);
                    LoginObj.GetComponent<Transform>().localPosition = new Vector3(-6.7f, -3.6f, -8.6f);
                    MoveBotoes = false;
                    Trofeu.GetComponent<Renderer>().enabled = false;
                    Credits.GetComponent<Renderer>().enabled = false;
                    LeaderBoard.GetComponent<Renderer>().enabled = false;
                    LoginObj.GetComponent<Renderer>().enabled = false;
                    Trofeu.GetComponent<Collider2D>().enabled = false;
                    Credits.GetComponent<Collider2D>().enabled = false;
                    LeaderBoard.GetComponent<Collider2D>().enabled = false;
                    LoginObj.GetComponent<Collider2D>().enabled = false;

                }
            }
        }
        // Runs after the slide step, so a press moves nothing until the next frame. A press during
        // a slide flips the direction, and the buttons head back from where they are.
        if (BotaoCarregado)
        {
            Trofeu.GetComponent<Renderer>().enabled = true;
            Credits.GetComponent<Renderer>().enabled = true;
            LeaderBoard.GetComponent<Renderer>().enabled = true;
            // Colliders stay off for the whole slide; only a finished opening turns them back on.
            Trofeu.GetComponent<Collider2D>().enabled = false;
            Credits.GetComponent<Collider2D>().enabled = false;
            LeaderBoard.GetComponent<Collider2D>().enabled = false;
            LoginObj.GetComponent<Collider2D>().enabled = false;
            if (GooglePlayConnection.state != GPConnectionState.STATE_CONNECTED)
            { 
                LoginObj.GetComponent<Renderer>().enabled = true;
            }

            if (SobeBotoes){
            
                SobeBotoes = false;
               
            }
            else{
                SobeBotoes = true;
               
            }
            MoveBotoes = true;
            BotaoCarregado = false;
        }
    }

    /// <summary>
    /// Entry point for the menu button; repeated calls before the next Update count as one press.
    /// </summary>
    public void CarregaBotao()
    {
        BotaoCarregado = true;
    }
}
