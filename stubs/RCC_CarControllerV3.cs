// Stand-in for the car-physics asset's controller: it only holds the damage and stunt values and
// the repair flag. The physics that raises them is not rebuilt; the host sets them.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour {
	public static float damagevalue;
	public static float stuntvalue;
	public bool repairNow;
}
