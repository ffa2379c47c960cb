/*
 * Loads the scene named by comenzar's argument, replacing the current scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MaiinController : MonoBehaviour
{
    public void comenzar(string nivel){
        SceneManager.LoadScene(nivel);
    }
}
