/*
 * Receives the player's identity from the hosting web page. Awake asks the page script, if it
 * exists, to initialize its API with this object's name and a callback name. The page later calls
 * OnKongregateAPILoaded with a '|'-separated string that fills the user id, name and token.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class KongregateAPI : MonoBehaviour
{
    [NonSerialized]
    public static string username = "Guest";
    public bool isKongregate;
    public int userId;
    public string gameAuthToken = string.Empty;
    public void OnKongregateAPILoaded(object userInfoString)
    {
        this.isKongregate = true;
        Debug.Log("ON KONG");
        // Fields are read by position: for "42|player|abc", index 0 is parsed to userId 42, index
        // 1 becomes the name and index 2 the token.
        object parts = UnityRuntimeServices.Invoke(userInfoString, "Split", new object[] { '|' }, typeof(MonoBehaviour));
        this.userId = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(UnityRuntimeServices.Invoke(typeof(UnityBuiltins), "parseInt", new object[] { Boo.Lang.Runtime.RuntimeServices.GetSlice(parts, string.Empty, new object[] { 0 }) }, typeof(MonoBehaviour)));
        object name = Boo.Lang.Runtime.RuntimeServices.GetSlice(parts, string.Empty, new object[] { 1 });
        if (!(name is string))
        {
            name = Boo.Lang.Runtime.RuntimeServices.Coerce(name, typeof(string));
        }
        username = (string) name;
        object token = Boo.Lang.Runtime.RuntimeServices.GetSlice(parts, string.Empty, new object[] { 2 });
        if (!(token is string))
        {
            token = Boo.Lang.Runtime.RuntimeServices.Coerce(token, typeof(string));
        }
        this.gameAuthToken = (string) token;
    }

    public void Awake()
    {
        // Keeps this object across scene loads so the page callback can still reach it by name.
        UnityEngine.Object.DontDestroyOnLoad(this);
        Application.ExternalEval(("if(typeof(kongregateUnitySupport) != 'undefined'){" + " kongregateUnitySupport.initAPI('KongregateAPI', 'OnKongregateAPILoaded');") + "}");
    }

    public void Main()
    {
    }
}
