using UnityEngine;

/// <summary>
/// The relaxed-mode dialog's choice: submitted is true once the player has submitted the choice
/// (the dialog's OK), so the level reads the toggle and updates the player's mode.
/// </summary>
public class LevelTimedRelaxedModeScript : MonoBehaviour
{
	public bool submitted = false;

	// Poziva se sa SUBMIT (OK) dugmeta dijaloga.
	public void Submit ()
	{
		submitted = true;
	}
}
