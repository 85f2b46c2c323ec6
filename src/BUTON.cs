/*
 * Public no-argument methods that load the "level" or "baslangic" scene by name, or quit the
 * application.
 */
using UnityEngine;

public class BUTON : MonoBehaviour
{
    public void DigerSahne(){
        UnityEngine.SceneManagement.SceneManager.LoadScene("level");
  }
  public void Menu(){
        UnityEngine.SceneManagement.SceneManager.LoadScene("baslangic");
  }
  public void Cikis(){
       Application.Quit();
       Debug.Log("cikis yapildi");
  }
}
