/*
 * Starts loading the scene at build index 1 asynchronously when called.
 */
using UnityEngine;

public class logo : MonoBehaviour
{
		
		public void gotonextStage ()
		{
				Application.LoadLevelAsync (1);
		}
}
