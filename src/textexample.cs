using UnityEngine;
using TMPro;

public class textexample : MonoBehaviour
{
    public TMP_Text mytext;

    // Start is called before the first frame update
    void Start()
    {
        // This runs once at start, and mytext must be assigned in the Inspector.
        mytext.text = "Merhaba Kerem";
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
