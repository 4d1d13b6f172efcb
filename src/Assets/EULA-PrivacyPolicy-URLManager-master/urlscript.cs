/*
 * Button handlers that open the terms or privacy policy page in the system browser.
 */
using UnityEngine;

public class urlscript : MonoBehaviour {

	public void EulaUrl() {
		Application.OpenURL ("http://game-legal.example/2018/03/terms-of-service-end-user-license.html");
	}

	public void PrivacyPolicysUrl (){
		Application.OpenURL ("http://game-legal.example/2018/03/privacy-policy.html");
	}

}
