/*
 * Waits five seconds after starting, then loads the scene at index btn.
 */
using UnityEngine;
using System.Collections;

public class loading : MonoBehaviour {

	public int btn;

	IEnumerator Start() {
		yield return new WaitForSeconds(5);
		
		Application.LoadLevel(btn);
	}
}
