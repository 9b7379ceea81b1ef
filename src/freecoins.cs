/*
 * An NGUI button that turns Tapjoy points into in-game coins. Start initialises Tapjoy and
 * requests the point balance, and pressing the button opens the offer wall and requests the
 * balance again. Balance reports arrive as manager events, handled only while the component is
 * enabled.
 */
using UnityEngine;

[AddComponentMenu("NGUI/Interaction/Button")]
public class freecoins : UIButtonColor
{
    #region Unity lifecycle
    void Start ()
    {

        // connect to Tapjoy
        TapjoyAndroid.init( "YOUR_TAPJOY_APP_ID", "YOUR_TAPJOY_SECRET_KEY", true );
        TapjoyAndroid.getTapPoints();
   
    }
    void OnEnable()
    {
        // Subscribing here and unsubscribing in OnDisable keeps a disabled button from reacting to
        // the manager's static events.
        TapjoyAndroidManager.getUpdatePointsEvent += getUpdatePointsEvent;
        TapjoyAndroidManager.displayAdResponseSucceededEvent += displayAdResponseSucceededEvent;
        TapjoyAndroidManager.earnedTapPointsEvent += earnedTapPointsEvent;
    }
    void OnDisable()
    {
        TapjoyAndroidManager.getUpdatePointsEvent -= getUpdatePointsEvent;
        TapjoyAndroidManager.displayAdResponseSucceededEvent -= displayAdResponseSucceededEvent;
        TapjoyAndroidManager.earnedTapPointsEvent -= earnedTapPointsEvent;
    }
    #endregion


    public override void OnPress (bool isPressed) 
    {

        // Presses are ignored while the renderer is hidden.
        if (isPressed && this.gameObject.renderer.enabled)
        {
            TapjoyAndroid.showOffersWithCurrencyId("YOUR_TAPJOY_APP_ID", true);
            TapjoyAndroid.getTapPoints();
        }

            
    }
    void getUpdatePointsEvent( int points )
    {
        // The reported balance is added to the saved coins, then spent on Tapjoy's side.
        world.coins += points;
        PlayerPrefs.SetInt("coins", world.coins);
        TapjoyAndroid.spendTapPoints(points);
        Debug.Log( "getUpdatePointsEvent: " + points );
    }
    
    
    void displayAdResponseSucceededEvent()
    {
        // A successful ad display triggers a fresh balance query.
        TapjoyAndroid.getTapPoints();
        Debug.Log( "displayAdResponseSucceededEvent" );
    }
    
    
    void earnedTapPointsEvent( string param )
    {
        Debug.Log( "earnedTapPointsEvent: " + param );
    }
    
}
