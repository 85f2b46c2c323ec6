using UnityEngine;
using UnityEngine.SceneManagement;

public class karakter2 : MonoBehaviour
{
    public float hiz=1f;
    Rigidbody rb;
// puan
 public int puan;
    bool yukari, asagi,sol,sag;
   
    
    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody>();
    }

    // Update is called once per frame
    void Update()
    {  
       
      

        // Keys are read in Update and held in flags, so a press that falls between physics steps
        // still reaches FixedUpdate.
        if (Input.GetKey(KeyCode.UpArrow))
               yukari=true;
        if (Input.GetKey(KeyCode.DownArrow))
              asagi=true;
        if (Input.GetKey(KeyCode.LeftArrow))
                sol = true;
        if (Input.GetKey(KeyCode.RightArrow))
                sag = true;
       
    }
    void FixedUpdate(){
        // A set flag or a held key gives one AddForce per physics step and the flag is then
        // cleared, so holding a key pushes steadily at any frame rate.
        if(yukari || Input.GetKey(KeyCode.UpArrow)){
            rb.AddForce(0,0,hiz);    // x,z
            yukari=false;
        }
        if(asagi || Input.GetKey(KeyCode.DownArrow)){
            rb.AddForce(0,0,-hiz);
            asagi=false;
        }
        if(sol || Input.GetKey(KeyCode.LeftArrow)){
            rb.AddForce(-hiz,0,0);
            sol=false;
        }
        if(sag || Input.GetKey(KeyCode.RightArrow)){
            rb.AddForce(hiz,0,0);
            sag=false;
        }
        // The move to level3 happens once 17 pickups are collected.
        if(puan>=17){
         SceneManager.LoadScene("level3");   
              }
        if(Input.GetKey(KeyCode.Escape))
        SceneManager.LoadScene("baslangic");

    }
     private void OnCollisionEnter(Collision collision) {
        if(collision.gameObject.tag=="dusman"){
            // The character is destroyed first, and the scene load still runs afterwards in this
            // call.
            Destroy(this.gameObject);
            SceneManager.LoadScene("game over");
        }
        // Each pickup counts once because it is destroyed as soon as it is hit.
        if(collision.gameObject.tag=="puan"){
         Destroy(collision.gameObject);
        puan=puan+1;
        
        }     
    }
}
