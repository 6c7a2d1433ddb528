/*
 * On Start, runs a coroutine that swaps the attached Text between empty and "Press to Start" every
 * half second while estaParpadeando stays true.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class TextParpadeo : MonoBehaviour {
	
	private Text textoParpadeante;
	private string textoQueParpadea = "Press to Start";
	private string textoEnBlanco = string.Empty;
	private bool estaParpadeando = true;

	
	void Start () {
		textoParpadeante = GetComponent<Text>();
		StartCoroutine(TextoParpadeo());
	}
	
	public IEnumerator TextoParpadeo() {
		
		// Each pass lasts one second: blank first, then shown.
		while(estaParpadeando) {
			textoParpadeante.text = textoEnBlanco;
			
			yield return new WaitForSeconds(0.5f);
			
			textoParpadeante.text = textoQueParpadea;
			
			yield return new WaitForSeconds(0.5f);
		}
	}
}
