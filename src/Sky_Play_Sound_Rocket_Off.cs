/*
 * Once, about 0.9 seconds after Start, spawns a copy of Rocket_Off_Sound if an object tagged
 * Player exists.
 */
using UnityEngine;


public class Sky_Play_Sound_Rocket_Off : MonoBehaviour
{
  public GameObject Rocket_Off_Sound = null;

  private float Time_To_Play_Sound;
  private bool Sound_Play = true;


  void Start()
  {
    Time_To_Play_Sound = Time.time + .9F;
  }

  void Update()
  {
    if ((Sound_Play) && (Time.time > Time_To_Play_Sound))
    {
      if(GameObject.FindGameObjectWithTag("Player"))
      {
        Instantiate(Rocket_Off_Sound);
      }
      // Cleared even when no Player is found, so the check never retries.
      Sound_Play = false;
    }
  }
}
