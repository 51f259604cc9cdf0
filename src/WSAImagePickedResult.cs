/*
 * Declares a result type whose only member is a parameterless constructor.
 */
using UnityEngine;

public class WSAImagePickedResult {
	public WSAImagePickedResult() {


	}
}
