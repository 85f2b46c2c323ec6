using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;

/// <summary>
/// Needs a NavMeshAgent on the same object and a baked NavMesh to path on.
/// </summary>
public class dusman : MonoBehaviour
{   
    public Transform karakter;
     NavMeshAgent agent;
    // Start is called before the first frame update
    void Start()
    {
        agent = GetComponent<NavMeshAgent>();
    }

    // Update is called once per frame
    void Update()
    {
        // Re-targets every frame so the agent keeps following the character as it moves.
        agent.destination = karakter.position;
    }
}
