/*
 * Empty component; it declares no fields and no methods.
 */
using UnityEngine;

public class RCCWheelCamera : MonoBehaviour
{
}
