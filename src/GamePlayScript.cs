using UnityEngine;
/// <summary>
/// Sits on the object tagged "GamePlay"; the crash detectors end the game through it.
/// </summary>
public class GamePlayScript : MonoBehaviour
{
	public static bool isGameOver;
	public void SetGameOverWithCrash(int crashType)
	{
		GamePlayScript.isGameOver = true;
		Debug.Log("Game over: crash " + crashType);
	}
}
