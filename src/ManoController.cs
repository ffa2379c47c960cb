/*
 * Enables this object's capsule collider only during Play, and tells the GameController-tagged
 * object whenever an object-tagged collider enters or leaves it, so the trivia and interaction
 * flags follow contact.
 */
using UnityEngine;

public class ManoController : MonoBehaviour
{
    private GameObject controlador;
    // Start is called before the first frame update
    void Awake(){
        controlador = GameObject.FindGameObjectWithTag("GameController");
    }
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Checked every frame, so the collider switches off as soon as the state leaves Play.
        if(GameController.estadodejuego == GameController.GameState.Play){
            GetComponent<CapsuleCollider>().enabled = true;
        }
        else{
            GetComponent<CapsuleCollider>().enabled = false; 
        }
    }
    void OnTriggerEnter(Collider other) {
        switch(other.gameObject.tag)
            {
                case "objeto":
                    // The touched object must carry an ObjetoController; its number and the object
                    // itself go to Trivia before both flags are set.
                    controlador.GetComponent<GameController>().Trivia(other.gameObject.GetComponent<ObjetoController>().getnumeroObjeto(),other.gameObject);
                    controlador.GetComponent<GameController>().SetInteractuarActivo(true);
                    controlador.GetComponent<GameController>().SetEmpezarTrivia(true);
                    break;
            }
    }
    void OnTriggerExit(Collider other){
        switch(other.gameObject.tag){
            case "objeto":
                // Leaving clears both flags that entering set.
                controlador.GetComponent<GameController>().SetInteractuarActivo(false);
                controlador.GetComponent<GameController>().SetEmpezarTrivia(false);
                break;
        }
    }
}
