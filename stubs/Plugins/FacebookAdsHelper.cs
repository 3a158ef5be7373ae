// Stand-in for the ad service's helper component; the game calls none of its members.
using UnityEngine;

public class FacebookAdsHelper : MonoBehaviour { }
