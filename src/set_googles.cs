/*
 * Hides this object at start when the Social local user is not authenticated; a later sign-in is
 * not rechecked.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;
public class set_googles : MonoBehaviour {

    
	void Start ()
    {
        if(!Social.localUser.authenticated)
        {
            gameObject.SetActive(false);
        }
    }

	void Update () {
	
	}
}
