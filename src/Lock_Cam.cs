using UnityEngine;

public class Lock_Cam : MonoBehaviour
{
    public Transform player;
    
    // Start is called before the first frame update
    void Start()
    {
        gameObject.transform.LookAt(player);
        // Invoke finds the method by name, so renaming Script_Off silently breaks it.
        Invoke("Script_Off",0.5f);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void Script_Off()
    {
        gameObject.GetComponent<Lock_Cam>().enabled = false;
    }
}
