/*
 * Holds one public integer, the ammo-used price, as a component.
 */
using UnityEngine;

public class AmmoUsedCost : MonoBehaviour
{
    public int AmmoUsedPrice;
}
