using UnityEngine;

/// <summary>
/// Shows the child mesh for Life_Time seconds each time Want_To_Hide is set, then hides it again.
/// </summary>
public class Extra_Life_Hide : MonoBehaviour {
    public float Life_Time;
    public bool Want_To_Hide;    //Хочет скрыть или показать?
    private float Time_To_Hide;
    // Use this for initialization
    void Start()
    {
        // Even if the flag is never raised, the mesh is hidden Life_Time seconds after start.
        Time_To_Hide = Life_Time + Time.time;   //По окончанию времени "жизни" объекта, объект отключается
    }

    // Update is called once per frame
    void Update()
    {
        if (Want_To_Hide)   //Если хочет скрыть объект
        {
            // Raising the flag again restarts the full Life_Time countdown.
            Time_To_Hide = Time.time + Life_Time;    //Присваивания времени игры + время "жизни"
            gameObject.GetComponentInChildren<MeshRenderer>().enabled = true;   //Показывания объекта
            Want_To_Hide = false;   //Больше не хочет показать
        }   
        // This is checked every frame, so the mesh is disabled repeatedly while it stays hidden.
        if (Time.time > Time_To_Hide)
        {
            gameObject.GetComponentInChildren<MeshRenderer>().enabled = false;  //Скрывания объекта
        }
    }
}
