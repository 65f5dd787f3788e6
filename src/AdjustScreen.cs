using UnityEngine;

/// <summary>
/// Keeps the window size, so that the scene's script can tell when the window was resized.
/// </summary>
public class AdjustScreen : MonoBehaviour
{
	private int sirinaEkrana;
	private int visinaEkrana;

	// Pamti trenutnu velicinu prozora.
	public void InicijalizujPodatke ()
	{
		sirinaEkrana = Screen.width;
		visinaEkrana = Screen.height;
	}

	// Vraca true kad se velicina prozora promenila od prethodnog poziva i pamti novu velicinu.
	public bool UpdateData ()
	{
		if (sirinaEkrana == Screen.width && visinaEkrana == Screen.height)
			return false;

		InicijalizujPodatke ();
		return true;
	}

	public int VratiSirinuEkrana ()
	{
		return sirinaEkrana;
	}

	public int VratiVisinuEkrana ()
	{
		return visinaEkrana;
	}
}
