/*
 * One static isGameOver flag, shared process-wide rather than per instance.
 */
using UnityEngine;

public class RectangleParent : MonoBehaviour
{
    public static bool isGameOver;
}
