using UnityEngine;

public class ObjetoController : MonoBehaviour
{
    public int numeroObjeto;
    private bool superado;
    public bool facing;
    private SpriteRenderer imagen;
    private GameObject jugador;
    // Start is called before the first frame update
    void Awake(){
        jugador = GameObject.FindGameObjectWithTag("Player");
        imagen = GetComponent<SpriteRenderer>();
    }
    void Start()
    {
        superado = false;
    }

    // Update is called once per frame
    void Update()
    {
       if(facing){
            // Aims at a point 0.5 units above the player's origin, about eye height.
            Vector3 direction = new Vector3(transform.position.x - jugador.transform.position.x,transform.position.y-(jugador.transform.position.y+0.5f),transform.position.z - jugador.transform.position.z);
            // Pointing away from the player turns the front of the sprite toward the player.
            transform.forward = direction;
       }
       // White means solved and black means unsolved, repainted every frame while the flag is set.
       if(GameController.romperobjetos){
            if(superado){
                imagen.color = Color.white;
            }
            else{
                imagen.color = Color.black;
            }
       }
    }
    public int getnumeroObjeto(){
        return numeroObjeto;
    }
    public void setSuperado(bool superado){
        this.superado = superado;
    }
}
