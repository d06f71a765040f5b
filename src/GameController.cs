using UnityEngine;

/// <summary>
/// The gameplay's controller. Its code is not part of these menus; the weapon shop writes the cash
/// left after a purchase here.
/// </summary>
public class GameController : MonoBehaviour
{
    public static int Cash;
}
